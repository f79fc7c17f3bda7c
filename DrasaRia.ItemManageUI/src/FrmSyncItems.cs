/*
 * Shows the given items in a read-only grid and lets the user pick one. OK, or a double-click on a
 * data row, stores the current row's item in SelectedItem and sets DialogResult to OK. Cancel
 * leaves SelectedItem unset.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品库匹配到多个商品时，选择其中一个
    /// </summary>
    public partial class FrmSyncItems : BaseForm
    {
        /// <summary>
        /// 选中的商品
        /// </summary>
        public ItemMaster SelectedItem { get; set; }

        public FrmSyncItems(List<ItemMaster> listItems)
        {
            InitializeComponent();
            dgvItem.DataSource = listItems;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvItem.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
                return;
            }
            // The cast holds because the grid is bound directly to the List<ItemMaster> passed to
            // the constructor.
            SelectedItem = (ItemMaster)dgvItem.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
