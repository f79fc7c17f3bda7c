/*
 * A modal item picker: the constructor stores the item-type and vendor filters and the starting
 * search text, and Load runs the first query. The query button, the Enter key and the pager all go
 * through DataBind, which fetches one page of matching items from ItemBLL into the grid. OK or a
 * row double-click fills ReturnItemList with the ticked rows, or with the current row when none is
 * ticked, and sets DialogResult to OK. Escape and the picture box close the form without setting
 * it, so ReturnItemList stays empty from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 商品查询(进货、调货、调价单选择商品)
    /// </summary>
    public partial class FrmSearchItem : BaseForm
    {
        /// <summary>
        /// 选中的商品
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }
        /// <summary>
        /// 商品类型条件("S"只查库存商品)
        /// </summary>
        private string itemType = string.Empty;
        /// <summary>
        /// 供应商Id(进货时只查该供应商的商品)
        /// </summary>
        private string vendorId = string.Empty;

        /// <param name="strSelect">查询条件</param>
        /// <param name="strType">商品类型条件</param>
        /// <param name="orderType">单据类型:PU进货 AL调货 AD调价</param>
        /// <param name="strVendorId">供应商Id</param>
        /// <param name="owner">调用窗体</param>
        public FrmSearchItem(string strSelect, string strType, string orderType, string strVendorId, Form owner)
        {
            InitializeComponent();
            itemType = strType;
            vendorId = strVendorId;
            txtCondition.Text = strSelect;
            ReturnItemList = new List<ItemMaster>();
            dgvItem.RowTemplate.Height = 40;
            // 调价单不显示进价和库存
            dgvItem.Columns["PurchasePrice"].Visible = string.Compare(orderType, "AD", true) != 0;
            dgvItem.Columns["Qty"].Visible = string.Compare(orderType, "AD", true) != 0;
        }

        private void FrmSearchItem_Load(object sender, EventArgs e)
        {
            DataBind();
            txtCondition.Focus();
        }

        /// <summary>
        /// 按条码、名称、拼音码、货号模糊查询当前页商品
        /// </summary>
        private void DataBind()
        {
            // Page size and index come from the pager. A null result empties the grid and redraws
            // the pager with a total of zero.
            var result = ItemBLL.getInstance().GetAPIItem(txtCondition.Text.Trim(), itemType, "No", pagerControl1.PageSize, pagerControl1.PageIndex, vendorId, 1);
            dgvItem.DataSource = result != null ? result.Data : null;
            pagerControl1.DrawControl(result != null ? result.TTLCount : 0);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The index goes back to page 1 before a new condition is queried, so the search does
            // not open on a page past the end of a smaller result.
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnQuery_Click(sender, e);
            }
        }

        /// <summary>
        /// 返回勾选的商品,未勾选时返回当前行商品
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Grid rows are matched to items by row.Index, which works because the grid is bound
            // to this same list in its order.
            List<ItemMaster> list = dgvItem.DataSource as List<ItemMaster>;
            if (list == null || list.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
                return;
            }
            // The list is rebuilt on each call, so pressing OK again does not add the same items
            // twice.
            ReturnItemList = new List<ItemMaster>();
            foreach (DataGridViewRow row in dgvItem.Rows)
            {
                // Convert.ToBoolean of a null cell value gives false, so a row that was never
                // ticked is skipped.
                if (Convert.ToBoolean(row.Cells["Check"].Value))
                {
                    ReturnItemList.Add(list[row.Index]);
                }
            }
            if (ReturnItemList.Count <= 0 && dgvItem.CurrentRow != null)
            {
                ReturnItemList.Add(list[dgvItem.CurrentRow.Index]);
            }
            DialogResult = DialogResult.OK;
        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void FrmSearchItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
