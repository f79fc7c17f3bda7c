/*
 * Adds the weight read from a scale to the current sales line, and passes the cart to ZFBPYPPay
 * with an order number and a type code. BtnAddWeightClick acts only for a weighed item without an
 * electronic barcode. It finds the item master in the cache, or else in the database, then weighs
 * a cloned copy of the row. It adds the weight read to the matching cart entry and recomputes
 * promotions. ZFBPYPItem chooses the type code from the cart's shape and renews orderId in some
 * cases.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TLog;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 方便生鲜版主界面
    /// </summary>
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// 加称重.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BtnAddWeightClick(object sender, EventArgs e)
        {
            // If scales are not configured, no row is selected, or the item is not a JJ weighed
            // item without an electronic barcode, the click does nothing.
            if (CommonFormSet.GetInstance().LstWeight != null &&
                CommonFormSet.GetInstance().LstWeight.Count > 0 &&
                this.CurrentSalesRow != null &&
                this.CurrentSalesRow.SalesItem != null &&
                this.CurrentSalesRow.SalesItem.FlagType == MeasureFlagType.JJ &&
                !this.CurrentSalesRow.SalesItem.ElecBar)
            {
                //获取称当前商品
                DrasaRia.ItemManage.Entity.ItemMaster itemMaster = null;

                if (SysConfig.GetInstance().CacheSearchItem == true && SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    // Item ids are compared without regard to case.
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => String.Compare(p.Id, this.CurrentSalesRow.SalesItem.ItemId, true) == 0);
                }
                if (itemMaster == null)
                {
                    // This query runs when caching is off, the cache is empty, or the cache has no
                    // match; the id is passed as a parameter.
                    string sqlWhere = " and id = @id ";
                    SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", this.CurrentSalesRow.SalesItem.ItemId) };
                    List<ItemMaster> lstItemMaster = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelList(sqlWhere, parameters);
                    if (lstItemMaster != null && lstItemMaster.Count > 0)
                    {
                        itemMaster = lstItemMaster[0];
                    }
                }

                if (itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请同步数据后再试!");
                    return;
                }

                // The weighing window writes into a clone, so the displayed row stays unchanged if
                // weighing fails or is cancelled.
                SalesDetailMaster salesDetailMaster = Clone<SalesDetailMaster>.GetObject(this.CurrentSalesRow.SalesItem);
                if (!(CommonSales.OpenWinWeight(itemMaster, salesDetailMaster, null, false, false)))
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品获取重量失败,请检查设备是否正常再试!");
                    return;
                }
                decimal salesQty = salesDetailMaster.SalesQty;

                // A negative quantity ends the method with no change; a zero quantity passes and
                // adds nothing.
                if (salesQty < 0)
                {
                    return;
                }

                // The live cart entry is fetched by id so the new weight adds to the existing
                // quantity, e.g. 1.2 + 0.8 = 2.0, which is then copied to the current row.
                salesDetailMaster = this.UcFreshSalesRowList.SalesItemList.Find(p => p.id.Equals(this.CurrentSalesRow.SalesItem.id));
                salesDetailMaster.SalesQty += salesQty;
                this.CurrentSalesRow.SalesItem.SalesQty = salesDetailMaster.SalesQty;

                // Promotions are recomputed because the quantity changed.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.ChangeQty);
            }
        }

        /// <summary>
        /// Chooses type 1, 2 or -1 from the cart and passes it with the amount, cart lines and
        /// orderId to ZFBPYPPay.
        /// </summary>
        public void ZFBPYPItem(decimal payAmt, bool isQuOrder = false)
        {
            int type = 1;
            List<SalesDetailMaster> list = UcFreshSalesRowList.SalesItemList;
            if (isQuOrder)
            {
                //因为预打印的订单号要和支付时候一致 所以要新生成订单号
                orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                type = 1;
            }
            else if (list != null && list.Count > 0)
            {
                string flagType = list[0].MeasureFlag;
                decimal salesQty = list[0].SalesQty;
                // A single line flagged P, S or J with a quantity of exactly 1 gets type 1 and a
                // new order id.
                if (list.Count == 1 && ((flagType == "P" && salesQty == 1) || (flagType == "S" && salesQty == 1) || (flagType == "J" && salesQty == 1)))
                {
                    //因为预打印的订单号要和支付时候一致 所以要新生成订单号
                    orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    type = 1;
                }
                else if (list.Count == 1 && flagType == "Z")
                {
                    //因为预打印的订单号要和支付时候一致 所以要新生成订单号
                    orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    type = 1;
                }
                else
                {
                    // Any other non-empty cart gets type 2 and keeps the existing orderId.
                    type = 2;
                }
            }
            else
            {
                // A null or empty cart gets type -1 and keeps orderId.
                type = -1;
            }
            ZFBPYPPay.ZFBPYPItem(payAmt, list, orderId, type, "customer");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
