/*
 * Shows a paged grid of items from ItemBLL, numbers the rows across pages, and opens the add and
 * edit dialogs, reloading the grid after each. Searching, adding and changing page all go through
 * LoadData with nulls, so the query text comes from the search box. With actionType 1, staff
 * lacking edit rights get no add button and the edit dialog is opened with isAuthorize false.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品资料列表
    /// </summary>
    public partial class FrmDiscriptionList : BaseForm
    {
        public int actionType = 0;
        /// <summary>
        /// Becomes false only in the constructor's no-edit-rights case and is passed to every edit
        /// dialog opened from this list.
        /// </summary>
        private bool isAuthorize = true;

        /// <summary>
        /// 后台菜单(FrmSys)无参创建
        /// </summary>
        public FrmDiscriptionList() : this(0)
        {
        }

        public FrmDiscriptionList(int actype)
        {
            InitializeComponent();
            actionType = actype;
            // Applies only for actionType 1, and only when the staff's EditItems flag is off and
            // GetStaffRule also denies ItemEdit.
            if (actionType == 1 && !SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.ItemEdit, StaffCode))
            {
                btnAdd.Visible = false;
                isAuthorize = false;
            }
            // Loads the first page at construction, before the form is shown.
            LoadData(null, null, null);
        }

        /// <summary>
        /// 查询数据；nameOrCode 为空时按查询框内容
        /// </summary>
        public void LoadData(string nameOrCode, string itemParm, string otype)
        {
            var result = ItemBLL.getInstance().GetResultMoudle(nameOrCode ?? txtSeach.Text.Trim(), itemParm ?? string.Empty, otype ?? string.Empty, pagerControl1.PageSize, pagerControl1.PageIndex);
            // Offset of the first row on this page. For example, PageSize 20 and PageIndex 3 give
            // 40, so the rows are numbered 41 to 60.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            var bcDataType = new BindingCollection<ItemMaster>(result.Data);
            bcDataType.ToList().ForEach(p => p.LineNo = sPageNo + nSeq++);
            dgvItem.DataSource = bcDataType;
            // The pager is redrawn from the total count, not from the rows on this page.
            pagerControl1.DrawControl(result.TTLCount);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts again at page 1 so the page index cannot run past the new
            // result.
            pagerControl1.PageIndex = 1;
            LoadData(null, null, null);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Returns without opening the dialog when the AddItem flag is set and GetStaffRule
            // denies ItemAppend.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem && !GetStaffRule(Authorize.ItemAppend, StaffCode))
            {
                return;
            }
            using (FrmAddItem frm = new FrmAddItem())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
            pagerControl1.PageIndex = 1;
            LoadData(null, null, null);
        }

        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the dgvBtnUpdate column are ignored.
            if (e.RowIndex < 0 || string.Compare(dgvItem.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) != 0)
                return;
            // e.RowIndex indexes this copy, so grid row order must match the bound collection's
            // order.
            var list = new List<ItemMaster>(dgvItem.DataSource as BindingCollection<ItemMaster>);
            using (FrmDiscriptionEdit frm = new FrmDiscriptionEdit(list[e.RowIndex], actionType, isAuthorize) { frmDiscriptionList = this })
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The grid is reloaded on the current page only when the edit dialog returns OK.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadData(null, null, null);
                }
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData(null, null, null);
        }
    }
}
