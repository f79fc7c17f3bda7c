/*
 * Lists vendors that match the search text and reloads when Enter is pressed in the search box. In
 * select mode the OK button is shown, and OK or a double-click on a data row stores the current
 * row's vendor in seledVendor and sets DialogResult to OK. Otherwise OK is hidden and
 * double-clicks do nothing.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 供应商列表，选择模式下返回选中的供应商
    /// </summary>
    public partial class FrmVendorList : BaseForm
    {
        private readonly bool isSelect;

        /// <summary>
        /// 选中的供应商
        /// </summary>
        public VendorMaster seledVendor { get; set; }

        public FrmVendorList(bool isSelect)
        {
            InitializeComponent();
            this.isSelect = isSelect;
            btnOK.Visible = isSelect;
            LoadData();
        }

        private void LoadData()
        {
            var result = VendorBLL.getInstance().GetResultMoudle(txtSearch.Text.Trim(), 10000, 1);
            // A null result or null Data binds an empty list, so the grid is cleared rather than
            // left showing the previous rows.
            dgvList.DataSource = result != null && result.Data != null ? result.Data : new List<VendorMaster>();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LoadData();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvList.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择供应商");
                return;
            }
            seledVendor = (VendorMaster)dgvList.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isSelect && e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
