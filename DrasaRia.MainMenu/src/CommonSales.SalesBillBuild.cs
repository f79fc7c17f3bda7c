/*
 * Builds the records of one finished sale at the till: a bill header, its detail lines, payment
 * lines and an optional member point entry. GetSalesH runs first, because it creates the header Id
 * and SalesNo that GetLstSaleDetail and GetSalePay copy onto every line. GetSalesH also works out
 * the retail, single-item and whole-order discount totals from the lines. GetLstSaleDetail then
 * stamps each line with header data, folds its discount fields into two totals and zeroes the
 * originals. Both builders report failure through an out flag, and all of them read store, staff
 * and parameter settings from the SysConfig singleton.
 */
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 获取销售单据头
        /// </summary>
        /// <param name="lstSales"></param>
        /// <returns></returns>
        private SalesHMaster GetSalesH(List<SalesDetailMaster> lstSales,  CustMaster objCust, decimal ttlFactPayAmt, decimal ttlDiscAmt, string remark,  out bool flag)
        {
            // A fresh GUID string becomes the header Id; each detail and pay line later copies it
            // into SalesId.
            SalesHMaster objSalesh = new SalesHMaster();
            objSalesh.Id = Utils.GuidToStringID();

            // The sales mode sets the type letter: "S" for retail, "W" for wholesale. In any other
            // mode SalesType keeps its constructed value, so the SalesNo prefix differs and
            // GetLstPointLedger skips points.
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail)
            {
                objSalesh.SalesType = "S";
            }

            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Whole)
            {
                objSalesh.SalesType = "W";
            }

            objSalesh.StoreCode = SysConfig.GetInstance().G_StoreInfo.Id;// 临时处理
            objSalesh.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
            objSalesh.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            objSalesh.ChangeAmt = 0;
            objSalesh.CreatedBy = SysConfig.GetInstance().G_LoginStaff.Id;
            objSalesh.CreatedTime = SysConfig.CurrentDateTimeString;
            objSalesh.Remark = remark;
            // The same HandoverId is copied to every detail line and every pay line built from
            // this header.
            objSalesh.HandoverId = SysConfig.GetInstance().HandoverHId;
            objSalesh.mealNo = "";

            //会员
            if (objCust != null)
            {
                // Member fields are filled only when a customer is given; otherwise they keep
                // their constructed values and CustId stays empty, which GetLstPointLedger checks
                // later.
                objSalesh.BirthDay = objCust.birthDay;
                objSalesh.CustGradeId = objCust.gradeId;
                if (!string.IsNullOrEmpty(objCust.WxCustCode))
                {
                    // The grade code is set only for customers with a WxCustCode; for example,
                    // code A1 gives "wx:A1".
                    objSalesh.CustGradeCode = string.Format("wx:{0}", objCust.WxCustCode);
                }
                objSalesh.CustGradeName = objCust.gradeName;
                objSalesh.CustName = objCust.custName;
                objSalesh.CustPhone = objCust.custMobile;
                objSalesh.CustId = objCust.id;
                objSalesh.CustCode = objCust.custCode;
                objSalesh.CustAddr = objCust.addr;
                objSalesh.superCustId = objCust.superCustId;
                objSalesh.superCustCardNo = objCust.superCustCardNo;
                objSalesh.CustBalance = objCust.ttlUseRecharge;
                // This is the point balance before the sale. GetLstPointLedger reads ttlPoints
                // again into this field whenever CustId is set.
                objSalesh.BeforeTTLPoint = objCust.ttlPoints;
            }

            objSalesh.POSId = SysConfig.POSId;
            objSalesh.SalesDate = Utils.CurrentDateToString;
            // The summed quantity is rounded by formatting with "N" plus QtyNumber decimals and
            // parsing back, then rounded again on the next line. For example, with QtyNumber 3, a
            // sum of 2.5 becomes "2.500" and then 2.5.
            objSalesh.SalesQty = decimal.Parse(lstSales.Sum(p => p.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)); //返回销售商品总数量
            objSalesh.SalesQty = Decimal.Round(objSalesh.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            decimal primalRetailAmt = 0m;
            decimal elecBarRetailAmt = 0m;
            // For the three ElecBarRule patterns with an E segment, weighed-barcode lines count at
            // OrgSalesAmt plus SingleDiscAmt. Only lines with a nonzero amount, no discount flags
            // and no GroupId are included.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0
                || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0
                || string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0)
            {
                elecBarRetailAmt = Decimal.Round(lstSales.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0m && p.IsDiscount == false && p.IsVIPDiscount == false && p.IsDiscountAmount == false && string.IsNullOrEmpty(p.GroupId)).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
            {
                // For the rule without an E segment, barcode lines count at RetailPrice times
                // quantity. Under any other rule they add nothing here.
                elecBarRetailAmt = decimal.Round(lstSales.FindAll(p => p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty),2);
            }
            // Lines without an electronic barcode always count at RetailPrice times quantity. For
            // example, 10 × 2 = 20, plus a barcode line at 5 × 1.5 = 7.5, gives a RetailAmt of
            // 27.5.
            primalRetailAmt = decimal.Round(lstSales.FindAll(p => !p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
            objSalesh.RetailAmt = decimal.Round((primalRetailAmt + elecBarRetailAmt), 2);
            if (objSalesh.RetailAmt == 0)
            {
                // If both parts come to zero, every line is recounted at RetailPrice times
                // quantity.
                objSalesh.RetailAmt = decimal.Round((lstSales.Sum(p => p.RetailPrice * p.SalesQty)), 2);
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
            {
                // With custom pricing on, this replaces the total above. Each line uses
                // PrimalRetailPrice, falling back to RetailPrice when that is zero.
                objSalesh.RetailAmt = decimal.Round((lstSales.Sum(p => (p.PrimalRetailPrice == 0m ? p.RetailPrice : p.PrimalRetailPrice) * p.SalesQty)), 2);
            }
            // Both SalesAmt and PayAmt take the rounded actual payment; GetSalePay copies SalesAmt
            // as the amount of each pay line.
            objSalesh.SalesAmt = GetRoundValue(ttlFactPayAmt);
            objSalesh.PayAmt = objSalesh.SalesAmt;
            objSalesh.DiscountAmt = Common.Utils.stringToDecimal("0.00");
            List<SalesDetailMaster> lstDetail = lstSales.Where(p => p.FreeGoods == false && p.TimesDKGoods == false).ToList();
            // Free goods and TimesDKGoods lines are left out. Each of the four sums is rounded to
            // 3 places and the total to 2. Example: SingleDiscAmt 1, VIP 0.5 × 2 = 1,
            // DiscountByOne 0.2 × 2 = 0.4 and DiscountAmount 0 give 2.4.
            objSalesh.SingleTTLDiscAmt = decimal.Round(decimal.Round(lstDetail.Sum(p => p.SingleDiscAmt), 3) + decimal.Round(lstDetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(lstDetail.Sum(p => p.SalesQty * p.DiscountByOne), 3) + decimal.Round(lstDetail.Sum(p => p.DiscountAmount), 3), 2);

            // Each promotion type adds only the discount of lines flagged for it, again leaving
            // out TimesDKGoods lines.
            decimal dzDiscAmt = lstSales.Where(p => p.IsPromDzDis == true && p.TimesDKGoods == false).Sum(p => p.DzDiscountAmt);
            decimal groupDiscAmt = lstSales.Where(p => p.IsPromGroup == true && p.TimesDKGoods == false).Sum(p => p.GroupDiscountAmt);
            decimal tdDiscAmt = lstSales.Where(p => p.IsPromTd == true && p.TimesDKGoods == false).Sum(p => p.TdDiscountAmt);
            decimal hgDiscAmt = lstSales.Where(p => p.IsPromHg == true && p.TimesDKGoods == false).Sum(p => p.HgDiscountAmt);
            decimal fullVlaue = lstSales.Where(p => p.FixedFullOrgPrice == true && p.TimesDKGoods == false).Sum(p => p.FullMarkdownAmt);
            // Free goods are counted as a discount at their full retail value.
            decimal freeGoodsValue = lstSales.Where(p => p.FreeGoods == true).Sum(p => p.RetailPrice * p.SalesQty);
            // The total discount adds the single-item total, free goods, promotions, markdowns and
            // the whole-order discount. The whole-order part is what is left after taking away the
            // single-item total. Example: 2.4 + 5 + 1 + 0.6 = 9.0, so the whole-order part is 6.6.
            decimal finalTTLAmt = Decimal.Round((Decimal.Round(objSalesh.SingleTTLDiscAmt + freeGoodsValue + dzDiscAmt + groupDiscAmt + tdDiscAmt + hgDiscAmt + fullVlaue + ttlDiscAmt, 2)), 2);
            objSalesh.FullOrderTTLDiscAmt = finalTTLAmt - objSalesh.SingleTTLDiscAmt;
            // The header markdown comes from this instance's FullMarkdownAmt, while the line
            // markdown sum above only feeds the total.
            objSalesh.FullMarkdownAmt = this.FullMarkdownAmt;
            objSalesh.TTLDiscAmt = ttlDiscAmt;
            // The bill number is the type letter followed by the next number GetMaxSalesNo returns
            // for this POS.
            objSalesh.SalesNo = objSalesh.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(SysConfig.POSId, false, false);
            string serialNum = "";
            // A serial is built only when SalesNo has at least 8 characters. It joins today's
            // yyMMdd, the POSId and the last four characters of SalesNo; for POSId "01" and a
            // number ending in "0123" it ends in "010123". Otherwise it is empty.
            if (objSalesh.SalesNo.Length >= 8)
            {
                serialNum = DateTime.Now.ToString("yyMMdd") + objSalesh.POSId + objSalesh.SalesNo.Substring(objSalesh.SalesNo.Length - 4, 4);
            }
            objSalesh.SerialNum = serialNum;
            objSalesh.SalesTime = Utils.CurrentDateTimeToString;
            objSalesh.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
            objSalesh.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
            objSalesh.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            objSalesh.POSType = "M";
            // When cashiers count as salesmen and no salesman is set, the cashier becomes the
            // salesman and their deduct rate is loaded from the staff record.
            if (string.IsNullOrEmpty(objSalesh.SalesmanId1) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
            {
                objSalesh.SalesmanId1 = objSalesh.CashierId;
                objSalesh.SalesmanCode1 = objSalesh.CashierCode;
                objSalesh.SalesmanName1 = objSalesh.CashierName;
                StaffMaster staffmaster = StaffBLL.GetInstance().GetModel(objSalesh.SalesmanId1);
                objSalesh.SalesDeductRate = staffmaster.SalesDeductRate;
            }
            // The header is returned even when VerifyAmt rejects it, so callers must check flag
            // before saving.
            flag = true;
            if (!VerifyAmt(true,objSalesh,null))
            {
                flag = false;
            }
            return objSalesh;
        }

        /// <summary>
        /// 获取销售单据明细
        /// </summary>
        /// <param name="objSalesh"></param>
        /// <param name="saleDetails"></param>
        /// <returns></returns>
        private List<SalesDetailMaster> GetLstSaleDetail(SalesHMaster objSalesh, List<SalesDetailMaster> saleDetails, CustMaster objCust, decimal ttlFactPayAmt, decimal ttlDiscAmt,out bool flag)
        {
            // ShareALLDisAmt receives the header and the whole-order discount, and the loop works
            // on the list it returns.
            flag = true;
            List<SalesDetailMaster> lstSaleDetail = ShareALLDisAmt(objSalesh,saleDetails, ttlDiscAmt);
            // This is declared outside the loop so the customer's salesman is looked up once and
            // reused for each later line.
            StaffMaster salesManObj = null;
            foreach (SalesDetailMaster objSaleDetail in lstSaleDetail)
            {
                objSaleDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                objSaleDetail.SalesPrice = objSaleDetail.SellingPrice;
                objSaleDetail.StoreId = objSalesh.StoreId;
                objSaleDetail.StoreCode = objSalesh.StoreCode;
                objSaleDetail.CreatedBy = objSalesh.CreatedBy;
                objSaleDetail.CreatedTime = objSalesh.CreatedTime;
                objSaleDetail.SalesDate = objSalesh.SalesDate;
                objSaleDetail.SalesNo = objSalesh.SalesNo;
                objSaleDetail.SalesId = objSalesh.Id;
                
                objSaleDetail.SalesAmt = objSaleDetail.SellingAmt;
                // A free line gets no single-item discount. Otherwise its four single-item parts
                // are rounded to 2 places and added. The result matches the value put into
                // DisKeyValues below.
                objSaleDetail.SingleTTLDiscAmt = objSaleDetail.FreeGoods ? 0 : decimal.Round(objSaleDetail.DiscountByOne * objSaleDetail.SalesQty, 2) + objSaleDetail.DiscountAmount + decimal.Round(objSaleDetail.SingleDiscAmt, 2) + decimal.Round(objSaleDetail.VIPDiscAmt * objSaleDetail.SalesQty, 2);
                // A free line's whole retail value counts as an order-level discount; other lines
                // add their promotion, markdown and shared whole-order amounts.
                objSaleDetail.FullOrderTTLDiscAmt = objSaleDetail.FreeGoods ? decimal.Round(objSaleDetail.RetailPrice * objSaleDetail.SalesQty, 2) : objSaleDetail.DzDiscountAmt + objSaleDetail.GroupDiscountAmt + objSaleDetail.TdDiscountAmt + objSaleDetail.HgDiscountAmt + objSaleDetail.FullMarkdownAmt + objSaleDetail.TTLDiscAmt;
 
                // A failed amount check or a zero subtotal makes the method return null at once.
                // Lines already handled by then keep the changes made to them.
                if (!VerifyAmt(false, null, objSaleDetail))
                {
                    flag = false;   
                }
                //售价为零，就弹出提示框 并且不允许销售
                if (VerifySubtotal(objSaleDetail) == false)
                {
                    string msg = string.Format("当前商品[{0}]因售价为零,不允许销售！可能存在非正常修改商品价格,或者员工权限等原因，请检查！",
                        objSaleDetail.ItemName);
                    TLog.Log.SaveLogByBusiness(msg);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(msg);
                    flag = false;
                }
                if (!flag)
                {
                    return null;
                }
                // Define1 takes Define5 for plain items, or the dynamic attributes for other item
                // types. Define5 is then rebuilt as Define1;Define2 when both are set, or as
                // Define2 alone when Define1 is empty.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.YiRongBaoZun)
                {
                    string define1 = objSaleDetail.Define5;
                    if (objSaleDetail.ItemTypeE != ItemsType.Item)
                    {
                        define1 = GetSalesDynamicAttr(objSaleDetail);
                    }
                    objSaleDetail.Define1 = define1;
                    string define2 = objSaleDetail.Define2;
                    string newDefine5 = "";
                    if (!string.IsNullOrEmpty(define1))
                    {
                        if (!string.IsNullOrEmpty(define2))
                        {
                            newDefine5 = define1 + ";" + define2;
                        }
                    }
                    else
                    {
                        newDefine5 = define2;
                    }

                    // Define5 is overwritten only when the rebuilt value contains ';', and
                    // trailing semicolons are trimmed. For example, "A" and "B;" give "A;B".
                    // Values without a semicolon leave Define5 unchanged.
                    if (!string.IsNullOrEmpty(newDefine5) && newDefine5.Contains(";"))
                    {
                        newDefine5 = newDefine5.TrimEnd(new char[] { ';' });
                        objSaleDetail.Define5 = newDefine5;
                    }


                }

                // When batch data exists, the first DicBatchs entry supplies the batch number
                // (key) and the stock id (value).
                if (objSaleDetail.LstBatchs != null && objSaleDetail.LstBatchs.Count > 0 && objSaleDetail.DicBatchs != null && objSaleDetail.DicBatchs.Count > 0)
                {

                    objSaleDetail.batchStockId = objSaleDetail.DicBatchs.First().Value;
                    objSaleDetail.batchStockNo = objSaleDetail.DicBatchs.First().Key;
                }

                // An audit note with the cashier code is added for positive discounts. This must
                // run before the discount fields are zeroed at the end of the loop.
                objSaleDetail.Define4 += objSaleDetail.SingleDiscAmt > 0 ? string.Format("收银员{0},单品优惠金额:{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, objSaleDetail.SingleDiscAmt) : "";
                objSaleDetail.Define4 += objSaleDetail.TTLDiscAmt > 0 ? string.Format(" 收银员{0},整单改价优惠金额:{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, objSaleDetail.TTLDiscAmt) : "";

                var extDefine3 = objSaleDetail.Define3;
                if (!string.IsNullOrEmpty(extDefine3) && extDefine3.Contains(";"))
                {
                    // The part after the last ';' is cut off, for example "x;y;" becomes "x;y". A
                    // semicolon at position 0 leaves the value as it is.
                    int index = extDefine3.LastIndexOf(';');
                    if (index > 0)
                    {
                        objSaleDetail.Define3 = extDefine3.Substring(0, index);
                    }
                }

                // Values longer than 50 characters are cut to their first 49.
                if (!string.IsNullOrEmpty(objSaleDetail.Define3) && objSaleDetail.Define3.Length > 50)
                {
                    objSaleDetail.Define3 = objSaleDetail.Define3.Substring(0, 49);
                }

                //订单默认业务员和商品的业务员相同
                if (string.IsNullOrEmpty(objSaleDetail.SalespersonId) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                {
                    // A line with no salesperson takes the header's salesman, or the cashier when
                    // the header has none.
                    objSaleDetail.SalespersonId = string.IsNullOrEmpty(objSalesh.SalesmanId1) ? objSalesh.CashierId : objSalesh.SalesmanId1;
                    objSaleDetail.SalespersonCode = string.IsNullOrEmpty(objSalesh.SalesmanCode1) ? objSalesh.CashierCode : objSalesh.SalesmanCode1;
                    objSaleDetail.SalespersonName = string.IsNullOrEmpty(objSalesh.SalesmanName1) ? objSalesh.CashierName : objSalesh.SalesmanName1;
                    objSaleDetail.SalesDeductRate = objSalesh.SalesDeductRate;
                }

                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.RuiYe)
                {
                    // The same two discount totals computed above are recorded under the keys
                    // "SingleDiscAmt" and "FullDiscAmt".
                    objSaleDetail.DisKeyValues.Add("SingleDiscAmt", objSaleDetail.FreeGoods ? 0 : decimal.Round(objSaleDetail.DiscountByOne * objSaleDetail.SalesQty,2)
                        + objSaleDetail.DiscountAmount + decimal.Round(objSaleDetail.SingleDiscAmt, 2) + decimal.Round(objSaleDetail.VIPDiscAmt * objSaleDetail.SalesQty, 2));
                    objSaleDetail.DisKeyValues.Add("FullDiscAmt", objSaleDetail.FreeGoods ? decimal.Round(objSaleDetail.RetailPrice * objSaleDetail.SalesQty, 2) 
                        : objSaleDetail.DzDiscountAmt + objSaleDetail.GroupDiscountAmt + objSaleDetail.TdDiscountAmt + objSaleDetail.HgDiscountAmt + objSaleDetail.FullMarkdownAmt + objSaleDetail.TTLDiscAmt);
                }

                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.RuiYe)
                {
                    if (objSaleDetail.LstDetailBonus != null && objSaleDetail.LstDetailBonus.Count > 0)
                    {
                        // Earlier workType 1 entries are dropped, and at most one is added back at
                        // the end of this branch. The remaining entries get the customer (empty
                        // strings when none is given) and the cost, with the cost amount rounded
                        // to 3 places.
                        objSaleDetail.LstDetailBonus.RemoveAll(b => b.workType == 1);
                        objSaleDetail.LstDetailBonus.ForEach(b =>
                        {
                            b.custId = objCust != null ? objCust.id : "";
                            b.custCode = objCust != null ? objCust.custCode : "";
                            b.custName = objCust != null ? objCust.custName : "";
                            b.costPrice = objSaleDetail.CostPrice;
                            b.costAmt = Decimal.Round(objSaleDetail.CostPrice * objSaleDetail.SalesQty, 3);
                        });
                    }
                    else if (objSaleDetail.LstDetailBonus == null)
                    {
                        objSaleDetail.LstDetailBonus = new List<SalesDetailBonusMaster>();
                    }

                    SalesDetailBonusMaster salesmanBouns = null;
                    if (!string.IsNullOrEmpty(objSaleDetail.SalespersonId))
                    {
                        // A bonus entry is created for the line's salesperson when there is one.
                        salesmanBouns = GetSalesDetailBonus(objSaleDetail.SalespersonId, "", "", objSaleDetail.SalespersonId, objSaleDetail.SalespersonCode, objSaleDetail.SalespersonName, null, objCust, objSaleDetail, salesManObj);
                    }
                    // The customer's own salesman is looked up only once per call, at the first
                    // line where none has been found yet.
                    if (salesManObj == null && objCust != null && !string.IsNullOrEmpty(objCust.salesManId))
                    {
                        salesManObj = GetSalesMan(objCust.salesManId);
                    }

                    if (salesManObj != null)
                    {
                        // Without a salesperson bonus, the entry goes to the customer's salesman.
                        // Otherwise that salesman is recorded on the existing entry as the
                        // customer's owner.
                        if (salesmanBouns == null)
                        {
                            salesmanBouns = GetSalesDetailBonus(salesManObj.Id, "", "", "", "", "", null, objCust, objSaleDetail, salesManObj);
                        }
                        else
                        {
                            salesmanBouns.custBelongManId = salesManObj.Id;
                            salesmanBouns.custBelongManCode = salesManObj.StaffCode;
                            salesmanBouns.custBelongManName = salesManObj.StaffName;
                        }
                    }

                    //激励

                    if (salesmanBouns != null)
                    {
                        salesmanBouns.workType = 1;
                        objSaleDetail.LstDetailBonus.Add(salesmanBouns);
                    }
                }
                // Once every derived value and note is built, the original discount fields are
                // zeroed. The line keeps its discounts only in SingleTTLDiscAmt and
                // FullOrderTTLDiscAmt.
                objSaleDetail.SingleDiscPrice = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.SingleDiscAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.DiscountAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.DiscountAmount = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.VIPDiscAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.DzDiscountAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.GroupDiscountAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.TdDiscountAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.HgDiscountAmt = Common.Utils.stringToDecimal("0.00");
                objSaleDetail.TTLDiscAmt = Common.Utils.stringToDecimal("0.00");

            }
            // The returned list holds the line objects given by ShareALLDisAmt, changed in place.
            return lstSaleDetail;
        }

        /// <summary>
        /// Pay line with only a remark: no transaction id, pay type or merchant.
        /// </summary>
        public SalesPayMaster GetSalePay(SalesHMaster objSalesh, PaymentMaster payment, string strRemark)
        {
            return GetSalePay(objSalesh, payment, string.Empty, strRemark, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// One pay line for the header's whole SalesAmt. payType is stored in Define1 and the
        /// merchant id in Define2. IsAllowChange is true only when the payment's AllowChange equals
        /// 1.
        /// </summary>
        public SalesPayMaster GetSalePay(SalesHMaster objSalesh, PaymentMaster payment, string strLklRemark,string strRemark, string strPayTransId, string payType,string strMerchantId)
        {
            SalesPayMaster objSalesPay = new SalesPayMaster();
            objSalesPay.Id = Utils.GuidToStringID();
            objSalesPay.POSId = SysConfig.POSId;
            objSalesPay.ChangeFlag = 0;
            objSalesPay.PayCode = payment.PayCode;
            objSalesPay.PayId = payment.Id;
            objSalesPay.IsAllowChange = payment.AllowChange == 1 ? true : false;
            objSalesPay.PayName = payment.PayName;
            objSalesPay.PayDate = Utils.CurrentDateToString;
            objSalesPay.PayAmt = objSalesh.SalesAmt;
            objSalesPay.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            objSalesPay.PayTransId = strPayTransId;
            objSalesPay.LklRemark = strLklRemark;
            objSalesPay.Remark = strRemark;
            objSalesPay.Define1 = payType;
            objSalesPay.OnlinePay = payment.OnlinePay;
            objSalesPay.Define2 = strMerchantId;
            objSalesPay.AllowPoint = payment.AllowPoint;
            objSalesPay.CreatedBy = objSalesh.CreatedBy;
            objSalesPay.CreatedTime = objSalesh.CreatedTime;
            objSalesPay.SalesId = objSalesh.Id;
            objSalesPay.SalesNo = objSalesh.SalesNo;
            objSalesPay.StoreCode = objSalesh.StoreCode;
            objSalesPay.StoreId = objSalesh.StoreId;
            objSalesPay.SalesId = objSalesh.Id;
            objSalesPay.CashierId = objSalesh.CashierId;
            objSalesPay.CashierCode = objSalesh.CashierCode;
            objSalesPay.CashierName = objSalesh.CashierName;
            objSalesPay.HandoverId = objSalesh.HandoverId;
            return objSalesPay;
        }


        /// <summary>
        /// The ledger is built only for "S" or "W" bills with a member who has isPoint equal to 1
        /// and points switched on. Wholesale also needs wholesale points allowed. In every other
        /// case the method returns null.
        /// </summary>
        public List<PointLedgerMaster> GetLstPointLedger(SalesHMaster objSalesh, List<SalesDetailMaster> saleDetails, decimal pcPayAmt, CustMaster objCust, out PointLedgerMaster objPoint)
        {
           List<PointLedgerMaster> lstPointLedger = null;
           objPoint = null;
           if (objSalesh.SalesType == "S" || objSalesh.SalesType == "W")
           {
               if (objCust != null)
               {
                   if (objCust.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
                   {
                       //根据商品是否收集积分对st1格式单据重新计算单据总积分
                       if ((SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Whole &&
                           SysConfig.GetInstance().G_CustPointConfig.bCustAllowWholesPoint) ||
                           SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail)
                       {
                           // Any exception from GetPointLedgers is dropped, leaving both the list
                           // and objPoint null, so the sale goes on without a point entry.
                           try
                           {
                               objPoint = GetPointLedgers(objSalesh,saleDetails, objCust, pcPayAmt);

                               if (objPoint != null)
                               {
                                   // When a point entry is produced, the list holds exactly that
                                   // one entry, which is also returned through objPoint.
                                   lstPointLedger = new List<PointLedgerMaster>();
                                   lstPointLedger.Add(objPoint);
                               }


                           }
                           catch
                           {
                           }
                       }
                   }
               }
           }
           // For member bills the pre-sale balance is read again from the customer, whether or not
           // a ledger was built.
           if (!string.IsNullOrEmpty(objSalesh.CustId))//积分用于抵扣时 前一积分余额
           {
               objSalesh.BeforeTTLPoint = objCust.ttlPoints;
           }
            return lstPointLedger;
        }
    }
}
