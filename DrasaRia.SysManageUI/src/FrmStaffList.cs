/*
 * Shows staff records one page at a time for a search text, and opens dialogs to add staff, edit
 * them, change their password, card number or cash-drawer password, or delete the ticked rows.
 * LoadData is the single refresh path. It reads the search box and the pager's size and index,
 * asks StaffBLL for that page, numbers the rows, binds them to bsStaff and passes the total count
 * to the pager. The Shown handler sets the page size, does the first load and only then hooks page
 * changes. Click handlers use a grid row index directly as an index into the bound list.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmStaffList : BaseForm
    {
        public FrmStaffList()
        {
            InitializeComponent();
        }

        public FrmStaffList(StaffMaster staffMaster)
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // The trimmed search text goes through ReplaceSQLiteCharacters before it reaches the
            // query, so any later change to the search input should keep this step.
            string strCheck = txtCheck.Text.Trim();
            strCheck = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(strCheck);
            ResultModel<List<StaffMaster>> ret = StaffBLL.GetInstance().GetResultMoudle(strCheck, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            // This is the number of records on earlier pages. For example, PageIndex 3 with
            // PageSize 20 gives 40, so this page's rows are numbered 41 to 60.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            //行号
            int nSeq = 1;
            // Rows are numbered in the order the BLL returned them, starting at the offset plus
            // one.
            ret.Data.ForEach(p =>
            {
                p.LineNo = sPageNo + (nSeq++);
            });
            // The whole list is replaced on each load. The dgvTBCheck column has no data property,
            // so ticks made before a reload do not survive it.
            bsStaff.DataSource = ret.Data;
            // The pager needs the total record count, not the page's count, to work out how many
            // pages there are.
            pagerControl1.DrawControl(ret.TTLCount);
        }

        /// <summary>
        /// Handles the add button; the list is reloaded only when the edit dialog closes with OK.
        /// </summary>
        private void tButton2_Click(object sender, EventArgs e)
        {
            Form fNewRole = new FrmStaffEdit();
            fNewRole.StartPosition = FormStartPosition.CenterParent;
            fNewRole.ShowDialog();
            if (fNewRole.DialogResult == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is read or deleted unless the user confirms first.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除", "提示", null) == DialogResult.No)
            {
                return;
            }
            StringBuilder sbIds = new StringBuilder();
            var modleList = (List<StaffMaster>)bsStaff.DataSource;
            // Ids of ticked rows are collected as "5,9,". If any ticked row is a built-in account
            // (IsSys 1), the whole delete stops before any request is sent.
            for (int i = 0; i < tDgvStaff.RowCount; i++)
            {
                if (Convert.ToBoolean(tDgvStaff.Rows[i].Cells["dgvTBCheck"].Value))
                {
                    StaffMaster temp = modleList[i];
                    if (temp != null)
                    {
                        if (temp.IsSys == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("不允许删除系统默认管理员.", this.Text);
                            return;
                        }
                        sbIds.Append(string.Format("{0},", temp.Id));
                    }
                }
            }
            // An empty builder means no row was ticked.
            if (string.IsNullOrEmpty(sbIds.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", this.Text);
                return;
            }
            // The trailing comma is trimmed, so "5,9," is sent as "5,9".
            var sqlString = StaffBLL.GetInstance().DeleteByMultiId(sbIds.ToString().Trim(new char[] { ',' }));
            if (sqlString.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功", this.Text);
                // The list is reloaded only on success; on failure the grid and its ticks stay as
                // they are.
                LoadData();
                Log.SaveLogByBusiness(string.Format("操作员:{0},删除员工信息，员工Id：[{1}].",this.StoreId + "-" + this.StaffCode, sbIds.ToString()));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(sqlString.ErrorMessage, this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除员工信息失败，失败信息：[{1}].", this.StoreId + "-" + this.StaffCode, sqlString.ErrorMessage));
            }
            
        }

        /// <summary>
        /// 编辑以及操作
        /// </summary>
        private void tDgvStaff_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are routed by column name, ignoring case. The header row is index -1 and is
            // skipped by every branch. The names differ, so one click matches at most one branch.
            if (e.RowIndex != -1 && string.Compare(tDgvStaff.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) == 0)
            {
                var temp = ((List<StaffMaster>)bsStaff.DataSource)[e.RowIndex];
                // A built-in account can be edited only when the current StaffCode is empty or
                // equals "1001". The same check guards the password, card and cash-drawer branches
                // below.
                if(temp.IsSys.Equals(1) && !string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001"))
                {
                    DrasaRiaMessageBox.ShowMsg("对不起，您没有修改内置账户权限！");
                    return;
                }
                Form fStaffEdit = new FrmStaffEdit(temp.Id)
                {
                    Text = "修改员工资料",
                    StartPosition = FormStartPosition.CenterParent
                };
                fStaffEdit.ShowDialog();
                if (fStaffEdit.DialogResult == DialogResult.OK)
                {
                    this.LoadData();
                }
            }

            // The tick is flipped here by hand on each click in the check-box column, and the
            // delete handler reads it back.
            if (e.RowIndex != -1 && string.Compare(tDgvStaff.Columns[e.ColumnIndex].Name, "dgvTBCheck", true) == 0)
            {
                //勾选操作
                var currIsCheck = tDgvStaff.Rows[e.RowIndex].Cells["dgvTBCheck"].Value;
                if (Convert.ToBoolean(currIsCheck))
                {
                    tDgvStaff.Rows[e.RowIndex].Cells["dgvTBCheck"].Value = false;
                }
                else
                {
                    tDgvStaff.Rows[e.RowIndex].Cells["dgvTBCheck"].Value = true;
                }
            }

            // 修改密码
            if (e.RowIndex != -1 && string.Compare(tDgvStaff.Columns[e.ColumnIndex].Name, "password", true) == 0)
            {
                var temp = ((List<StaffMaster>)bsStaff.DataSource)[e.RowIndex];
                if (temp.IsSys.Equals(1) && !string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001"))
                {
                    DrasaRiaMessageBox.ShowMsg("对不起，您没有修改内置账户权限！");
                    return;
                }
                // The Id comes from the hidden dgvId column as a string. On OK only a message is
                // shown, because nothing shown in the grid changes.
                Form f = new FrmStaffEditPassword(tDgvStaff.Rows[e.RowIndex].Cells["dgvId"].Value.ToString());
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    DrasaRiaMessageBox.ShowMsg("修改成功");
                }
            }
            // 修改IC卡密码
            if (e.RowIndex != -1 && string.Compare(tDgvStaff.Columns[e.ColumnIndex].Name, "icPass", true) == 0)
            {
                var temp = ((List<StaffMaster>)bsStaff.DataSource)[e.RowIndex];
                if (temp.IsSys.Equals(1) && !string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001"))
                {
                    DrasaRiaMessageBox.ShowMsg("对不起，您没有修改内置账户权限！");
                    return;
                }
                var staffId = tDgvStaff.Rows[e.RowIndex].Cells["dgvId"].Value.ToString();

                // This dialog receives the whole entity instead of the Id, and the grid is
                // reloaded on OK.
                Form f = new FrmStaffEditIcPass(temp);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    this.LoadData();
                }
            }

            // 修改钱箱密码
            if (e.RowIndex != -1 && string.Compare(tDgvStaff.Columns[e.ColumnIndex].Name, "qxPass", true) == 0)
            {
                var temp = ((List<StaffMaster>)bsStaff.DataSource)[e.RowIndex];
                if (temp.IsSys.Equals(1) && !string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001"))
                {
                    DrasaRiaMessageBox.ShowMsg("对不起，您没有修改内置账户权限！");
                    return;
                }
                var staffId = tDgvStaff.Rows[e.RowIndex].Cells["dgvId"].Value.ToString();
                // The dialog receives "0", the staff Id and an empty string, in that order.
                Form f = new FrmStaffQXPass("0", staffId, "");
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

        private void txtCheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) resets the pager to page 1, so a new search starts from its first
            // page. Handled stops the key from being processed further by the text box.
            if (e.KeyChar == (char)13)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
                e.Handled = true;
            }
        }

        private void FrmStaffList_Shown(object sender, EventArgs e)
        {
            txtCheck.EmptyTextTip = "输入员工编号/名称查询";
            // The page size must be set before the first load, because LoadData reads it.
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            this.LoadData();
            // The page-change handler is attached only after the first load.
            pagerControl1.OnPageChanged += pagerControl1_changePage;
        }

        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            // Reloads using the pager's new PageIndex.
            this.LoadData();
        }
    }
}
