/*
 * Shows a paged, searchable grid of clothing item records and opens an edit dialog to add or
 * change one. LoadData is the one refresh path: it queries with the search text and the pager's
 * current page, numbers the rows, binds the grid and redraws the pager. Search, add, edit and page
 * changes all end in it. Edit rights are settled once, in the constructor.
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
    /// 服装商品资料列表
    /// </summary>
    public partial class FrmItemclothesList : BaseForm
    {
        public int actionType = 0;
        /// <summary>
        /// Set to false when edit rights are refused in mode 1; the edit link column then does
        /// nothing.
        /// </summary>
        private bool isAuthorize = true;

        public FrmItemclothesList(int actype)
        {
            InitializeComponent();
            actionType = actype;
            // Only mode 1 is restricted, and only when the login staff lacks the EditItems flag
            // and also fails the ItemEdit staff rule; Add is then hidden and editing blocked.
            if (actionType == 1 && !SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.ItemEdit, StaffCode))
            {
                btnAdd.Visible = false;
                isAuthorize = false;
            }
            LoadData();
        }

        //绑定数据
        public void LoadData()
        {
            var GosInfo = ItemSpuBLL.GetInstance().GetResultMoudle(txtSeach.Text.Trim(), string.Empty, string.Empty, pagerControl1.PageSize, pagerControl1.PageIndex);
            // Row offset of this page; page 3 with size 20 gives 40, so rows are numbered 41 to
            // 60.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            var bcDataType = new BindingCollection<ItemSpuMaster>(GosInfo.Data);
            bcDataType.ToList().ForEach(p => p.LineNo = sPageNo + nSeq++);
            dgvSpu.DataSource = bcDataType;
            pagerControl1.DrawControl(GosInfo.TTLCount);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Back to page 1 so a new filter does not start past its last page.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().G_LoginStaff.AddItem && !GetStaffRule(Authorize.ItemAppend, StaffCode))
            {
                return;
            }
            using (FrmItemclothesEdit frm = new FrmItemclothesEdit(this))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    pagerControl1.PageIndex = 1;
                    LoadData();
                }
            }
        }

        private void dgvSpu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks, clicks outside the edit link column, and every click when
            // editing is not allowed.
            if (e.RowIndex < 0 || !isAuthorize || string.Compare(dgvSpu.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) != 0)
                return;
            // The row index picks the item by its position in the bound collection.
            var list = new List<ItemSpuMaster>(dgvSpu.DataSource as BindingCollection<ItemSpuMaster>);
            using (FrmItemclothesEdit frm = new FrmItemclothesEdit(this, list[e.RowIndex]))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
