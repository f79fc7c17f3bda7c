/*
 * Reprices the discountable lines of a sale for the current member, or for no member.
 * GetPriceByCondition is the entry point. In retail mode it picks each line's price from
 * GetVipPrice, a percentage rate, a birthday rate or the customer's last price. In wholesale mode
 * it takes GetWholePrice, and with no member it strips earlier member discounts.
 * Electronic-barcode lines that may not be discounted normally go through AgainCalcBarPrice, which
 * works on the whole-line amount. The chosen unit price is written into the line's several price
 * fields, mostly through SetVipPrice, and GetCustPrice can replace or revert prices based on the
 * member's recharge balance and the NoVNDisType setting.
 */
#define TRACE
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DrasaRia.TLog;
using DrasaRia.Sockets;
using System.Windows.Forms;
using DrasaRia.CustManage;
using DrasaRia.TControl;
namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        ///依据接收过来的子表列表，对每个项目进行售价的更动操作
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="LstSales"></param>
        public static  void GetPriceByCondition(CustMaster objCust, List<SalesDetailMaster> LstSales)
        {
            // Upper bound for discountRate below; the rate is used as a percentage, so only values
            // above 0 and up to 100 are applied.
            int money = 100;
            // Only lines flagged EnjoyVIPPrice that are neither free goods nor TimesDKGoods take
            // part in any of the repricing below.
            List<SalesDetailMaster> listNew = LstSales.FindAll(p => p.EnjoyVIPPrice && p.FreeGoods == false && p.TimesDKGoods == false);
            // With nothing to reprice, every line is left untouched, including by the no-member
            // reset further down.
            if (listNew == null||listNew.Count == 0)
            {
                return;
            }
            // A null customer goes to the no-member branch at the end, which removes member
            // discounts instead of granting them.
            if (objCust != null)
            {
                // Retail mode prices by the member's discountType; any other sales mode goes to
                // the wholesale-price branch in the else part.
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail)
                {
                    // A discountType of "0" gets no member price at all; only the last-price rule
                    // further down can change its lines, and with IsLastVipPrice off they stay as
                    // they are.
                    if (objCust.discountType != "0")//获取会员折扣类型,来聚合类型求出金额
                    {
                        // Every type except "0" and "2", such as "1" and "3" to "6", takes a
                        // per-item price from GetVipPrice here.
                        if (objCust.discountType != "2")
                        {

                            #region 已去除八不重叠.
                            // Lines that already carry an item discount, amount discount,
                            // single-line discount price, normal marked price or unit-price
                            // override are skipped, so a member price never goes on top of them.
                            listNew.FindAll(p => p.IsDiscount == false && p.IsDiscountAmount == false && p.SingleDiscPrice == 0 && p.NormalMarkPrice == false && p.FreeGoods == false && p.IsUseUnPrice == false).ForEach(p =>
                            {
                                // With IsOpenJfdx on, the line only runs ClearSalesByProm with a
                                // null customer and gets no member price; the return leaves just
                                // this item's lambda, so the loop goes on to the next line.
                                if (DrasaRia.SysConfig.GetInstance().IsOpenJfdx == true)
                                {

                                    ClearSalesByProm(p, 0, null);
                                    return;
                                }
                                else
                                {
                                    // Ordinary lines, and barcode lines when the static
                                    // SysConfig.ElecIsDiscount allows it, take a per-unit member
                                    // price; barcode lines that may not be discounted go to the
                                    // whole-amount recalculation below, and barcode lines matching
                                    // neither case are left unchanged.
                                    if ((p.ElecBar == true && DrasaRia.SysConfig.ElecIsDiscount==true) || p.ElecBar == false)
                                    {
                                        ClearSalesByProm(p, 0, objCust);
                                        // GetVipPrice already applies the retail-price mode, the
                                        // last-price rule and limit-item prices, so the result may
                                        // equal RetailPrice.
                                        decimal nVipPrice = GetVipPrice(objCust, p);
                                        // In UserRetailPrice mode the birthday rate is not
                                        // applied.
                                        if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType != BaseNoVNDisType.UserRetailPrice)
                                        {
                                            // CustBirthDisc is a percentage of RetailPrice and is
                                            // used only when it is strictly between 0 and 100.
                                            decimal nBirth = SysConfig.GetInstance().G_CustPointConfig.CustBirthDisc;
                                            DateTime tmpDt;
                                            // An empty or unparseable birthDay simply skips the
                                            // birthday rate.
                                            if (string.IsNullOrEmpty(objCust.birthDay) == false && DateTime.TryParse(objCust.birthDay, out tmpDt) == true)
                                            {
                                                // Only month and day are compared, so the rate
                                                // applies on the birthday every year; the match
                                                // relies on Utils.CurrentDayToString using the same
                                                // MM-dd form.
                                                string monthDay = tmpDt.ToString("MM-dd");
                                                // The birthday price replaces the member price
                                                // outright: with RetailPrice 20, VIPPrice 15 and
                                                // CustBirthDisc 90, the line is sold at 18.
                                                if (monthDay == Utils.CurrentDayToString && nBirth > 0 && nBirth < 100)
                                                {
                                                    //生日打折
                                                    nVipPrice = ConvertData.GetDecimalValue(p.RetailPrice * nBirth / 100);
                                                }
                                            }
                                        }
                                        // SetVipPrice records RetailPrice minus this price as the
                                        // member discount, so a birthday price of 18 on a retail
                                        // price of 20 gives VIPDiscAmt 2.
                                        SetVipPrice(p, nVipPrice, objCust);
                                    }
                                    else if (p.ElecBar == true && DrasaRia.SysConfig.ElecIsDiscount == false && IsElecCustPrice == true)
                                    {
                                        // AgainCalcBarPrice works from the barcode's stored line
                                        // amount rather than a unit price, and this path also
                                        // needs the IsElecCustPrice switch on.
                                        ClearSalesByProm(p, 0, objCust);
                                        //电子条形码讲算会员一口价，，需要判断开启会员计算   判断开关
                                        AgainCalcBarPrice(objCust, p);
                                    }
                                }
                            });
                            #endregion
                        }
                        // Type "2" is a percentage discount off RetailPrice using discountRate.
                        if (objCust.discountType == "2")
                        {
                            // A missing, zero, negative or over-100 rate skips all repricing and
                            // falls through to the end of the method with no change.
                            if (objCust.discountRate != null && objCust.discountRate > 0 && objCust.discountRate <= money)
                            {
                                listNew.FindAll(p => p.IsDiscount == false && p.IsDiscountAmount == false && p.SingleDiscPrice == 0 && p.NormalMarkPrice == false && p.FreeGoods == false && p.IsUseUnPrice == false).ForEach(p =>
                                    {
                                        // Divisor that turns discountRate into a fraction.
                                        int x = 100;
                                        if (DrasaRia.SysConfig.GetInstance().IsOpenJfdx == true)
                                        {
                                            ClearSalesByProm(p, 0, null);
                                            return;
                                        }
                                        else
                                        {
                                            if ((p.ElecBar == true && DrasaRia.SysConfig.ElecIsDiscount == true) || p.ElecBar == false)
                                            {
                                                ClearSalesByProm(p, 0, objCust);
                                                // For example, RetailPrice 20 and discountRate 85
                                                // give 20 * 85 / 100 = 17.
                                                decimal nVipPrice = ConvertData.GetDecimalValue(p.RetailPrice * objCust.discountRate / x);
                                                // Outside UserRetailPrice mode, the rate price may
                                                // be lowered by the birthday rate and is then passed
                                                // through GetCustPrice, which can swap it back to
                                                // retail depending on the member's balance; in
                                                // UserRetailPrice mode the line keeps RetailPrice.
                                                if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType != BaseNoVNDisType.UserRetailPrice)
                                                {
                                                    decimal nBirth = SysConfig.GetInstance().G_CustPointConfig.CustBirthDisc;
                                                    DateTime tmpDt;
                                                    if (string.IsNullOrEmpty(objCust.birthDay) == false && DateTime.TryParse(objCust.birthDay, out tmpDt) == true)
                                                    {
                                                        string monthDay = tmpDt.ToString("MM-dd");
                                                        // Here the birthday rate must also be below
                                                        // discountRate, so it is used only when it gives a
                                                        // lower price: at rate 85, a CustBirthDisc of 80
                                                        // turns 20 into 16, while 90 keeps 17.
                                                        if (monthDay == Utils.CurrentDayToString && nBirth > 0 && nBirth < objCust.discountRate)
                                                        {
                                                            //生日打折
                                                            nVipPrice = ConvertData.GetDecimalValue(p.RetailPrice * nBirth / 100);
                                                        }
                                                    }
                                                    //会员打折计算
                                                    nVipPrice = GetCustPrice(objCust, p, nVipPrice, SalesStatusEnum.Retail);

                                                }
                                                else
                                                {
                                                    nVipPrice = p.RetailPrice;
                                                }
                                                // The customer's last price is applied after every
                                                // other rule, so it can override both the rate price
                                                // and the birthday price.
                                                if (GetInstance().IsLastVipPrice && !p.NormalMarkPrice)
                                                {
                                                    bool IsLastPrice;
                                                    nVipPrice = GetCustLastPrice(p.ItemCode, objCust.id, nVipPrice, out IsLastPrice);
                                                }
                                                SetVipPrice(p, nVipPrice, objCust);
                                            }
                                            else if (p.ElecBar == true && DrasaRia.SysConfig.ElecIsDiscount == false && IsElecCustPrice == true)
                                            {
                                                ClearSalesByProm(p, 0, objCust);
                                                AgainCalcBarPrice(objCust, p);
                                            }
                                        }
                                    });
                                // This return is reached only after the rate branch ran and ends
                                // the method for the whole list.
                                return;
                            }
                        }
                    }
                    else if (GetInstance().IsLastVipPrice)
                    {
                        //参考上次售价
                        listNew.FindAll(p => p.IsDiscount == false && p.IsDiscountAmount == false && p.SingleDiscPrice == 0 && p.FreeGoods == false && p.IsUseUnPrice == false).ForEach(p =>
                        {
                            // With IsLastVipPrice on, each type "0" line is checked against the
                            // customer's last price for the item; unlike the other member
                            // branches, this filter does not exclude NormalMarkPrice lines.
                            decimal nVipPrice = p.RetailPrice;
                            decimal oldPrice = nVipPrice;
                            bool IsLastPrice;
                            nVipPrice = GetCustLastPrice(p.ItemCode, objCust.id, nVipPrice, out IsLastPrice);
                            // Only a line whose last price differs is changed, and each change is
                            // logged with the new and the original price.
                            if (oldPrice != nVipPrice)
                            {
                                ClearSalesByProm(p, 0, objCust);
                                SetVipPrice(p, nVipPrice, objCust);
                                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("店铺开启会员采用上次售价{0}销售,原销售价{1}！请注意核对后结账！", nVipPrice, oldPrice));
                            }
                        });
                        return;
                    }
                }
                else
                {
                   //批发
                    if (string.IsNullOrEmpty(objCust.wholePriceType))
                    {
                        // An empty wholePriceType defaults to price level "1"; the default is
                        // written onto the customer object itself, so later calls see "1" as well.
                        objCust.wholePriceType = "1";
                    }
                    // Wholesale repricing skips lines with a single-line discount price, a
                    // wholesale marked price, free goods or a unit-price override; this path has
                    // no IsDiscount or IsOpenJfdx check.
                    listNew.FindAll(p => p.SingleDiscPrice == 0 && p.WholeMarkPrice == false && p.FreeGoods == false&&p.IsUseUnPrice == false).ForEach(p =>
                        {
                            if ((p.ElecBar == true && DrasaRia.SysConfig.ElecIsDiscount) || p.ElecBar == false)
                            {
                                // GetWholePrice gives 0 when the item has no value for the
                                // member's price level, and that 0 is then written into every
                                // price field below.
                                decimal curWholePrice = GetWholePrice(objCust, p);
                                // RetailPrice and OrgRetailPrice are overwritten too, so
                                // afterwards the line holds no separate retail price and no member
                                // discount is recorded against it.
                                p.RetailPrice = curWholePrice;
                                p.OrgRetailPrice = curWholePrice;
                                p.OrgSalesPrice = curWholePrice;
                                p.ShopSalesPrice = curWholePrice;
                                p.SalesPrice = curWholePrice;
                                p.SellingPrice = curWholePrice;
                                p.WholePrice1 = curWholePrice;
                                // SingleDiscByName receives the price as text; a price of 12.50
                                // becomes "12.50".
                                p.SingleDiscByName = curWholePrice + "";
                            }

                        });
                    return;
                }
            }
            else
            {
                #region 无会员设置未会员

                // With no member, every line still marked with a member discount goes back to
                // RetailPrice and has its discount cleared.
                listNew.FindAll(p => p.IsVIPDiscount).ForEach(p =>
                {
                    p.VIPDiscAmt = 0;
                    p.OrgSalesPrice = p.ShopSalesPrice = p.SalesPrice = p.SellingPrice = p.RetailPrice;
                    p.IsVIPDiscount = false;
                    // A barcode line with a line amount loses that amount and its barcode status;
                    // if it was on special price, the special price becomes the selling price
                    // first, and then the special-price flag and value are cleared.
                    if (p.ElecBar && p.OrgSalesAmt != 0)
                    {
                        p.SellingAmt = 0;
                        p.OrgSalesAmt = 0;
                        if (p.IsSpecialPrice)
                        {
                            p.OrgSalesPrice = p.ShopSalesPrice = p.SalesPrice = p.SellingPrice = p.SpecialPrice;
                        }
                        p.IsSpecialPrice = false;
                        p.SpecialPrice = 0;
                        p.ElecBar = false;
                    }
                });
                #endregion
                // In wholesale mode with no member, lines either keep their barcode-derived price
                // or go back to wholesale level 1.
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale)
                {
                    #region 批发 不含特价电子条码拆分
                    // Picks weighed barcode lines (MeasureFlag "Z" or "S") that have an amount, no
                    // single-line discount price, and a quantity still equal to the barcode
                    // quantity; their existing OrgSalesPrice becomes their retail price.
                    List<SalesDetailMaster> tmpQty = listNew.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && p.SingleDiscPrice == 0 && p.SalesQty == p.ElecBarQty && (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))).ToList();
                    // The two cases exclude each other across the whole list: if even one such
                    // weighed line exists, no line is reset to WholePrice1.
                    if (tmpQty != null && tmpQty.Count > 0)
                    {
                        //计重 设置零售价 
                        tmpQty.ForEach(p =>
                        {
                            p.RetailPrice = p.SellingPrice = p.ShopSalesPrice = p.SalesPrice = p.OrgSalesPrice;
                        });
                    }
                    else
                    {
                        listNew.FindAll(p => p.SingleDiscPrice == 0).ForEach(p =>
                            {
                                // A missing WholePrice1 sets all of these prices to 0.
                                p.RetailPrice = p.SalesPrice = p.SellingPrice = p.ShopSalesPrice = p.OrgSalesPrice = p.WholePrice1.GetValueOrDefault();
                                p.SingleDiscByName =p.RetailPrice + "";
                            });
                    }

                    #endregion
                }
                
            }

        }

        /// <summary>
        /// 电子条码会员价格重算
        /// 覆盖TVPriceItem 状态值
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="objDetail"></param>
        static void AgainCalcBarPrice(CustMaster objCust, SalesDetailMaster objDetail)
        {
            // Number of digits used to round the unit price derived from a barcode amount.
            int roundDigits = SysConfig.GetInstance().G_hardwareConfig.LinkElecPrcRound;//四舍五入

            // The amount stored with the barcode; it is written back as OrgSalesAmt and SellingAmt
            // at the end unless a branch replaces it.
            decimal ElecBarOrgSalesAmt = objDetail.ElecBarOrgSalesAmt;
            decimal spacialPrice = objDetail.SpecialPrice;
            // Starts at RetailPrice; each branch may lower or replace it before SetVipPrice writes
            // it as the unit price.
            decimal curOrgRetailPrice = objDetail.RetailPrice;
            // A special-price barcode line weighs the member-rated barcode amount against the
            // special price and keeps whichever gives the lower unit price.
            if (objDetail.IsSpecialPrice == true)//特价
            {
                bool bIsRateResult;
                // When GetElecBarSpecialPrice reports no rate result, the line falls back to its
                // plain special price and is no longer treated as a barcode line.
                decimal newElecBarOrgSalesAmt = GetElecBarSpecialPrice(objCust, ElecBarOrgSalesAmt, out bIsRateResult);
                if (bIsRateResult == false)
                {
                    //不存在会员折扣
                    curOrgRetailPrice = spacialPrice;
                    objDetail.SalesPrice = spacialPrice; //商品特价 
                    objDetail.SellingPrice = objDetail.SalesPrice;
                    objDetail.ShopSalesPrice = objDetail.SellingPrice;
                    objDetail.ElecBar = false;
                    objDetail.ElecBarItem = false;
                }
                else
                {
                    #region
                    // The unit price is the new amount divided by SalesQty, so 9.75 over 1.5 gives
                    // 6.5; a SalesQty of zero throws DivideByZeroException.
                    curOrgRetailPrice = decimal.Round(newElecBarOrgSalesAmt / objDetail.SalesQty,roundDigits);
                    // decimal.Round with no mode rounds halves to even. With two digits the price
                    // is recomputed rounding halves away from zero, so 2.345 becomes 2.35 instead
                    // of 2.34; other digit counts keep the to-even result.
                    if (roundDigits.Equals(2))
                    {
                        curOrgRetailPrice = decimal.Round(newElecBarOrgSalesAmt / objDetail.SalesQty, roundDigits, MidpointRounding.AwayFromZero);
                    }
                    // If the member-rated unit price is above the special price, the special price
                    // wins, the line drops its barcode and IsCust flags, and its amount stays at
                    // the original barcode amount.
                    if (curOrgRetailPrice > spacialPrice)
                    {
                        //不存在会员折扣
                        curOrgRetailPrice = spacialPrice;
                        objDetail.SalesPrice = spacialPrice; //商品特价 
                        objDetail.SellingPrice = objDetail.SalesPrice;
                        objDetail.ShopSalesPrice = objDetail.SellingPrice;
                        objDetail.ElecBar = false;
                        objDetail.ElecBarItem = false;
                        objDetail.IsCust = false;
                    }
                    else
                    {
                        // Otherwise the rated amount becomes the line amount, ElecBarQty is synced
                        // to SalesQty, and the line stays a special-price barcode line with IsRate
                        // set.
                        objDetail.CustDiscRate = objCust.discountRate.GetValueOrDefault();
                        objDetail.OrgSalesAmt = newElecBarOrgSalesAmt;
                        ElecBarOrgSalesAmt = newElecBarOrgSalesAmt;
                        objDetail.SellingAmt = objDetail.OrgSalesAmt;
                        objDetail.ElecBarQty = objDetail.SalesQty;
                        objDetail.SalesPrice = curOrgRetailPrice; //商品价格                    
                        objDetail.SellingPrice = objDetail.SalesPrice;
                        objDetail.ShopSalesPrice = objDetail.SellingPrice;
                        objDetail.IsRate = true;
                        objDetail.ElecBar = true;
                        objDetail.ElecBarItem = true;
                        objDetail.IsSpecialPrice = true; //设置小票电子条码标示
                    }

                    #endregion



                }
            }
            else{
                bool isDiscResult;
                // GetVipPriceByBarCode is given the barcode amount; isDiscResult decides how its
                // result is read below.
                decimal nVipPrice = GetVipPriceByBarCode(null, objDetail, objCust, objDetail.ElecBarOrgSalesAmt, out isDiscResult); //计算会员打折
                // With a null customer the line keeps RetailPrice and its original barcode amount.
                if (objCust != null)
                {
                    // Without a rate result the value is used as a unit price: it replaces
                    // RetailPrice only if it is lower, and the amount becomes price times
                    // quantity, so 8 * 1.25 gives 10.
                    if (isDiscResult == false)
                    {
                        if (curOrgRetailPrice > nVipPrice)
                        {
                            curOrgRetailPrice = nVipPrice;
                            ElecBarOrgSalesAmt = DrasaRia.Common.ConvertData.GetDecimalValue(curOrgRetailPrice * objDetail.SalesQty);
                        }
                    }
                    else
                    {
                        // With a rate result the value is a whole-line amount: it becomes the line
                        // amount and is divided by SalesQty for the unit price, rounded the same
                        // way as in the special-price branch.
                        objDetail.IsRate = true;
                        objDetail.CustDiscRate = objCust.discountRate.GetValueOrDefault();
                        curOrgRetailPrice = decimal.Round(nVipPrice / objDetail.SalesQty, roundDigits); //商品价格 取整 
                        if (roundDigits.Equals(2))
                        {
                            curOrgRetailPrice = decimal.Round(nVipPrice / objDetail.SalesQty, roundDigits, MidpointRounding.AwayFromZero);
                        }
                        ElecBarOrgSalesAmt = nVipPrice;
                    }
                }
            }
            // Every path ends here, so the line amount, selling amount and unit price are written
            // together, and SetVipPrice then records RetailPrice minus the unit price as the
            // member discount.
            objDetail.OrgSalesAmt = ElecBarOrgSalesAmt;
            objDetail.SellingAmt = objDetail.OrgSalesAmt;
            SetVipPrice(objDetail, curOrgRetailPrice, objCust);
        }

        /// <summary>
        /// 设置会员打折之后的金额状态
        /// </summary>
        /// <param name="p"></param>
        /// <param name="nVipPrice"></param>
        /// <param name="cust"></param>
        public static  void SetVipPrice(SalesDetailMaster p, decimal nVipPrice, CustMaster cust)
        {
            // All four price fields take the same value. With a customer, a price equal to
            // RetailPrice counts as no member discount; RetailPrice 20 and nVipPrice 17 give
            // IsVIPDiscount true and VIPDiscAmt 3, and a price above retail gives a negative
            // VIPDiscAmt.
            p.OrgSalesPrice = nVipPrice;
            p.SalesPrice = nVipPrice;
            p.SellingPrice = nVipPrice;
            p.ShopSalesPrice = nVipPrice;
            if (cust != null)
            {
                p.IsVIPDiscount = p.RetailPrice == nVipPrice ? false : true;
                p.VIPDiscAmt = p.RetailPrice - nVipPrice;
            }
            else
            {
                // Without a customer the price is still written, but no discount is recorded.
                p.IsVIPDiscount = false;
                p.VIPDiscAmt = 0.00M;
            }
        }

        /// <summary>
        ///　根据会员类型获取会员价
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="p"></param>
        /// <param name="lstSales"></param>
        /// <returns></returns>
        public static  decimal GetVipPrice(CustMaster cust, SalesDetailMaster p, List<SalesDetailMaster> lstSales = null)
        {
            // Divisor for discountRate percentages.
            int money = 100;
            // Stays 0 for a discountType outside "0" to "6" unless one of the later overrides
            // replaces it.
            decimal nVipPrice = 0;

            if (cust.discountType == "0")
            {
                nVipPrice = p.RetailPrice;
            }
            //享受会员建议价
            if (cust.discountType == "1")
            {
                // Types 1, 3 and 4 fall back to retail when the suggested price is zero or less.
                // Types 5 and 6 fall back the same way, so an unset price gives retail.
                nVipPrice = p.VIPPrice <= 0 ? p.RetailPrice : p.VIPPrice;
            }

            //享受会员折扣利用Vip打折计算            
            if (cust.discountType == "2")
            {
                // For example, RetailPrice 19.90 and discountRate 88 give 17.512 before GetDecimal
                // is applied with 2.
                nVipPrice = DrasaRia.TData.DataParse.GetDecimal(p.RetailPrice * cust.discountRate / money, 2);
            }

            //享受会员2-5建议价格
            if (cust.discountType == "3")
            {
                nVipPrice = p.VIPPrice2.GetValueOrDefault() <= 0 ? p.RetailPrice : p.VIPPrice2.GetValueOrDefault();
            }

            if (cust.discountType == "4")
            {
                nVipPrice = p.VIPPrice3.GetValueOrDefault() <= 0 ? p.RetailPrice : p.VIPPrice3.GetValueOrDefault();
            }

            //享受会员4
            if (cust.discountType == "5")
            {
                nVipPrice = p.VIPPrice4.GetValueOrDefault() <= 0 ? p.RetailPrice : p.VIPPrice4.GetValueOrDefault();
            }
            //享受会员5
            if (cust.discountType == "6")
            {
                nVipPrice = p.VIPPrice5.GetValueOrDefault() <= 0 ? p.RetailPrice : p.VIPPrice5.GetValueOrDefault();
            }

            // The later steps override in order: UserRetailPrice mode forces RetailPrice unless
            // IsADPay is set, then the last-price rule applies, then the limit-item price, so the
            // last matching step decides.
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.UserRetailPrice && !DrasaRia.Common.CommonParam.GetInstance().IsADPay)
            {
                nVipPrice = p.RetailPrice; 
            }
            if (GetInstance().IsLastVipPrice && !p.NormalMarkPrice)
            {
                bool IsLastPrice;
                nVipPrice = GetCustLastPrice(p.ItemCode, cust.id, nVipPrice, out IsLastPrice);
            }
            // A limit item takes discSalesPrice, or limitSalesPrice when pType is true, whatever
            // the member type produced.
            if (p.IsLimitItem)
            {
                nVipPrice = p.discSalesPrice;
                if (p.pType == true)
                {
                    nVipPrice = p.limitSalesPrice;
                }
            }
            return nVipPrice;
        }



        /// <summary>
        /// 获取批发价
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public  static decimal GetWholePrice(CustMaster cust, SalesDetailMaster p)
        {
            // Stays 0 for a wholePriceType other than "1" to "5", and a null WholePrice field also
            // gives 0.
            decimal nWholePrice = 0;
            //批发价！
            if (cust.wholePriceType == "1")
            {
                nWholePrice = p.WholePrice1.GetValueOrDefault();
            }
            //批发价2
            if (cust.wholePriceType == "2")
            {
                nWholePrice = p.WholePrice2.GetValueOrDefault();
            }
            //批发价3
            if (cust.wholePriceType == "3")
            {
                nWholePrice = p.WholePrice3.GetValueOrDefault();
            }
            //批发价4
            if (cust.wholePriceType == "4")
            {
                nWholePrice = p.WholePrice4.GetValueOrDefault();
            }
            //批发价5
            if (cust.wholePriceType == "5")
            {
                nWholePrice = p.WholePrice5.GetValueOrDefault();
            }

            //会员金额变更！
            nWholePrice = GetCustPrice(cust, p, nWholePrice, SalesStatusEnum.Wholesale);

            //参考上次售价

            if (GetInstance().IsLastVipPrice)
            {
                // Unlike in GetVipPrice, the last-price rule here has no NormalMarkPrice check and
                // runs after GetCustPrice, so it has the final say.
                bool IsLastPrice;
                nWholePrice = GetCustLastPrice(p.ItemCode, cust.id, nWholePrice, out IsLastPrice);
            }
            return nWholePrice;

        }


        /// <summary>
        ///　获取会员价特殊情况
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="sale"></param>
        /// <param name="nPrice"></param>
        /// <param name="salesStatus"></param>
        /// <param name="lstSales"></param>
        /// <returns></returns>
        public static decimal  GetCustPrice(CustMaster objCust, SalesDetailMaster sale, decimal nPrice, SalesStatusEnum salesStatus, List<SalesDetailMaster> lstSales = null)
        {
            // Starts as the incoming price; only the UserCustMarkPrice branch changes the returned
            // value, while UserCustMarkPrice2 changes the lines themselves.
            decimal nVipPrice = nPrice;

            // When StoreSysCodeIsNull is true, the price comes back unchanged and nothing is
            // logged.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Normal mode returns early and so also skips the log line at the end; in
                // UserCustMarkPrice mode, a balance of zero or less gives RetailPrice in retail
                // mode or OrgRetailPrice in wholesale.
                if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.Normal)
                {
                    return nVipPrice;
                }
                else if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.UserCustMarkPrice && objCust.ttlUseRecharge <= 0)
                {
                    //可用余额为零享受零售价
                    nVipPrice = salesStatus == SalesStatusEnum.Retail ? sale.RetailPrice : sale.OrgRetailPrice; //按零售价　
                }
                else if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.UserCustMarkPrice2)
                {

                    // UserCustMarkPrice2 acts when the price or the line's ShopSalesAmt is above
                    // the member's usable balance ttlUseRecharge; for example, a price of 30
                    // against a balance of 25 triggers it.
                    if (nPrice > objCust.ttlUseRecharge || sale.ShopSalesAmt > objCust.ttlUseRecharge)
                    {
                        //会员享受特惠，默认特惠价，清楚会员折让金额，和分摊金额
                        if (lstSales != null && lstSales.Count > 0)
                        {
                            #region 会员金额>已用金额

                            // With a list, every member-discounted line is reverted the same way
                            // as in the no-member reset in GetPriceByCondition, while the returned
                            // price itself is not changed.
                            lstSales.ForEach(p =>
                            {
                                if (p.IsVIPDiscount)
                                {
                                    p.VIPDiscAmt = 0;
                                    p.OrgSalesPrice = p.ShopSalesPrice = p.SalesPrice = p.SellingPrice = p.RetailPrice;
                                    p.IsVIPDiscount = false;
                                    if (p.ElecBar && p.OrgSalesAmt != 0)
                                    {
                                        p.SellingAmt = 0;
                                        p.OrgSalesAmt = 0;
                                        if (p.IsSpecialPrice)
                                        {
                                            p.OrgSalesPrice = p.ShopSalesPrice = p.SalesPrice = p.SellingPrice = p.SpecialPrice;
                                        }
                                        p.IsSpecialPrice = false;
                                        p.SpecialPrice = 0;
                                        p.ElecBar = false;
                                    }
                                }
                            });
                            // Wholesale mode then applies the same either/or restore, weighed
                            // barcode lines or WholePrice1, as GetPriceByCondition, except that
                            // SingleDiscByName is not updated.
                            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale)
                            {
                                #region 批发 不含特价电子条码拆分
                                List<SalesDetailMaster> tmpQty = lstSales.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && p.SingleDiscPrice == 0 && p.SalesQty == p.ElecBarQty && (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))).ToList();
                                if (tmpQty != null && tmpQty.Count > 0)
                                {
                                    //计重 设置零售价 
                                    tmpQty.ForEach(p =>
                                    {
                                        p.RetailPrice = p.SellingPrice = p.ShopSalesPrice = p.SalesPrice = p.OrgSalesPrice;
                                    });
                                }
                                else
                                {
                                    lstSales.FindAll(p => p.SingleDiscPrice == 0).ForEach(p =>
                                    {
                                        p.RetailPrice = p.SalesPrice = p.SellingPrice = p.ShopSalesPrice = p.OrgSalesPrice = p.WholePrice1.GetValueOrDefault();
                                    });
                                }

                                #endregion
                            }

                            #endregion
                        }
                        else
                        {
                            // Without a list, only this one line is restored through RestorePrice;
                            // the calls in this file pass no list, so they take this path.
                            RestorePrice(sale, objCust, SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType);
                        }
                    }

                }
                // Reached in every mode except Normal once StoreSysCodeIsNull is false, whether or
                // not a balance rule applied.
                DrasaRia.TLog.Log.SaveLogByBusiness("会员卡号:" + objCust.custCode + ",余额为零,不享受会员价/批发价,按零售价销售！");
            }
            return nVipPrice;
        }
	}
}
