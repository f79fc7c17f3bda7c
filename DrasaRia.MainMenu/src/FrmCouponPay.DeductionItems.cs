/*
 * Turns a scanned or selected coupon into the goods it pays for on the coupon payment form.
 * CouponDiKouItems picks the items a coupon's activity allows, through a selection dialog or
 * straight from the coupon's SKU. getCouponDKitems resolves each item code from the shared item
 * cache or through getExchangeItem. DiKouItems scans the chosen items into sales lines and records
 * them, with a copy of the coupon, in lstcoupExchangItems. SelectMTTicket queries a Meituan coupon
 * code and passes a found coupon to addTicket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DrasaRia;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.ReportUI;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay;
using System.IO.Compression;
using System.Web.Script.Serialization;
using DrasaRia.MainMenu.CommonFile;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : BaseForm
    {
        /// <summary>
        /// 返还商品
        /// </summary>
        /// <returns></returns>
        public List<ItemMaster> CouponDiKouItems(List<CouponMaster> lstCoupon, string ActivityType = "D")
        {
            List<ItemMaster> lstSelect = new List<ItemMaster>();
            // Only activities of the given type (default "D") whose couponItemType is "1" are
            // considered; with none, the method returns an empty list and shows nothing.
            List<ActivityMaster> lstDYActivityEx = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(a => a.ActivityType == ActivityType && a.couponItemType == "1").ToList() : null;
            if (lstDYActivityEx != null && lstDYActivityEx.Count > 0)
            {
                // Only the first coupon is read, so callers must pass a non-empty list once
                // matching activities exist, or indexing throws.
                string couponActivity = string.Format("{0}", lstCoupon[0].coponActivityId).Trim();
                // The coupon's activity id is compared with the trimmed ActivityName, not with an
                // id field.
                ActivityMaster currActiviy = lstDYActivityEx.FirstOrDefault(p => p.ActivityName.Trim() == couponActivity);//券对应的抵扣方式

                List<ItemMaster> lstItems = new List<ItemMaster>();
                if (currActiviy != null && !string.IsNullOrWhiteSpace(currActiviy.ActivityName))
                {
                    string strMsg = string.Empty;
                    foreach (CategoryMaster cate in currActiviy.lstActivityCategory)
                    {
                        // Each category's CateCode is looked up as an item code, and the
                        // category's qty becomes the item's SalesQty.
                        ItemMaster item = getCouponDKitems(cate.CateCode, out strMsg);
                        if (item == null || string.IsNullOrWhiteSpace(item.ItemCode))
                        {
                            // The first code that cannot be resolved ends the loop, and
                            // getCouponDKitems has set strMsg by then, so the check below discards
                            // every item already collected.
                            break;
                        }
                        else
                        {
                            item.IsShow = false;
                            item.SalesQty = cate.qty;
                            lstItems.Add(item);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(strMsg))
                    {
                        lstItems.Clear();
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                    }
                    else
                    {
                        // The user picks from the activity's items in the "DY" mode; a result is
                        // returned only when the dialog closes with OK, otherwise the list stays
                        // empty.
                        FrmDJQSelectItems frm = new FrmDJQSelectItems(lstItems, currActiviy, lstCoupon, "DY");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            lstSelect = frm.lstSelectItems;
                        }
                    }
                }
                else
                {
                    string strMsg = string.Empty;
                    // Without a matching named activity, the coupon's own ItemSKU is the single
                    // item, always with quantity 1 and no dialog.
                    ItemMaster item = getCouponDKitems(lstCoupon[0].ItemSKU, out strMsg);
                    if (item != null && !string.IsNullOrWhiteSpace(item.ItemCode))
                    {
                        item.IsShow = false;
                        item.SalesQty = 1;
                        lstSelect.Add(item);
                    }
                    else
                    {
                        lstItems.Clear();
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                    }
                }
            }
            // Items returned have IsShow set to false.
            return lstSelect;
        }

        /// <summary>
        /// 返还商品
        /// </summary>
        /// <returns></returns>
        public ItemMaster getCouponDKitems(string strItemCode, out string strMsg)
        {
            string message = string.Empty;
            ItemMaster item = new ItemMaster();
            //从商品缓存里面获取商品信息
            List<ItemMaster> cacheItems = SysConfig.GetInstance().G_LstItemCache;
            // An empty or missing cache skips straight to the request below, the same one used
            // when the code is not cached.
            if (cacheItems != null && cacheItems.Count > 0)
            {
                ItemMaster modelCache = cacheItems.FirstOrDefault(p => p.ItemCode == strItemCode);
                if (modelCache != null && !string.IsNullOrWhiteSpace(modelCache.ItemCode))
                {
                    // A JSON round trip gives a separate copy, so the IsShow and SalesQty set by the
                    // caller do not change the entry held in the cache.
                    item = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(modelCache));
                }
                else
                {
                    string exchangeMsg;
                    // The message from getExchangeItem is not passed on; a failed request produces
                    // this method's own message naming the code.
                    ItemMaster requestItem = getExchangeItem(strItemCode, out exchangeMsg, "");
                    if (requestItem != null && !string.IsNullOrWhiteSpace(requestItem.ItemCode))
                    {
                        item = requestItem;
                    }
                    else
                    {
                        message = string.Format("未获取可抵扣商品信息[{0}]", strItemCode);
                        item = null;
                    }
                }
            }
            else
            {
                string exchangeMsg;
                ItemMaster requestItem = getExchangeItem(strItemCode, out exchangeMsg, "");
                if (requestItem != null && !string.IsNullOrWhiteSpace(requestItem.ItemCode))
                {
                    item = requestItem;
                }
                else
                {
                    message = string.Format("未获取可抵扣商品信息[{0}]", strItemCode);
                    item = null;
                }
            }

            // strMsg is empty on success and set only when null is returned, so callers can test
            // either one.
            strMsg = message;
            return item;
        }

        /// <summary>
        /// 返还商品
        /// </summary>
        public void DiKouItems(CouponMaster coupon, List<ItemMaster> lstItems)
        {
            //添加商品
            CoupExchangItem currCoupExchan = new CoupExchangItem();
            List<SalesDetailMaster> lstSalesReturn = new List<SalesDetailMaster>();
            // This clears actImage on the caller's coupon as well, before the copy is made, so
            // both lose the image.
            coupon.actImage = null;
            // The JSON round trip stores a separate copy, so later changes to the caller's coupon
            // do not alter the record kept here.
            currCoupExchan.coupon = Newtonsoft.Json.JsonConvert.DeserializeObject<CouponMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(coupon));
            foreach (ItemMaster item in lstItems)
            {
                // Each item is scanned with its SalesQty, converted to decimal, as the line
                // quantity.
                SalesDetailMaster salesDetail = ScanSKUByBase(item, TData.DataParse.GetDecimal(item.SalesQty));

                lstSalesReturn.Add(salesDetail);

                // The flavor dialog opens only when the coupon yields exactly one item and that
                // line has dynamic attributes; with several items, no flavors are asked for.
                if (lstItems.Count == 1 && salesDetail.DynamicAttrList != null && salesDetail.DynamicAttrList.Count > 0)
                {
                    using (FrmFlavor frm = new FrmFlavor(salesDetail,pnlTilte.BackColor))
                    {
                        frm.FlavorSelected += FlavorSelected;
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog(this);
                    }
                }

            }
            //记录当前券对应的商品
            currCoupExchan.lstSales = lstSalesReturn;
            // One entry is added per call, so calling twice for the same coupon records its items
            // twice.
            lstcoupExchangItems.Add(currCoupExchan);
        }

        /// <summary>
        /// 选择美团券
        /// </summary>
        public void SelectMTTicket()
        {
            //1.验证券码
            string codeNO = txtCouponCode.Text.Trim();
            // Trim never returns null, so in practice this catches an empty or all-whitespace
            // code.
            if (codeNO == null || string.IsNullOrEmpty(codeNO))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券");
                txtCouponCode.Focus();
                return;
            }
            //2.赋查询实体的值

            //查询请求实体
            queryCoupon.PayAuthNo = codeNO;
            // queryCoupon is a shared field, so the code and the "MT" pay way set here stay on it
            // for later queries until overwritten.
            queryCoupon.PayWay = "MT";
            QueryCouponReturnMaster tickNewMaster = new QueryCouponReturnMaster();
            // The query runs inside the waiting dialog, and tickNewMaster is assigned from that
            // delegate; it is read only after ShowDialog returns.
            FrmWaiting frmWait = new FrmWaiting(delegate
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);

            }, 40, "正在获取券信息，请稍等...", false, true);
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.ShowDialog(this);
            // A message from the waiting dialog is shown but does not stop the method; the result
            // is still checked below.
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWait.Message);
            }
            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                // Only the first returned coupon is kept, replacing any earlier one, before
                // addTicket adds it.
                lstCurrenTicket.Clear();
                CouponMaster ticketMaster = tickNewMaster.lstcoupon[0];
                lstCurrenTicket.Add(ticketMaster);
                //添加美团券
                addTicket();
            }
            else
            {
                // The server's msg is shown unless it is empty or equals "操作成功" ignoring case,
                // since a success text with no coupon would mislead; then the generic invalid-code
                // prompt is used.
                DrasaRiaMessageBox.ShowMsg(tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0 ? tickNewMaster.msg : "请输入有效券码", "美团券");
            }

            // The code box is refocused with its text selected on every path except the empty-code
            // return, so the next code can be typed over it.
            txtCouponCode.Focus();
            txtCouponCode.SelectAll();
        }
    }
}
