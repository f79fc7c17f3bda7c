/*
 * Shows one page of customer records in a grid and lets the user search, add, edit, delete and
 * import them. LoadData is the shared refresh path: it reads the search text and the pager's index
 * and size, and fetches that page through the remote customer API when the store has a system
 * code, or from the local customer BLL otherwise. It then numbers the rows and rebinds
 * custMasterBindingSource. Search, Enter, page change, add, edit, import and a successful delete
 * all end in LoadData. GetDelId and the edit click index the bound list by grid row index, so both
 * rely on grid rows staying in list order.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustList : BaseForm
    {
        /// <summary>
        /// 客户列表
        /// </summary>
        List<CustMaster> custList { get; set; }

        public FrmCustList()
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate.LinkColor = dgvBtnUpdate.ActiveLinkColor = dgvBtnUpdate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // The flag is read once, at construction, so the Import button's visibility does not
            // follow later config changes while this form is open.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                BtnImport.Visible = true;
            }
            else
            {
                BtnImport.Visible = false;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // The trimmed text goes to both query paths unchanged, including when it is empty.
            string nameOrCode = txtCheck.Text.Trim();
            // Mono keeps the old position when the list is replaced and throws where it lies past a shorter list's end.
            custMasterBindingSource.Position = 0;
            // Remote mode needs both non-null store info and a non-empty StoreSysCode; anything
            // else takes the local branch.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                #region System_POS模式

                //账号密码验证
                string errMsg = "";
                // The login is re-verified before every remote query; on failure the method
                // returns early and the grid keeps the rows it already shows.
                if (BaseForm.VerifyLogin(ref errMsg)==false)
                {
                    DrasaRiaMessageBox.ShowMsg("商家密码错误或者网络异常.");
                    return;
                }

                // result is assigned inside the FrmWaiting callback and is read only after
                // ShowDialog returns.
                ResultModel<API.ResultComData> result = null;
                FrmWaiting form = new FrmWaiting((obj, args) =>
                {
                    result = CustomerBLL.GetInstance().GetCustList(nameOrCode, this.StoreId, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);
                }, 60, "正在查询会员信息,请稍后...", false, true);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog(this);

                // A non-empty Message from the waiting form counts as failure. If this list is
                // itself shown with ShowDialog, setting DialogResult closes it.
                if (!string.IsNullOrEmpty(form.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(form.Message, "提示");
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("会员信息查询失败", "提示");
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                // IsSuccess is already known to be true here, so only code "0" decides. The
                // records string is deserialized as JSON into the page's customer list.
                if (result.IsSuccess && result.Data.code.Equals("0"))
                {
                    JsonFile<List<CustMaster>> jsonFile = new JsonFile<List<CustMaster>>();
                    custList = jsonFile.GetInstanceByStr(result.Data.records);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("会员信息查询失败", "提示");
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                // sPageNo is the count of rows on earlier pages. For example, PageIndex 3 and
                // PageSize 20 give 40, and nSeq++ is post-increment, so the rows get 41, 42 and so
                // on up to 60.
                int sPageNo = (pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                int nSeq = 1;
                custList.ForEach(p =>
                {
                    p.lineNo = sPageNo + nSeq++;
                    // Every record gets the current store's name copied from the store info.
                    p.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                });
                this.custMasterBindingSource.DataSource = custList;
                // The pager is redrawn with the server's total, not this page's row count.
                pagerControl1.DrawControl(result.Data.total);

                #endregion System_POS模式
            }
            else
            {
                #region POS模式

                // The local path has no login check and no waiting dialog, and it numbers rows
                // with the same formula.
                ResultModel<List<CustMaster>> resultModel = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetResultMoudle(nameOrCode,
                        this.pagerControl1.PageSize,
                        this.pagerControl1.PageIndex);

                int sPageNo = (pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                int nSeq = 1;
                resultModel.Data.ForEach(p => p.lineNo = sPageNo + nSeq++);

                this.custMasterBindingSource.DataSource = resultModel.Data;
                pagerControl1.DrawControl(resultModel.TTLCount);

                #endregion POS模式
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Resetting to page 1 means a new filter starts at its first page instead of keeping
            // an index that may lie past its last page.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)  
        {
            // GetStaffRule is asked only when the staff's AddCustomer flag is set, and a false
            // answer cancels. When the flag is not set, adding goes ahead without the check.
            if (SysConfig.GetInstance().G_LoginStaff.AddCustomer && !GetStaffRule(Authorize.AddCustomer,this.StaffCode))
            {
                return;
            }

            // The list is reloaded only when the dialog closes with OK.
            Form form = new FrmCustAdd(null, null, false) { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // strIds builds the comma-joined ids for the local delete, and ids holds the same ids
            // for the remote call. lst is the currently bound page.
            StringBuilder strIds = new StringBuilder();
            List<string> ids = new List<string>();
            List<CustMaster> lst = this.custMasterBindingSource.DataSource as List<CustMaster>;
            bool hasWarning = false;

            // With no store info or no store code, the delete runs against the local
            // database only, with no network check and no general confirmation.
            if (SysConfig.GetInstance().G_StoreInfo == null || string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                if (!GetDelId(strIds, ref ids, lst,ref hasWarning))
                    return;

                ExecuteDel(strIds);
                return;
            }
            
            // In remote mode the network must be online before any rows are even examined.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线", "提示");
                return;
            }
            else
            {
                if (!GetDelId(strIds, ref ids, lst,ref hasWarning))
                    return;

                // The general confirmation appears only if GetDelId did not already ask about
                // sales history; hasWarning true means the user has confirmed once.
                if (!hasWarning && DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录", "提示") == System.Windows.Forms.DialogResult.No)
                    return;
            }


            ResultModel<CustReturnData> rmodel = null;

            // The remote delete runs inside the waiting dialog, and rmodel is read after it
            // closes.
            FrmWaiting form = new FrmWaiting((obj, args) =>
            {
                rmodel = CustomerBLL.GetInstance().DelCustomer(ids.ToArray());

            }, 30, "正在删除会员信息，请稍后...", false, true);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog(this);

            // The waiting form's message goes to the error log, while the user sees only a generic
            // failure text.
            if (!string.IsNullOrEmpty(form.Message))
            {
                TLog.Log.SaveLogByError("删除会员失败：" + form.Message);
                DrasaRiaMessageBox.ShowMsg("删除会员失败");
                return;
            }

            if (!rmodel.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除会员失败");
                return;
            }

            // The local records are removed only after the server returns code "0". Codes "1" and
            // "2" show the server's message, and any other code ends with no message and no local
            // delete.
            if (rmodel.IsSuccess)
            {
                if (rmodel.Data.code.Equals("0"))
                {
                    ExecuteDel(strIds);
                }
                else if (rmodel.Data.code.Equals("1") || rmodel.Data.code.Equals("2"))
                {
                    TLog.Log.SaveLogByError(string.Format("删除会员失败：" + rmodel.Data.msg));
                    DrasaRiaMessageBox.ShowMsg(rmodel.Data.msg, this.Text);
                    return;
                }
            }
        }

        /// <summary>
        /// 获取待删除对象ID
        /// </summary>
        /// <param name="strIds"></param>
        /// <param name="lstStr"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        private bool GetDelId(StringBuilder strIds, ref List<string> lstStr, List<CustMaster> lst,ref bool hasWarning)
        {
            // Row i of the grid is matched to lst[i], which holds only while the grid shows the
            // bound list in its original order.
            for (int i = 0; i < dgvCustList.RowCount; i++)
            {
                // Convert.ToBoolean of a null Value is false, so a check cell the user never
                // touched counts as unchecked.
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvCustList.Rows[i].Cells["dgvCheckbox"]).Value))
                {
                    CustMaster cust = lst[i];
                    if (cust == null)
                        continue;

                    // One checked customer with non-zero balance or points aborts the whole
                    // delete, not just that row.
                    if (Convert.ToInt32(cust.ttlUseRecharge) != 0 || Convert.ToInt32(cust.ttlPoints) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("会员[{0}]已有积分/余额，不允许删除，只能停用.", cust.custName), "提示");
                        return false;
                    }

                    // The history prompt appears at most once per delete. After one Yes, later
                    // customers with sales are added without asking, and a No aborts everything.
                    if (SalesHBLL.GetInstance().GetCustCount(cust.id) > 0 && !hasWarning)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("会员【{0}】已存在消费记录，删除会影响查询，是否继续？", cust.custName), "提示") == DialogResult.No)
                        {
                            return false;
                        }
                        hasWarning = true;
                    }

                    // Each id is followed by a comma, so ids 12 and 15 give "12,15,", and
                    // ExecuteDel trims the trailing comma.
                    strIds.Append(string.Format("{0},", cust.id));
                    lstStr.Add(cust.id);
                }
            }

            // An empty builder means no row was checked.
            if (string.IsNullOrEmpty(strIds.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 执行删除
        /// </summary>
        /// <param name="strIds"></param>
        private void ExecuteDel(StringBuilder strIds)
        {
            // Trim removes commas at both ends, turning "12,15," into "12,15".
            ResultModel<string> resultModel = DrasaRia.CustManage.BLL.CustBLL.GetInstance().DeleteByMultiId(strIds.ToString().Trim(new char[] { ',' }));

            if (resultModel.IsSuccess)
            {
                // The grid is reloaded on the current page before the success message is shown.
                LoadData();
                DrasaRiaMessageBox.ShowMsg("删除成功", this.Text);
            }
            else
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("删除会员失败：" + resultModel.ErrorMessage));
                DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage, this.Text);
            }
        }

        /// <summary>
        /// 单元格的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row has RowIndex -1 and is ignored.
            if (e.RowIndex == -1)
                return;

            // The column name is compared without regard to case.
            if (string.Compare(dgvCustList.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) == 0)
            {
                // This follows the same permission rule as adding: the rule is checked only when
                // the staff's EditCustomer flag is set.
                if (SysConfig.GetInstance().G_LoginStaff.EditCustomer && !GetStaffRule(Authorize.EditCustomer, this.StaffCode))
                {
                    return;
                }

                // The clicked row index picks the customer from the bound list, and that record is
                // handed to the edit dialog.
                var updateSupp = (List<CustMaster>)this.custMasterBindingSource.DataSource;
                Form frm = new FrmCustAdd(updateSupp[e.RowIndex])
                {
                    StartPosition = FormStartPosition.CenterParent,
                    Text = "修改会员资料"
                };
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue), so each cell of it is given 编辑 as it is shown
        /// (Mono raises no DataBindingComplete when the list is replaced).
        /// </summary>
        private void dgvCustList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvBtnUpdate.Index)
                e.Value = dgvBtnUpdate.Text;
        }

        /// <summary>
        /// 回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is the carriage return sent by the Enter key, and it starts a search from
            // page 1, like the search button.
            if (e.KeyChar == (char)13)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        private void FrmCustList_Load(object sender, EventArgs e)
        {
            // The configured page size must be set before the first LoadData, or the first query
            // would use the designer's size of 20.
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            txtCheck.EmptyTextTip = "输入会员卡号/名称查询";
            LoadData();

            // The page-change handler is attached only after the first load, so that load runs
            // once, from here.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
        }

        /// <summary>
        /// 翻页查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            LoadData();
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            // After a successful import, the list reloads from page 1 with the current search
            // text.
            Form form = new FrmCustImport() { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }
    }
}
