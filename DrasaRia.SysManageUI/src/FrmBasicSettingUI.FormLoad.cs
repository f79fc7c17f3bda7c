/*
 * Loads and saves the basic-settings screen of the POS. On load, the form fills combo boxes, reads
 * stored parameters and INI values into controls, and shows or hides tab pages based on store
 * info, trade type, POS type and the products bought in the cloud token. The save buttons write
 * each control's state to an INI file through INIFile or INIFileTwo and copy the same value into
 * the in-memory SysConfig singleton, so the running program and the persisted file agree. Other
 * handlers pass Lakala device, activation, sign-in, batch and settlement calls to LKLPayBLL,
 * restrict numeric key input, and read suspended orders from JSON files in the suspend directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System.IO;
using System.Management;
using System.Collections;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.CommonTool;
using DrasaRia.Sockets;
using CommonHelper;
using AForge.Video.DirectShow;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : DrasaRia.BaseForm
    {
        /// <summary>
        /// 校验自定义快捷金额
        /// 设置为显示时:自定义金额不能为空、格式正确、且最小为1
        /// </summary>
        /// <returns></returns>
        private bool CheckCustPayAmt()
        {
            // The list must hold exactly four semicolon-separated amounts, e.g. "10;20;50;100".
            // The method checks the text only when chkShowCustPay is checked; otherwise it returns
            // true without looking at the text.
            string custpayamtlist = this.TxtCustPayAmt.Text;
            if (this.chkShowCustPay.Checked)
            {
                if (string.IsNullOrEmpty(custpayamtlist))
                {
                    DrasaRiaMessageBox.ShowMsg("快捷金额列表不能为空");

                    return false;

                }
                else if (!custpayamtlist.Contains(";"))
                {
                    // Text with no semicolon at all is rejected before splitting. A trailing
                    // semicolon such as "10;20;50;100;" splits into five parts and fails the count
                    // check below.
                    DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");

                    return false;
                }
                else
                {
                    string[] strs = custpayamtlist.Split(';');

                    // Split keeps empty entries, so "10;;50;100" still gives four parts, but the
                    // empty part then fails TryParse.
                    if (strs.Count() != 4)
                    {
                        DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");
                        return false;
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        decimal amt = decimal.Zero;

                        // TryParse uses the current culture's number rules; the first part that
                        // fails stops the whole check with one message.
                        if (!decimal.TryParse(strs[i], out amt))
                        {
                            DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");
                            return false;
                        }
                        else
                        {
                            // Zero and negative amounts are both rejected here.
                            if (amt <= decimal.Zero)
                            {
                                DrasaRiaMessageBox.ShowMsg("快捷金额不能为零");
                                return false;
                            }
                            // The fractional digits are parsed as a whole number and compared to
                            // 99, e.g. "1.5" gives 5 and passes, while "1.234" gives 234 and
                            // fails.
                            if (amt.ToString().Contains("."))
                            {
                                decimal numberValue = decimal.Zero;
                                decimal.TryParse(amt.ToString().Split('.')[1], out numberValue);

                                if (numberValue > 99)
                                {
                                    DrasaRiaMessageBox.ShowMsg("金额小数位最多2位");
                                    return false;
                                }
                            }

                            // The upper limit of 99999.99 is inclusive; only larger values are
                            // refused.
                            if (amt > 99999.99M)
                            {
                                DrasaRiaMessageBox.ShowMsg("快捷金额不能大于10万");
                                return false;
                            }
                        }//end check  
                    }//end for

                }//end
            }

            // Reached when the display checkbox is off or when all four amounts pass.
            return true;

        }//end

        /// <summary>
        /// 通知服务器上传pos_storeparam表数据
        /// </summary>
        private void UploadStoreParam()
        {
            // A single table name is passed to the DataSwap singleton, which uploads that table's
            // data.
            List<string> listTableName = new List<string>() { "pos_storeparam" };
            DrasaRia.API.DataSwap.GetInstance().UploadCustData(listTableName);
        }

        private void FrmBasicSettingUI_Load(object sender, EventArgs e)
        {
            // The items are inserted at fixed positions, so index 0 is "sell at retail price" and
            // index 1 is "sell at member price".
            this.cmbBaseIsPriceCustom.Items.Insert(0, "根据零售价销售");
            this.cmbBaseIsPriceCustom.Items.Insert(1, "根据会员价销售");

            // Setting Parent to null removes the page from its TabControl; the page is restored by
            // assigning the TabControl back, as is done for tabPage4 below.
            this.tabPage8.Parent = null;
            this.chkInStock.Visible = false;
            this.chkOutStock.Visible = false;
            this.chkBaosun.Visible = false;
            // Controls are first set up by InitForm and the stored values loaded by LoadHOData and
            // OpenAi. Tab visibility is decided after that, and the first tab's data is loaded
            // last.
            InitForm();
            LoadHOData();
            OpenAi();
            // When store info exists but has no StoreSysCode, tab 3 and its button are removed.
            // Buttons 6, 2 and 4 then move left to x = 212, 307 and 402 (95 px apart) to close the
            // gap.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                tabPage3.Parent = null;
                BtnTabPag3.Visible = false;
                BtnTabPag6.Location = new Point(212, 11);
                BtnTabPag2.Location = new Point(307, 11);
                BtnTabPag4.Location = new Point(402, 11);
            }

            // The cloud-poster option is checked against the token only when a store system code
            // is set.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (APICommonData.GetInstance().tokenReturn != null && APICommonData.GetInstance().tokenReturn.data != null
                    && APICommonData.GetInstance().tokenReturn.data.buyProducts != null)
                {
                    //缓存中不包含：优购业务
                    if (!APICommonData.GetInstance().tokenReturn.data.buyProducts.Contains("YUN_ADVERT_MGR"))
                    {
                        // If the token's product list lacks "YUN_ADVERT_MGR", the cloud-poster
                        // checkbox is disabled and the label asks the user to buy the service in
                        // the cloud back office.
                        this.chkYunScreenPoster.Enabled = false;
                        this.lblYunScreenPoster.Text = "请前往云后台购买此业务!";
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "1")
                        {
                            DrasaRia.TLog.Log.SaveLogByError("下载云端广告:buyProducts不包含YUN_ADVERT_MGR");
                        }
                    }

                }
                else
                {
                    // When the token, its data or its product list is missing, the checkbox stays
                    // enabled; an error is logged only if the ads mode is "1".
                    if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "1")
                    {
                        DrasaRia.TLog.Log.SaveLogByError("下载云端广告:buyProducts不包含YUN_ADVERT_MGR");
                    }
                }
            }

            // A null G_StoreInfo gives a null tradeType, which matches neither "1" nor "FS" and so
            // reaches the else branch. The comparison ignores case, so "fs" also matches.
            string tradeType = SysConfig.GetInstance().G_StoreInfo == null ? null : SysConfig.GetInstance().G_StoreInfo.TradeType;
            if ((string.Compare(tradeType, "1", true) == 0) || (string.Compare(tradeType, "FS", true) == 0))
            {
                // G_StoreInfo is non-null here, because a null store info would have given a null
                // tradeType.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    // Tab 4 and its button are shown only for trade type "1" or "FS" with a
                    // non-empty store system code.
                    tabPage4.Parent = TabControl;
                    this.BtnTabPag4.Visible = true;
                }
                else
                {
                    tabPage4.Parent = null;
                    this.BtnTabPag4.Visible = false;
                }
            }
            else
            {
                tabPage4.Parent = null;
                this.BtnTabPag4.Visible = false;
            }


            // The tab 7 button is shown only when the POS type is "B".
            if (SysConfig.POSType == "B")
            {
                BtnTabPag7.Visible = true;
            }
            else
            {
                BtnTabPag7.Visible = false;
            }
            LoadTabPag1DataSetting();
        }

        /// <summary>
        /// 应用开启设置和语音开关设置参数读取
        /// </summary>
        private void LoadHOData()
        {
            //Add v2.1新增支付方式判断是否启用
            PaymentBLL.GetInstance().GetModelList(null, null);
            // The base parameter list may be null; in that case the three screen-ad checkboxes
            // keep their designer state.
            List<ParamMaster> list = ParamBLL.GetInstance().GetBaseParamList();

            if (list != null)
            {
                // Find returns the first parameter with this key, or null; a missing or empty
                // value leaves the mode as an empty string.
                ParamMaster _ScreenAdsTunOff = list.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("ScreenAdsTunOff"); });
                string IsScreenAdsTunOff = string.Empty;
                if (_ScreenAdsTunOff != null && !string.IsNullOrEmpty(_ScreenAdsTunOff.ParamValue))
                {
                    IsScreenAdsTunOff = _ScreenAdsTunOff.ParamValue.ToString();
                }

                // Values map as follows: "2" means ads turned off, "1" means cloud posters, and
                // any other value, including empty, means local posters. Exactly one of the three
                // boxes ends up checked.
                if (IsScreenAdsTunOff == "2")
                {
                    this.chkScreenAdsTunOff.Checked = true;
                    this.chkYunScreenPoster.Checked = false;
                    this.chkThisScreenPoster.Checked = false;
                }
                else if (IsScreenAdsTunOff == "1")
                {
                    this.chkYunScreenPoster.Checked = true;
                    this.chkScreenAdsTunOff.Checked = false;
                    this.chkThisScreenPoster.Checked = false;
                }
                else
                {
                    this.chkThisScreenPoster.Checked = true;
                    this.chkYunScreenPoster.Checked = false;
                    this.chkScreenAdsTunOff.Checked = false;
                }
            }

            // Keys "0", "1" and "2" are the stored values behind the labels. Selection always
            // starts at "0" here and is not read from saved settings.
            List<DictionaryEntry> dataSource = new List<DictionaryEntry>();
            dataSource.Add(new DictionaryEntry { Key = "0", Value = "无" });
            dataSource.Add(new DictionaryEntry { Key = "1", Value = "全部商品" });
            dataSource.Add(new DictionaryEntry { Key = "2", Value = "普通商品" });
            this.CmbAccurateQueryItem.DataSource = dataSource;
            this.CmbAccurateQueryItem.DisplayMember = "value";
            this.CmbAccurateQueryItem.ValueMember = "key";
            this.CmbAccurateQueryItem.SelectedIndex = 0;

            // Only the exact INI value "1" turns the payment voice on; a missing key turns it off.
            if (INIFile.GetInstance().IniReadValue("POS", INIType.PayPlayVoice.ToString()) == "1")
            {
                this.chkPayOpenVoice.Checked = true;
            }
            else
            {
                this.chkPayOpenVoice.Checked = false;
            }

            // With no AI image path configured, a fixed local folder is used if it exists. The
            // value is set only in memory and is not written to the INI here.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AIServerImgPath))
            {
                string aipicpath = @"E://驱动程序//AI安装包//BZAIWeigh 2.7.0//api//pic";
                if (Directory.Exists(aipicpath))
                {
                    SysConfig.GetInstance().SysINIData.AIServerImgPath = aipicpath;
                }
            }
            //区分识别显示
            if (SysConfig.GetInstance().SysINIData.AIDiscern == "1")
            {
                // An AIDiscern value of "1" selects height recognition; any other value selects
                // normal recognition.
                rbHeightDiscern.Checked = true;
                rbDiscern.Checked = false;
            }
            else
            {
                rbHeightDiscern.Checked = false;
                rbDiscern.Checked = true;
            }

            var val_mtk = INIFile.GetInstance().IniReadValue("POS", INIType.CloseMTakeWeight.ToString());
            // A missing or empty INI value defaults the checkbox to checked; otherwise
            // GetBoolValue decides.
            ckbMtakeWeight.Checked = string.IsNullOrEmpty(val_mtk) || val_mtk.GetBoolValue();

            var warningmodel = list == null ? null : list.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseIsChangeWeight"); });
            // The box is checked only when the parameter exists and its value is exactly "1"; a
            // null value is treated as "".
            BaseIsChangeWeight.Checked = (warningmodel == null ? 0 : ((warningmodel.ParamValue ?? "").Equals("1") ? 1 : 0)) == 1;
            var val_price = INIFile.GetInstance().IniReadValue("POS", INIType.SyncPriceMTake.ToString());
            // The handler is detached while the value is set in code, so loading does not fire
            // CbSyncPriceChanged. It is attached again right after.
            cbSyncPrice.CheckedChanged -= new EventHandler(CbSyncPriceChanged);
            // Checked when the INI value is non-empty and not "0", so any other text counts as on.
            cbSyncPrice.Checked = !string.IsNullOrEmpty(val_price) && !val_price.Equals("0");
            cbSyncPrice.CheckedChanged += new EventHandler(CbSyncPriceChanged);
        }

        private void CbDelSalesItemCheckedChanged(object sender, EventArgs e)
        {
            // The value is saved as soon as the box is toggled, not through a save button. It goes
            // to the INI file, to memory, and to a business log entry that records the staff code.
            string delSalesItem = this.cbDelSalesItem.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.DelSalesItem, delSalesItem);
            SysConfig.GetInstance().SysINIData.DelSalesItem = delSalesItem;
            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("当前用户{0},{1}当删除购物车商品时,弹出确认对话框开关", (base.StaffCode), this.cbDelSalesItem.Checked ? "打开" : "关闭"));
        }

        private void rbHOYes_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonState();
        }

        private void SetRadioButtonState()
        {
            // When "yes" is not selected, petty cash is unchecked and disabled, while auto
            // handover is only disabled and keeps its checked state.
            if (this.rbHOYes.Checked)
            {
                this.chkOpenPettyCash.Enabled = true;
                this.chkIsOpenAutoHandover.Enabled = true;
            }
            else
            {
                this.chkOpenPettyCash.Checked = false;
                this.chkOpenPettyCash.Enabled = false;
                this.chkIsOpenAutoHandover.Enabled = false;
            }

        }

        #region 设置和激活拉卡拉 和拉卡拉签到测试2017.3
        /// <summary>
        /// 设置设备ID 
        /// </summary>
        /// <param name="sender">设备ID</param>
        /// <param name="e"></param>
        private void btnSetDeviceId_Click(object sender, EventArgs e)
        {
            // The device ID is trimmed before it is sent; the only feedback is a success or
            // failure message.
            if (LKLPayBLL.SetDeviceID(this.txtDeviceId.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("设置设备ID成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("设置设备ID失败!");
            }
        }
        /// <summary>
        /// 激活激活码
        /// </summary>
        /// <param name="sender">激活码</param>
        /// <param name="e"></param>
        private void btnActive_Click(object sender, EventArgs e)
        {
            // Activation and deactivation both read the same activation-code text box.
            if (LKLPayBLL.Active(this.txtactive.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("激活激活码成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("激活激活码失败!");
            }
        }
        /// <summary>
        /// 反激活
        /// </summary>
        /// <param name="sender">激活码</param>
        /// <param name="e"></param>
        private void btnNoactive_Click(object sender, EventArgs e)
        {
            // Deactivation passes the same trimmed code that was used to activate.
            if (LKLPayBLL.NoActive(this.txtactive.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("反激活成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("反激活失败!");
            }
        }
        /// <summary>
        /// 注册签到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegistLogin_Click(object sender, EventArgs e)
        {
            // Sign-in takes no input from the form and only reports the boolean result.
            if (LKLPayBLL.SignIn())
            {
                DrasaRiaMessageBox.ShowMsg("签到成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("签到失败!");
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            // The batch number is the last six characters of a 17-digit timestamp. At 10:23:45.678
            // this gives "345678", the units digit of the minute followed by seconds and
            // milliseconds.
            string batch = DateTime.Now.ToString("yyyyMMddHHmmssfff");//yyyyMMddHHmmssfff
            if (LKLPayBLL.SetCurrentBatchNo(batch.Substring(batch.Length - 6, 6)))
            {
                DrasaRiaMessageBox.ShowMsg("设置批次号成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("设置批次号失败!");
            }
        }

        private void butColse_Click(object sender, EventArgs e)
        {
            // Settlement is triggered with no parameters, and the result is only shown as a
            // message.
            if (LKLPayBLL.TransCodeSettle())
            {
                DrasaRiaMessageBox.ShowMsg("结算成功!");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("结算失败!");
            }
        }
        #endregion

        /// <summary>
        /// 保存数据并写入INI 文件作持久化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            // The stored socket flag is read into the field falg before it is compared.
            // bool.ToString gives "True" or "False", and the comparison ignores case.
            falg = SysConfig.GetInstance().SysINIData.IsSocket;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SocketClientIP ?? ""))
            {
                if (string.Compare(chkserve.Checked.ToString(), falg.ToString(), true) != 0)
                {//如果客户端ip不为空并且开启socket服务
                    // Both branches do the same thing: they copy chkserve into IsSocket only when
                    // it differs, whether or not a client IP is set. The flag is changed only in
                    // memory and is not written to the INI here.
                    SysConfig.GetInstance().SysINIData.IsSocket = chkserve.Checked;
                }
            }
            else
            {//客户端ip为空并且开启socket服务
                if (string.Compare(chkserve.Checked.ToString(), falg.ToString(), true) != 0)
                {
                    SysConfig.GetInstance().SysINIData.IsSocket = chkserve.Checked;
                }
            }

            //是否上传销售数据和接收销售数据开关
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsUploadSalesData, this.ckbIsUploadSalesData.Checked ? "true" : "false");
            // This group stores the strings "true" and "false" in the INI, unlike the "1" and "0"
            // that btnSave_Click writes.
            SysConfig.GetInstance().IsUploadSalesData = this.ckbIsUploadSalesData.Checked;

            INIFile.GetInstance().IniWriteValue("POS", INIType.IsReceiveData, this.ckbReceiveData.Checked ? "true" : "false");
            SysConfig.GetInstance().SysINIData.IsReceiveData = this.ckbReceiveData.Checked;
            // The receive flag is kept in two places, SysINIData and SysConfig itself, and both
            // must be updated.
            SysConfig.GetInstance().IsReceiveData = this.ckbReceiveData.Checked;

            //是否关闭websocket接收数据开关
            INIFile.GetInstance().IniWriteValue("POS", INIType.CloseWebSocketUpdateData, this.chkCloseWebSocketUpdateData.Checked ? "true" : "false");
            // The WebSocket update switch is updated in memory at once, next to its INI value.
            SysConfig.GetInstance().SysINIData.CloseWebSocketUpdateData = this.chkCloseWebSocketUpdateData.Checked;

            DrasaRiaMessageBox.ShowMsg("保存成功.", "基本设置");

        }

        #region  数字验证
        /// <summary>
        /// 数字验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOverstepRemind_KeyPress(object sender, KeyPressEventArgs e)
        {
            //获取当前文本框控件
            TextBox tb = (TextBox)sender;
            //只能输入数字，小数点，控制键（如删除回退键）
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                // Character 8 is Backspace. Any other non-digit except '.' is blocked.
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

            }
            //已经输入小数点的情况下，只能输入数字和删除键
            if (e.KeyChar == '.' && tb.Text.IndexOf('.') != -1)
            {
                // A second decimal point is blocked once the text already holds one.
                e.Handled = true;
            }
            //不能以小数点开头
            if (e.KeyChar == '.' && tb.Text=="")
            {
                // A point is refused while the box is empty, so the text cannot start with '.'.
                e.Handled = true;
            }
            //不能以0开头
            if (e.KeyChar != '.' && tb.Text =="0" && e.KeyChar!=8)
            {
                // When the text is exactly "0", only '.' or Backspace is accepted, so "05" cannot
                // be typed but "0.5" can.
                e.Handled = true;
            }
            //最多输入8位
            if (tb.Text.Trim().Length >= 8 && e.KeyChar != 8 && e.KeyChar != 13)
            {
                // Once the trimmed text has 8 characters, only Backspace and Enter (13) are let
                // through.
                e.Handled = true;   
            }
        } 
        #endregion

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Selecting the tab whose Tag is "2" shows this machine's IP address in lblTip.
            if (e.TabPage.Tag.ToString() == "2")
            {
                lblTip.Text = SocketCommon.GetIP().ToString();
            }
        }



        private void cmbCostType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cost types "201902" and "201903" show the stock-in and stock-out checkboxes. The
            // loss checkbox is hidden in the other case and is never shown by this handler.
            if (cmbCostType.SelectedValue.ToString() == "201902" || cmbCostType.SelectedValue.ToString() == "201903")
            {
                chkInStock.Visible = true;
                chkOutStock.Visible = true;
            }
            else
            {
                chkInStock.Visible = false;
                chkOutStock.Visible = false;
                chkBaosun.Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If the permission check fails, nothing on this page is saved.
            if (!GetJurisdiction())
            {
                return;
            }
            //是否上传调拨数据
            string isopentinydata = this.chkIsOpenDataTransfer.Checked ? "1" : "0";
            // Each setting follows the same pattern: turn the control state into "1" or "0", write
            // it to the "POS" section, then copy it into SysINIData.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenDataTransfer, isopentinydata);
            SysConfig.GetInstance().SysINIData.IsOpenDataTransfer = isopentinydata;
            // The transfer time is saved as raw text, with no format check.
            string txttransferdatetime = this.txtTransferDatetime.Text.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenDataTransferTime, txttransferdatetime);
            SysConfig.GetInstance().SysINIData.IsOpenDataTransferTime = txttransferdatetime;

            //是否直接同步公共数据到轻量设备
            string isTransPublicData = this.ckbIsTransPublicData.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsTransPublicData, isTransPublicData);
            SysConfig.GetInstance().SysINIData.IsTransPublicData = isTransPublicData;

            //显示现金支付语音提示
            var isshowxjpayvoiceamt = cbShowXJPayVoiceAmt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowXJPayVoiceAmt, isshowxjpayvoiceamt);
            SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt = isshowxjpayvoiceamt;

            //现金支付开启自动语音
            var val_paypaly = chkPayOpenVoice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PayPlayVoice, val_paypaly);
            SysConfig.GetInstance().SysINIData.PayOpenVoice = val_paypaly;
            var isplaytipvoice = this.ckPlayTipVoice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PlayTipVoice, isplaytipvoice);
            SysConfig.GetInstance().SysINIData.PlayTipVoice = isplaytipvoice;

            // When the tip voice is on, payment voice and cash-amount voice are forced to "0" in
            // memory, in the INI and on screen. This must come after the writes above, which it
            // overrides.
            if (this.ckPlayTipVoice.Checked)
            {
                SysConfig.GetInstance().SysINIData.PayOpenVoice = "0";
                SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt = "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.PayPlayVoice, "0");
                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowXJPayVoiceAmt, "0");
                cbShowXJPayVoiceAmt.Checked = false;
                chkPayOpenVoice.Checked = false;
            }

            //扫微信支付宝付款码显示自定义收款码和金额二维码图片
            var isshowwxzfbpaycode = ckShowWxZfbPayCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowWxZfbPayCode, isshowwxzfbpaycode);
            SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode = isshowwxzfbpaycode;

            /////////////////语音设置////////////////////////////
            //支付时语音播报时长
            CommonParam.GetInstance().PlayVoiceVolumeValue = Convert.ToInt32(this.txtPayPalyVoiceTime.Value);
            // Convert.ToInt32 rounds the numeric control's decimal Value; the result is kept in
            // CommonParam and written as a string to the INI and SysINIData.
            INIFile.GetInstance().IniWriteValue("POS", INIType.PlayVoiceVolumeValue, CommonParam.GetInstance().PlayVoiceVolumeValue + "");
            SysConfig.GetInstance().SysINIData.PayPlayVoiceVolume = CommonParam.GetInstance().PlayVoiceVolumeValue.ToString();

            //播报快慢参数设置
            int val = Voice.IsWin10 ? 3: 2;
            if (!int.TryParse(this.TxtPlayingTime.Value.ToString(), out val))
            {
                val = Voice.IsWin10 ? 3 : 2;
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.VoicePlayingTime, val.ToString());
            SysConfig.GetInstance().SysINIData.PayVoicePlayingTime = val.ToString();
            CommonParam.GetInstance().PlayingTime = val;
            // A synthesizer that already exists gets the new rate at once; when none exists, only
            // the stored values change.
            if (Voice.GetInstance().Synthesizer != null)
            {
                Voice.GetInstance().Synthesizer.Rate = CommonParam.GetInstance().PlayingTime;//这里还可以动态设置语速语调音量等等
            }

            //智能语音开关
            var isopenaivoice = this.chkOpenAIVoice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenAIVoice, isopenaivoice);
            SysConfig.GetInstance().SysINIData.OpenAIVoice = isopenaivoice;
            //智能语音播报类型
            var voicetype = this.cmbVoiceType.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiVoicePlayType, voicetype);
            SysConfig.GetInstance().SysINIData.AiVoicePlayType = voicetype;
            //智能语音播放音量
            var voiceplaynum = this.cmbWMPlayNum.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMVoicePlayNum, voiceplaynum);
            SysConfig.GetInstance().SysINIData.WMVoicePlayNum = voiceplaynum;

            //语音选择
            var voiceselecttype = this.cmbWinVoiceSelectType.SelectedValue + "";
            // The voice name is the combo's display text. It is stored separately from its value
            // and is what the synthesizer's SelectVoice receives.
            var voiceselecttypename = cmbWinVoiceSelectType.Text ?? "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceSelectType, voiceselecttype);
            SysConfig.GetInstance().SysINIData.VoiceSelectType = voiceselecttype;
            INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceSelectTypeName, voiceselecttypename);
            SysConfig.GetInstance().SysINIData.VoiceSelectTypeName = voiceselecttypename;
            CommonParam.GetInstance().SelectVoiceName = voiceselecttypename;
            if (Voice.GetInstance().Synthesizer != null)
            {
                // SelectVoice is called only when both a synthesizer and a non-empty voice name
                // exist.
                if (!string.IsNullOrEmpty(CommonParam.GetInstance().SelectVoiceName))
                {
                    Voice.GetInstance().Synthesizer.SelectVoice(CommonParam.GetInstance().SelectVoiceName);//语音
                }
            }

            
            //声音性别
            var voicesex = this.cmbVoiceSex.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceSex, voicesex);
            SysConfig.GetInstance().SysINIData.VoiceSex = voicesex;
            //会员码非会员码
            var val_shcvoice = this.chkCloseScodeBVoice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CloseScodeBVoice, val_shcvoice);
            SysConfig.GetInstance().SysINIData.CloseScodeBVoice = val_shcvoice;
            //是否打开前台主窗口按钮语音开关            
            var isopenmainbtnvoice = this.chkOpenMainBtnVoice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenMainBtnVoice, isopenmainbtnvoice);
            SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice = isopenmainbtnvoice;

            //会员码语音播报开关
            var val_svcvoice = this.chkOpenSVCodeVoice.Checked ? "1" : "0";
            // The member-code and scan voice switches go to the second INI file's "POSTwo" section
            // and to SysINITwoData, not to the main "POS" section.
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenSVCodeVoice, val_svcvoice);
            SysConfig.GetInstance().SysINITwoData.OpenSVCodeVoice = val_svcvoice;

            var val_svcform = this.chkOpenSVCodeForm.Checked ? "1" : "0";
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenSVCodeForm, val_svcform);
            SysConfig.GetInstance().SysINITwoData.OpenSVCodeForm = val_svcform;
            var val_svcprint = this.chkOpenSVCodePrint.Checked ? "1" : "0";
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenSVCodePrint, val_svcprint);
            SysConfig.GetInstance().SysINITwoData.OpenSVCodePrint = val_svcprint;

            var val_scansuccessvoice = this.chkOpenScanSuccessVoice.Checked ? "1" : "0";
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenScanSuccessVoice, val_scansuccessvoice);
            SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice = val_scansuccessvoice;

            var val_itemnoexist = this.chkOpenItemNoExist.Checked ? "1" : "0";
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenItemNoExist, val_itemnoexist);
            SysConfig.GetInstance().SysINITwoData.OpenItemNoExist = val_itemnoexist;

            /////////////////////语音设置end/////////////////////////

            DrasaRiaMessageBox.ShowMsg("保存成功.", "语音设置");

        }

        /// <summary>
        /// 读取挂单数据
        /// </summary>
        /// <returns></returns>
        private List<SalesCommonMaster> GetSuspendData()
        {
            // If the suspend directory does not exist, an empty list is returned.
            var list = new List<SalesCommonMaster>();
            var path = Utils.GetSuspendDir();

            if (!Directory.Exists(path))
            {
                return list;
            }

            List<FileInfo> suspendFilesList = new List<FileInfo>();
            foreach (var filename in Directory.GetFiles(path))
            {
                // Only files ending in ".bat" are loaded, matched without regard to case.
                if (filename.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    suspendFilesList.Add(new FileInfo(filename));
                }
            }

            // Files are numbered newest first, starting at 1001. The first file gets LineNo 1001
            // and DocNo "T1001_" plus its creation time. PadLeft(4) does not change four-digit
            // numbers, and 10000 and above come out with five digits.
            var sn = 1001;
            var jsonFile = new JsonFile<SalesCommonMaster>();
            foreach (var suspend in from p in suspendFilesList orderby p.CreationTime descending select p)
            {
                String filePath = suspend.FullName;
                if (!String.IsNullOrEmpty(filePath))
                {
                    // A file that loads as null is skipped and does not use up a sequence number.
                    SalesCommonMaster resendPickListMaster = jsonFile.GetInstance(filePath);

                    if (resendPickListMaster != null)
                    {
                        resendPickListMaster.LineNo = sn;
                        // The creation time, full path and file name taken from the file system
                        // replace any values stored inside the JSON.
                        resendPickListMaster.CreatedTime = suspend.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        resendPickListMaster.FilePath = suspend.FullName;
                        resendPickListMaster.FileName = suspend.Name;
                        resendPickListMaster.DocNo = "T" + sn.ToString().PadLeft(4, '0') + "_" + suspend.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        sn++;
                        list.Add(resendPickListMaster);
                    }

                }
            }
            return list;
        }

        private void chkZhuohao_Click(object sender, EventArgs e)
        {

        }
    }
}
