/*
 * Edits one member point-exchange rule: a point value, a remark and a list of detail entries, one
 * per item, shown in the grid. The parameterless constructor starts a rule in Insert state with an
 * empty list; the other marks the passed rule Update and loads its details through CustExRuleBLL.
 * Items enter the list from the chooser dialog or a code search, both going through
 * AddCustExRuleDetail, and leave it through the grid's delete link. Saving validates the point
 * value and checks the rule is unique. It then writes the rule and its details locally and tries
 * an upload when a store is bound and the network is up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.Common;
using TextBoxWatermark;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustExRuleEdit : BaseForm
    {
        /// <summary>
        /// 会员兑换商品规则
        /// </summary>
        public CustExRuleMaster CustExRuleMaster { get; set; }


        /// <summary>
        /// 会员兑换商品规则详情对象集合
        /// </summary>
        public List<CustExRuleDetailMaster> CustExRuleDetailMasterList { get; set; }

        /// <summary>
        /// 会员兑换商品规则删除集合
        /// </summary>
        public List<CustExRuleDetailMaster> DelCustExRuleDetailList = new List<CustExRuleDetailMaster>();

        /// <summary>
        /// Holds the names of items skipped during one chooser selection, keyed by item Id so each
        /// appears once. btnOption_Click fills it, shows the names in one message and then clears
        /// it.
        /// </summary>
        Dictionary<string, string> tempChoseList = new Dictionary<string, string>();

        /// <summary>
        /// 新增调用构造函数
        /// </summary>
        public FrmCustExRuleEdit()
        {
            InitializeComponent();
            // Columns are declared in the designer with DataPropertyName bindings. Turning off
            // auto generation stops the grid from adding a column for every other property of the
            // bound entries.
            dgvCustExRuleDetail.AutoGenerateColumns = false;
            CustExRuleMaster = new CustExRuleMaster();
            CustExRuleDetailMasterList = new List<CustExRuleDetailMaster>();

            // Insert state makes btnSave_Click assign new Ids and creation fields. It also makes
            // AddCustExRuleDetail leave ExRuleId empty until the save.
            CustExRuleMaster.ObjectState = DataState.Insert;
            DisPlayTip();
        }
        /// <summary>
        /// 编辑调用构造函数
        /// </summary>
        /// <param name="custExRuleMaster"></param>
        public FrmCustExRuleEdit(CustExRuleMaster custExRuleMaster)
        {
            InitializeComponent();
            dgvCustExRuleDetail.AutoGenerateColumns = false;

            CustExRuleMaster = custExRuleMaster;
            // InIta switches the passed rule to Update and replaces CustExRuleDetailMasterList
            // with the stored details, so Load binds those instead of an empty list.
            InIta(custExRuleMaster);

            DisPlayTip();
        }

        /// <summary>
        ///显示积分值提示
        /// </summary>
        private void DisPlayTip()
        {
            // When no point config is loaded, the label keeps its designer text. Otherwise it
            // states whether point values are whole numbers or allow one decimal place, the same
            // switch that CheckPointValue and txtPointValue_KeyUp use.
            if (null != SysConfig.GetInstance().G_CustPointConfig)
            {
                lblCustPointFinishing.Text = SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? "积分值取整规则，无小数位" : "积分值非取整规则，最多保留1位小数";
            }
        }

        /// <summary>
        /// 初始化会员积分兑换 商品规则详情
        /// </summary>
        /// <param name="custExRuleMaster">会员积分兑换 商品规则</param>
        public void InIta(CustExRuleMaster custExRuleMaster)
        {
            // A null rule leaves the fields untouched and the detail list as it was.
            if (custExRuleMaster != null)
            {
                custExRuleMaster.ObjectState = DataState.Update;
                txtRemark.Text = custExRuleMaster.Remark;
                txtPointValue.Text = custExRuleMaster.PointValue.ToString();

                CustExRuleDetailMasterList = CustExRuleBLL.GetInstance().GetCustExRuleDetailMasters(custExRuleMaster.Id);
            }
        }

        private void FrmCustExRuleEdit_Load(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtcode, "请输入条码/货号或扫条码");

            // The first binding is the list itself. Later actions rebind to a filtered copy that
            // hides entries marked Delete.
            if (CustExRuleDetailMasterList != null)
            {
                dgvCustExRuleDetail.DataSource = CustExRuleDetailMasterList;
            }
        }

        #region 选择商品
        private void btnOption_Click(object sender, EventArgs e)
        {
            FrmChooseItem frmchooseitem = new FrmChooseItem("S", string.Empty);
            frmchooseitem.StartPosition = FormStartPosition.CenterParent;
            frmchooseitem.ShowDialog();
            if (frmchooseitem.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> objItemList = frmchooseitem.ReturnItemList;
                // The null check sits in the loop condition, so a chooser that returns no list
                // adds nothing.
                for (int i = 0; objItemList != null && i < objItemList.Count; i++)
                {
                    ItemMaster objItem = objItemList[i];
                    // An item already in this rule's list, in any state, is skipped and its name
                    // saved for the message instead of being added twice.
                    if (null != CustExRuleDetailMasterList.FindAll(p => p.ItemId == objItem.Id) && CustExRuleDetailMasterList.FindAll(p => p.ItemId == objItem.Id).Count != 0)
                    {
                        if (!tempChoseList.ContainsKey(objItem.Id))
                            tempChoseList.Add(objItem.Id, objItem.ItemName);
                        continue;
                    }

                    // A false result from CheckCustExRuleDetail is also treated as a duplicate and
                    // reported with the same message.
                    if (!CustExRuleBLL.GetInstance().CheckCustExRuleDetail(objItem.Id))
                    {
                        if (!tempChoseList.ContainsKey(objItem.Id))
                            tempChoseList.Add(objItem.Id, objItem.ItemName);
                        continue;
                    }

                    AddCustExRuleDetail(objItem);
                }

                if (tempChoseList.Count > 0)
                {
                    string msg = "不允许选择重复商品：";
                    // Example: skipped items A and B give the prefix followed by A，B once the
                    // trailing full-width comma is trimmed.
                    tempChoseList.ToList().ForEach(p => { msg += p.Value + "，"; });
                    msg = msg.TrimEnd('，');
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                // Rebinding to a fresh FindAll list makes the grid show the new rows and leaves
                // out entries marked Delete.
                dgvCustExRuleDetail.DataSource = CustExRuleDetailMasterList.FindAll(p => p.ObjectState != DataState.Delete);
                // Clearing here keeps names from one selection out of the next message.
                tempChoseList.Clear();
            }
        }
        #endregion

        //保存会员积分兑换商品规则
        #region 保存会员积分兑换商品规则
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //验证积分值
                string strMsg = "";
                // The point value is checked first, so the later decimal.Parse calls receive text
                // that has already passed a TryParse.
                if (!CheckPointValue(ref strMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    txtPointValue.SelectAll();
                    return;
                }


                //验证
                if (!Verify())
                {
                    // Verify also returns false when the lookup throws, so a failed check shows
                    // this same message.
                    DrasaRiaMessageBox.ShowMsg("会员兑换商品规则已经存在");
                    return;
                }

                // The grid shows only entries not marked Delete, so a rule whose items were all
                // deleted counts as empty here.
                if (dgvCustExRuleDetail.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择商品");
                    return;
                }

                //本地-
                #region 本地
                if (CustExRuleMaster.ObjectState == DataState.Insert)
                {
                    // The Id is assigned only now. The loop below copies it into each detail's
                    // ExRuleId, which AddCustExRuleDetail left empty for a new rule.
                    CustExRuleMaster.Id = Utils.GuidToStringID();
                    CustExRuleMaster.StoreId = StoreId;
                    // Rounding to one place keeps a validated value such as 2.5 as it is; in
                    // whole-number mode the value is already an integer.
                    CustExRuleMaster.PointValue = decimal.Round(decimal.Parse(txtPointValue.Text.Trim()), 1);
                    CustExRuleMaster.Remark = txtRemark.Text.Trim();
                    CustExRuleMaster.IsUpload = 0;
                    CustExRuleMaster.IsDelete = 0;

                    CustExRuleMaster.CreatedTime = Utils.CurrentDateTimeToString;
                    CustExRuleMaster.CreatedBy = StaffId;
                    CustExRuleMaster.LastUpdateTime = Utils.CurrentDateTimeToString;
                    CustExRuleMaster.LastUpdateBy = StaffId;
                    CustExRuleMaster.Define1 = "";
                    CustExRuleMaster.Define2 = "";

                    CustExRuleDetailMasterList.ForEach(p =>
                    {
                        // Every detail gets a new Id because none has been stored yet for a new
                        // rule.
                        p.Id = Utils.GuidToStringID();
                        p.ExRuleId = CustExRuleMaster.Id;
                    });
                }
                else if (CustExRuleMaster.ObjectState == DataState.Update)
                {
                    // An edited rule keeps its stored Id and creation fields; only the value, the
                    // remark and the update stamp are refreshed.
                    CustExRuleMaster.PointValue = decimal.Round(decimal.Parse(txtPointValue.Text.Trim()), 1);
                    CustExRuleMaster.Remark = txtRemark.Text.Trim();
                    CustExRuleMaster.LastUpdateTime = Utils.CurrentDateTimeToString;
                    CustExRuleMaster.LastUpdateBy = StaffId;

                    CustExRuleDetailMasterList.RemoveAll(p => p.ObjectState == DataState.Unchanged && p.ObjectState == DataState.Update);
                }

                if (null != CustExRuleMaster && CustExRuleDetailMasterList.Count > 0)
                {
                    // The full list, including entries marked Delete, is handed to SaveCustExRule
                    // through the rule object.
                    CustExRuleMaster.CustExRuleDetailMasterList = CustExRuleDetailMasterList;
                    if (CustExRuleBLL.GetInstance().SaveCustExRule(CustExRuleMaster).IsSuccess)
                    {
                        Log.SaveLogByBusiness(string.Format("会员兑换商品规则本地设置成功 操作人员:{0}; 时间:{1}", StaffName, SysConfig.CurrentDateTime));

                        //判断是否绑定门店
                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            // With no store system code, the rule stays local and success is
                            // reported without an upload.
                            DrasaRiaMessageBox.ShowMsg("会员兑换商品规则设置成功");
                        }
                        else
                        {
                            //有网传输到后台
                            if (GetNetStateIsOk(false))
                            {
                                string strError = "";
                                // The rule table and its detail table are uploaded in one call.
                                List<string> lstName = new List<string>() { "pos_custexrule", "pos_custexruledetail" };
                                UploadComMethod(ref strError, lstName);

                                if (!string.IsNullOrEmpty(strError))
                                {
                                    // UploadComMethod reports through strError. Text containing 成功
                                    // is taken as success; anything else is logged as a failure.
                                    if (strError.Contains("成功"))
                                    {
                                        Log.SaveLogByBusiness(string.Format("会员兑换商品规则上传成功 操作人员:{0}; 时间:{1}", StaffName, SysConfig.CurrentDateTime));
                                        DrasaRiaMessageBox.ShowMsg("会员兑换商品规则设置成功");
                                    }
                                    else
                                    {
                                        // Upload failures are only logged. The form still closes
                                        // with OK below because the local save already succeeded.
                                        Log.SaveLogByBusiness(string.Format("会员兑换商品规则上传失败 操作人员:{0}; 时间:{1},原因{2}", StaffName, SysConfig.CurrentDateTime, strError));
                                    }
                                }
                                else
                                {
                                    Log.SaveLogByBusiness(string.Format("会员兑换商品规则上传失败 操作人员:{0}; 时间:{1}", StaffName, SysConfig.CurrentDateTime));
                                }
                            }
                        }
                        
                        // DialogResult OK tells the caller that the rule was saved locally,
                        // whether or not the upload ran.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("会员兑换商品规则设置失败 操作人员:{0}; 时间:{1}", StaffName, SysConfig.CurrentDateTime));
                        DrasaRiaMessageBox.ShowMsg("会员兑换商品规则设置失败");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including a parse failure, ends here, and only
                // its message is logged.
                Log.SaveLogByBusiness(string.Format("会员兑换商品规则设置失败 :{0}", ex.Message));
                DrasaRiaMessageBox.ShowMsg("会员兑换商品规则设置失败");
            }
        }

        /// <summary>
        /// 检查积分值
        /// </summary>
        private bool CheckPointValue(ref string strMsg)
        {
            // Returns true when the text is a valid point value; otherwise it fills strMsg with
            // the reason. The config flag picks whole-number or one-decimal rules.
            bool bFlag = false;
            if (null != SysConfig.GetInstance().G_CustPointConfig && SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing)
            {
                //取整规则
                int iValue = 0;
                // Whole-number mode: 1.5 fails to parse and is rejected as incorrect. 12345678 has
                // 8 digits and exceeds the 7-digit limit, while 0001234 parses to 1234 and passes.
                if (int.TryParse(txtPointValue.Text.Trim(), out iValue))
                {
                    if (iValue <= 0)
                    {
                        bFlag = false;
                        strMsg = "积分值不能小于等于零";
                    }
                    else if (iValue.ToString().Length > 7)
                    {
                        bFlag = false;
                        strMsg = "积分值不能超过7位";
                    }
                    else
                        bFlag = true;
                }
                else
                {
                    bFlag = false;
                    strMsg = "积分值不正确";
                }
            }
            else
            {
                //非取整规则
                decimal decValue = 0.0M;
                // One-decimal mode checks the string form of the parsed value, not the raw text.
                if (decimal.TryParse(txtPointValue.Text.Trim(), out decValue))
                {
                    if (decValue <= 0.0M)
                    {
                        bFlag = false;
                        strMsg = "积分值不能小于等于零";
                    }
                    else if (decValue.ToString().Contains("."))
                    {
                        //有小数位
                        string[] strPart = decValue.ToString().Split('.');
                        // Example: 123.4 splits into 123 and 4 and passes, and 123.45 fails on two
                        // decimals. 1234567.5 fails because its integer part has more than 6
                        // digits. Decimal keeps typed trailing zeros, so 1.50 also fails.
                        if (null != strPart && strPart.Count() > 1)
                        {
                            if (strPart[0].Length > 6)
                            {
                                bFlag = false;
                                strMsg = "积分值不能超过7位";
                            }
                            else if (strPart[1].Length > 1)
                            {
                                bFlag = false;
                                strMsg = "积分值小数位不能超过1位";
                            }
                            else
                                bFlag = true;
                        }
                        else
                        {
                            bFlag = false;
                            strMsg = "积分值不正确";
                        }
                    }
                    else if (decValue.ToString().Length > 7)
                    {
                        // Without a fraction, up to 7 digits are allowed: 1234567 passes and
                        // 12345678 fails.
                        bFlag = false;
                        strMsg = "积分值不能超过7位";
                    }
                    else
                        bFlag = true;
                }
                else
                {
                    bFlag = false;
                    strMsg = "积分值不正确";
                }
            }

            return bFlag;
        }

        /// <summary>
        /// 验证会员兑换商品规则是否已经存在
        /// </summary>
        /// <returns></returns>
        private bool Verify()
        {
            try
            {
                // A new rule has no stored Id, so an empty key is passed; an edited rule passes
                // its own Id along with the point text.
                string pkid = CustExRuleMaster.ObjectState == DataState.Insert ? "" : CustExRuleMaster.Id;
                // A true result means the check passed and the save may continue.
                if (CustExRuleBLL.GetInstance().CheckCustExRule(txtPointValue.Text.Trim(), pkid))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        private void btncal_Click(object sender, EventArgs e)
        {
            // Closes without saving, so added entries and entries marked Delete stay only in this
            // form's list.
            this.Close();
        }

        private void dgvItemS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows in the delete link column act; the header row has index -1.
            if (e.RowIndex != -1 && string.Compare(dgvCustExRuleDetail.Columns[e.ColumnIndex].Name, "delete", true) == 0)
            {
                // The bound list is the filtered copy, so its row index matches the grid row. Its
                // entries are the same objects held in CustExRuleDetailMasterList.
                List<CustExRuleDetailMaster> objlist = (List<CustExRuleDetailMaster>)dgvCustExRuleDetail.DataSource;
                if (objlist != null)
                {
                    CustExRuleDetailMaster info = objlist[e.RowIndex];
                    // Entries added in this session are dropped outright, since nothing was stored
                    // for them. Stored entries are marked Delete and kept so the save can pass
                    // them on.
                    if (info != null && info.ObjectState == DataState.Insert)
                    {
                        CustExRuleDetailMasterList.Remove(info);
                    }
                    else
                    {
                        info.ObjectState = DataState.Delete;
                    }
                    dgvCustExRuleDetail.DataSource = CustExRuleDetailMasterList.FindAll(p => p.ObjectState != DataState.Delete);
                }
            }
        }

        #region 根据条码搜索商品
        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search; other keys only edit the text.
            if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }
        public void search()
        {
            if (string.IsNullOrEmpty(txtcode.Text.Trim()))
            {
                return;
            }

            #region 搜所商品
            // Fetches up to 100000 items matching the text. It keeps only exact matches on
            // ItemCode or SelfNum that have Status 0 and an ItemType other than S, which the
            // message below reports as a service item.
            List<ItemMaster> objItemList = ItemBLL.getInstance().GetResultMoudle(txtcode.Text, "", "", 100000, 1).Data.FindAll(p =>
                   (
                   p.ItemCode == txtcode.Text
                    || p.SelfNum == txtcode.Text
                    )
              && p.ItemType.ToUpper() != "S"
              && p.Status == "0");
            #endregion

            #region 检查货号是否重复
            if (CustExRuleDetailMasterList != null)
            {
                // The typed text is compared case-insensitively with the ItemCode of every entry
                // in the list, including ones marked Delete, before the search result is used.
                if (CustExRuleDetailMasterList.Find(p => { return string.Compare(p.ItemCode, txtcode.Text.Trim(), true) == 0; }) != null)
                {
                    DrasaRiaMessageBox.ShowMsg("不允许添加重复商品:" + txtcode.Text.Trim());
                    txtcode.Text = "";
                    return;

                }
                else if (null != objItemList && objItemList.Count > 0 && !CustExRuleBLL.GetInstance().CheckCustExRuleDetail(objItemList[0].Id))
                {
                    DrasaRiaMessageBox.ShowMsg("不允许选择重复商品:" + objItemList[0].ItemName);
                    return;
                }
            }
            #endregion

            #region 验证是否搜索到了商品
            // An empty result keeps the text selected so it can be corrected or rescanned.
            if (objItemList == null || objItemList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "或该商品是服务商品");
                this.txtcode.SelectAll();
                return;
            }
            else
                txtcode.Text = "";
            #endregion

            // Every match is added, so a code shared by several items adds a row for each.
            for (int i = 0; objItemList != null && i < objItemList.Count; i++)
            {
                ItemMaster objItem = objItemList[i];
                AddCustExRuleDetail(objItem);
            }
            dgvCustExRuleDetail.DataSource = CustExRuleDetailMasterList.FindAll(p => p.ObjectState != DataState.Delete);
        }
        #endregion

        #region 商品赋值到会员积分兑换规则个明细
        private void AddCustExRuleDetail(ItemMaster objItem)
        {
            CustExRuleDetailMaster objnew = new CustExRuleDetailMaster();
            // Insert state marks the entry as new, which lets the grid's delete link drop it
            // outright instead of marking it Delete.
            objnew.ObjectState = DataState.Insert;
            objnew.StoreId = StoreId;
            // A new rule has no Id yet, so btnSave_Click fills ExRuleId at save time.
            objnew.ExRuleId = CustExRuleMaster.ObjectState == DataState.Insert ? "" : CustExRuleMaster.Id;
            objnew.ItemId = objItem.Id;
            objnew.ItemName = objItem.ItemName;
            objnew.ItemCode = objItem.ItemCode;
            objnew.Remark = "新增商品积分兑换规格：" + objItem.ItemName;
            objnew.IsDelete = 0;
            objnew.IsUpload = 0;
            objnew.CreatedTime = Utils.CurrentDateTimeToString;
            objnew.CreatedBy = StaffId;
            objnew.LastUpdateBy = StaffId;
            objnew.LastUpdateTime = Utils.CurrentDateTimeToString;
            objnew.Define1 = "";
            objnew.Define2 = "";
            // Formatting with F and parsing back gives two decimal places, e.g. 12.3 becomes
            // 12.30.
            objnew.RetailPrice = Convert.ToDecimal(string.Format("{0:F}", objItem.RetailPrice));
            CustExRuleDetailMasterList.Add(objnew);
        }
        #endregion

        /// <summary>
        /// 验证是否填写积分比率
        /// </summary>
        private void txtPointValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after every key release and replaces invalid or non-positive text at once. For
            // example, deleting the last digit leaves an empty box, which becomes 1 or 1.0 and is
            // selected for typing over.
            if (null != SysConfig.GetInstance().G_CustPointConfig && SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing)
            {
                //取整规则
                int iValue = 0;
                if (!int.TryParse(txtPointValue.Text.Trim(), out iValue))
                {
                    txtPointValue.Text = "1";

                    txtPointValue.Focus();
                    txtPointValue.SelectAll();
                    return;
                }
                else if (iValue <= 0)
                {
                    txtPointValue.Text = "1";

                    txtPointValue.Focus();
                    txtPointValue.SelectAll();
                    return;
                }
            }
            else
            {
                //非取整规则
                decimal decValue = 0.0M;
                if (!decimal.TryParse(txtPointValue.Text.Trim(), out decValue))
                {
                    // The one-decimal default is 1.0. The digit-count and decimal-place limits are
                    // left to CheckPointValue at save time.
                    txtPointValue.Text = "1.0";

                    txtPointValue.Focus();
                    txtPointValue.SelectAll();
                    return;
                }
                else if (decValue <= 0.0M)
                {
                    txtPointValue.Text = "1.0";

                    txtPointValue.Focus();
                    txtPointValue.SelectAll();
                    return;
                }
            }
        }
    }
}
