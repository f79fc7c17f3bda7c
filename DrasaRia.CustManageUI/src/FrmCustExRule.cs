/*
 * Lists member exchange rules filtered by the point value typed into txtcode, ten rules per page,
 * and shows the items of the selected rule in the lower grid. Search, Enter, paging, adding,
 * editing and deleting all end in LoadData, which validates the filter first and then rebinds the
 * upper grid. The edit paths open FrmCustExRuleEdit as a dialog and reload only when it returns
 * OK. Selecting a rule fetches its detail rows. Delete and edit map a grid row to the bound
 * List<CustExRuleMaster> by row index.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustExRule : BaseForm
    {
        public FrmCustExRule()
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate1.LinkColor = dgvBtnUpdate1.ActiveLinkColor = dgvBtnUpdate1.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // Overrides the designer's page size of 20, so every GetCustExRuleMasters call asks
            // for 10 rows.
            pagerControl1.PageSize = 10;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            var frm = new FrmCustExRuleEdit();
            frm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the editor closes, so DialogResult is final when it is read.
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 编辑 as it is shown.
        /// </summary>
        private void dgvCustExRule_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvBtnUpdate1.Index)
                e.Value = dgvBtnUpdate1.Text;
        }

        private void dgvCustExRule_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. The column is matched by DataPropertyName
            // "dgvBtnUpdate", ignoring case, rather than by column index.
            if (e.RowIndex != -1 && String.Compare(dgvCustExRule.Columns[e.ColumnIndex].DataPropertyName, "dgvBtnUpdate", true) == 0)
            {
                var list = dgvCustExRule.DataSource as List<CustExRuleMaster>;
                if (null != list && list.Count > 0)
                {
                    // Passes the bound master object at the clicked row's index to the editor.
                    var frm = new FrmCustExRuleEdit(list[e.RowIndex]);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
        }

        private void btnDele_Click(object sender, EventArgs e)
        {
            StringBuilder sbCode = new StringBuilder();
            try
            {
                var memberlist = dgvCustExRule.DataSource as List<CustExRuleMaster>;
                //获取Checkbox选中Id
                for (int i = 0; i < dgvCustExRule.RowCount; i++)
                {
                    // A checkbox that was never ticked holds null, and Convert.ToBoolean turns
                    // null into false.
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)this.dgvCustExRule.Rows[i].Cells["dgvCheBox1"]).Value))
                    {
                        // Row i is assumed to be element i of the bound list.
                        var mem = memberlist[i];
                        if (null != mem)
                        {
                            sbCode.Append(string.Format("{0},", mem.Id));
                        }
                    }
                }
                // Drops the trailing comma and splits the rest. Ids 5 and 9 give "5,9," then "5,9"
                // then ["5","9"]. With nothing ticked the result is [""], which the next check
                // catches.
                string[] codes = (!string.IsNullOrEmpty(sbCode.ToString()) ? sbCode.ToString().Substring(0, sbCode.Length - 1) : string.Empty).ToString().Split(',');

                //判断是否选中
                if (string.IsNullOrEmpty(codes[0].ToString()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", this.Text);
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除", "确认") == DialogResult.Yes)
                {
                    ResultModel<string> bResult = new ResultModel<string>();
                    for (int i = 0; i < codes.Count(); i++)
                    {
                        if (!String.IsNullOrEmpty(codes[i].ToString()))
                        {
                            // Each call passes the whole codes array. Only the last call's result
                            // decides which message and log entry follow.
                            bResult = CustExRuleBLL.GetInstance().SaveCustExRule(null, codes);
                        }
                    }
                    if (bResult.IsSuccess)
                    {
                        // The log entry records the raw id list, trailing comma included.
                        TLog.Log.SaveLogByBusiness(string.Format("会员兑换商品规则;删除成功,操作人员：{0}，规则单号：{1}", StaffName, sbCode.ToString()));

                        DrasaRiaMessageBox.ShowMsg("删除成功！");
                        LoadData();
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness(string.Format("会员兑换商品规则;删除失败,操作人员：{0}，规则单号：{1}", StaffName, sbCode.ToString()));
                        DrasaRiaMessageBox.ShowMsg("删除失败！");
                    }
                }
            }
            catch
            {
                // Any exception while collecting ids or saving ends here. The log gets whatever
                // ids were gathered before the failure.
                TLog.Log.SaveLogByBusiness(string.Format("会员兑换商品规则;删除失败,操作人员：{0}，规则单号：{1}", StaffName, sbCode.ToString()));
                DrasaRiaMessageBox.ShowMsg("删除失败！");
                return;
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // A new filter may yield fewer pages, so the search restarts from page 1.
            this.pagerControl1.PageIndex = 1;
            LoadData();
        }

        public void LoadData()
        {
            string msg = "";
            // An invalid filter leaves the grid and pager as they were.
            if (!CheckPointValue(out msg))
            {
                DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }

            string code = this.txtcode.Text.Trim();
            ResultModel<List<CustExRuleMaster>> result = CustExRuleBLL.GetInstance().GetCustExRuleMasters(code, pagerControl1.PageSize, pagerControl1.PageIndex);
            // A null result also leaves the previous page on screen.
            if (result != null)
            {
                this.dgvCustExRule.DataSource = result.Data;
                // TTLCount is the total match count across all pages, which the pager uses to work
                // out the number of pages.
                pagerControl1.DrawControl(result.TTLCount);
            }
        }

        private bool CheckPointValue(out string message)
        {
            try
            {
                // An empty filter is valid and lists all rules.
                if (string.IsNullOrEmpty(this.txtcode.Text.Trim()))
                {
                    message = "OK";
                    return true;
                }

                if (!string.IsNullOrEmpty(this.txtcode.Text.Trim()))
                {
                    // int.Parse throws on text such as "abc" or on values beyond int range, and
                    // the catch below reports the same message. Input "0" or "-3" parses but fails
                    // the greater-than-zero test.
                    if (int.Parse(this.txtcode.Text.Trim()) > 0)
                    {
                        message = "OK";
                        return true;
                    }
                    else
                    {
                        message = "积分值必须是大于零的整数";
                        txtcode.Focus();
                        txtcode.SelectAll();
                        return false;
                    }

                }
            }
            catch
            {
                message = "积分值必须是大于零的整数";
                txtcode.Focus();
                txtcode.SelectAll();
                return false;
            }

            message = "OK";
            return true;
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void FrmPurchaseList_Load(object sender, EventArgs e)
        {
            this.txtcode.EmptyTextTip = "请输入积分值";
            LoadData();
            // The handler is attached only after the first load, so setting up the pager cannot
            // trigger a second query.
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
        }

        private void dgvCustExRule_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCustExRule.DataSource != null && dgvCustExRule.CurrentRow != null)
            {
                int index = dgvCustExRule.CurrentRow.Index;
                if (index != -1)
                {
                    var dataSource = dgvCustExRule.DataSource as List<CustExRuleMaster>;
                    // The current row's index is used as a position in the bound list, the same
                    // mapping that delete relies on.
                    CustExRuleMaster master = dataSource[index];
                    List<CustExRuleDetailMaster> listdetail = CustExRuleBLL.GetInstance().GetCustExRuleDetailMasters(master.Id);

                    foreach (var item in listdetail)
                    {
                        // "{0:F}" formats the price with two decimals under the current culture
                        // and parses it back, so 12.3 becomes 12.30.
                        item.RetailPrice = Convert.ToDecimal(string.Format("{0:F}", item.RetailPrice));
                    }
                    // Only the designer columns are shown, so detail properties without a matching
                    // column stay hidden.
                    this.dgvCustExRuleDetail.AutoGenerateColumns = false;
                    this.dgvCustExRuleDetail.DataSource = listdetail;
                }
            }
        }

        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter behaves exactly like the search button, including the reset to page 1.
                this.pagerControl1.PageIndex = 1;
                LoadData();
            }
        }
    }
}
