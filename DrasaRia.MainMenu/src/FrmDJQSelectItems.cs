/*
 * Shows the redeemable items as checkbox rows and lets the cashier tick up to one item per coupon.
 * The constructor fills the grid in the same order as lstItems, so a row index is also a list
 * index. The click handler keeps the number of ticked rows within maxCount. OK turns the ticked
 * rows back into ItemMaster objects in lstSelectItems and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 券兑换商品选择：一张券兑换一个商品，最多可选的商品数等于券的张数
    /// </summary>
    public partial class FrmDJQSelectItems : BaseForm
    {
        /// <summary>
        /// Set only by a successful OK; after Cancel it is never assigned.
        /// </summary>
        public List<ItemMaster> lstSelectItems { get; set; }

        private List<ItemMaster> lstItems;

        /// <summary>
        /// Upper limit on ticked rows: one per coupon, and never below 1.
        /// </summary>
        private int maxCount;

        /// <param name="items">可兑换的商品，SalesQty 为兑换数量</param>
        /// <param name="activity">抵用活动（券码兑换时为 null）</param>
        /// <param name="lstCoupon">使用的券</param>
        /// <param name="couponType">DY 抵用券，YHQ 优惠券</param>
        public FrmDJQSelectItems(List<ItemMaster> items, ActivityMaster activity, List<CouponMaster> lstCoupon, string couponType)
        {
            InitializeComponent();
            lstItems = items ?? new List<ItemMaster>();
            // For example, 3 coupons allow 3 items, while a null or empty coupon list still allows
            // 1.
            maxCount = lstCoupon != null && lstCoupon.Count > 0 ? lstCoupon.Count : 1;
            lblTitle.Text = couponType == "DY" ? "抵用券兑换商品" : "优惠券兑换商品";
            if (activity != null && !string.IsNullOrEmpty(activity.Name))
            {
                lblTitle.Text += "-" + activity.Name;
            }
            lblTip.Text = string.Format("请选择兑换商品,最多可选{0}个", maxCount);
            dgvItem.AutoGenerateColumns = false;
            foreach (ItemMaster item in lstItems)
            {
                dgvItem.Rows.Add(false, item.ItemCode, item.ItemName, item.SalesQty, item.RetailPrice);
            }
        }

        private void FrmDJQSelectItems_Load(object sender, EventArgs e)
        {
            palTitle.BackColor = GetColor();
        }

        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks in other columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != colCheck.Index)
            {
                return;
            }
            DataGridViewCell cell = dgvItem.Rows[e.RowIndex].Cells[colCheck.Index];
            // The check column is read-only, so the grid never toggles it; the new state is
            // computed here. A null cell converts to false.
            bool check = !Convert.ToBoolean(cell.Value);
            // With a single coupon the rows act like radio buttons: ticking one clears the others.
            // Otherwise a new tick is refused once maxCount rows are ticked. Unticking is always
            // allowed.
            if (check && maxCount == 1)
            {
                foreach (DataGridViewRow row in dgvItem.Rows)
                {
                    row.Cells[colCheck.Index].Value = false;
                }
            }
            else if (check && GetCheckedIndexes().Count >= maxCount)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("最多可选{0}个商品", maxCount));
                return;
            }
            cell.Value = check;
            dgvItem.EndEdit();
        }

        private List<int> GetCheckedIndexes()
        {
            // Row indexes are returned in grid order and match positions in lstItems.
            return dgvItem.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[colCheck.Index].Value)).Select(r => r.Index).ToList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> indexes = GetCheckedIndexes();
            if (indexes.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择兑换商品");
                return;
            }
            // Relies on grid rows keeping the order in which the constructor added them.
            lstSelectItems = indexes.Select(i => lstItems[i]).ToList();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
