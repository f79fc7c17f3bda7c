/*
 * Loads the stored member-point settings into a `CustPointMaster` held in `CustPoint`, lets the
 * operator edit them, and writes the same instance back on Save. Load fills the controls and, for
 * stores with a system code, also loads the per-category rule grid into `CustCatePointRuleList`.
 * The grid's edit, delete and search actions all work on that list and map grid rows to list items
 * by index. Save validates the inputs, stores the category rule, saves the config, reloads the
 * cached `SysConfig` values and, when a store system code exists, uploads the tables to the cloud.
 * Save depends on Load having set `CustPoint`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.CustManageUI
{
    public partial class FrmPointConfig : BaseForm
    {
        /// <summary>
        /// 会员积分配置实体
        /// </summary>
        CustPointMaster CustPoint;
        /// <summary>
        /// 分类积分列表
        /// </summary>
        List<CustCatePointRule> CustCatePointRuleList;
        /// <summary>
        /// 会员积分配置
        /// </summary>
        public FrmPointConfig()
        {
            // Must run before the next line, because it creates `dgvBtnUpdate` with the designer's
            // `Color.Empty` link colours, which the next line then overwrites.
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate.LinkColor = dgvBtnUpdate.ActiveLinkColor = dgvBtnUpdate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        }

        private void FrmPointConfig_Load(object sender, EventArgs e)
        {
            txtCateName.EmptyTextTip = "输入名称首字母查询";
            // The category-rule controls are hidden only when a store record exists and its
            // `StoreSysCode` is null or empty. When `G_StoreInfo` itself is null, the else branch
            // runs and shows them.
            if (SysConfig.GetInstance().G_StoreInfo !=null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                this.rbCatePoint.Visible = false;
                this.txtSalesAmt.Visible = false;
                this.label6.Visible = false;
                this.label7.Visible = false;
                this.btnAddPoint.Visible = false;
                this.btnDeletePoint.Visible = false;
                this.txtCateName.Visible = false;
                this.btnSearch.Visible = false;
                this.dgvPoint.Visible = false;


            }
            else
            {
                this.rbCatePoint.Visible = true;
                this.txtSalesAmt.Visible = true;
                this.label6.Visible = true;
                this.label7.Visible = true;
                this.btnAddPoint.Visible = true;
                this.btnDeletePoint.Visible = true;
                this.txtCateName.Visible = true;
                this.btnSearch.Visible = true;
                this.dgvPoint.Visible = true;
            }
            #region 会员基础数据配置
            // If no configuration comes back, every control keeps its designer default and
            // `CustPoint` stays null.
            CustPoint = CustPointBLL.GetInstance().GetCustPoint();
            if (CustPoint != null)
            {
                // `ByPointType` maps 0 to amount, 1 to item and any other value to category.
                // `btnSave_Click` writes back 0, 1 or 2 by the same mapping. Setting `Checked`
                // here raises no `Click`, so the `rb*_Click` handlers that enable or disable the
                // category controls do not run during loading.
                if (CustPoint.ByPointType == 1)
                {
                    rbPoint.Checked = true;
                    rbAmout.Checked = false;
                    rbCatePoint.Checked = false;
                    // Item mode shows 0 in the spinner. `btnSave_Click` reads `ConsumeAmt` back
                    // from this spinner, so an item-mode save stores 0 unless the value was
                    // edited.
                    numPointValue.Value = 0;
                }
                else if(CustPoint.ByPointType == 0)
                {
                    rbAmout.Checked = true;
                    rbPoint.Checked = false;
                    rbCatePoint.Checked = false;
                    // `NumericUpDown.Value` throws `ArgumentOutOfRangeException` when `ConsumeAmt`
                    // lies outside the default Minimum of 0 and the designer Maximum of 1000000.
                    numPointValue.Value = CustPoint.ConsumeAmt;
                }
                else
                {
                    rbAmout.Checked = false;
                    rbPoint.Checked = false;
                    rbCatePoint.Checked = true;
                    numPointValue.Value = 0;
                }
                // Scope 1 means only items allowed to earn points; any other value shows all
                // items. Save writes 0 for all items and 1 otherwise.
                if (CustPoint.ByPointScope == 1)
                {
                    rbAllItem.Checked = false;
                    rbPointItem.Checked = true;
                }
                else
                {
                    rbAllItem.Checked = true;
                    rbPointItem.Checked = false;
                }
                // When the value changes, this raises `chkEnablePoint_CheckedChanged`, which calls
                // `EnablePoint(null)`. That call can only clear the wholesale box, so the
                // `EnablePoint(CustPoint)` call below must come after it to restore the stored
                // wholesale flag.
                chkEnablePoint.Checked = CustPoint.OpenCustPoint;
                gbItem.Enabled = chkEnablePoint.Checked;
                gBPoint.Enabled = chkEnablePoint.Checked;

                #region 积分取整开关
                if (CustPoint.bCustPointFinishing)
                {
                    lblCustPointFinishing.Text = "积分最小单位为1，未达到1个积分忽略不计。\r\n不保留小数，按取整进行积分 例如1.1元积1分";
                }
                else
                {
                    lblCustPointFinishing.Text = "保留二位小数位 例如1.125元积1.13分";
                }

                // The handler is detached so that setting `Checked` does not replace the label
                // text chosen just above.
                ckbCustPointFinishing.CheckedChanged -= new EventHandler(ckbCustPointFinishing_CheckedChanged);
                ckbCustPointFinishing.Checked = CustPoint.bCustPointFinishing;
                ckbCustPointFinishing.CheckedChanged += new EventHandler(ckbCustPointFinishing_CheckedChanged);
                #endregion

                // Runs after `chkEnablePoint` has its final state, so wholesale points are
                // restored from the config only when points are enabled.
                EnablePoint(CustPoint);

                // Without a store system code, point-to-cash is forced off and both amounts shown
                // as 0, and the category grid and sales amount are never loaded.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    gbDx.Enabled = false;
                    ckbCustOpenPointCash.Enabled = false;
                    ckbCustOpenPointCash.Checked = false;
                    txtCustDeductiblePoint.Text = "0";
                    txtCustDeductibleCash.Text = "0";
                }
                else
                {
                    // If the stored flag is true, this assignment raises
                    // `ckbCustOpenPointCash_CheckedChanged`, which calls `SavePayMent(true)` while
                    // the form is still loading.
                    ckbCustOpenPointCash.Checked = CustPoint.CustOpenPointCash;
                    gbDx.Enabled = CustPoint.CustOpenPointCash;
                    txtCustDeductiblePoint.Text = CustPoint.CustDeductiblePoint.ToString();
                    txtCustDeductibleCash.Text = CustPoint.CustDeductibleCash.ToString();
                    cbPayNotPoint.Checked = CustPoint.bCustPointPayNotPoint ? false : true;

                    // This is the only place on load that fills `CustCatePointRuleList`;
                    // `SearchCateName` filters that cached list.
                    this.LoadData();
                    this.LoadSales();
                }
            }
            #endregion
        }
        /// <summary>
        /// 保存会员积分配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // These assignments change the shared `CustPoint` in memory before any validation, so
            // a later early return leaves them changed but unsaved.
            CustPoint.OpenCustPoint = this.chkEnablePoint.Checked;
            CustPoint.LastUpdateBy = this.StaffId;
            CustPoint.ConsumeAmt = ConvertData.GetDecimalValue(this.numPointValue.Text);
            CustPoint.ByPointScope = this.rbAllItem.Checked ? 0 : 1;
            // `des` only feeds the business log line written after a successful save.
            int byPointType = 0;
            string des = "";//积分规则描述
            if (this.rbAmout.Checked)
            {
                byPointType = 0;
                des = "消费金额";
            }
            else if (this.rbPoint.Checked)
            {
                byPointType = 1;
                des = "积分";
            }
            else
            {
                byPointType = 2;
                des = "商品类别积分";
            }
            CustPoint.ByPointType = byPointType;
            //积分抵现开启
            CustPoint.CustOpenPointCash = ckbCustOpenPointCash.Checked;
            if (ckbCustOpenPointCash.Checked)
            {
                // On the first invalid field, `CheckPointCash` shows its own message and the whole
                // save stops; nothing is written.
                if (CheckPointCash())
                {
                    CustPoint.CustDeductiblePoint = DataParse.GetDecimal(txtCustDeductiblePoint.Text.Trim());//现金抵扣积分
                    CustPoint.CustDeductibleCash = DataParse.GetDecimal(txtCustDeductibleCash.Text.Trim());//抵扣现金
                }
                else
                    return;
            }
            else
            {
                CustPoint.CustDeductiblePoint = 0;//现金抵扣积分
                CustPoint.CustDeductibleCash = 0;//抵扣现金
            }

            // Flags are stored as the strings "1" and "0". The log line below reads them back
            // through the matching `b`-prefixed properties.
            CustPoint.CustAllowWholesPoint = this.ckbCustAllowWholesPoint.Checked ? "1" : "0";
            //积分取整
            CustPoint.CustPointFinishing = this.ckbCustPointFinishing.Checked ? "1" : "0";
            CustPoint.CustPointPayNotPoint = this.cbPayNotPoint.Checked ? "1" : "0";
            // Category rules are validated and saved only for stores that have a system code.
            // A missing store record is treated as having no system code.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                string error = "";
                // `GetLenght` fails only when the sales amount does not parse as a decimal. Its
                // message is shown and the save stops before anything is written.
                if (!GetLenght(out error))
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        DrasaRiaMessageBox.ShowMsg(error);
                    }
                    return;
                }
                // The category rule is written before the main configuration save, so it stays
                // stored even if `SaveCustPoint` then fails.
                SaveCustCatePointRule();
            }
            //保存会员积分配置
            ResultModel<bool> resultModel = CustPointBLL.GetInstance().SaveCustPoint(CustPoint, Utils.CurrentDateTimeToString);
            if (resultModel.IsSuccess)
            {
                // After a successful save, the category rules and the point config are re-read
                // into `SysConfig`. Other screens read the new values from there, although the
                // message tells the operator that a restart is needed.
                ParamBLL.GetInstance().UpDataCustCatePointRule();
                SysConfig.GetInstance().G_CustCatePointRules = ParamBLL.GetInstance().GetCustCatePointRuleList();
                //更新配置
                SysConfig.GetInstance().G_CustPointConfig = CustPointBLL.GetInstance().GetCustPoint();
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("会员设置 启用积分:{0},积分规则:{1}-{2},积分商品:{3}.启用积分抵现{4}:{5}分抵现{6}元,{7},{8}", CustPoint.OpenCustPoint, des, CustPoint.ConsumeAmt, CustPoint.ByPointScope == 0 ? "全部商品" : "允许积分商品", CustPoint.CustOpenPointCash, CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, CustPoint.bCustAllowWholesPoint ? "批发允许积分" : "批发不允许积分", CustPoint.bCustPointFinishing ? "积分取整" : "允许积分不取整"));
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    string mes = "";
                    UploadStoreParam(out mes);
                    // Cloud success is recognised only by the returned text containing "成功". An
                    // empty or any other message is shown to the operator as the failure reason.
                    if (!string.IsNullOrEmpty(mes) && mes.Contains("成功"))
                    {
                        TLog.Log.SaveLogByBusiness("会员积分本地设置成功，云端设置成功");
                        DrasaRiaMessageBox.ShowMsg("会员积分设置成功,重启才能生效.", "积分设置");
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness("会员积分本地设置成功，云端设置失败：" + mes);
                        DrasaRiaMessageBox.ShowMsg(mes);
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("会员积分设置成功,重启才能生效.", "积分设置");
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("会员积分设置失败", "会员设置");
                TLog.Log.SaveLogByError("会员设置 " + resultModel.ErrorMessage);
            }
        }

        /// <summary>
        /// 保存商品分类积分
        /// </summary>
        private void SaveCustCatePointRule()
        {
            CustCatePointRule PointConfig = new CustCatePointRule();
            // `IsExistPoint` returns the id of this store's existing rule, or an empty string when
            // there is none. A non-empty id leads to an update of the sales amount only.
            string stauts = CustCatePointRuleBLL.getInstance().IsExistPoint(this.StoreId);
            if (!string.IsNullOrEmpty(stauts))
            {
                PointConfig.id = stauts;
                // `DataParse.GetDecimal` reads the same text that `GetLenght` already checked will
                // parse.
                PointConfig.salesAmt = DataParse.GetDecimal(this.txtSalesAmt.Text);
                PointConfig.lastUpdateBy = this.StaffCode;
                PointConfig.lastUpdateTime = Utils.CurrentDateTimeToString;
                ResultModel<string> resultModelUpdate = CustCatePointRuleBLL.getInstance().UpdatePointConfig(PointConfig);
                if (resultModelUpdate.IsSuccess)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("分类积分设置: 操作员:{0},修改成功，积分设置Id：[{1}].", this.StoreId + "-" + this.StaffCode, PointConfig.id));
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("分类积分设置: 操作员:{0},修改失败，失败信息：[{1}]", this.StoreId + "-" + this.StaffCode, resultModelUpdate.ErrorMessage));
                }
                return;
            }
            // For a new rule, the store id also serves as the rule id, and `pointCateType` is "1".
            PointConfig.createdTime = SysConfig.CurrentDateTimeString;
            PointConfig.createdBy = this.StaffId;
            PointConfig.storeId = this.StoreId;
            PointConfig.pointCateType = "1";
            PointConfig.salesAmt = DataParse.GetDecimal(this.txtSalesAmt.Text);
            PointConfig.id = this.StoreId;
            ResultModel<string> resultModel = CustCatePointRuleBLL.getInstance().AddPointConfig(PointConfig);
            if (resultModel.IsSuccess)
            {
                // When this form is shown with `ShowDialog`, setting `DialogResult` also closes
                // it.
                this.DialogResult = DialogResult.OK;
                TLog.Log.SaveLogByBusiness(string.Format("分类积分设置: 操作员:{0}", this.StaffCode));
            }
            else
            {
                TLog.Log.SaveLogByBusiness(string.Format("分类积分设置: 操作员:{0},添加失败，失败信息：[{1}]", this.StoreId + "-" + this.StaffCode, resultModel.ErrorMessage));
                this.Close();
            }
        }
        /// <summary>
        /// 上传门店参数
        /// </summary>
        private void UploadStoreParam(out string mes)
        {
            // These three tables are uploaded together in one `UploadCustData` call.
            List<string> lstTab = new List<string>() { "pos_storeparam", "POS_Payment", "POS_CustCatePointRule" };
            string message = "";
            // `FrmWaiting` runs the upload delegate while its dialog is shown. The delegate's
            // return text lands in the captured local `message`.
            FrmWaiting frmWait = new FrmWaiting((object obj, EventArgs args) =>
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传配置信息,请稍后...", false, true);
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.TopMost = true;
            frmWait.ShowDialog();
            // A non-empty `Message` from the waiting form takes precedence over the upload's own
            // return text, so an error it reports reaches the caller.
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                message = frmWait.Message;
            }
            mes = message;
        }
        /// <summary>
        /// 开启会员积分配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnablePoint_CheckedChanged(object sender, EventArgs e)
        {
            // Passing null means the stored wholesale flag is never restored here. For example,
            // unchecking "启用积分" clears wholesale, and checking it again leaves wholesale
            // unchecked.
            EnablePoint(null);
        }
        /// <summary>
        /// 启用积分，批发允许积分
        /// </summary>
        /// <param name="custPoint"></param>
        private void EnablePoint(CustPointMaster custPoint)
        {
            // Every dependent control follows the master checkbox in the same way. Wholesale is
            // the only one whose checked state is also changed.
            gbItem.Enabled = chkEnablePoint.Checked;
            gBPoint.Enabled = chkEnablePoint.Checked;
            ckbCustAllowWholesPoint.Enabled = chkEnablePoint.Checked;
            ckbCustPointFinishing.Enabled = chkEnablePoint.Checked;
            if (!chkEnablePoint.Checked)
            {
                ckbCustAllowWholesPoint.Checked = false;
            }
            else
            {
                if (custPoint != null)
                {
                    ckbCustAllowWholesPoint.Checked = custPoint.bCustAllowWholesPoint;
                }
            }
        }
        #region 启用积分抵现
        /// <summary>
        /// 是否启用积分抵现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbCustOpenPointCash_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other settings, the payment switch is persisted as soon as the box
            // toggles, without waiting for Save.
            gbDx.Enabled = ckbCustOpenPointCash.Checked;
            CustPointBLL.GetInstance().SavePayMent(ckbCustOpenPointCash.Checked);
        }
        /// <summary>
        /// 检查兑分抵现的金额和积分
        /// </summary>
        /// <returns></returns>
        private bool CheckPointCash()
        {
            string TxtPoint = txtCustDeductiblePoint.Text.Trim();
            decimal Point = 0;
            string TxtCash = txtCustDeductibleCash.Text.Trim();
            decimal Cash = 0;
            // The checks run in a fixed order and stop at the first failure, each with its own
            // message. The point value is checked for parse, then size, then integer, then >0,
            // with cash checks in between. `TryParse` uses the current culture.
            if (!Decimal.TryParse(TxtPoint, out Point))
            {
                DrasaRiaMessageBox.ShowMsg("抵扣使用积分错误");
                return false;
            }
            // 9999999 is the largest seven-digit value, matching the text boxes' `MaxLength` of 7.
            // For example, 10000000 fails here.
            if (Point > 9999999)
            {
                DrasaRiaMessageBox.ShowMsg("抵扣使用积分长度不允许超过7位");
                return false;
            }
            if (!Decimal.TryParse(TxtCash, out Cash))
            {
                DrasaRiaMessageBox.ShowMsg("抵扣兑换金额错误");
                return false;
            }
            if (Cash > 9999999)
            {
                DrasaRiaMessageBox.ShowMsg("抵扣兑换金额长度不允许超过7位");
                return false;
            }

            // The check is textual, so "10.0" is rejected while rounding is on, even though its
            // value is whole. "10" passes.
            if (ckbCustPointFinishing.Checked && TxtPoint.Contains("."))
            {
                //开启了积分取整以后积分必须是整数
                DrasaRiaMessageBox.ShowMsg("抵扣使用积分只能是大于零的整数");
                return false;
            }

            // The zero and negative checks come after the format checks. For example, "0" parses
            // and passes the size check, then fails here; so does "-5".
            if (Point <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("抵扣使用积分只能是大于零");
                return false;
            }
            if (Cash <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("抵扣兑换金额只能大于零");
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 编辑 as it is shown.
        /// </summary>
        private void dgvPoint_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvBtnUpdate.Index)
                e.Value = dgvBtnUpdate.Text;
        }

        /// <summary>
        /// 编辑积分规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with `RowIndex` -1 and have no bound item.
            if (e.RowIndex == -1) return;
            // The column is matched by name, ignoring case, so clicks on the other columns do
            // nothing.
            if (string.Compare(this.dgvPoint.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) == 0)
            {
                // The row index maps directly into whatever list is currently bound. After a
                // search that is the filtered list, so the row still resolves to the rule shown.
                CustCatePointRule CustCatePoint = ((List<CustCatePointRule>)dgvPoint.DataSource)[e.RowIndex];
                Form frmAddPointConfig = new FrmAddPointConfig(CustCatePoint)
                {
                    StartPosition = FormStartPosition.CenterParent,
                    Text = "修改积分规则"
                };
                frmAddPointConfig.ShowDialog();
                // Only an OK result reloads the grid. `LoadData` rebinds the full unfiltered list
                // even if search text is still in the box.
                if (frmAddPointConfig.DialogResult == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }
        /// <summary>
        /// 添加积分规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            // A new rule is opened without an existing rule and reloads the grid the same way as
            // an edit.
            Form frmAddPointConfig = new FrmAddPointConfig()
            {
                StartPosition = FormStartPosition.CenterParent
            };
            frmAddPointConfig.ShowDialog();
            if (frmAddPointConfig.DialogResult == DialogResult.OK)
            {
                this.LoadData();
            }
        }
        /// <summary>
        /// 分类积分设置
        /// </summary>
        private void LoadData()
        {
            dgvPoint.AllowUserToResizeRows = false;
            dgvPoint.AllowUserToResizeColumns = false;
            dgvPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Line numbers start at 1 in the order the BLL returns the rules. They are not
            // renumbered after a search filter.
            int lineNo = 1;

            dgvPoint.AutoGenerateColumns = false;
            string txtCateName = "";
            // An empty name is passed, so the whole rule list is requested.
            List<CustCatePointRule> CustCatePointRuleList = CustCatePointRuleBLL.getInstance().GetResultMoudle(txtCateName).Data;
            CustCatePointRuleList.ForEach(p => p.LineNo = lineNo++);
            CustCatePointRuleList.ForEach(p => { p.PointContent = "每消费" + p.salesAmt + "元积1分。(0表示不积分)"; });
            dgvPoint.DataSource = CustCatePointRuleList;
            // The local list shadows the field, so `this.` is needed to cache it for
            // `SearchCateName`.
            this.CustCatePointRuleList = CustCatePointRuleList;
        }
        /// <summary>
        /// 批量删除积分规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeletePoint_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Grid row i is taken as item i of the bound list. This holds because rows come
            // straight from that list, whether full or filtered.
            List<CustCatePointRule> SkuBasicInfoList = (List<CustCatePointRule>)dgvPoint.DataSource;
            for (int i = 0; i < dgvPoint.RowCount; i++)
            {
                // Unticked checkbox cells hold null, which `Convert.ToBoolean` turns into false.
                if (Convert.ToBoolean(dgvPoint.Rows[i].Cells["dgvCheckBox"].Value))
                {
                    CustCatePointRule item = SkuBasicInfoList[i];
                    if (item != null)
                        sb.Append(string.Format("{0},", item.id));
                }
            }
            if (string.IsNullOrEmpty(sb.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", this.Text);
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录", "提示") == DialogResult.No) return;
            // Ids are joined with commas and the trailing one trimmed. For example, ids a and b
            // build "a,b," and are sent as "a,b".
            var result = CustCatePointRuleBLL.getInstance().DeleteByMultiId(sb.ToString().Trim(new char[] { ',' }));
            if (result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功,重启才能生效", this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除分类积分设置成功，积分设置Id：[{1}].", this.StoreId + "-" + this.StaffCode, sb.ToString()));
                // The grid is reloaded only on success; a failure leaves the rows and their ticks
                // as they were.
                this.LoadData();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage, this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除分类积分设置失败，失败信息：[{1}].", this.StoreId + "-" + this.StaffCode, result.ErrorMessage));
                return;
            }
        }
        /// <summary>
        /// 搜索积分规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string cataName = txtCateName.Text.Trim();
            SearchCateName(cataName);
        }
        /// <summary>
        /// 搜索积分规则
        /// </summary>
        /// <param name="cateName"></param>
        private void SearchCateName(string cateName)
        {
            List<CustCatePointRule> list = null;
            string txtCateName = "";
            // Empty input skips spelling conversion. Any other input is turned by
            // `Utils.GetSpellCode` into the form compared against each name's first letters.
            if (cateName == "")
            {
                txtCateName = cateName;
            }
            else
            {
                txtCateName = Utils.GetSpellCode(cateName);
            }
            // An empty search term matches every name through `Contains("")`, so the full cached
            // list is rebound.
            if (txtCateName == "")
            {
                list = this.CustCatePointRuleList.Where(p => p.cateName.Contains(txtCateName)).ToList();
            }
            else
            {
                // The first-letter code of every name is recomputed on each search before
                // filtering.
                foreach (CustCatePointRule custCate in CustCatePointRuleList)
                {
                    custCate.CateNameZM = Utils.GetFirstSpell(custCate.cateName);
                }
                list = this.CustCatePointRuleList.Where(p => p.CateNameZM.Contains(txtCateName)).ToList();
            }
            // The grid is bound to a new list, so later edits and deletes map rows against this
            // filtered list.
            dgvPoint.DataSource = list;
        }

        private void txtCateName_TextChanged(object sender, EventArgs e)
        {
            // Filters on every keystroke with the same logic as the Search button.
            string cataName = txtCateName.Text.Trim();
            SearchCateName(cataName);

        }
        /// <summary>
        /// 本次销售积分
        /// </summary>
        private void LoadSales()
        {
            // A null or empty result is shown as "0", so `GetLenght` still parses the box.
            string salesAmt = CustCatePointRuleBLL.getInstance().GetSalesAmtPoint(this.StoreId);
            if (salesAmt == "" || salesAmt == null)
            {
                salesAmt = "0";
            }
            this.txtSalesAmt.Text = salesAmt;
        }

        private void rbCatePoint_Click(object sender, EventArgs e)
        {
            // The category rule controls are enabled only in category mode; the amount and item
            // modes disable them.
            btnAddPoint.Enabled = true;
            btnDeletePoint.Enabled = true;
            btnSearch.Enabled = true;
            txtCateName.Enabled = true;
            dgvPoint.Enabled = true;
            txtSalesAmt.Enabled = true;
        }

        private void rbPoint_Click(object sender, EventArgs e)
        {
            btnAddPoint.Enabled = false;
            btnDeletePoint.Enabled = false;
            btnSearch.Enabled = false;
            txtCateName.Enabled = false;
            dgvPoint.Enabled = false;
            txtSalesAmt.Enabled = false;
        }

        private void rbAmout_Click(object sender, EventArgs e)
        {
            btnAddPoint.Enabled = false;
            btnDeletePoint.Enabled = false;
            btnSearch.Enabled = false;
            txtCateName.Enabled = false;
            dgvPoint.Enabled = false;
            txtSalesAmt.Enabled = false;
        }
        /// <summary>
        /// 校验数值
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool GetLenght(out string msg)
        {
            string txtSalesAmt = this.txtSalesAmt.Text.Trim();
            decimal SalesAmt = 0;
            // The value only has to parse as a decimal, so zero or a negative value passes here.
            // The text box's `MaxLength` of 8 limits the length.
            if (!Decimal.TryParse(txtSalesAmt, out SalesAmt))
            {
                msg = "商品类别积分错误,请输入数字.";
                return false;
            }
            msg = "";
            return true;
        }
        /// <summary>
        /// 积分取整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbCustPointFinishing_CheckedChanged(object sender, EventArgs e)
        {
            // The label follows the rounding box. Rounding on also makes `CheckPointCash` reject
            // point values typed with a decimal point.
            if (ckbCustPointFinishing.Checked)
            {
                lblCustPointFinishing.Text = "积分最小单位为1，未达到1个积分忽略不计。\r\n不保留小数，按取整进行积分 例如1.1元积1分";
            }
            else
            {
                lblCustPointFinishing.Text = "保留二位小数 例如1.125元积1.13分";
            }
        }


        /// <summary>
        /// 积分规则设置验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numPointValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is swallowed first, then only the listed characters are let through.
            e.Handled = true;
            // Letters, digits, space, comma and backspace (char 8) pass. Other characters, such as
            // '.' and '-', are blocked, so no decimal point or minus sign can be typed.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == ' ') || (e.KeyChar == ',') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
        }
    }
}
