/*
 * Turns the named placeholders of a receipt template into printable text for the sale held in the
 * static SalesCommon and StoreInfo properties. GetPrintContentH resolves sale-wide keys from the
 * sale header and its detail list. GetPrintParamByDetail resolves per-line keys from the detail
 * object it is given. GetAlginTextByKey returns true for the price, quantity, subtotal and unit
 * keys. All state is static, so every caller shares one current sale and store, and SalesCommon
 * must be set before header keys can return anything; unknown keys give an empty string.
 */
using System;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System.Linq;
using DrasaRia.TBLog;

namespace DrasaRia.Report
{
    /// <summary>
    /// 销售清单打印模板类
    /// </summary>
    public class SalesTemplate
    {
        /// <summary>
        /// Standard numeric format: group separators and two decimals, e.g. 1234.5 becomes
        /// "1,234.50" in a culture using comma and point. Only the change, total retail amount,
        /// unit price, retail price and discount amount keys use it; other amounts use "0.###".
        /// </summary>
        private static string amtFormat = "N2";

        public static string AmtFormat
        {
            get { return SalesTemplate.amtFormat; }
            set { SalesTemplate.amtFormat = value; }
        }
        /// <summary>
        /// A public field and also a property over the same static value, so writing either changes
        /// both. Only the quantity key uses it.
        /// </summary>
        public static string qtyFormat = "N2";
        public static string QtyFormat
        {
            get { return SalesTemplate.qtyFormat; }
            set { SalesTemplate.qtyFormat = value; }
        }
        /// <summary>
        /// 销售单公共对象
        /// </summary>
        public static SalesCommonMaster SalesCommon { get; set; }

        /// <summary>
        /// 门店信息
        /// </summary>
        public static StoreMaster StoreInfo { get; set; }

