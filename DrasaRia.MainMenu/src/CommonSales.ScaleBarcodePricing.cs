/*
 * Sets prices on sales detail lines in two areas: customer (member) pricing and scale-barcode
 * pricing. CustPriceByOne, CustPriceByTwo and CustPriceByThreeOrFour each check the customer's
 * ttlUseRecharge against a limit. Below the limit they restore or clear line prices; otherwise
 * they fall through to CustPriceByZero, and CustPriceByTwo does so by way of CustPriceByOne.
 * CustPriceByZero picks one line-pricing routine from the sales mode and the customer's
 * discountType. For scale barcodes, CalcScanSKUByElecBar marks the line and hands off to
 * CalcPriceByComputer or CalcPriceByBarCode according to SysConfig.ElecIsDiscount. Both routines
 * read the SysConfig singleton on each call, and both may overwrite objItem.RetailPrice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 会员价格
        /// <summary>
        /// 会员折扣金额、会员折
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="objCust"></param>
        public static void CustPriceByZero(List<SalesDetailMaster> lst, CustMaster objCust, SalesDetailMaster sale)
        {
            // Inclusive upper bound for objCust.discountRate in the discountType "2" path. A rate
            // of 0, or one above 100, leaves every line unchanged.
            const int t = 100;
            // A non-empty list or a single line is enough to proceed. Each later step checks lst
            // and sale separately, so both can be priced in one call, and a call with neither does
            // nothing.
            if ((lst != null && lst.Count > 0) || sale != null)
            {
                // With no customer, the else branch at 133 restores every line through
                // RestorePrice, whatever its SingleDiscPrice. There is no filter there, unlike the
                // customer paths.
                if (objCust != null)
                {
                    // Only the 零售 mode looks at discountType. Every other sales mode takes the
                    // whole-price path at 111.
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售)
                    {
                        // discountType "0" goes to the else at 74, and "2" is handled at 52. Any
                        // other value is handled at 35.
                        if (objCust.discountType != "0")
                        {
                            if (objCust.discountType != "2")
                            {
                                if (lst != null && lst.Count > 0)
                                {
                                    // Only lines with no single discount price (SingleDiscPrice ==
                                    // 0) are priced here. They must also allow changing quantity
                                    // or amount and not be NormalMarkPrice, FreeGoods or
                                    // IsUseUnPrice.
                                    lst.FindAll(p => p.SingleDiscPrice == 0 && p.AllowChangeQtyAmt && !p.NormalMarkPrice && !p.FreeGoods && !p.IsUseUnPrice).
                                        ForEach(p =>
                                        {
                                            CustDiscountType(objCust, p);
                                        });
                                }
                                // sale is tested with the same filter as the list, but on its own,
                                // whether or not it is also in lst.
                                if (sale != null && sale.SingleDiscPrice == 0
                                    && sale.AllowChangeQtyAmt && !sale.NormalMarkPrice && !sale.FreeGoods && !sale.IsUseUnPrice)
                                {
                                    CustDiscountType(objCust, sale);
                                }
                            }

                            // This is a separate if, not an else. Because the block above excludes
                            // "2", only one of the two blocks runs for any discountType.
                            if (objCust.discountType == "2")
                            {
                                if (objCust.discountRate > 0 && objCust.discountRate <= t)
                                {
                                    if (lst != null && lst.Count > 0)
                                    {
                                        // Unlike the filter at 39, this one skips IsDiscountAmount
                                        // lines and does not require AllowChangeQtyAmt.
                                        lst.FindAll(p => p.SingleDiscPrice == 0 && !p.IsDiscountAmount && !p.NormalMarkPrice && !p.FreeGoods && !p.IsUseUnPrice).
                                            ForEach(p =>
                                            {
                                                RetailDiscountType(objCust, p);
                                            });
                                    }
                                    if (sale != null && sale.SingleDiscPrice == 0
                                        && !sale.IsDiscountAmount && !sale.NormalMarkPrice && !sale.FreeGoods && !sale.IsUseUnPrice)
                                    {
                                        RetailDiscountType(objCust, sale);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When IsLastVipPrice is on, lines get GetLastVipPrice. Otherwise the
                            // same filtered lines are cleared through ClearSalesByProm with 0 and
                            // null, and each line keeps its own IsJoinPoint.
                            if (GetInstance().IsLastVipPrice)
                            {
                                if (lst != null && lst.Count > 0)
                                {
                                    lst.FindAll(p => p.SingleDiscPrice == 0 && !p.NormalMarkPrice && !p.FreeGoods && !p.IsUseUnPrice).ForEach(p =>
                                    {
                                        GetLastVipPrice(objCust, p);
                                    });
                                }
                                if (sale != null && sale.SingleDiscPrice == 0
                                    && !sale.NormalMarkPrice && !sale.FreeGoods && !sale.IsUseUnPrice)
                                {
                                    GetLastVipPrice(objCust, sale);
                                }
                            }
                            else
                            {
                                if (lst != null && lst.Count > 0)
                                {
                                    lst.ForEach(p =>
                                    {
                                        // Here the filter is applied inside ForEach rather than
                                        // with FindAll, so the same lines are affected.
                                        if (p.SingleDiscPrice == 0 && !p.NormalMarkPrice && !p.FreeGoods && !p.IsUseUnPrice)
                                        {
                                            ClearSalesByProm(p, 0, null, p.IsJoinPoint);
                                        }
                                    });
                                }
                                if (sale != null && sale.SingleDiscPrice == 0
                                    && !sale.NormalMarkPrice && !sale.FreeGoods && !sale.IsUseUnPrice)
                                {
                                    ClearSalesByProm(sale, 0, null, sale.IsJoinPoint);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A customer with no wholePriceType is given "1" before pricing. The value
                        // is written onto objCust, so it remains for later calls.
                        if (string.IsNullOrEmpty(objCust.wholePriceType))
                        {
                            objCust.wholePriceType = "1";
                        }

                        if (lst != null && lst.Count > 0)
                        {
                            // The wholesale filter tests WholeMarkPrice instead of
                            // NormalMarkPrice. It has no AllowChangeQtyAmt or IsDiscountAmount
                            // condition.
                            lst.FindAll(p => p.SingleDiscPrice == 0 && !p.WholeMarkPrice && !p.FreeGoods && !p.IsUseUnPrice).
                                ForEach(p =>
                                {
                                    WholeCustPrice(objCust, p);
                                });
                        }
                        if (sale != null && sale.SingleDiscPrice == 0
                            && !sale.WholeMarkPrice && !sale.FreeGoods && !sale.IsUseUnPrice)
                        {
                            WholeCustPrice(objCust, sale);
                        }
                    }
                }
                else
                {
                    if (lst != null && lst.Count > 0)
                    {
                        lst.ForEach(p =>
                        {
                            // objCust is null on this path, and the configured NoVNDisType decides
                            // how RestorePrice resets each line.
                            RestorePrice(p, objCust, SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType);
                        });
                    }
                    if (sale != null)
                    {
                        CommonSales.RestorePrice(sale, objCust, SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType);
                    }

                }
            }
        }

        /// <summary>
        /// 会员消费 消费为零
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="objCust"></param>
        public static void CustPriceByOne(List<SalesDetailMaster> lstSales, CustMaster objCust, SalesDetailMaster sale)
        {
            List<SalesDetailMaster> lst = null;
            // Only lines with EnjoyVIPPrice take part. The filtered list, not lstSales, is what
            // reaches CustPriceByZero, so other lines are left untouched.
            if (lstSales != null && lstSales.Count > 0) { lst = lstSales.FindAll(p => p.EnjoyVIPPrice); }
            // Once any VIP line exists, sale is restored or priced below even if its own
            // EnjoyVIPPrice is false.
            if ((lst != null && lst.Count > 0) || (sale != null && sale.EnjoyVIPPrice))
            {
                // A missing customer or a ttlUseRecharge of 0 or less restores the VIP lines. A
                // positive value hands them to CustPriceByZero; for example, ttlUseRecharge 0
                // restores and 0.01 prices.
                if ((objCust != null && objCust.ttlUseRecharge <= 0) || objCust == null)
                {
                    if (lst != null && lst.Count > 0) { lst.ForEach(p => { CommonSales.RestorePrice(p, objCust, SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType); }); }
                    if (sale != null) { CommonSales.RestorePrice(sale, objCust, SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType); }
                }
                else { CustPriceByZero(lst, objCust, sale); }
            }
        }

        /// <summary>
        /// 会员消费,消费达到设定值计算金额
        /// </summary>
        public static void CustPriceByTwo(List<SalesDetailMaster> lstSales, CustMaster objCust, SalesDetailMaster sale)
        {
            var disType = SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;
            decimal ttlAmt = 0;
            if (lstSales != null && lstSales.Count > 0)
            {
                // The total is the sum of RetailPrice × SalesQty, rounded to 3 decimals. For
                // example, lines of 2 × 3.50 and 1 × 1.25 give 8.250.
                ttlAmt = decimal.Round(lstSales.Sum(p => p.RetailPrice * p.SalesQty), 3);
            }
            if (objCust != null)
            {
                decimal dtlAmt = 0;
                if (sale != null)
                {
                    dtlAmt = decimal.Round(sale.RetailPrice * sale.SalesQty, 3);
                    // The single line's amount is added to the total. Example: sale 1.5 × 4.00 =
                    // 6.000, so the total becomes 14.250.
                    ttlAmt += dtlAmt;
                }

                // An amount above ttlUseRecharge restores every line. An amount equal to or below
                // it goes on to CustPriceByOne. For example, 14.250 against a limit of 10
                // restores, and against 20 goes on to CustPriceByOne, which still needs a positive
                // ttlUseRecharge and EnjoyVIPPrice lines.
                if ((sale != null && dtlAmt > objCust.ttlUseRecharge) || ttlAmt > objCust.ttlUseRecharge)
                {
                    if (lstSales != null && lstSales.Count > 0) { lstSales.ForEach(p => { CommonSales.RestorePrice(p, objCust, disType); }); }
                    if (sale != null)
                    {
                        // sale is cleared rather than restored. Its NoVNDisType is then set only
                        // for the two rule values below; any other value leaves whatever
                        // ClearSalesByProm set.
                        ClearSalesByProm(sale, 0);
                        if (disType == BaseNoVNDisType.折率使用规则)
                        {
                            sale.NoVNDisType = BaseNoVNDisType.折率使用规则;
                        }
                        else if (disType == BaseNoVNDisType.折扣使用规则)
                        {
                            sale.NoVNDisType = BaseNoVNDisType.折扣使用规则;
                        }
                    }
                }
                else { CustPriceByOne(lstSales, objCust, sale); }
            }
            else
            {
                // Without a customer, list lines are cleared only when they have no single
                // discount price. sale, at 216, is cleared unconditionally.
                if (lstSales != null && lstSales.Count > 0)
                {
                    lstSales.ForEach(p =>
                    {
                        if (p.SingleDiscPrice == 0) { ClearSalesByProm(p, 0); }
                    });
                }
                if (sale != null) { ClearSalesByProm(sale, 0); }
            }
        }

        /// <summary>
        /// 会员消费,消费达到设定值当前列表都计算金额
        /// </summary>
        public static void CustPriceByThreeOrFour(List<SalesDetailMaster> lstSales, CustMaster objCust, SalesDetailMaster sale)
        {
            var disType = SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;
            // Any other NoVNDisType makes this method do nothing.
            if (disType == BaseNoVNDisType.价格使用规则优先 || disType == BaseNoVNDisType.折率使用规则优先)
            {
				var baseCustVal = SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal;
				// A ttlUseRecharge strictly below BaseCustVal restores the prices. An equal or
				// higher value prices them. Example: BaseCustVal 100 with recharge 99.99 restores,
				// and with 100 prices.
				if ((objCust != null && objCust.ttlUseRecharge < baseCustVal) || objCust == null)
                {
                    if (lstSales != null && lstSales.Count > 0)
                    {
                        lstSales.ForEach(p => { CommonSales.RestorePrice(p, objCust, disType); });
                    }
                    if (sale != null) { CommonSales.RestorePrice(sale, objCust, disType); }

                }
                else { CustPriceByZero(lstSales, objCust, sale); }
            }
        }

        #endregion

        #region 条形码秤相关
        /// <summary>
        /// 条形码秤取商品数据
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="detail"></param>
        /// <param name="ttlAmt"></param>
        /// <param name="ttlQty"></param>
        /// <param name="objCust"></param>
        public static void CalcScanSKUByElecBar(ItemMaster objItem, SalesDetailMaster objDetail, decimal? ttlAmt, decimal? ttlQty, CustMaster objCust = null)
        {
            // The flag is set before dispatch, and CalcPriceByBarCode may later clear it for lines
            // priced as ordinary items.
            objDetail.ElecBarItem = true;
            // A null amount or quantity becomes 0.
            decimal ttlAmount = ttlAmt.GetValueOrDefault();
            decimal ttlQuantity = ttlQty.GetValueOrDefault();
            // IsUseBarAmt requires ElecIsDiscount to be true, while IsUseAmtQty and IsUsePriceQty
            // require it to be false. So the first flag matters only in CalcPriceByComputer and
            // the other two only in CalcPriceByBarCode.
            if (SysConfig.ElecIsDiscount)
            {
                CalcPriceByComputer(objItem, objDetail, ttlAmount, ttlQuantity, objCust);
            }
            else
            {
                CalcPriceByBarCode(objItem, objDetail, ttlAmount, ttlQuantity, objCust);
            }
        }

        /// <summary>
        /// 以计算机为准时计算价格
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="detail"></param>
        /// <param name="ttlAmt"></param>
        /// <param name="ttlQty"></param>
        /// <param name="objCust"></param>
        private static void CalcPriceByComputer(ItemMaster objItem, SalesDetailMaster objDetail, decimal ttlAmt, decimal ttlQty, CustMaster objCust)
        {
            // 优化 SalesDetailMaster objDetail 参数的引用调用方法
            var Par = new ParHelper { objDetail = objDetail };

            var retailPrice = objItem.RetailPrice;
            // A shelf price of zero or less is replaced by the scanned amount. The replacement is
            // written back to objItem, so the item keeps it after this call.
            if (objItem.RetailPrice <= 0)
            {
                objItem.RetailPrice = ttlAmt;
                retailPrice = ttlAmt;
                TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,用金额替代单价!", objItem.ItemName + "(" + objItem.ItemCode));
            }
            // In 批发 mode the line's existing RetailPrice wins, overriding even the fallback above.
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发) { retailPrice = Par.objDetail.RetailPrice; }
            // The special-price lookup runs only in 零售 mode, and only when LinkDownSpecialPrice is
            // "1".
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售 && IsDownSpecialPrice)
            {
                List<PromHMaster> lstProm = GetVerifyLstProm(objCust, PromTypeEnum.特价);
                if (lstProm != null && lstProm.Count > 0)
                {
                    // 优化 decimal ttlAmt 参数的引用调用方法
                    var TtlObj = new ParPromHelper { Par = Par, lstPromItems = new List<PromItemMaster>(), isjoinpoint = true };
                    // Items matching the line's ItemCode are collected from every promotion.
                    // isjoinpoint starts true and ends as IsJoinPoint of the last promotion that
                    // matched.
                    lstProm.ForEach(TtlObj.Prom);

                    if (TtlObj.lstPromItems != null && TtlObj.lstPromItems.Count > 0)
                    {
                        // The first collected item sets the price, and a null ItemValue gives 0.
                        // lyRate is copied whether or not IsUseBarAmt is on.
                        retailPrice = TtlObj.lstPromItems[0].ItemValue.GetValueOrDefault();
                        TtlObj.Par.objDetail.lyRate = TtlObj.lstPromItems[0].shoppeFixedRate;
                        if (IsUseBarAmt)
                        {
                            TtlObj.Par.objDetail.IsSpecialPrice = true;
                            TtlObj.Par.objDetail.SpecialPrice = retailPrice;
                            TtlObj.Par.objDetail.IsJoinPoint = TtlObj.isjoinpoint;
                        }
                    }
                }
            }
            // All three price fields get the same value before the rule-specific quantity and
            // amount are set.
            Par.objDetail.SalesPrice = retailPrice;
            Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
            Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;

            // The rule is compared case-insensitively here. IsUseAmtQty and IsUsePriceQty use
            // case-sensitive Equals instead.
            if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (retailPrice > 0)
                {
                    // Quantity is the amount divided by the unit price, rounded to QtyNumber
                    // places. Example: 12.60 / 8.40 with QtyNumber 3 gives 1.500. A price of 0
                    // gives quantity 1 instead of dividing.
                    Par.objDetail.SalesQty = decimal.Round(ttlAmt / retailPrice, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
                else { Par.objDetail.SalesQty = 1; }
                // ElecBarQty and ElecBarOrgSalesAmt record the scanned values next to the working
                // quantity and amount.
                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                Par.objDetail.OrgSalesAmt = ttlAmt;
                Par.objDetail.ElecBarOrgSalesAmt = ttlAmt;
                Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
            }
            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // For this rule only the quantity comes from the scan, rounded to QtyNumber
                // places. No amount is set here.
                Par.objDetail.SalesQty = decimal.Round(ttlQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                if (objItem.RetailPrice <= 0)
                {
                    retailPrice = ttlAmt;
                    Par.objDetail.SalesPrice = retailPrice;
                    Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                    Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                    TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,用金额替代单价!", objItem.ItemName + "(" + objItem.ItemCode));
                }
            }
            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", StringComparison.OrdinalIgnoreCase) == 0
                || String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // When both fields are scanned, quantity and amount are taken as they are, without
                // rounding.
                Par.objDetail.SalesQty = ttlQty;
                Par.objDetail.OrgSalesAmt = ttlAmt;
                Par.objDetail.ElecBarOrgSalesAmt = ttlAmt;
                Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
            }

            // RetailPrice is raised to SalesPrice when lower and never lowered, so afterwards
            // RetailPrice ≥ SalesPrice.
            if (Par.objDetail.SalesPrice > Par.objDetail.RetailPrice) { Par.objDetail.RetailPrice = Par.objDetail.SalesPrice; }
            Par.objDetail.IsUseBarAmt = IsUseBarAmt;
        }

        /// <summary>
        /// 以条码秤为准进行计算
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="objDetail"></param>
        /// <param name="ttlAmt"></param>
        /// <param name="ttlQty"></param>
        /// <param name="objCust"></param>
        private static void CalcPriceByBarCode(ItemMaster objItem, SalesDetailMaster objDetail, decimal ttlAmt, decimal ttlQty, CustMaster objCust)
        {
            // 优化 SalesDetailMaster objDetail 参数的引用调用方法
            var Par = new Par_lyRate { objDetail = objDetail };

            // The same zero-shelf-price fallback as the computer routine, including the write-back
            // to objItem.
            var retailPrice = objItem.RetailPrice;
            if (objItem.RetailPrice <= 0)
            {
                objItem.RetailPrice = ttlAmt;
                retailPrice = ttlAmt;
                TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,用金额替代单价!", objItem.ItemName + "(" + objItem.ItemCode));
            }
            Par.objDetail.SalesPrice = retailPrice;
            Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
            Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;

            if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (retailPrice > 0)
                {
                    Par.objDetail.SalesQty = decimal.Round(ttlAmt / retailPrice, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
                else { Par.objDetail.SalesQty = 1; }
                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                Par.objDetail.OrgSalesAmt = ttlAmt;
                Par.objDetail.ElecBarOrgSalesAmt = ttlAmt;
                Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
            }
            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Quantity is the scanned value rounded to QtyNumber places. The fallback below
                // changes only retailPrice, which the closing lines at 630 write to the line.
                Par.objDetail.SalesQty = decimal.Round(ttlQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                if (retailPrice <= 0)
                {
                    retailPrice = ttlAmt;
                    TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,用金额替代单价!", objItem.ItemName + "(" + objItem.ItemCode));
                }
            }
            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", StringComparison.OrdinalIgnoreCase) == 0
                || String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // lyRate starts from the line's current value and is replaced only when a
                // special-price item matches.
                bool hasProm = false;
                bool isCust = false;
                decimal lyRate = Par.objDetail.lyRate;
                // Unlike the computer routine, the special-price lookup here does not depend on
                // IsDownSpecialPrice.
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售)
                {
                    List<PromHMaster> lstProm = GetVerifyLstProm(objCust, PromTypeEnum.特价);
                    if (lstProm != null && lstProm.Count > 0)
                    {
                        // 优化 decimal ttlAmt 参数的引用调用方法
                        var TtlObj = new Par_lsPromIt { Par = Par, lstPromItems = new List<PromItemMaster>() };
                        lstProm.ForEach(TtlObj.Prom);
                        if (TtlObj.lstPromItems != null && TtlObj.lstPromItems.Count > 0)
                        {
                            // The first matching item's ItemValue (null gives 0) becomes the
                            // price. isCust records whether a customer is present.
                            retailPrice = TtlObj.lstPromItems[0].ItemValue.GetValueOrDefault();
                            hasProm = true;
                            isCust = objCust != null;
                            lyRate = TtlObj.lstPromItems[0].shoppeFixedRate;
                        }
                    }
                }
                if (hasProm)
                {
                    // LinkElecPrcRound is the number of decimal places. decimal.Round defaults to
                    // banker's rounding, so at 2 places each value is recomputed with
                    // AwayFromZero. Example: 2.345 becomes 2.34 with the default but 2.35 with
                    // AwayFromZero.
                    var linkElecPrcRound = SysConfig.GetInstance().G_hardwareConfig.LinkElecPrcRound;
                    // With IsUseAmtQty the promotion price is dropped. The scanned weight and
                    // rounded amount are kept, and the price reverts to objItem.RetailPrice unless
                    // it is recomputed below. Example: amount 10.005 at 2 places gives 10.01.
                    if (IsUseAmtQty)
                    {
                        Par.objDetail.lyRate = lyRate;
                        Par.objDetail.SalesQty = ttlQty;
                        var decimalTtlAmt = decimal.Round(ttlAmt, linkElecPrcRound);
                        if (linkElecPrcRound.Equals(2))
                        {
                            decimalTtlAmt = decimal.Round(ttlAmt, linkElecPrcRound, MidpointRounding.AwayFromZero);
                        }
                        Par.objDetail.OrgSalesAmt = decimalTtlAmt;
                        Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
                        Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                        retailPrice = objItem.RetailPrice;
                        // 同步商品设置重量计算规则减法
                        if (SysConfig.GetInstance().G_hardwareConfig.IsUseItemPrice && ttlQty > 0)
                        {
                            // The unit price is recomputed from the rounded amount and the weight.
                            // A zero weight keeps the shelf price.
                            retailPrice = decimal.Round(decimalTtlAmt / ttlQty, linkElecPrcRound);
                            // Continuing the example: 10.01 / 1.5 = 6.6733…, which gives 6.67.
                            if (linkElecPrcRound.Equals(2))
                            {
                                retailPrice = decimal.Round(decimalTtlAmt / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                            }
                        }
                        Par.objDetail.RetailPrice = retailPrice;
                        Par.objDetail.SalesPrice = retailPrice;
                        Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                        Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                    }
                    else if (IsUsePriceQty)
                    {
                        // 同步商品设置重量计算规则价格2
                        retailPrice = objItem.RetailPrice;
                        Par.objDetail.RetailPrice = retailPrice;
                        Par.objDetail.SalesPrice = retailPrice;
                        Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                        Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                        Par.objDetail.ElecBar = false;
                        Par.objDetail.ElecBarItem = false;
                        Par.objDetail.SalesQty = ttlQty;
                    }
                    else
                    {
                        // SpecialPrice keeps the promotion unit price. GetElecBarSpecialPrice
                        // returns an amount, and isDisC selects how that amount is used.
                        Par.objDetail.SpecialPrice = retailPrice;
                        bool isDisC;
                        decimal elecBarSpecialPrice = GetElecBarSpecialPrice(objCust, ttlAmt, out isDisC);
                        // When isDisC is false, the line is sold as an ordinary item at the
                        // promotion price times the weight.
                        if (!isDisC)
                        {
                            Par.objDetail.SalesPrice = retailPrice;
                            Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                            Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                            Par.objDetail.SalesQty = ttlQty;
                            Par.objDetail.ElecBar = false;
                            Par.objDetail.ElecBarItem = false;
                        }
                        else
                        {
                            Par.objDetail.IsCust = isCust;
                            // RetailPrice becomes the scanned unit price. The candidate sale price
                            // is the returned amount divided by the weight.
                            Par.objDetail.RetailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound);
                            retailPrice = decimal.Round(elecBarSpecialPrice / ttlQty, linkElecPrcRound);
                            if (linkElecPrcRound.Equals(2))
                            {
                                Par.objDetail.RetailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                                retailPrice = decimal.Round(elecBarSpecialPrice / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                            }
                            // When the derived unit price exceeds the promotion price, the
                            // promotion price wins and the line is treated as an ordinary item.
                            // Example: amount 20, weight 2, special price 9 and returned 18 give
                            // 9, which is not above 9, so the scale branch below is kept.
                            if (retailPrice > Par.objDetail.SpecialPrice)
                            {
                                retailPrice = Par.objDetail.SpecialPrice;
                                Par.objDetail.SalesPrice = retailPrice;
                                Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                                Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                                Par.objDetail.SalesQty = ttlQty;
                                Par.objDetail.ElecBar = false;
                                Par.objDetail.ElecBarItem = false;
                                Par.objDetail.IsCust = false;
                            }
                            else
                            {
                                // The scale branch keeps the scanned amount in ElecBarOrgSalesAmt
                                // and the returned amount as OrgSalesAmt. A null discountRate
                                // gives 0. In the example, OrgSalesAmt is 18, SalesPrice 9 and
                                // RetailPrice 10.
                                Par.objDetail.ElecBarOrgSalesAmt = ttlAmt;
                                Par.objDetail.CustDiscRate = objCust.discountRate.GetValueOrDefault();
                                Par.objDetail.OrgSalesAmt = elecBarSpecialPrice;
                                Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
                                Par.objDetail.SalesQty = ttlQty;
                                Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                                Par.objDetail.SalesPrice = retailPrice;
                                Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                                Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                                Par.objDetail.IsRate = true;
                                Par.objDetail.ElecBar = true;
                                Par.objDetail.ElecBarItem = true;
                                Par.objDetail.IsSpecialPrice = true;
                                Par.objDetail.lyRate = lyRate;
                            }
                        }
                    }
                }
                else
                {
                    // 查询会员价格公式,没有返回原会员无折扣价格
                    var linkElecPrcRound = SysConfig.GetInstance().G_hardwareConfig.LinkElecPrcRound;
                    // Without a promotion, the scanned amount is always kept in
                    // ElecBarOrgSalesAmt.
                    Par.objDetail.ElecBarOrgSalesAmt = ttlAmt;
                    // && binds tighter than ||, so this is (IsElecNsPrice && !IsElecCustPrice) ||
                    // (IsUseAmtQty && IsUseItemPrice). A zero weight skips the recomputation.
                    if (IsElecNsPrice && !IsElecCustPrice
                        || (IsUseAmtQty && SysConfig.GetInstance().G_hardwareConfig.IsUseItemPrice))
                    {
                        if (ttlQty > 0)
                        {
                            retailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound);
                            if (linkElecPrcRound.Equals(2))
                            {
                                retailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                                var tempTemp = Math.Abs(objItem.RetailPrice - retailPrice);
                                // At 2 places a derived price within 0.1 of the shelf price snaps
                                // back to it, but only under IsUseAmtQty with IsUseItemPrice.
                                // Example: shelf 6.68 and 10.01 / 1.5 = 6.67 differ by 0.01, so
                                // the price becomes 6.68.
                                if ((tempTemp > 0) && (tempTemp < 0.1M) && IsUseAmtQty && SysConfig.GetInstance().G_hardwareConfig.IsUseItemPrice)
                                {
                                    retailPrice = objItem.RetailPrice;
                                }
                            }
                            Par.objDetail.RetailPrice = retailPrice;
                        }
                    }
                    // In customer-price mode with a positive weight, the unit price is derived
                    // from the scan. GetVipPriceByBarCode supplies a value and the isDisC flag.
                    if (!IsElecNsPrice && IsElecCustPrice && ttlQty > 0)
                    {
                        bool isDisC;
                        decimal vipPriceByBarCode = GetVipPriceByBarCode(objItem, null, objCust, ttlAmt, out isDisC);
                        retailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound);
                        if (linkElecPrcRound.Equals(2))
                        {
                            retailPrice = decimal.Round(ttlAmt / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                        }
                        var temp = Math.Abs(objItem.RetailPrice - retailPrice);
                        // A derived price within 0.1 of the shelf price snaps to it, and member
                        // pricing is reset only for a customer whose VIP value is 0. A larger
                        // difference always calls ReSetVipPrice, with or without a customer.
                        if ((temp > 0) && (temp < 0.1M))
                        {
                            retailPrice = objItem.RetailPrice;
                            if (objCust != null && vipPriceByBarCode == 0)
                            {
                                ReSetVipPrice(Par.objDetail, objCust, retailPrice);
                            }
                        }
                        else
                        {
                            ReSetVipPrice(Par.objDetail, objCust, retailPrice);
                        }
                        Par.objDetail.RetailPrice = retailPrice;
                        var shelfPrice = objItem.RetailPrice;
                        // The original shelf price is saved in shelfPrice before
                        // objItem.RetailPrice is overwritten. From here on, objItem carries the
                        // derived price.
                        objItem.RetailPrice = retailPrice;
                        if (objCust != null && Par.objDetail.EnjoyVIPPrice)
                        {
                            if (!isDisC)
                            {
                                // A lower positive VIP unit price replaces the derived one, and
                                // the amount is recomputed. Example: 6.00 × 1.5 gives 9.00.
                                if (retailPrice > vipPriceByBarCode && vipPriceByBarCode > 0)
                                {
                                    // 设置折扣价后，原始金额按称出来的乘以数量取小值，然后再算单价
                                    retailPrice = vipPriceByBarCode;
                                    ttlAmt = decimal.Round(retailPrice * ttlQty, linkElecPrcRound);
                                    if (linkElecPrcRound.Equals(2))
                                    {
                                        ttlAmt = decimal.Round(retailPrice * ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                                    }
                                }
                            }
                            else
                            {
                                // With isDisC the VIP value is an amount, not a unit price. Unit
                                // price = value / weight, and the amount becomes that value.
                                Par.objDetail.IsRate = true;
                                Par.objDetail.CustDiscRate = objCust.discountRate.GetValueOrDefault();
                                retailPrice = decimal.Round(vipPriceByBarCode / ttlQty, linkElecPrcRound);
                                if (linkElecPrcRound.Equals(2))
                                {
                                    retailPrice = decimal.Round(vipPriceByBarCode / ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                                }
                                ttlAmt = vipPriceByBarCode;
                            }
                        }
                        else if (retailPrice > shelfPrice)
                        {
                            // Without member pricing the unit price is capped at the saved shelf
                            // price, and the amount is recomputed. Example: 10.50 / 1.5 = 7.00
                            // against shelf 6.80 gives 6.80 × 1.5 = 10.20.
                            retailPrice = shelfPrice;
                            Par.objDetail.RetailPrice = retailPrice;
                            ttlAmt = decimal.Round(retailPrice * ttlQty, linkElecPrcRound);
                            if (linkElecPrcRound.Equals(2))
                            {
                                ttlAmt = decimal.Round(retailPrice * ttlQty, linkElecPrcRound, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    if (IsUsePriceQty)
                    {
                        // 同步商品设置重量计算规则价格3
                        retailPrice = objItem.RetailPrice;
                        Par.objDetail.RetailPrice = retailPrice;
                        Par.objDetail.SalesPrice = retailPrice;
                        Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
                        Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
                        Par.objDetail.ElecBar = false;
                        Par.objDetail.ElecBarItem = false;
                        Par.objDetail.SalesQty = ttlQty;
                    }
                    else
                    {
                        // Otherwise the scanned weight and the possibly recomputed amount are
                        // recorded.
                        Par.objDetail.SalesQty = ttlQty;
                        Par.objDetail.OrgSalesAmt = ttlAmt;
                        Par.objDetail.SellingAmt = Par.objDetail.OrgSalesAmt;
                        Par.objDetail.ElecBarQty = Par.objDetail.SalesQty;
                    }
                }
            }

            // Whatever branch ran, the final retailPrice becomes all three sale price fields,
            // overwriting those set inside the branches. RetailPrice is then raised to match if
            // lower.
            Par.objDetail.SalesPrice = retailPrice;
            Par.objDetail.SellingPrice = Par.objDetail.SalesPrice;
            Par.objDetail.ShopSalesPrice = Par.objDetail.SellingPrice;
            if (Par.objDetail.SalesPrice > Par.objDetail.RetailPrice) { Par.objDetail.RetailPrice = Par.objDetail.SalesPrice; }
            // The line records whether IsUseAmtQty was on when it was priced.
            Par.objDetail.IsUseAmtQty = IsUseAmtQty;
        }

        
        /// <summary>
        /// 获取是否启用下载获取特价，查询特价能否匹配，重新给价格赋值，根据配置规则赋值
        /// </summary>
        public static bool IsDownSpecialPrice
        {
            get
            {
                // True only when LinkDownSpecialPrice equals "1", ignoring case. Null or empty
                // gives false.
                var value = false;
                var temp = SysConfig.GetInstance().G_hardwareConfig.LinkDownSpecialPrice;
                if ((!String.IsNullOrEmpty(temp)) && (String.Compare(temp, "1", StringComparison.OrdinalIgnoreCase) == 0))
                {
                    value = true;
                }
                return value;
            }
        }

        /// <summary>
        /// 按条码秤原始售价
        /// </summary>
        public static bool IsElecNsPrice
        {
            // This flag and IsElecCustPrice read the hardware config on every access, so a config
            // change takes effect on the next scan.
            get { return SysConfig.GetInstance().G_hardwareConfig.IsElecNsPrice; }
        }

        /// <summary>
        /// 按会员价格
        /// </summary>
        public static bool IsElecCustPrice
        {
            get { return SysConfig.GetInstance().G_hardwareConfig.IsElecCustPrice; }
        }

        /// <summary>
        /// 是否启用条码秤商品
        /// </summary>
        public static bool IsUseBarAmt
        {
            get
            {
                var value = false;
                // Both the hardware flag and ElecIsDiscount must be on. So this flag only affects
                // CalcPriceByComputer.
                if (SysConfig.GetInstance().G_hardwareConfig.IsUseBarAmt && SysConfig.ElecIsDiscount)
                {
                    value = true;
                }
                return value;
            }
        }

        /// <summary>
        /// 开启重量计算规则减法
        /// </summary>
        public static bool IsUseAmtQty
        {
            get
            {
                // The rule must equal one of the two both-field patterns exactly,
                // case-sensitively. A rule that matches only case-insensitively reaches the
                // both-field branch with this flag false.
                return SysConfig.GetInstance().G_hardwareConfig.IsUseAmtQty
                && (!SysConfig.ElecIsDiscount)
                && (SysConfig.ElecBarRule.Equals("FFWWWWWNNNNNEEEEEC") || SysConfig.ElecBarRule.Equals("FFWWWWWEEEEENNNNNC"));
            }
        }

        /// <summary>
        ///开启重量计算规则价格2
        /// </summary>
        public static bool IsUsePriceQty
        {
            get
            {
                // Gated like IsUseAmtQty. If both flags are on, the promotion branch checks
                // IsUseAmtQty first, but without a promotion IsUsePriceQty at 608 has the last
                // word.
                return SysConfig.GetInstance().G_hardwareConfig.IsUsePriceQty
                && (!SysConfig.ElecIsDiscount)
                && (SysConfig.ElecBarRule.Equals("FFWWWWWNNNNNEEEEEC") || SysConfig.ElecBarRule.Equals("FFWWWWWEEEEENNNNNC"));
            }
        }
        #endregion

        // Holders that let the scale-price steps share the sales line and the special-price
        // promotion items that match it.
        private class ParHelper
        {
            public SalesDetailMaster objDetail;
        }

        /// <summary>
        /// Same shape as ParHelper; this one is used by CalcPriceByBarCode.
        /// </summary>
        private class Par_lyRate
        {
            public SalesDetailMaster objDetail;
        }

        private class ParPromHelper
        {
            public ParHelper Par;
            public List<PromItemMaster> lstPromItems;
            public bool isjoinpoint;

            /// <summary>
            /// Called once per promotion through List.ForEach.
            /// </summary>
            public void Prom(PromHMaster p)
            {
                // A promotion with no item list is skipped. Items match only on equal ItemCode.
                List<PromItemMaster> items = p.lstPromItem == null ? null : p.lstPromItem.FindAll(i => i.ItemCode == Par.objDetail.ItemCode);
                if (items != null && items.Count > 0)
                {
                    lstPromItems.AddRange(items);
                    // Each matching promotion overwrites isjoinpoint, so the last match decides
                    // it.
                    isjoinpoint = p.IsJoinPoint;
                }
            }
        }

        private class Par_lsPromIt
        {
            public Par_lyRate Par;
            public List<PromItemMaster> lstPromItems;

            public void Prom(PromHMaster p)
            {
                // Collects matches from every promotion without tracking IsJoinPoint. A null item
                // list is skipped.
                if (p.lstPromItem != null)
                    lstPromItems.AddRange(p.lstPromItem.FindAll(i => i.ItemCode == Par.objDetail.ItemCode));
            }
        }
    }
}
