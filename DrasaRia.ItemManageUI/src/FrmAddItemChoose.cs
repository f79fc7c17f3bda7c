/*
 * Lets the user pick one or more items as children of the current item. The constructor sets the
 * title, seeds the search box and runs the first query, and Enter in the box runs it again.
 * Confirming copies the selected rows into ReturnItemList and closes with DialogResult.OK, which
 * the caller reads after ShowDialog.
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
    /// 选择大包装/组合商品的子商品
    /// </summary>
    public partial class FrmAddItemChoose : BaseForm
    {
        /// <summary>
        /// Rows whose code matches this one, ignoring case, are removed from every result so an
        /// item can't be its own child; a null or empty value skips that filter.
        /// </summary>
        private readonly string itemCode;

        /// <summary>
        /// 选中的商品
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }

        /// <param name="itemType">"1" 小包装商品（大包装设置）；空为组合商品明细</param>
        /// <param name="nameOrCode">查询的条码/名称/拼音</param>
        /// <param name="itemCode">当前商品条码，不可选为自己的子商品</param>
        public FrmAddItemChoose(string itemType, string nameOrCode, string itemCode)
        {
            InitializeComponent();
            this.itemCode = itemCode;
            this.Text = string.Compare(itemType, "1", true) == 0 ? "选择小包装商品" : "选择组合商品明细";
            ReturnItemList = new List<ItemMaster>();
            txtSearch.Text = nameOrCode;
            LoadData();
        }

        private void LoadData()
        {
            var result = ItemBLL.getInstance().GetResultMoudle(txtSearch.Text.Trim(), string.Empty, string.Empty, 1000, 1);
            // A null result or null Data binds an empty list instead of throwing.
            List<ItemMaster> list = result != null && result.Data != null ? result.Data : new List<ItemMaster>();
            if (!string.IsNullOrEmpty(itemCode))
            {
                list.RemoveAll(p => string.Compare(p.ItemCode, itemCode, true) == 0);
            }
            dgvItem.DataSource = list;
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
            ReturnItemList.Clear();
            foreach (DataGridViewRow row in dgvItem.SelectedRows)
            {
                ReturnItemList.Add((ItemMaster)row.DataBoundItem);
            }
            // With nothing selected the dialog stays open after the warning.
            if (ReturnItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header, so only double-clicks on data rows confirm, through
            // the same path as OK.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