        /// <summary>
        /// 获取参数内容
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetPrintContentH(string strKey)
        {
            string strValue = string.Empty;
            // With no current sale every key yields an empty string. objSalesH itself is not
            // checked here, and most cases below read it directly.
            if (SalesCommon == null)
            {
                return strValue;
            }
            if (StoreInfo == null)
            {
                // An empty StoreMaster stands in so the store address and phone cases read its
                // fields instead of dereferencing null. The assignment stays for all later calls.
                StoreInfo = new StoreMaster();
            }

            switch (strKey)
            {
                case "店名":
                    strValue = SalesCommon.objSalesH.StoreName;
                    break;
                case "店地址":
                    strValue = StoreInfo.factAddress;
                    break;
                case "店电话":
                    strValue = StoreInfo.MobileNo;
                    break;
                case "收银员名称":
                    strValue = SalesCommon.objSalesH.CashierName;
                    break;
                case "收银员工号":
                    strValue = SalesCommon.objSalesH.CashierCode;
                    break;
                case "导购员名称":
                    strValue = SalesCommon.objSalesH.SalesmanName1;
                    break;
                case "导购员工号":
                    strValue = SalesCommon.objSalesH.SalesmanCode1;
                    break;
                case "收银机编号":
                    strValue = SalesCommon.objSalesH.POSId;
                    break;
                case "销售单号":
                    strValue = SalesCommon.objSalesH.SalesNo;
                    break;
                case "销售流水号":
                    strValue = SalesCommon.objSalesH.SerialNum;
                    break;
                case "流水号":

                    // Keeps only the last four characters, e.g. "A1234567" gives "4567"; a shorter
                    // serial is printed whole. A null SerialNum makes the Length check throw.
                    if (SalesCommon.objSalesH.SerialNum.Length >= 4)
                    {
                        strValue = SalesCommon.objSalesH.SerialNum.Substring(SalesCommon.objSalesH.SerialNum.Length - 4, 4);
                    }
                    else
                    {
                        strValue = SalesCommon.objSalesH.SerialNum;
                    }
                    break;
                case "牌号":
                    strValue = SalesCommon.objSalesH.mealNo;
                    break;
                case "销售时间":
                    strValue = SalesCommon.objSalesH.SalesTime;
                    break;
                case "打印时间":
                    // Uses the current clock, so reprints show the time of printing, not the sale
                    // time.
                    strValue = DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss");
                    break;
                case "销售日期":
                    strValue = SalesCommon.objSalesH.SalesDate;
                    break;
                case "总数量":
                    // "0.###" drops trailing zeros and keeps at most three decimals: 12.500 gives
                    // "12.5", 3 gives "3".
                    strValue = string.Format("{0:0.###}", SalesCommon.objSalesH.SalesQty);
                    break;
                case "总金额":
                    strValue = string.Format("{0:0.###}", SalesCommon.objSalesH.SalesAmt);
                    break;
                case "总优惠":
                    strValue = string.Format("{0:0.###}", SalesCommon.objSalesH.FullOrderDiscount);
                    break;
                case "销售备注":
                    strValue = SalesCommon.objSalesH.Remark;
                    break;
                case "实收":
                    strValue = string.Format("{0:0.###}", SalesCommon.objSalesH.PayAmt);
                    break;
                case "找零":
                    // Unlike the other header amounts, the change is converted with GetDecimal and
                    // formatted with AmtFormat, so it keeps two fixed decimals.
                    strValue = SalesCommon.objSalesH.ChangeAmt.GetDecimal().ToString(AmtFormat);
                    break;
                case "销售抹零":
                    strValue = string.Format("{0:0.###}", SalesCommon.objSalesH.RoundAmt);
                    break;
                case "总原价"://实际总原价
                    strValue = SalesCommon.objSalesH.RetailAmt.ToString(AmtFormat);
                    break;
                case "配运方式":
                    strValue = SalesCommon.objSalesH.logisticsTypeName;
                    break;
                case "就餐方式":
                    // Dining mode is read from the SalesmanName2 field of the header.
                    strValue = SalesCommon.objSalesH.SalesmanName2;
                    break;
                case "订单来源":
                    strValue = SalesCommon.objSalesH.wmTypeName;
                    break;
                case "订单备注":
                    // Returns the same Remark field as the sales remark key.
                    strValue = SalesCommon.objSalesH.Remark;
                    break;
                case "送达时间":
                    strValue = SalesCommon.objSalesH.deliverTime;
                    break;
                case "外卖订单号":
                    strValue = SalesCommon.objSalesH.wmOrderNo;
                    break;
                case "合计":
                    // Builds a whole line from "合计", the quantity and the amount, separated by
                    // fixed runs of spaces; the printed column positions depend on those literal
                    // spaces and on the widths of the two numbers.
                    strValue = string.Format("合计                    {0}                 {1}", string.Format("{0:0.###}", SalesCommon.objSalesH.SalesQty), string.Format("{0:0.###}", SalesCommon.objSalesH.SalesAmt));
                    break;
                case "厨打数量合计":
                    // Sums quantities of lines whose relatedType is "M" with ItemType "N", plus
                    // every "G" line, both compared case-insensitively. Example: an M/N line of 2,
                    // a G line of 1 and an M line of another item type with 3 give "3".
                    strValue = string.Format("{0:0.###}", SalesCommon.lstSalesDetail.Where(p => (string.Compare(p.relatedType, "M", true) == 0 && string.Compare(p.ItemType, "N", true) == 0) || string.Compare(p.relatedType, "G", true) == 0 ).Sum(p => p.SalesQty));
                    break;
                case "厨打金额合计":
                    // Unlike the quantity total, the amount sums every "M" line whatever its
                    // ItemType, and never adds "G" lines.
                    strValue = string.Format("{0:0.###}", SalesCommon.lstSalesDetail.Where(p => string.Compare(p.relatedType, "M", true) == 0).Sum(p => p.SalesAmt));
                    break;
                // ---------- 会员参数 ---------
                case "会员名":
                    strValue = SalesCommon.objSalesH.CustName;
                    break;
                case "模糊会员名":
                    string vipName = SalesCommon.objSalesH.CustName;
                    // Masks by length: "AB" becomes "A*", "ABC" becomes "A*C", "ABCD" becomes
                    // "A**D". Names of one character or of five or more are printed unmasked, and
                    // null or empty stays as it is.
                    if (!string.IsNullOrEmpty(vipName))
                    {
                        if (vipName.Length == 2)
                        {
                            vipName = vipName.Substring(0, 1) + "*";
                        }
                        else if (vipName.Length == 3)
                        {
                            vipName = vipName.Substring(0, 1) + "*" + vipName.Substring(2, 1);
                        }
                        else if (vipName.Length == 4)
                        {
                            vipName = vipName.Substring(0, 1) + "**" + vipName.Substring(3, 1);
                        }
                    }
                    strValue = vipName;
                    break;
                case "会员号":
                    strValue = SalesCommon.objSalesH.CustCode;
                    break;
                case "模糊会员号":
                    string vipCode = SalesCommon.objSalesH.CustCode;
                    // An 11-character code keeps its first three and last four characters, e.g.
                    // "12345678901" gives "123****8901". A code of three or more characters
                    // otherwise keeps its first character, then "**", then everything from index
                    // 3: "ABCDE" gives "A**DE", "ABC" gives "A**". Shorter codes stay unmasked.
                    if (!string.IsNullOrEmpty(vipCode) && vipCode.Length == 11)
                    {
                        vipCode = vipCode.Substring(0, 3) + "****" + vipCode.Substring(7, 4);
                    }
                    else if (!string.IsNullOrEmpty(vipCode) && vipCode.Length >= 3)
                    {
                        string maskedCode = vipCode.Substring(0, 1) + "**";
                        if (vipCode.Length >= 4)
                        {
                            maskedCode += vipCode.Substring(3, vipCode.Length - 3);
                        }
                        vipCode = maskedCode;
                    }

                    strValue = vipCode;
                    break;
                case "会员电话":
                    strValue = SalesCommon.objSalesH.CustPhone;
                    break;

                case "模糊会员电话":
                    // Masking follows the same rules as the member code. Because vipPhone starts
                    // empty, a null phone or one shorter than three characters prints nothing
                    // rather than the raw value.
                    string vipPhone = string.Empty;
                    if (!string.IsNullOrEmpty(SalesCommon.objSalesH.CustPhone) && SalesCommon.objSalesH.CustPhone.Length == 11)
                    {
                        vipPhone = SalesCommon.objSalesH.CustPhone.Substring(0, 3) + "****" + SalesCommon.objSalesH.CustPhone.Substring(7, 4);
                    }
                    else if (!string.IsNullOrEmpty(SalesCommon.objSalesH.CustPhone) && SalesCommon.objSalesH.CustPhone.Length >= 3)
                    {
                        vipPhone = SalesCommon.objSalesH.CustPhone.Substring(0, 1) + "**";
                        if (SalesCommon.objSalesH.CustPhone.Length >= 4)
                        {
                            vipPhone += SalesCommon.objSalesH.CustPhone.Substring(3, SalesCommon.objSalesH.CustPhone.Length - 3);
                        }
                    }
                    strValue = vipPhone;
                    break;
                case "会员地址":
                    strValue = SalesCommon.objSalesH.CustAddr;
                    break;
                case "积分":
                    // Total points are the balance before the sale plus the points from this sale,
                    // printed with one decimal, e.g. 120 plus 5.5 gives "125.5".
                    strValue = (SalesCommon.objSalesH.BeforeTTLPoint + SalesCommon.objSalesH.TTLPointValue).ToString("N1");
                    break;
                case "本次积分":
                    strValue = SalesCommon.objSalesH.TTLPointValue.ToString("N1"); ;
                    break;
                case "余额":
                    strValue = SalesCommon.objSalesH.CustBalance.ToString("N2");
                    break;
                case "桌号":
                    // Only the table and guest-count keys check for a missing header; they return
                    // an empty string instead of throwing.
                    if (SalesCommon.objSalesH == null)
                        break;
                    strValue = SalesCommon.objSalesH.tableNo; ;
                    break;
                case "桌台名称":
                    if (SalesCommon.objSalesH == null)
                        break;
                    strValue = SalesCommon.objSalesH.tableName; ;
                    break;
                case "用餐人数":
                    if (SalesCommon.objSalesH != null)
                    {
                        strValue = SalesCommon.objSalesH.personNum.ToString(); ;
                    }
                    break;
                default:

                    break;
            }

            return strValue;
        }

