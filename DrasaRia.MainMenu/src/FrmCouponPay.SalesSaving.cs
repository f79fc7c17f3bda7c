/*
 * Saves a sale paid coupon-first and resets the form afterwards. SaveSalesData builds a sales
 * header from form state, lstSalesDetail and the payment list. It stamps the header's ids onto
 * cloned detail lines and onto the payment lines, and places all of them on the shared
 * CurrentSalesCommmon object. It then passes that object to SalesCommonBLL.SaveSalesNo and prints
 * the receipt only if the save succeeds. clearData empties lstSalesDetail, so it must run after
 * SaveSalesData; run earlier, the header quantity and amounts would sum to zero.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : BaseForm
    {
        /// <summary>
        /// 保存销售单主方法
        /// </summary>
        public bool SaveSalesData(List<SalesPayMaster> lstSalesPay,
            decimal PayableAmt)
        {
            // Any exception is logged with the sales number and turns into a false result.
            try
            {
                // Stays false unless SaveSalesNo reports success. In the header below,
                // SingleTTLDiscAmt covers non-free lines only: it adds SingleDiscAmt,
                // VIPDiscAmt×qty, DiscountByOne×qty and DiscountAmount, rounds each sum to 3
                // places and the total to 2. SalesNo is "S" plus the number returned by
                // GetMaxSalesNo.
                bool isSave = false;
                //销售单主信息
                CurrentSalesCommmon.objSalesH = new SalesHMaster
                {
                    Id = Utils.GuidToStringID(),
                    StoreCode = StoreCode,
                    StoreId = StoreId,
                    ChangeAmt = 0,
                    CreatedBy = StaffId,
                    CreatedTime = SysConfig.CurrentDateTimeString,
                    Remark = PayRemark,
                    salesDetailMasterslist = lstSalesDetail,
                    POSId = POSId,
                    SalesDate = DrasaRia.Common.Utils.CurrentDateToString,
                    SalesQty = decimal.Round(lstSalesDetail.Sum(p => p.SalesQty),
                          SysConfig.GetInstance().G_BaseParamConfig.QtyNumber),
                    POSType = "M",
                    AutoSalesRemind = 0,
                    RetailAmt = decimal.Round(lstSalesDetail.Sum(p => p.RetailPrice * p.SalesQty), 2),
                    SalesAmt = ConvertData.GetDecimalValue(PayableAmt),
                    PayAmt = decimal.Round(lstSalesPay.Sum(p => p.PayAmt), 2),
                    ///总单独商品折扣
                    SingleTTLDiscAmt = decimal.Round(decimal.Round(lstSalesDetail.Where(p => p.FreeGoods == false).ToList().Sum(p => p.SingleDiscAmt), 3)
                    + decimal.Round(lstSalesDetail.Where(p => p.FreeGoods == false).ToList().Sum(p => p.VIPDiscAmt * p.SalesQty), 3)
                    + decimal.Round(lstSalesDetail.Where(p => p.FreeGoods == false).ToList().Sum(p => p.SalesQty * p.DiscountByOne), 3)
                    + decimal.Round(lstSalesDetail.Where(p => p.FreeGoods == false).ToList().Sum(p => p.DiscountAmount), 3), 2),
                    FullOrderTTLDiscAmt = 0,
                    FullMarkdownAmt = 0,
                    SalesType = "S",
                    SalesNo = string.Format("{0}{1}", "S",
                    SalesHBLL.GetInstance().GetMaxSalesNo(POSId,
                    (SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1"))),//销售单号
                    SerialNum = string.Empty,
                    SalesTime = SysConfig.CurrentDateTimeString,
                    CashierId = StaffId,
                    CashierName = StaffName,
                    CashierCode = StaffCode,
                    RoundAmt = 0,
                    HandoverId = SysConfig.GetInstance().HandoverHId,
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName
                };
                // The length check keeps Substring in range. SerialNum is six date digits, then
                // POSId, then the last four characters of SalesNo; "S0000123" on POS "02" ends in
                // "020123".
                if (CurrentSalesCommmon.objSalesH.SalesNo.Length >= 8)
                {
                    CurrentSalesCommmon.objSalesH.SerialNum = DateTime.Now.ToString("yyMMdd") + CurrentSalesCommmon.objSalesH.POSId
                        + CurrentSalesCommmon.objSalesH.SalesNo.Substring(CurrentSalesCommmon.objSalesH.SalesNo.Length - 4, 4);
                }
                //销售单明细表
                var lstCloneSalesDetail = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSalesDetail);
                // The edits below go to the list returned by DeepClone, which is the one saved as
                // lstSalesDetail. The header's salesDetailMasterslist still points at the form's
                // own list.
                if (lstCloneSalesDetail != null)
                    lstCloneSalesDetail.ForEach(p =>
                    {
                        p.id = Utils.GuidToStringID();
                        p.SalesPrice = p.SellingPrice;
                        p.StoreId = CurrentSalesCommmon.objSalesH.StoreId;
                        p.StoreName = CurrentSalesCommmon.objSalesH.StoreName;
                        p.StoreCode = CurrentSalesCommmon.objSalesH.StoreCode;
                        p.CreatedBy = CurrentSalesCommmon.objSalesH.CreatedBy;
                        p.CreatedTime = CurrentSalesCommmon.objSalesH.CreatedTime;
                        p.SalesDate = CurrentSalesCommmon.objSalesH.SalesDate;
                        p.SalesNo = CurrentSalesCommmon.objSalesH.SalesNo;
                        p.SalesId = CurrentSalesCommmon.objSalesH.Id;
                        p.SalesAmt = p.SellingAmt;
                        // Free goods get 0.00, a zero with two decimal places. Otherwise the
                        // line's discounts are summed: DiscountByOne 0.5 × qty 3 = 1.50, plus
                        // DiscountAmount 1, plus SingleDiscAmt 0.333 rounded to 0.33, plus VIP 0,
                        // gives 2.83.
                        p.SingleTTLDiscAmt = p.FreeGoods ? new decimal(0, 0, 0, false, 2) : decimal.Round(p.DiscountByOne * p.SalesQty, 2)
                        + p.DiscountAmount + decimal.Round(p.SingleDiscAmt, 2)
                        + decimal.Round(p.VIPDiscAmt * p.SalesQty, 2);
                        // For free goods the whole retail value counts as order discount: price
                        // 12.5 × qty 2 = 25.00. Other lines add their group, full-markdown and
                        // order discounts.
                        p.FullOrderTTLDiscAmt = p.FreeGoods ? decimal.Round(p.RetailPrice * p.SalesQty, 2) : (p.GroupDiscountAmt + p.FullMarkdownAmt + p.TTLDiscAmt);
                        // The separate discount fields are cleared so only the two totals above
                        // are saved. This must stay after those lines, because they read these
                        // fields.
                        p.SingleDiscPrice = new decimal(0, 0, 0, false, 2);
                        p.SingleDiscAmt = new decimal(0, 0, 0, false, 2);
                        p.DiscountAmt = new decimal(0, 0, 0, false, 2);
                        p.DiscountAmount = new decimal(0, 0, 0, false, 2);
                        p.VIPDiscAmt = new decimal(0, 0, 0, false, 2);
                        p.SingleDiscAmt = new decimal(0, 0, 0, false, 2);
                        p.GroupDiscountAmt = new decimal(0, 0, 0, false, 2);
                        p.TTLDiscAmt = new decimal(0, 0, 0, false, 2);
                        p.HandoverId = CurrentSalesCommmon.objSalesH.HandoverId;
                        // In catering mode Define1 takes the item attributes: Define5 for sold
                        // products, otherwise the attributes from GetSalesDynamicAttr.
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.餐饮)
                        {
                            var atts = p.Define5;
                            if (p.ItemTypeE != ItemsType.销售产品)
                                atts = CommonSales.GetSalesDynamicAttr(p);

                            p.Define1 = atts;
                            var attr = p.Define2;
                            var combinedAttrs = "";
                            // Define5 becomes "attrs;remark" when both are present, or just the
                            // Define2 remark when there are no attrs. If there are attrs but no
                            // remark, Define5 is left as it was.
                            if (!string.IsNullOrEmpty(atts))
                            {
                                if (!string.IsNullOrEmpty(attr))
                                {
                                    combinedAttrs = atts + ";" + attr;
                                }
                            }
                            else //只是属性为空，单菜备注不为空
                            {
                                combinedAttrs = attr;
                            }
                            if (!string.IsNullOrEmpty(combinedAttrs))
                            {
                                p.Define5 = combinedAttrs;
                            }
                        }
                    });
                //销售单付款表
                lstSalesPay.ForEach(p =>
                {
                    // Every payment line gets a fresh id and the header's id, number, store,
                    // creator and handover, which link it to this sale.
                    p.Id = Utils.GuidToStringID();
                    p.CreatedBy = CurrentSalesCommmon.objSalesH.CreatedBy;
                    p.CreatedTime = CurrentSalesCommmon.objSalesH.CreatedTime;
                    p.SalesId = CurrentSalesCommmon.objSalesH.Id;
                    p.SalesNo = CurrentSalesCommmon.objSalesH.SalesNo;
                    p.StoreCode = CurrentSalesCommmon.objSalesH.StoreCode;
                    p.StoreId = CurrentSalesCommmon.objSalesH.StoreId;
                    p.SalesId = CurrentSalesCommmon.objSalesH.Id;
                    p.HandoverId = CurrentSalesCommmon.objSalesH.HandoverId;
                });

                // Stays true only when the store has no ParentId. SaveSalesNo receives it as its
                // second argument.
                CurrentSalesCommmon.objSalesH.CustBalance = 0;
                bool operationRelatedTotalStorage = true;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    operationRelatedTotalStorage = false;
                }

                // The same precision setting that rounded the header's SalesQty is copied onto
                // each saved line.
                int qtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;

                lstCloneSalesDetail.ForEach(p =>
                {
                    p.QtyNumber = qtyNumber;
                });

                // CurrentSalesCommmon carries everything that SaveSalesNo and PrintSalesByModel
                // read.
                CurrentSalesCommmon.TradeType = SysConfig.GetInstance().TradeType;
                CurrentSalesCommmon.objSalesH = CurrentSalesCommmon.objSalesH;
                CurrentSalesCommmon.lstSalesDetail = lstCloneSalesDetail;
                CurrentSalesCommmon.lstSalesPay = lstSalesPay;
                // Only the first point-ledger entry gets the header's BeforeTTLPoint, and only
                // when the ledger is non-empty. That header value is not set in this method.
                if (CurrentSalesCommmon.pointLedger != null && CurrentSalesCommmon.pointLedger.Count > 0)
                {
                    CurrentSalesCommmon.pointLedger[0].beforePointValue = CurrentSalesCommmon.objSalesH.BeforeTTLPoint;
                }

                // GroupSalesCost is true only when the BaseGroupCost setting is "1".
                CurrentSalesCommmon.GroupSalesCost = (SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1");
                ResultModel<string> objMsg = SalesCommonBLL.GetInstance().SaveSalesNo
                     (CurrentSalesCommmon, operationRelatedTotalStorage, SysConfig.GetInstance().StoreSysCodeIsNull, 0);
                // The receipt is printed only after a successful save. On failure the cashier sees
                // "核券失败" and the result's ErrorCode is logged, and the method returns false.
                if (objMsg.IsSuccess)
                {
                    CommonBasePrint.PrintSalesByModel(CurrentSalesCommmon, base.SalesStatus, base.AllowPrint, null);
                    Log.SaveLogOnlinePay(string.Format("先券后物收银销售单成功,销售单号:{0}", CurrentSalesCommmon.objSalesH.SalesNo));
                    isSave = true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("核券失败", "核券");
                    Log.SaveLogOnlinePay(string.Format("先券后物收银销售单失败,销售单号:{0},失败原因:{1}", CurrentSalesCommmon.objSalesH.SalesNo, objMsg.ErrorCode));
                }
                return isSave;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("先券后物收银销售单失败,销售单号:{0},失败原因:{1}", CurrentSalesCommmon.objSalesH.SalesNo, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Resets the paid amount, return id, remark, the coupon controls, and the coupon, ticket
        /// and detail lists, ready for the next sale.
        /// </summary>
        public void clearData()
        {
            this.payActAmt = 0;
            this.ReturnTransId = string.Empty;
            this.PayRemark = string.Empty;
            this.flpCoupon.Controls.Clear();
            this.lstcoupExchangItems.Clear();
            this.lstThisTicket.Clear();
            this.lstSuccedTicket.Clear();
            this.lstSalesDetail.Clear();
        }
    }
}
