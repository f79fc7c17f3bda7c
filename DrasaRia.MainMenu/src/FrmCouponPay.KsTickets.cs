/*
 * Runs the coupon flow for the "KS" pay way inside the partial FrmCouponPay form. A scanned code
 * or URL is queried through commCouponPay, and each returned coupon is mapped to a local item by
 * getExchangeItem and turned into a sales line by ScanSKUByBase, all inside bindCouponItem. The
 * results go into the shared lists lstThisTicket and lstcoupExchangItems. UseKSTicket later
 * consumes the collected tickets in batches keyed by verify_token and writes verify_id and
 * certificate_id onto them, which CancelKSCoupon then reads to reverse each one. Pay records a
 * single payment line and saves the sale only in new-sales status.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : BaseForm
    {
        /// <summary>
        /// Queries the typed coupon code and binds the result. A single coupon goes to
        /// lstCurrenTicket and addTicket; several coupons open a selection dialog and are bound
        /// here directly. An empty or unsuccessful reply shows a message.
        /// </summary>
        public void SelectKSTicket()
        {
            // Cleared first so addTicket never sees a coupon left over from an earlier scan.
            lstCurrenTicket.Clear();
            string txtTicket = txtCouponCode.Text.Trim();
            // Rejecting four characters or fewer also keeps the Substring(0, 5) below in range:
            // "1234" stops here, while "12345" passes and can be tested for the prefix.
            if (txtTicket.Length <= 4)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "快手", new int[0] { });
                txtCouponCode.Focus();
                return;
            }
            // queryCoupon is a form-level object reused by every query and by CancelKSCoupon, so
            // both fields are reset to keep a previous code from riding along.
            queryCoupon.PayAuthNo = string.Empty;
            queryCoupon.PayAuthNoUrl = string.Empty;
            if (string.Compare(txtTicket.Substring(0, 5), "https", true) == 0)
            {
                queryCoupon.PayAuthNoUrl = txtTicket;
            }
            else
            {
                queryCoupon.PayAuthNo = txtTicket;
            }
            queryCoupon.PayWay = "KS";
            QueryCouponReturnMaster rtnPayKSCoupon = new QueryCouponReturnMaster();
            #region

            // The query runs inside the delegate given to FrmWaiting and stores its reply in
            // rtnPayKSCoupon through the closure, so the result is read only after the modal
            // ShowDialog returns.
            FrmWaiting frm = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                rtnPayKSCoupon = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A message from the waiting form is shown, but processing continues with whatever
            // rtnPayKSCoupon holds, which is still the instance created above if the delegate
            // never assigned it.
            if(!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            #endregion
            if (rtnPayKSCoupon != null && rtnPayKSCoupon.lstcoupon != null && rtnPayKSCoupon.lstcoupon.Count > 0)
            {
                if (rtnPayKSCoupon.lstcoupon.Count == 1)
                {
                    lstCurrenTicket.Add(rtnPayKSCoupon.lstcoupon[0]);
                    addTicket();
                }
                else if (rtnPayKSCoupon.lstcoupon.Count > 1)
                {
                    // With more than one coupon the user picks from FrmDJQSelect; nothing changes
                    // unless the dialog returns OK.
                    FrmDJQSelect frmSelected = new FrmDJQSelect(rtnPayKSCoupon.lstcoupon, "XT");
                    frmSelected.StartPosition = FormStartPosition.CenterParent;
                    frmSelected.ShowDialog();
                    if (frmSelected.DialogResult == DialogResult.OK)
                    {
                        List<CouponMaster> lstSelectCoupon = frmSelected.lstSelectedCoupon;
                        // Looks for exchange items already bound to the same order_id as the first
                        // selected coupon.
                        var eqCoupon = lstcoupExchangItems.FindAll(p => p.coupon.order_id == lstSelectCoupon[0].order_id);
                        // If the number already bound equals the number selected, the selection is
                        // dropped as already applied: for example, 2 bound and 2 selected adds
                        // nothing.
                        if (eqCoupon != null && eqCoupon.Count > 0 && eqCoupon.Count == lstSelectCoupon.Count)
                        {
                            lstSelectCoupon.Clear();
                        }
                        else
                        {
                            // Otherwise every earlier binding of that order is removed from both
                            // lists, so the new selection replaces it: 1 bound and 3 selected
                            // leaves 3 bindings, not 4.
                            if (eqCoupon != null && eqCoupon.Count > 0)
                            {
                                foreach (var item in eqCoupon)
                                {
                                    lstThisTicket.RemoveAll(p => p.order_id == item.coupon.order_id);
                                    lstcoupExchangItems.RemoveAll(p => p.coupon.order_id == item.coupon.order_id);
                                }
                            }
                            foreach (CouponMaster coupon in lstSelectCoupon)
                            {
                                // Coupons whose couponCode is already in lstThisTicket are
                                // skipped, so a code cannot be bound twice.
                                var eqKsTicket = lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode);
                                if (eqKsTicket == null || eqKsTicket.Count <= 0)
                                {
                                    // A coupon is marked checked and kept only when its ItemSKU
                                    // resolves to a local item and a sales line was built for it.
                                    if (bindCouponItem(coupon.ItemSKU, coupon))
                                    {
                                        coupon.check = true;
                                        lstThisTicket.Add(coupon);
                                    }
                                }
                            }
                            // Called once on the whole exchange list after all selected coupons
                            // are bound.
                            couponBindExtend(lstcoupExchangItems);
                        }
                        // Resets the input after a selection so the next scan starts clean.
                        lstCurrenTicket.Clear();
                        txtCouponCode.Text = string.Empty;
                        txtCouponCode.Focus();
                    }
                }
            }
            else
            {
                // The server message is shown unless it is null, empty or equal to the success
                // text; in those cases the generic valid-code prompt is shown instead.
                DrasaRiaMessageBox.ShowMsg(rtnPayKSCoupon != null && rtnPayKSCoupon.msg != null && !string.IsNullOrEmpty(rtnPayKSCoupon.msg)
                    && string.Compare(rtnPayKSCoupon.msg, "操作成功", true) != 0 ? rtnPayKSCoupon.msg : "请输入有效券码", "快手券", new int[0] { });
            }
            txtCouponCode.Focus();
            txtCouponCode.SelectAll();
        }

        /// <summary>
        /// Consumes the given tickets and returns true only if every consume request succeeds.
        /// Tickets that share a verify_token go out together in one request, and each other ticket
        /// goes out in a request of its own.
        /// </summary>
        public bool UseKSTicket(List<CouponMaster> lstInpTicket)
        {
            bool ConsumeKSCoupon = false;
            List<QueryPayMaster> lstCanBuyCoupon = new List<QueryPayMaster>();
            // Collects the verify_token values used by more than one ticket: tokens A, A, B give
            // [A].
            var lstEqualTicket = lstInpTicket.GroupBy(x => x.verify_token)
                                    .Where(g => g.Count() > 1)
                                    .Select(g => g.Key).ToList();
            for (int i = 0; lstEqualTicket != null && i < lstEqualTicket.Count; i++)
            {
                // One request per shared token carries all its coupon codes in lstPayAuthNo. It
                // takes DeviceNo from the first matching ticket's order_id and carries the token
                // in Define2.
                var lstEquCoupon = lstInpTicket.FindAll(p => p.verify_token == lstEqualTicket[i]);
                if (lstEquCoupon != null && lstEquCoupon.Count > 0)
                {
                    QueryPayMaster query = new QueryPayMaster();
                    query.Define1 = StaffId;
                    query.DeviceNo = lstEquCoupon[0].order_id;//订单id
                    query.PayWay = "KS";
                    query.StoreId = StoreId;
                    query.Define2 = lstEqualTicket[i];
                    List<string> lstPayAuthNo = new List<string>();
                    foreach (var item in lstEquCoupon)
                    {
                        lstPayAuthNo.Add(item.couponCode);
                    }
                    query.lstPayAuthNo = lstPayAuthNo;
                    lstCanBuyCoupon.Add(query);
                }
            }
            // Second pass: any ticket whose token was not grouped gets a single-code request. With
            // A, A, B this adds one request for B, making two requests in total.
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                var eqKS = lstCanBuyCoupon.FindAll(p => p.Define2 == item.verify_token);
                if (eqKS == null || eqKS.Count <= 0)
                {
                    QueryPayMaster query = new QueryPayMaster();
                    query.Define1 = StaffId;
                    query.DeviceNo = item.order_id;//订单id
                    query.StoreId = StoreId;
                    query.Define2 = item.verify_token;
                    query.PayWay = "KS";
                    List<string> lstPayAuthNo = new List<string>();
                    lstPayAuthNo.Add(item.couponCode);
                    query.lstPayAuthNo = lstPayAuthNo;
                    lstCanBuyCoupon.Add(query);
                }
            }
            // Requests are sent in order and the loop stops at the first failure. Tickets from
            // earlier successful requests have already been updated and added to lstSuccedTicket,
            // and they stay there.
            for (int i = 0; lstCanBuyCoupon != null && i < lstCanBuyCoupon.Count; i++)
            {
                QueryPayMaster single = lstCanBuyCoupon[i];
                #region
                QueryCouponReturnMaster queryCouponReturn = commCouponPay.CommConsumeCoupon(single);
                // A reply counts as success only if it has coupons and the first one has a
                // non-empty verify_id.
                if (queryCouponReturn != null && queryCouponReturn.lstcoupon != null && queryCouponReturn.lstcoupon.Count > 0 && queryCouponReturn.lstcoupon[0].verify_id != null && !string.IsNullOrEmpty(queryCouponReturn.lstcoupon[0].verify_id))
                {
                    foreach (var item in queryCouponReturn.lstcoupon)
                    {
                        // Returned coupons are matched back to input tickets by Define1 against
                        // couponCode. Only the first match is updated, and its couponCode is then
                        // replaced by the returned value.
                        var lstSingle = lstInpTicket.FindAll(p => p.couponCode == item.Define1);
                        if (lstSingle != null && lstSingle.Count >= 1)
                        {
                            lstSingle[0].verify_id = item.verify_id;
                            lstSingle[0].certificate_id = item.certificate_id;
                            lstSingle[0].couponCode = item.couponCode;
                            lstSuccedTicket.Add(lstSingle[0]);
                        }
                    }
                    ConsumeKSCoupon = true;
                }
                else
                {
                    ConsumeKSCoupon = false;
                    break;
                }
                #endregion
            }
            // With an empty input list no request is made and the result stays false.
            return ConsumeKSCoupon;
        }

        /// <summary>
        /// Cancels tickets one at a time with the verify_id and certificate_id set by UseKSTicket,
        /// stopping at the first failure. It returns true only if all cancels succeed, and false
        /// for an empty list. It reuses the shared queryCoupon, so fields from SelectKSTicket are
        /// overwritten here.
        /// </summary>
        public bool CancelKSCoupon(List<CouponMaster> lstInpTicket)
        {
            bool CancelKS = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                queryCoupon.PayWay = "KS";
                queryCoupon.Define2 = item.certificate_id;
                queryCoupon.Define1 = item.verify_id;
                queryCoupon.QueryOrderId = item.couponCode;
                CancelCouponReturnMaster cancelCoupon = commCouponPay.CommCancelCoupon(queryCoupon);
                // Only a reply code of "0" counts as a successful cancel.
                if (cancelCoupon != null && string.Compare(cancelCoupon.code, "0", true) == 0)
                {
                    txtCouponCode.Focus();
                    CancelKS = true;
                }
                else
                {
                    CancelKS = false;
                    break;
                }
            }
            return CancelKS;
        }

        /// <summary>
        /// Builds a new sales line from an item master at the given quantity, copying item fields
        /// and working out prices, map-code quantity, weight and dynamic attributes.
        /// </summary>
        private SalesDetailMaster ScanSKUByBase(ItemMaster obj, decimal Qty)
        {
            SalesDetailMaster model = new SalesDetailMaster();
            model.IsStock = obj.IsStock;
            model.ItemCode = obj.ItemCode;
            model.barCode = obj.BarCode;
            model.ItemName = obj.ItemName;
            // For the apparel trade type the line shows the name with colour and size.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.服装版)
            {
                model.ItemName = obj.ItemNameColorSize;
            }
            model.ItemId = obj.Id;
            model.OrgItemName = model.ItemName;
            model.PrimalRetailPrice = obj.RetailPrice;
            model.PriceIsZero = obj.PriceIsZero;
            model.lowestPrice = obj.lowestPrice;
            model.externCode = obj.externCode;
            model.mapCode = obj.mapCode;
            model.stkmapCode = obj.stkmapCode;
            string stkmapCode = obj.stkmapCode == null ? "" : obj.stkmapCode;
            model.mapCodeQty = obj.mapCodeQty == null ? 0 : (decimal)obj.mapCodeQty;
            // When stkmapCode is empty or "0" the map-code quantity is zeroed on both the line and
            // the source item, so this call also changes obj.
            if (string.IsNullOrEmpty(stkmapCode) || stkmapCode.Equals("0"))//map码检验
            {
                model.mapCodeQty = decimal.Zero;
                obj.mapCodeQty = decimal.Zero;
            }
            model.minPgItemId = obj.Id;
            model.minPgItemCode = obj.ItemCode;
            model.minPgItemName = obj.ItemName;
            model.lstCommeal = obj.lstCommeal;
            // One custom price seeds the retail, original, sales and shop prices, so all four
            // start equal.
            decimal RetailPrice = CommonSales.GetPriceCustom(obj);
            model.RetailPrice = RetailPrice;
            model.OrgRetailPrice = model.RetailPrice;
            model.SalesPrice = model.RetailPrice;
            model.ShopSalesPrice = model.RetailPrice;
            model.CostPrice = obj.PurchasePrice;
            model.PurchasePrice = obj.PurchasePrice;
            // A VIP price of 0 falls back to retail: VipPrice1 = 0 with a retail price of 12.5
            // gives VIPPrice 12.5.
            model.VIPPrice = obj.VipPrice1 == 0 ? model.RetailPrice : obj.VipPrice1;
            model.VIPPrice2 = obj.VipPrice2 == 0 ? model.RetailPrice : obj.VipPrice2;
            model.VIPPrice3 = obj.VipPrice3 == 0 ? model.RetailPrice : obj.VipPrice3;
            model.VIPPrice4 = obj.VipPrice4 == 0 ? model.RetailPrice : obj.VipPrice4;
            model.VIPPrice5 = obj.VipPrice5 == 0 ? model.RetailPrice : obj.VipPrice5;
            // A null weight becomes 0, and the value is rounded to the configured quantity
            // decimals.
            model.grossWeight = Math.Round(obj.grossWeight == null ? 0 : (decimal)obj.grossWeight, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            model.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // Any setting other than "0" counts as linked.
            model.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            model.WholePrice1 = obj.WholePrice1;
            model.SingleDiscByName = obj.WholePrice1 + "";

            model.id = Utils.GuidToStringID();
            model.StoreId = base.StoreId;
            model.ItemType = obj.ItemType;
            model.MultiPackage = obj.IsMultiPackage;
            model.BatchCtl = obj.isBatchCtl;
            model.MeasureFlag = obj.MeasureFlag;
            model.BrandId = obj.BrandId;
            model.CategoryId = obj.CategoryId;
            model.CategoryCode = obj.CateCode;
            model.PicPath = obj.ImageName;
            model.UnPrice = obj.UnPrice;
            model.UnQuantity = obj.UnQuantity;
            model.IsLabelPrint = obj.IsLabelPrint;
            model.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            model.PYCode = obj.PYCode;
            model.StrBatchCode = "";
            model.cateCode = obj.CateCode;
            model.DeductType = obj.DeductType;
            model.DeductValue = obj.DeductValue;
            model.IsPoint = obj.IsPoint;
            model.PointValue = obj.PointValue;
            model.IsSys = obj.IsSys;
            model.CategoryName = obj.CateName;
            model.BrandName = obj.BrandName;
            model.VendorId = obj.VendorId;
            model.VendorName = obj.VendorName;
            model.Specificateion = obj.Specification;
            model.Define1 = obj.Color;
            model.Define2 = obj.Size;
            model.SelfNum = obj.SelfNum;
            model.SourceGoodsId = obj.SourceGoodsId;
            model.IsInventory = obj.IsInventory;
            model.ItemRemark = obj.Remark;
            model.SoldoutNum = obj.SoldoutNum;
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                model.shoppeId = obj.shoppeId;
                model.shoppeNo = obj.shoppeNo;
                model.shoppeName = obj.shoppeName;
                model.lyRate = obj.lyRate;
                model.OrglyRate = obj.lyRate;
            }
            // Joins five item fields with commas; a null field becomes an empty slot between the
            // commas.
            model.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            model.ProductionDate = obj.ProductionDate;
            model.PlaceOrigin = obj.PlaceOrigin;
            model.ValidityDays = obj.ValidityDays;
            model.Component = obj.component;
            model.Grade = obj.grade;
            model.PlusMaterial = obj.plusMaterial;
            model.spuCode = obj.SpuCode;
            model.isSaleDicount = obj.IsDiscount;
            model.PrintKitSeting = obj.printKitSeting;
            model.PrintLabSeting = obj.printLabSeting;
            model.strIsDiscount = obj.IsDiscount;
            model.UnitName = obj.UnitName;
            model.SellingPrice = model.SalesPrice;
            model.OrgSalesPrice = model.SalesPrice;
            model.ShopSalesPrice = model.SalesPrice;
            model.ItemCreatedTime = obj.CreatedTime;
            model.ItemInitStock = obj.InitStock;
            model.SellingPrice = model.SalesPrice;
            model.OrgSalesPrice = model.SalesPrice;
            model.ShopSalesPrice = model.SalesPrice;
            model.SalesQty = Qty;
            // Amount is price times quantity: 12.5 × 2 gives 25, and the selling amount starts
            // equal to it.
            model.SalesAmt = model.SalesPrice * model.SalesQty;
            model.SellingAmt = model.SalesAmt;

            // An already parsed attribute list is preferred; otherwise the dynamicAttr JSON string
            // is parsed.
            if (!string.IsNullOrEmpty(obj.dynamicAttr))
            {
                if (obj.ReturnDynamicAttrList != null && obj.ReturnDynamicAttrList.Count > 0)
                {
                    model.DynamicAttrList = obj.ReturnDynamicAttrList;
                }
                else
                {
                    JsonFile<List<ItemDynamicAttrHMaster>> icListsitem = new JsonFile<List<ItemDynamicAttrHMaster>>();
                    List<ItemDynamicAttrHMaster> lst = icListsitem.GetInstanceByStr(obj.dynamicAttr);
                    model.DynamicAttrList = lst;
                }
            }
            if (model.DynamicAttrList != null && model.DynamicAttrList.Count > 0)
            {
                // The attribute summary in Define5 is filled only when there is at least one
                // attribute.
                model.Define5 = CommonSales.GetDynamicAttr(null, model.DynamicAttrList);
            }
            return model;
        }

        /// <summary>
        /// Returns the first item found for the exchange code, or null. msg keeps its default
        /// failure text unless an item is found, in which case it becomes empty.
        /// </summary>
        public ItemMaster getExchangeItem(string strExchangItemCode, out string msg, string orderBy = "")
        {
            msg = "未获取可抵扣商品信息";
            ItemMaster model = null;
            if (strExchangItemCode != "" && !string.IsNullOrEmpty(strExchangItemCode))
            {
                #region 抵扣商品
                List<ItemMaster> lst = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelCouponItem(strExchangItemCode, orderBy);
                if (lst != null && lst.Count > 0)
                {
                    msg = "";
                    model = lst[0];
                }
                #endregion
            }
            return model;
        }

        /// <summary>
        /// Turns one coupon into an exchange entry made of a coupon copy and one sales line, then
        /// adds it to lstcoupExchangItems. It returns false and shows the lookup message when the
        /// SKU has no local item.
        /// </summary>
        public bool bindCouponItem(string ItemSKU, CouponMaster coupon)//快手券兑换商品
        {
            string msg = string.Empty;
            ItemMaster item = getExchangeItem(ItemSKU, out msg);
            if (item != null)
            {
                CommonFile.CoupExchangItem couponEchangItem = new CommonFile.CoupExchangItem();
                List<SalesDetailMaster> lst = new List<SalesDetailMaster>();
                // Clearing actImage before the copy affects the caller's coupon as well as the
                // stored copy.
                coupon.actImage = null;
                // The JSON round-trip gives the exchange entry its own CouponMaster. Later changes
                // to the caller's coupon, such as check = true in SelectKSTicket, do not reach the
                // stored copy.
                couponEchangItem.coupon = Newtonsoft.Json.JsonConvert.DeserializeObject<CouponMaster>(//dynamic attr转化对象COPY
                            Newtonsoft.Json.JsonConvert.SerializeObject(coupon)
                            );
                // The line quantity comes from consume_second parsed as a decimal.
                SalesDetailMaster model = ScanSKUByBase(item, TData.DataParse.GetDecimal(coupon.consume_second));
                lst.Add(model);
                couponEchangItem.lstSales = lst;
                lstcoupExchangItems.Add(couponEchangItem);
                // The flavor dialog opens only for items with dynamic attributes. The entry is
                // already in the list when the dialog opens, and FlavorSelected is subscribed
                // before it is shown.
                if (model.DynamicAttrList != null && model.DynamicAttrList.Count > 0)
                {
                    FrmFlavor FrmFlavor = new FrmFlavor(model, pnlTilte.BackColor);
                    FrmFlavor.FlavorSelected += FlavorSelected;
                    FrmFlavor.StartPosition = FormStartPosition.CenterScreen;
                    FrmFlavor.ShowDialog(this);
                    FrmFlavor.Dispose();
                }
                return true;
            }
            DrasaRiaMessageBox.ShowMsg(msg, PayTypeName, new int[0] { });
            return false;
        }

        /// <summary>
        /// Records a single payment line for the given amount and saves the sale when the form is
        /// in new-sales status. After a successful save it may start a background upload and then
        /// clears the form.
        /// </summary>
        public void Pay(string strTransId, string strAmt, PaymentMaster payment)
        {
            var payList = new List<SalesPayMaster>();
            var model = payment;
            // The amount is parsed and rounded to 2 decimals, so "10.456" becomes 10.46.
            var sp = new SalesPayMaster()
            {
                Id = Utils.GuidToStringID(),
                ChangeFlag = 0,
                PayCode = model.PayCode,
                PayId = model.Id,
                POSId = base.POSId,
                StoreId = base.StoreId,
                PayName = model.PayName,
                StoreCode = base.StoreCode,
                PayDate = Utils.CurrentDateToString,
                PayAmt = Math.Round(ConvertData.GetDecimalValue(strAmt), 2)
            };
            // The transaction id comes from the form's ReturnTransId.
            sp.PayTransId = ReturnTransId;
            sp.Define1 = this.PayTypeName;

            sp.AllowPoint = model.AllowPoint;
            // Change is allowed only when AllowChange is 1.
            sp.IsAllowChange = model.AllowChange == 1 ? true : false;
            sp.payActAmt = this.payActAmt;
            sp.LineNo = 1;
            sp.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            sp.Remark = this.PayRemark;
            payList.Add(sp);
            if (base.SalesStatus == SalesStatusEnum.NewSales)
            {
                // On a failed save the OK button switches to a cancel mode tagged "C", and the
                // method returns before upload and clearData, so the form keeps its data.
                if (!SaveSalesData(payList, sp.PayAmt))
                {
                    btnOk.BtnText = "撤销Enter";
                    btnOk.Tag = "C";
                    return;
                }

                // Upload starts only when it is enabled, no data swap is running and the store
                // system code is set. It runs on a background thread, so it will not keep the
                // process alive on exit.
                if (SysConfig.GetInstance().IsUploadSalesData && !API.DataSwap.GetInstance().Isswapdata && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    ExecuteInfo execInfo = new ExecuteInfo
                    {
                        Flag = true,
                        ExecuteTime = Utils.CDTToStringByMillisecond,
                        Remark = "触摸收银后台线程自动上传销售数据"
                    };
                    System.Threading.Thread threadExecute = new System.Threading.Thread(CommonSales.GetInstance().AutoUploadSaleData);
                    threadExecute.IsBackground = true;
                    threadExecute.Start(execInfo);
                }
                // The form is cleared only after a successful save.
                clearData();
            }
            else
            {
                // Any status other than new sales saves nothing and only shows this message.
                DrasaRiaMessageBox.ShowMsg("目前只支持零售模式核券", "核券");
            }
        }//保存销售单
    }
}