        /// <summary>
        /// 获取明细参数值
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetPrintParamByDetail(string strKey, SalesDetailMaster objDetail)
        {
            string strValue = string.Empty;
            // Detail keys use only the given line and the formats, not SalesCommon, so they work
            // without a current sale.
            if (objDetail == null)
            {
                return strValue;
            }
            if (StoreInfo == null)
            {
                StoreInfo = new StoreMaster();
            }
            switch (strKey)
            {
                case "品名":
                    // Lines of relatedType "G" get a " |_" prefix so they print as sub-items under
                    // the preceding line. This comparison is case-sensitive, unlike the kitchen
                    // totals.
                    if (objDetail.relatedType == "G")
                    {
                        strValue = " |_" + objDetail.ItemName;
                    }
                    else
                    {
                        strValue = objDetail.ItemName;
                    }
                    break;
                case "规格":
                    strValue = objDetail.Specificateion;
                    break;
                case "单位":
                    strValue = objDetail.UnitName;
                    break;
                case "条码":
                    strValue = objDetail.ItemCode;
                    break;
                case "单价":
                    strValue = objDetail.SalesPrice.ToString(AmtFormat);
                    break;
                case "原价":
                    strValue = objDetail.RetailPrice.ToString(AmtFormat);
                    break;
                case "数量":
                    // Prints the sold quantity minus KitPrintQty: SalesQty 5 and KitPrintQty 2
                    // give "3.00" with the default format.
                    strValue = (objDetail.SalesQty - objDetail.KitPrintQty.GetDecimal()).ToString(QtyFormat);
                    break;
                case "数量单位":
                    // Same difference, formatted with "0.###" and followed directly by the unit
                    // name, e.g. 3 and "份" give "3份".
                    strValue = string.Format("{0:0.###}{1}", objDetail.SalesQty - objDetail.KitPrintQty.GetDecimal(), objDetail.UnitName);
                    // 统一规定，所有销售单明细的数量后面要带有单位
                    break;
                case "小计":
                    strValue = string.Format("{0:0.###}", objDetail.SalesAmt);
                    break;
                case "品类":
                    // Returns the plain item name, without the "G" prefix that the item-name key
                    // adds.
                    strValue = objDetail.ItemName;
                    break;
                case "导购员":
                    strValue = objDetail.SalespersonName;
                    break;
                case "货号":
                    strValue = objDetail.SelfNum;
                    break;
                case "折率":
                    // Rate is ShopPrice divided by RetailPrice times 100, and 0 when RetailPrice
                    // is 0. It prints only when strictly between 0 and 100: shop 8 and retail 10
                    // give "80", while full price, a higher shop price or a zero retail price
                    // print nothing.
                    decimal decDiscountRate = objDetail.RetailPrice == 0 ? 0 : (objDetail.ShopPrice / (objDetail.RetailPrice) * 100);
                    if (decDiscountRate > 0 && decDiscountRate < 100)
                    {
                        strValue = Math.Round(decDiscountRate, 0).ToString("N0");
                    }
                    break;
                case "折率备注":
                    // Uses the same rate rule, and adds the per-unit price difference times
                    // quantity: retail 10, shop 8 and quantity 3 give rate 80 and a discount
                    // amount of 6.
                    if (objDetail.ShopPrice != objDetail.RetailPrice)
                    {
                        decimal decRate = objDetail.RetailPrice == 0 ? 0 : (objDetail.ShopPrice / (objDetail.RetailPrice) * 100);
                        if (decRate > 0 && decRate < 100)
                        {
                            decimal discAmt = (objDetail.RetailPrice - objDetail.ShopPrice) * objDetail.SalesQty;
                            strValue = string.Format("折扣率：{0}%  折扣金额：{1}", Math.Round(decRate, 0), Math.Round(discAmt, 2));
                        }
                    }
                    break;
                case "折扣金额":
                    // Computed with no checks, so it is zero at full price and negative when
                    // ShopPrice is above RetailPrice.
                    decimal decDiscAmt = (objDetail.RetailPrice - objDetail.ShopPrice) * objDetail.SalesQty;
                    strValue = decDiscAmt.ToString(AmtFormat);
                    break;
                case "序号":
                    // "N0" prints the line number with no decimals and with group separators from
                    // 1,000 up.
                    strValue = objDetail.LineNo.ToString("N0");
                    break;
                case "备注":
                    strValue = objDetail.Define3;
                    break;
                case "口味":
                    strValue = objDetail.Define1;
                    break;
                case "加料":
                    strValue = objDetail.Define2;
                    break;
                case "备注口味":
                    // 口味和备注合并打印
                    string tem = objDetail.Define3;  //定制项定义=备注
                    if (!string.IsNullOrEmpty(tem))
                    {
                        tem += "; " + objDetail.Define5;
                    }
                    else
                    {
                        tem = objDetail.Define5;
                    }
                    strValue = tem;
                    break;
                default:

                    break;
            }

            return strValue;
        }

        /// <summary>
        /// 根据元素类型获取布局方式
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static bool GetAlginTextByKey(string strKey)
        {
            bool isAlginText = false;
            // Exact, case-sensitive match against the six column keys; every other key, including
            // null, returns false.
            if (strKey == "单价" || strKey == "原价" || strKey == "数量" || strKey == "小计" || strKey == "数量单位" || strKey == "单位")
            {
                isAlginText = true;
            }
            return isAlginText;
        }
    }
}
