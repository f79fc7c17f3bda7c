/*
 * Backs the AI recognition settings panel of the basic settings form and fills the base-parameter
 * and commission tabs from stored parameters. OpenAi resets and re-shows the AI panels, then
 * LoadItemCate rebuilds one checkbox per category in flpItemCate, with the category Id in the
 * checkbox's Tag, and caches the categories in lstItemCate. On save, GetItemCateStatu reads the
 * checkboxes back as "Id,CheckState" strings, and UpdateAiStatus writes only the categories whose
 * flag differs from lstItemCate. In one store mode it then uploads the POS_Category table; in the
 * other it sends the queued lstAiItemCate entries in one batch. LoadItemCate must have run first,
 * so that lstItemCate and the checkbox tags describe the same categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using DrasaRia.ResultModel;
using System.Timers;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using DrasaRia.AiManage;
using System.Data.SQLite;
using System.Drawing;
using DrasaRia.SysManageUI;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// Description: 基础设置
    /// </summary>
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// Compares every cached category with every checkbox string and matches them by Id, so the
        /// work grows with categories × checkboxes. Exceptions anywhere are caught and logged under
        /// the AI-settings message and are not rethrown, so the caller cannot tell that a save
        /// failed.
        /// </summary>
        private void UpdateAiStatus()
        {
            try
            {
               // When flpItemCate holds no checkboxes this list is empty, and the whole method
               // does nothing.
               List<string> list = GetItemCateStatu();
                if (lstItemCate != null && lstItemCate.Count > 0 && list != null && list.Count > 0)
                {
                    ResultModel<string> rm;
              
                    // One CategoryMaster instance is reused for every changed category. Each
                    // branch overwrites Id, aiStatus, IsUpload and the audit fields before calling
                    // UpdateAiStatus, so no value from an earlier iteration carries over.
                    CategoryMaster cm = new CategoryMaster();
                    // Becomes true only when at least one local update succeeds. In the local mode
                    // it is the only trigger for the POS_Category upload after the loop.
                    bool isExistModify = false; 
                    for (int i = 0; i < lstItemCate.Count; i++)
                    {
                        if (lstItemCate[i] != null)
                        {
                            for (int j = 0; j < list.Count; j++)
                            {
                                if (!string.IsNullOrEmpty(list[j]))
                                {
                                    // Example: the string "A1,Checked" splits into
                                    // ["A1","Checked"]. item[0] is compared with the cached
                                    // category Id, and item[1] is the checkbox state name.
                                    var item = list[j].Split(',');
                                    if (item != null && item.Length > 0 && item[0] == lstItemCate[i].Id)
                                    {
                                        // CheckState.ToString() yields "Checked", "Unchecked" or
                                        // "Indeterminate", and only "Checked" maps to "1".
                                        // Example: if A1 is ticked and its cached aiStatus is
                                        // already "1", nothing is written for A1.
                                        string value = item[1] == CheckState.Checked.ToString() ? "1" : "0";
                                        if (value != lstItemCate[i].aiStatus)
                                        {
                                            // This condition is repeated after the loop. Both
                                            // copies must agree so that local-mode writes are
                                            // followed by the upload and batch-mode writes by the
                                            // PosItemCateAiStatusUpdate call.
                                            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == 0)
                                            {
                                                //进行本地更新
                                                cm.Id = item[0];
                                                cm.aiStatus = value;
                                                // IsUpload is set to 0 in this branch and to 1 in
                                                // the batch branch. That value is the only
                                                // difference between the two local writes.
                                                cm.IsUpload = 0;
                                                cm.LastUpdateBy = StaffId;
                                                cm.LastUpdateTime = SysConfig.CurrentDateTimeString;
                                                rm = CategoryBLL.getInstance().UpdateAiStatus(cm);
                                                if (rm.IsSuccess)
                                                {
                                                    // Copies the new flag into the cached list so that a
                                                    // second save without a reload does not write the
                                                    // same change again. Every cached entry with a
                                                    // matching Id is updated.
                                                    foreach (CategoryMaster categoryMaster in lstItemCate)
                                                    {
                                                        if (categoryMaster.Id == cm.Id)
                                                        {
                                                            categoryMaster.aiStatus = value;
                                                        }
                                                    }
                                                    isExistModify = true;
                                                    Log.SaveLogByBusiness("本地商品分类:[" + cm.Id + "],更新AI识别状态成功!");
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("本地商品分类:[" + cm.Id + "],更新AI识别状态失败!" + rm.ErrorCode);
                                                }
                                            }
                                            else
                                            {
                                                //进行批量更新
                                                cm.Id = item[0];
                                                cm.aiStatus =  value;
                                                // In batch mode the row is also written locally, but
                                                // with IsUpload set to 1.
                                                cm.IsUpload = 1;
                                                cm.LastUpdateBy = StaffId;
                                                cm.LastUpdateTime = SysConfig.CurrentDateTimeString;
                                                rm = CategoryBLL.getInstance().UpdateAiStatus(cm);
                                                if (rm.IsSuccess)
                                                {
                                                    foreach (CategoryMaster categoryMaster in lstItemCate)
                                                    {
                                                        if (categoryMaster.Id == cm.Id)
                                                        {
                                                            categoryMaster.aiStatus = value;
                                                        }
                                                    }
                                                    isExistModify = true;
                                                    Log.SaveLogByBusiness("本地商品分类:[" + cm.Id + "],更新AI识别状态成功!");
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("本地商品分类:[" + cm.Id + "],更新AI识别状态失败!" + rm.ErrorCode);
                                                }

                                                //数单存储
                                                AiItemCate aiItem = new AiItemCate(); 
                                                aiItem.id = item[0];
                                                aiItem.aiStatus = value; 
                                                aiItem.lastUpdateBy = StaffId;
                                                aiItem.lastUpdateTime = SysConfig.CurrentDateTimeString;
                                                // The queue is created lazily, so the first change
                                                // after construction, or after a null assignment,
                                                // still has a list to add to.
                                                if (lstAiItemCate == null)
                                                {
                                                    lstAiItemCate = new List<AiItemCate>();
                                                }
                                                this.lstAiItemCate.Add(aiItem);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // After the loop, the same store condition decides between an upload of the
                    // whole category table and a batch send of the queued changes.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == 0)
                    {
                        // The upload is attempted only when something changed locally and
                        // SysConfig reports the network as online. Otherwise no upload happens
                        // here.
                        if (isExistModify && SysConfig.IsNetworkOnline)
                        {
                            string result = this.UploadCategory();
                            // UploadCategory normalises success to the exact text "上传成功", so this
                            // equality check detects success. Any other result is not logged here.
                            if (!string.IsNullOrEmpty(result) && result.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员：{0},上传商品分类成功", StaffName));
                            }
                        }
                    }
                    else
                    {
                        if (lstAiItemCate != null && lstAiItemCate.Count > 0)
                        {
                            // rmAi is replaced inside the delegate that FrmWaiting runs while the
                            // modal dialog is shown. It is read only after ShowDialog returns.
                            ResultModel<WaimaiReturnData> rmAi = new ResultModel<WaimaiReturnData>();
                            FrmWaiting waiting = new FrmWaiting(delegate (object obj, EventArgs args)
                            {
                                rmAi = ItemBLL.getInstance().PosItemCateAiStatusUpdate(this.lstAiItemCate);
                            }, 300, "正在修改商品分类信息,请稍后...");
                            waiting.StartPosition = FormStartPosition.CenterScreen;
                            waiting.ShowDialog(this);
                            // A non-empty waiting.Message takes precedence: it is logged and
                            // shown, and rmAi is not inspected. The queue is then kept for the
                            // next save.
                            if (!string.IsNullOrEmpty(waiting.Message))
                            {
                                Log.SaveLogByBusiness(waiting.Message);
                                DrasaRiaMessageBox.ShowMsg(waiting.Message, "提示");
                            }
                            else
                            {
                                if (!rmAi.IsSuccess)
                                {
                                    Log.SaveLogByError("修改失败");
                                }
                                else
                                {
                                    if (rmAi.IsSuccess)
                                    {
                                        // Only a server code of "0" clears the queue. Any other
                                        // code logs and shows the server's msg and leaves the
                                        // entries queued, so the next save resends them together
                                        // with any new changes.
                                        if (rmAi.Data.code.Equals("0"))
                                        {
                                            if (this.lstAiItemCate != null && this.lstAiItemCate.Count > 0)
                                            {
                                                this.lstAiItemCate.Clear();
                                            }
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness(rmAi.Data.msg);
                                            DrasaRiaMessageBox.ShowMsg(rmAi.Data.msg);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("参数设置保存AI设置出错:" + ex.Message);
            }
        }


        /// <summary>
        /// Runs DataSwap.UploadCustData for the single table "POS_Category" inside a modal
        /// FrmWaiting. If the dialog's Message is non-empty it replaces the upload result. The
        /// method returns "上传成功" when the final message contains "成功" or is empty; otherwise it
        /// returns the raw message. Example: an empty result from the upload is reported as "上传成功".
        /// </summary>
        private string UploadCategory()
        {
            string message = "";
            List<string> lsttab = new List<string>() { "POS_Category" };
            FrmWaiting wait = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                message = API.DataSwap.GetInstance().UploadCustData(lsttab);
            }, 120, "正在上传商品分类,请稍后...");
            wait.StartPosition = FormStartPosition.CenterScreen; //窗口位置：居中
            wait.TopMost = true;//窗口置顶
            wait.ShowDialog();
            // The waiting dialog's own message overrides whatever the delegate returned.
            if (!string.IsNullOrEmpty(wait.Message))
            {
                message = wait.Message;
            }
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }
        /// <summary>
        /// Produces one "Tag,CheckState" string per checkbox in flpItemCate and skips other
        /// controls. A checkbox with a null Tag gives a string starting with ",", which never
        /// matches a category Id in UpdateAiStatus.
        /// </summary>
        private List<string> GetItemCateStatu()
        {
            List<string> list = new List<string>();
            foreach (Control item in this.flpItemCate.Controls)
            {
                if (item is CheckBox)
                {
                    list.Add((item as CheckBox).Tag + "," + (item as CheckBox).CheckState);
                }
            }
            return list;
        }
        /// <summary>
        /// The path box changes only when the user confirms with OK and the selected path is
        /// non-empty; cancelling leaves the current text untouched.
        /// </summary>
        private void btnAiFilePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = "请选择文件夹";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(fd.SelectedPath))
                {
                    DrasaRiaMessageBox.ShowMsg("文件夹路径不能为空");
                    return;
                }
                this.txtAiFilePath.Text = fd.SelectedPath;
                
            }
        }

        /// <summary>
        /// Every change of chkOpenIntel, including one made in code, re-runs the full AI panel
        /// layout and category reload.
        /// </summary>
        private void chkOpenIntel_CheckedChanged(object sender, EventArgs e)
        {
            this.OpenAi();
        }

        /// <summary>
        /// 打开智能识别设置
        /// </summary>
        private void OpenAi()
        {
            // Exceptions are logged with the "AI设置" prefix and swallowed, which also covers
            // failures inside SetAiBrandType and LoadItemCate when they are called from here.
            try
            {
                // Hides all AI controls first and then re-shows them selectively, so repeated
                // calls give the same layout for the same inputs. label37 and cmbAiTriggerType are
                // always shown here, and LoadItemCate may hide them again for type "4".
                this.panel1.Visible = false;
                this.cmdAiType.Visible = false;
                this.PanelCategory.Visible = false;
                this.PanelAiMid.Visible = false;
                this.PanelAiButtom.Visible = false;
                this.chkOpenAiAutomaticStudy.Visible = false;
                this.label23.Visible = false;
                this.label37.Visible = true;
                this.cmbAiTriggerType.Visible = true;
                // With no store system code the method returns after the reset, so only the
                // trigger-type controls stay visible and the category list is not reloaded.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    return;
                }
                if (this.chkOpenIntel.Checked)
                {
                    // SetAiBrandType runs only while the INI value IsOpenIntel is not "1".
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel != "1")//只有第一次让他设置品牌类型
                    {
                        SetAiBrandType();
                    }
                    this.panel1.Visible = true;
                    this.chkOpenAiAutomaticStudy.Visible = true;
                    this.label23.Visible = true;
                    this.PanelAiMid.Visible = true;
                    this.cmdAiType.Visible = true;
                }
                // The join-shop controls depend only on the selected AI type being "3". This is
                // checked whether or not chkOpenIntel is ticked.
                if (this.cmdAiType.SelectedValue != null && this.cmdAiType.SelectedValue.ToString() == "3")
                {
                    this.chkRegzJoinShop.Visible = true;
                    this.lblRegzJoinShop.Visible = true;
                }
                else
                {
                    this.chkRegzJoinShop.Visible = false;
                    this.lblRegzJoinShop.Visible = false;
                }
                // Called even when chkOpenIntel is unchecked, because LoadItemCate sets the
                // category panel's visibility itself from chkOpenAiAutomaticStudy.
                this.LoadItemCate();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("AI设置:" + ex.Message);
            }
        }

        /// <summary>
        /// 加载商品分类
        /// </summary>
        private void LoadItemCate()
        {
            // The auto-study checkbox drives the whole category area. palAiOther moves to y=145
            // below the category panel when it is shown, and to y=25 when it is hidden, so no gap
            // is left.
            bool chk = this.chkOpenAiAutomaticStudy.Checked;
            this.PanelCategory.Visible = chk;
            this.flpItemCate.Visible = chk;
            this.chkAll.Visible = chk;
            this.label25.Visible = chk;
            if (chk)
            {
                this.palAiOther.Location = new Point(3, 145);
            }
            else
            {
                this.palAiOther.Location = new Point(3, 25);
            }
            this.PanelAiButtom.Visible = true;
            // Concatenating with "" turns a null SelectedValue into "", so the Equals calls cannot
            // throw. An empty type falls into the else branch.
            string aiType = "" + this.cmdAiType.SelectedValue;
            // Types "4" to "7" hide the bottom panel and btnJiaoZhun. Within this branch "4" also
            // hides the trigger-type controls, and "5" shows btnJiaoZhun again.
            if (aiType.Equals("4") || aiType.Equals("5") || aiType.Equals("6") || aiType.Equals("7"))
            {
                this.PanelAiButtom.Visible = false;
                this.btnJiaoZhun.Visible = false;
                if (aiType.Equals("4"))
                {
                    this.label37.Visible = false;
                    this.cmbAiTriggerType.Visible = false;

                }
                if (aiType.Equals("5")||aiType.Equals("8"))
                {
                    this.btnJiaoZhun.Visible = true;
                }
            }
            else
            {
                // Every other type shows the trigger controls, the bottom panel and btnJiaoZhun.
                // "3" then hides btnJiaoZhun, and "9" additionally shows the top-mode controls;
                // this method only ever shows those two.
                this.label37.Visible = true;
                this.cmbAiTriggerType.Visible = true;
                this.PanelAiButtom.Visible = true;
                this.btnJiaoZhun.Visible = true;
                if (aiType.Equals("3"))
                {
                    this.btnJiaoZhun.Visible = false;
                }
                if (aiType.Equals("9"))
                {
                    this.chkTopMode.Visible = true;
                    this.lblASTopMode.Visible = true;
                }
            }
            // The categories are fetched again on every call. If none come back, lstItemCate and
            // the existing checkboxes keep their previous contents.
            List<CategoryMaster> list = CategoryBLL.getInstance().GetAIBarModelByRoot(string.Empty, string.Empty);
            if (list.Count > 0)
            {
                this.lstItemCate = list;
                // Clearing and rebuilding keeps the checkboxes one-to-one with lstItemCate, with
                // Tag set to the Id. UpdateAiStatus depends on this to match checkboxes with
                // cached categories.
                this.flpItemCate.Controls.Clear();
                CheckBox[] CheckBoxItem = new CheckBox[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    CheckBoxItem[i] = new CheckBox();
                    CheckBoxItem[i].Text = list[i].CateName;
                    CheckBoxItem[i].Tag = list[i].Id;
                    // Only an aiStatus of exactly "1" starts ticked; any other value, including
                    // null, starts unticked.
                    if (list[i].aiStatus == "1")
                    {
                        CheckBoxItem[i].Checked = true;
                    }
                    else
                    {
                        CheckBoxItem[i].Checked = false;
                    }
                    this.flpItemCate.Controls.Add(CheckBoxItem[i]);
                }
            }
        }
        /// <summary>
        /// Clicking the auto-study box re-runs the layout and reloads the categories, which
        /// discards any unsaved ticks in flpItemCate.
        /// </summary>
        private void chkOpenAiAutomaticStudy_Click(object sender, EventArgs e)
        {
            this.LoadItemCate();
        }
        private void chkAll_Click(object sender, EventArgs e)
        {
            this.SetCheck();
        }

        /// <summary>
        /// Toggles all category boxes. count is the total number of controls in flpItemCate. If
        /// every control is a ticked checkbox, all boxes and chkAll are cleared; otherwise all are
        /// ticked. Example: with 3 boxes and 2 ticked, all become ticked; with 3 of 3 ticked, all
        /// are cleared.
        /// </summary>
        private void SetCheck()
        {
            if (this.flpItemCate.Controls != null)
            {
                int chk = 0;
                int noChk = 0;
                int count = this.flpItemCate.Controls.Count;
                foreach (Control control in this.flpItemCate.Controls)
                {
                    if (control is CheckBox)
                    {
                        if ((control as CheckBox).Checked)
                        {
                            chk++;
                        }
                        else
                        {
                            noChk++;
                        }
                    }
                }
                if (chk == count)
                {
                    this.chkAll.Checked = false;
                    foreach (Control control in this.flpItemCate.Controls)
                    {
                        if (control is CheckBox)
                        {
                            (control as CheckBox).Checked = false;
                        }
                    }
                }
                else
                {
                    this.chkAll.Checked = true;
                    foreach (Control control in this.flpItemCate.Controls)
                    {
                        if (control is CheckBox)
                        {
                            (control as CheckBox).Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载基础参数设置
        /// </summary>
        public void LoadTabPag1DataSetting()
        {
            // Any exception is logged with its full text, and the controls set before the failure
            // keep their new values.
            try
            {
                //填充付款方式数据源
                List<PaymentMaster> lstPayment = PaymentBLL.GetInstance().GetModelList(null, null);
                // Disabled payments and the codes "PC" and "ADMD" are dropped, and "SZ" and "AD"
                // are dropped too when there is no store system code. When the list is null or
                // empty, cmbDefaultPayCode gets no data source.
                if (lstPayment != null && lstPayment.Count > 0)
                {
                    lstPayment.RemoveAll(p => p.Disabled == "1");
                    lstPayment.RemoveAll(p => p.PayCode.Equals("PC") || p.PayCode.Equals("ADMD"));
                    //完全卖场模式，过滤赠送和支出
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        lstPayment.RemoveAll(p => p.PayCode.Equals("SZ") || p.PayCode.Equals("AD"));
                    }
                    this.cmbDefaultPayCode.DataSource = lstPayment;
                    this.cmbDefaultPayCode.DisplayMember = "PayName";
                    this.cmbDefaultPayCode.ValueMember = "PayCode";
                }

                List<ParamMaster> lstParamMaster = ParamBLL.GetInstance().GetBaseParamList();
                if (lstParamMaster != null)
                {
                    // Both radio buttons share rbHOYes_CheckedChanged. It is detached while the
                    // loaded value is applied and SetRadioButtonState runs, so loading does not
                    // behave like a user change.
                    ParamMaster pm = lstParamMaster.Find(p => p.ParamKey.Equals("NeedHandover"));
                    this.rbHOYes.CheckedChanged -= new System.EventHandler(this.rbHOYes_CheckedChanged);
                    this.rbHONo.CheckedChanged -= new System.EventHandler(this.rbHOYes_CheckedChanged);
                    // A missing key or a null value counts as "not required".
                    this.rbHOYes.Checked = pm != null && (pm.ParamValue ?? "").Equals("1");
                    this.SetRadioButtonState();
                    this.rbHOYes.CheckedChanged += new System.EventHandler(this.rbHOYes_CheckedChanged);
                    this.rbHONo.CheckedChanged += new System.EventHandler(this.rbHOYes_CheckedChanged);
                    //开启零钱备用金
                    ParamMaster pmPettyCash = lstParamMaster.Find(p => p.ParamKey.Equals("OpenPettyCash"));
                    // This key is compared with "Y", unlike most keys here, which are compared
                    // with "1".
                    this.chkOpenPettyCash.Checked = pmPettyCash != null && (pmPettyCash.ParamValue ?? "").Equals("Y");

                    //是否开启自动交班
                    if (SysConfig.GetInstance().SysINIData.IsOpenAutoHandover== "1")
                    {
                        chkIsOpenAutoHandover.Checked = true; 
                    }
                    else
                    {
                        chkIsOpenAutoHandover.Checked = false;
                    }

                    //填充数量小数位数
                    ParamMaster pmQtyNumber = lstParamMaster.Find(p => p.ParamKey.Equals("QtyNumber"));
                    // The default "2" applies only when the key is missing; a key with a null
                    // value selects "".
                    this.cmbQtyNumber.SelectedValue = pmQtyNumber != null ? pmQtyNumber.ParamValue ?? "" : "2";

                    //填充价格小数位数
                    ParamMaster pmPriceNumber = lstParamMaster.Find(p => p.ParamKey.Equals("PriceNumber"));
                    this.comOIAmtNumber.SelectedValue = pmPriceNumber != null ? pmPriceNumber.ParamValue ?? "" : "2";

                    //找零处理方式
                    ParamMaster pmRoundType = lstParamMaster.Find(p => p.ParamKey.Equals("RoundType"));
                    this.comPayChange.SelectedValue = pmRoundType != null ? pmRoundType.ParamValue ?? "" : "0";
                    //整单尾数处理方式
                    ParamMaster pmSingleRoundType = lstParamMaster.Find(p => p.ParamKey.Equals("SingleRoundType"));
                    this.cbbSingleRoundType.SelectedValue = pmSingleRoundType != null ? pmSingleRoundType.ParamValue ?? "" : "0";
                    //收款默认支付方式
                    ParamMaster pmPayCode = lstParamMaster.Find(p => p.ParamKey.Equals("DefaultPayCode"));
                    // Defaults to "RB" when the key is missing. This selection may be overwritten
                    // below from the INI value LocalPay.
                    this.cmbDefaultPayCode.SelectedValue = pmPayCode != null ? pmPayCode.ParamValue ?? "" : "RB";

                    //收款弹出方式
                    var MPayCode = SysConfig.GetInstance().SysINIData.MPayCode;
                    this.cmbPayCode.SelectedValue = MPayCode != null && !string.IsNullOrEmpty(MPayCode) ? MPayCode : MPayCode;

                    //是否开启iReader扫码
                    this.chkShowYdPay.CheckedChanged -= new System.EventHandler(this.ChkBaseShowYdPayChanged);
                    // ChkBaseShowYdPayChanged was detached just above so that these assignments do
                    // not raise it. It is reattached before comboYdPayCode is bound.
                    this.chkShowYdPay.Checked = SysConfig.GetInstance().SysINIData.IsShowYdPay;
                    this.ckbDisOrderPay.Checked = SysConfig.GetInstance().SysINIData.IsDisOrderPay;
                    // A deep clone is filtered here, so removing the non-online payments does not
                    // change the list already bound to cmbDefaultPayCode. The blank entry at index
                    // 0 lets the combo show no selection.
                    List<PaymentMaster> lstPayments = DrasaRia.Common.CommonClone.ObjClone<List<PaymentMaster>>.DeepClone(lstPayment);
                    if (lstPayments != null)
                    {
                        lstPayments.RemoveAll(p => !p.IsOnlinePay);
                        lstPayments.RemoveAll(p => p.PayCode.Equals("SZ") || p.PayCode.Equals("AD") || p.PayCode.Equals("PC") || p.PayCode.Equals("ADMD"));
                        lstPayments.Insert(0, new PaymentMaster() { PayCode = "", PayName = "" });
                    }
                    this.chkShowYdPay.CheckedChanged += new System.EventHandler(this.ChkBaseShowYdPayChanged);
                    this.comboYdPayCode.DataSource = lstPayments;
                    this.comboYdPayCode.DisplayMember = "PayName";
                    this.comboYdPayCode.ValueMember = "PayCode";
                    //Ireader收款方式
                    var ydPayCode = lstParamMaster.FirstOrDefault(p => p.ParamKey.Equals("DefaultYdPayCode"));
                    // A missing key or a null value selects the blank entry inserted above.
                    this.comboYdPayCode.SelectedValue = ydPayCode != null ? ydPayCode.ParamValue ?? "" : "";
                    //Ireader优先选择的收款方式
                    var LocalPay = SysConfig.GetInstance().SysINIData.LocalPay;
                    // Parsed as "flag:cash:bank". The string needs at least three parts and a "1"
                    // anywhere in it. Example: "0:1:B" passes, leaves ChkLocalYdPay unticked,
                    // selects "1" and "B", and writes both codes into G_BaseParamConfig.
                    if (!string.IsNullOrEmpty(LocalPay) && LocalPay.Contains("1") && LocalPay.Contains(":"))
                    {
                        var localpays = LocalPay.Split(':');
                        if (localpays != null && localpays.Count() > 2)
                        {
                            this.ChkLocalYdPay.Checked = (localpays[0].Equals("0") ? false : true);
                            var cash = localpays[1];
                            this.cmbDefaultPayCode.SelectedValue = cash;
                            var bank = localpays[2];
                            this.comboYdPayCode.SelectedValue = bank;
                            //填充到基础参数，正在使用是从基础参数取得
                            SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode = cash;
                            SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode = bank;

                        }
                    }
                    // The tip label and the amount box follow chkShowCustPay; the amount text is
                    // loaded even when they are hidden.
                    this.chkShowCustPay.Checked = SysConfig.GetInstance().SysINIData.IsShowCustPay;
                    this.lblCustPayTip.Visible = this.chkShowCustPay.Checked;
                    this.TxtCustPayAmt.Visible = this.chkShowCustPay.Checked;
                    this.TxtCustPayAmt.Text = SysConfig.GetInstance().SysINIData.CustPayAmt;
                    //转账找零设置
                    ParamMaster pmTransferOfChange = lstParamMaster.Find(p => p.ParamKey.Equals("TransferOfChange"));
                    this.ckbTransferOfChange.Checked = pmTransferOfChange != null && (pmTransferOfChange.ParamValue ?? "").Equals("1");
                    // Called directly because setting Checked in code does not raise Click. It is
                    // passed null sender and args so the dependent state follows the loaded value.
                    this.ckbTransferOfChange_Click(null, null);
                    //允许反结账
                    this.CkbAllowCancelAmtTips.Checked = (SysConfig.GetInstance().SysINIData.AllowCancelAmtTips ?? "").Equals("1");

                    //找零超出点击确认的值设置
                    var BaseTransferAmtTips = lstParamMaster.Find(p => p.ParamKey.Equals("BaseTransferAmtTips"));

                    // A missing or empty value shows "0".
                    this.txtTransferAmtTips.Text = BaseTransferAmtTips == null || string.IsNullOrEmpty(BaseTransferAmtTips.ParamValue) ? "0" : BaseTransferAmtTips.ParamValue;

                    //是否开启刷脸机
                    var isFacePay = SysConfig.GetInstance().SysINIData.ISOpenFace;
                    // The INI value counts as on only when it equals "1", compared without regard
                    // to case.
                    this.chbFacePay.Checked = isFacePay != null && !string.IsNullOrEmpty(isFacePay)  && string.Compare(isFacePay,"1",true) == 0;
                    //刷脸机渠道
                    var facePayChannl = SysConfig.GetInstance().SysINIData.FacePayChannl;
                    this.cmbFacePay.SelectedValue = facePayChannl != null && !string.IsNullOrEmpty(facePayChannl) ? facePayChannl : facePayChannl;
                    //开启小票
                    var facecloseTicket = SysConfig.GetInstance().SysINIData.closeTicket;
                    this.chbticket.Checked = facecloseTicket != null && !string.IsNullOrEmpty(facecloseTicket) && string.Compare(facecloseTicket, "1", true) == 0;
                    //采购价格修改设置
                    ParamMaster isUpdatePurPrice = lstParamMaster.Find(p => p.ParamKey.Equals("isUpdatePurPrice"));
                    if (isUpdatePurPrice != null && !string.IsNullOrEmpty(isUpdatePurPrice.ParamValue))
                    {
                        // ParamValue is a comma-separated list of option codes. The first three
                        // codes select cmbCostType, and the last such code in the list wins. The
                        // other two only tick stock boxes and never untick them. Example:
                        // "201902,201904" selects "201902" and ticks chkInStock.
                        string[] optionCodes = isUpdatePurPrice.ParamValue.Split(',');
                        foreach (var item in optionCodes)
                        {
                            if (item == "201901")
                            {
                                this.cmbCostType.SelectedValue = "201901";
                            }
                            else if (item == "201902")
                            {
                                this.cmbCostType.SelectedValue = "201902";
                            }
                            else if (item == "201903")
                            {
                                this.cmbCostType.SelectedValue = "201903";
                            }
                            else if (item == "201904")
                            {
                                this.chkInStock.Checked = true;
                            }
                            else if (item == "201905")
                            {
                                this.chkOutStock.Checked = true;
                            }
                        }
                    }
                    ParamMaster StockAllowSales = lstParamMaster.Find(p => p.ParamKey.Equals("NeStockAllowSales"));
                    // Unlike its neighbours, this defaults to ticked when the key is missing.
                    this.chkNeStockAllowSales.Checked = (StockAllowSales == null || (StockAllowSales.ParamValue ?? "").Equals("1"));
                    ParamMaster SalesPriceCostPrice = lstParamMaster.Find(p => p.ParamKey.Equals("SalesPriceIsLowCostPrice"));
                    this.chkSalesPriceIsLowCostPrice.Checked = (SalesPriceCostPrice != null && (SalesPriceCostPrice.ParamValue ?? "").Equals("1"));
                    //进制销售价格等于成本价，以及利润

                    ParamMaster BaseNoCodeProfit = lstParamMaster.Find(p => p.ParamKey.Equals("BaseNoCodeProfit"));
                    this.chkBaseNoCodeProfit.Checked = (BaseNoCodeProfit != null && (BaseNoCodeProfit.ParamValue ?? "").Equals("1"));
                    // The rate box is visible only while the profit checkbox is ticked. When the
                    // key is missing the rate defaults to "100".
                    this.TxtBaseNoCodeProfitRate.Visible = this.chkBaseNoCodeProfit.Checked;

                    ParamMaster BaseNoCodeProfitRate = lstParamMaster.Find(p => p.ParamKey.Equals("BaseNoCodeProfitRate"));
                    this.TxtBaseNoCodeProfitRate.Text = BaseNoCodeProfitRate != null ? BaseNoCodeProfitRate.ParamValue ?? "" : "100";

                    ParamMaster BaseGroupCost = lstParamMaster.Find(p => p.ParamKey.Equals("BaseGroupCost"));
                    // Only the exact value "1" ticks the group-cost box; a missing key or any
                    // other value clears it.
                    if (BaseGroupCost != null && BaseGroupCost.ParamValue == "1")
                    {
                        this.chkGroupSalesCost.Checked = true;
                    }
                    else
                    {
                        this.chkGroupSalesCost.Checked = false;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByError("基础参数设置错误：" + ex);
            }
        }

        public void LoadTabPag9DataSetting()
        {
            // The empty catch swallows every failure, so a partly filled tab gives no log or
            // message.
            try
            {
                List<ParamMaster> lstParamMaster = ParamBLL.GetInstance().GetBaseParamList();
                if (lstParamMaster != null)
                {
                    //基础数据字段参数配置
                    ParamMaster BaseDeductType = lstParamMaster.Find(p => p.ParamKey.Equals("BaseDeductType"));
                    string BaseDeductTypeStr = string.Empty;
                    if (null != BaseDeductType && !string.IsNullOrEmpty(BaseDeductType.ParamValue))
                    {
                        BaseDeductTypeStr = BaseDeductType.ParamValue.ToString(); ;
                    }
                    if (!string.IsNullOrEmpty(BaseDeductTypeStr))
                    {
                        // The value is a semicolon-separated list of letters. Example: "S;A" ticks
                        // chkDgy and chkAdmin. Letters that are absent leave their boxes unchanged
                        // rather than clearing them.
                        string[] arry = BaseDeductTypeStr.Split(';');
                        if (arry.Length > 0)
                        {
                            foreach (string type in arry)
                            {
                                if (type == "S")
                                {
                                    this.chkDgy.Checked = true;
                                }
                                if (type == "C")
                                {
                                    this.chkSyy.Checked = true;
                                }
                                if (type == "A")
                                {
                                    this.chkAdmin.Checked = true;
                                }
                                if (type == "W")
                                {
                                    this.chkPsy.Checked = true;
                                }

                            }
                        }
                    }
                    //收银默认为销售员
                    ParamMaster BaseCashierAsSalesman = lstParamMaster.Find(p => p.ParamKey.Equals("BaseCashierAsSalesman"));
                    this.chk_BaseCashierAsSalesman.Checked = BaseCashierAsSalesman != null && (BaseCashierAsSalesman.ParamValue ?? "").Equals("1");

                    ParamMaster BaseCZCashierAsSalesman = lstParamMaster.Find(p => p.ParamKey.Equals("BaseCZCashierAsSalesman"));
                    this.chk_BaseCZCashierAsSalesman.Checked = BaseCZCashierAsSalesman != null && (BaseCZCashierAsSalesman.ParamValue ?? "").Equals("1");
                    //默认提成设置,配置0、员工,配置1、店员
                    ParamMaster SelectSalesman = lstParamMaster.Find(p => p.ParamKey.Equals("SelectSalesman"));
                    // Falls back to "0" when the key is missing; a key with a null value selects
                    // "".
                    string ICSXHCLX = SelectSalesman != null ? (SelectSalesman.ParamValue ?? "") : "0";
                    this.cmbSelectSalesman.SelectedValue = ICSXHCLX;

                    ParamMaster SelectWorkman = lstParamMaster.Find(p => p.ParamKey.Equals("SelectWorkman"));
                    string TeShuGongSha = SelectWorkman != null ? (SelectWorkman.ParamValue ?? "") : "0";
                    this.cmbSelectWorkman.SelectedValue = TeShuGongSha;
                }
            }
            catch
            { }
        }
    }
}
