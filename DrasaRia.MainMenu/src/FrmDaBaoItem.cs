using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    // 选择打包商品: picks one of the configured packaging items. curItem starts on the first
    // item and follows the selected row, so closing without a choice keeps the first one.
    public partial class FrmDaBaoItem : BaseForm
    {
        public ItemMaster curItem { get; private set; }

        public FrmDaBaoItem(List<ItemMaster> items)
        {
            InitializeComponent();
            dgvItems.AutoGenerateColumns = false;
            dgvItems.DataSource = items;
            curItem = items != null && items.Count > 0 ? items[0] : null;
        }

        private void dgvItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvItems.CurrentRow != null && dgvItems.CurrentRow.DataBoundItem is ItemMaster)
            {
                curItem = (ItemMaster)dgvItems.CurrentRow.DataBoundItem;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
