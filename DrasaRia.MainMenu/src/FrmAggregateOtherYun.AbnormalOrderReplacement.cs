/*
 * Back-fills an abnormal order as a completed sale and shows it on the form. The query methods
 * check whether the selected order (lstSelect) was paid through online pay, a member recharge
 * ledger or a prepaid card, and hand back a third-party order id. ReplacementOrder takes such a
 * paid flag and id and builds the sales header and a single pay line. It then gets
 * discount-allocated detail lines from ShareALLDisAmt and saves everything through SalesCommonBLL.
 * The allocation helpers read form fields (FullMarkdownAmt, FullOrderDiscountAmt, TTLDiscAmt,
 * RoundAmt), so ReplacementOrder sets the first two and RoundAmt from the header before it calls
 * ShareALLDisAmt.
 */
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// 补单处理
        /// </summary>
        /// <param name="isQueryOK"></param>
        /// <param name="ThirdOrderId"></param>
        /// <param name="strSalesId"></param>
        /// <returns></returns>
        public bool ReplacementOrder(bool isQueryOK, string ThirdOrderId, out string strSalesId)
        {
            // Any exception in header, pay or detail building lands in the catch below, which logs
            // it, clears strSalesId and returns false.
            try
            {
                // The recorded creation time of the abnormal order becomes the sale, pay and
                // detail time, and sets the sales date. It must be a string Convert.ToDateTime can
                // parse.
                string payTime = lstSelect.CreatedTime;

                // The original cashier is captured before the header is changed, so it can be kept
                // when present and replaced by the current staff member when empty.
                string cashierId = lstSelect.objSalesH.CashierId;
                string cashierName = lstSelect.objSalesH.CashierName;
                string cashierCode = lstSelect.objSalesH.CashierCode;

                // The selected order's own header object is reused and modified in place, so
                // lstSelect.objSalesH carries every change made below.
                SalesHMaster objSalesHMaster = lstSelect.objSalesH;
                // An existing header Id is kept. A new GUID-based id is created only when it is
                // null or empty.
                objSalesHMaster.Id = objSalesHMaster.Id != "" && !String.IsNullOrEmpty(objSalesHMaster.Id) ? objSalesHMaster.Id : Common.Utils.GuidToStringID().ToString();
                objSalesHMaster.StoreCode = StoreId;
                objSalesHMaster.StoreId = StoreId;
                objSalesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                objSalesHMaster.ChangeAmt = 0m;
                objSalesHMaster.CreatedBy = StaffId; //操作这里我使用当前店员
                objSalesHMaster.CreatedTime = payTime;
                // The remark records whether the payment was confirmed by a query (isQueryOK) and
                // who did the back-fill.
                objSalesHMaster.Remark = (isQueryOK == true) ? "该单据为手动补单(已支付),补单人:" + StaffName : "该单据为手动补单,补单人:" + StaffName;
                objSalesHMaster.POSId = POSId;
                objSalesHMaster.POSType = "S";
                objSalesHMaster.SalesType = "S";
                objSalesHMaster.SalesDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                // Example: quantities 1.2345 and 2 with QtyNumber 2 sum to 3.2345. "N2" formats
                // this as "3.23", which is parsed back and rounded again, giving header SalesQty
                // 3.23.
                decimal totalOut = lstSelect.lstSalesDetail.Sum(p => p.SalesQty);
                decimal quutyTmp = decimal.Parse(totalOut.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                objSalesHMaster.SalesQty = decimal.Round(quutyTmp, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                objSalesHMaster.PayAmt = lstSelect.PayAmt;
                bool tmpbl = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
                // A new sales number is drawn for this POS, and the sales type "S" is put in front
                // of it.
                string tmpSalesNo = SalesHBLL.GetInstance().GetMaxSalesNo(POSId,true);
                objSalesHMaster.SalesNo = objSalesHMaster.SalesType  + tmpSalesNo;

                string serial = string.Empty;
                // The serial number is built only when the sales number has at least 8 characters;
                // otherwise it stays empty. It is today's yyMMdd plus the POS id plus the last
                // four characters of the sales number.
                if(objSalesHMaster.SalesNo.Length>=8)
                {
                    serial = System.DateTime.Now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length-4,4);

                }
                objSalesHMaster.SerialNum = serial;


                string strGuidTmp = objSalesHMaster.Id;
                // The out value is set here, so a successful path returns the header id. An
                // exception raised later still resets it to empty in the catch.
                strSalesId = objSalesHMaster.Id;
                //特例:按实际支付时间回传
                objSalesHMaster.SalesTime = payTime;
                objSalesHMaster.CashierId = !string.IsNullOrEmpty(cashierId)?cashierId: StaffId;
                objSalesHMaster.CashierName = !string.IsNullOrEmpty(cashierName) ? cashierName : StaffName;
                objSalesHMaster.CashierCode = !string.IsNullOrEmpty(cashierCode) ? cashierCode : StaffCode;
                // This value replaces the "S" written above and is the POS type that gets saved.
                objSalesHMaster.POSType = "M";
                // These form fields are what ShareFullMarkdownAmt, ShareOrderDiscountAmt and
                // DivideEveryItem read, so they must be set before ShareALLDisAmt runs.
                this.FullMarkdownAmt = objSalesHMaster.FullMarkdownAmt;
                this.FullOrderDiscountAmt = objSalesHMaster.FullOrderDiscount;
                this.RoundAmt = objSalesHMaster.RoundAmt;
                decimal retailAmt_Elec = 0m;
                decimal retailAmt_Normal = 0m;

                ////新增需求，自定义电子条码规则为FFWWWWWNNNNNEC且有电子条码商品时，电子商品的零售合计计算为电子标签上金额  解决in 单票零售金额计算问题
                if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                {
                    //返回的零售金额
                    retailAmt_Elec = decimal.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && !p.IsDiscount && !p.IsVIPDiscount).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);
                }
                else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {
                    // Under this rule every electronic-barcode line is valued as retail price
                    // times quantity. Under the two longer rules only undiscounted lines with a
                    // nonzero original amount count, using OrgSalesAmt plus SingleDiscAmt. Any
                    // other rule leaves retailAmt_Elec at 0.
                    retailAmt_Elec = decimal.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
                }
                // Non-electronic lines always use retail price times quantity, so the header
                // retail amount is the two parts added and rounded to 2 decimals.
                retailAmt_Normal = decimal.Round(lstSelect.lstSalesDetail.FindAll(p => !p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
                objSalesHMaster.RetailAmt = decimal.Round(retailAmt_Normal + retailAmt_Elec, 2);
                // The sales amount is the amount actually paid, not the sum of the detail lines.
                objSalesHMaster.SalesAmt = lstSelect.PayAmt;
                // Only non-free lines (IsFree "0") add to the header discount and VIP discount.
                // Each unit discount is multiplied by quantity and the sum is rounded to 2
                // decimals.
                objSalesHMaster.DiscountAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.DiscountByOne * p.SalesQty), 2);
                objSalesHMaster.VIPDiscAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => TData.DataParse.GetDecimal(p.VIPDiscAmt) * p.SalesQty), 2);

                //付款单付
                lstSalesPay = new List<SalesPayMaster>();
                // The payment definition is looked up by the order's pay code, and its Id, PayName
                // and AllowChange fill the pay line.
                this.CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(lstSelect.PayCode);
                SalesPayMaster objSalesPayMaster = new SalesPayMaster();
                // When the payment was confirmed, the pay line shares the header id; otherwise it
                // gets its own new id.
                objSalesPayMaster.Id = isQueryOK == true ? objSalesHMaster.Id : Common.Utils.GuidToStringID().ToString(); //必须写入一致的订单号
                objSalesPayMaster.ChangeFlag = 0;
                objSalesPayMaster.PayCode = lstSelect.PayCode;
                objSalesPayMaster.PayId = CurrentPayment.Id;
                objSalesPayMaster.POSId = POSId;
                objSalesPayMaster.StoreId = StoreId;
                objSalesPayMaster.PayName = CurrentPayment.PayName;
                objSalesPayMaster.StoreCode = StoreId;
                objSalesPayMaster.PayDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                objSalesPayMaster.PayAmt = lstSelect.PayAmt;
                // The id returned by the query method is stored as the payment transaction id.
                objSalesPayMaster.PayTransId = ThirdOrderId;
                objSalesPayMaster.IsAllowChange = CurrentPayment.AllowChange == 1 ? true : false;
                objSalesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                // The document number is copied into LklRemark only for the HLMPayCode payment and
                // only when it is not empty.
                objSalesPayMaster.LklRemark = objSalesPayMaster.PayCode == SysConfig.HLMPayCode && !String.IsNullOrEmpty(lstSelect.DocNo) ? lstSelect.DocNo : String.Empty;
                objSalesPayMaster.Remark = (isQueryOK == true) ? "该单据为手动补单(已支付)" : "该单据以记账方式手动补单";
                //支付方式
                objSalesPayMaster.Define1 = lstSelect.Remark == null ? "微信" : lstSelect.Remark == "WXPAY" ? "微信" : lstSelect.Remark == "ALIPAY" ? "支付宝" : "微信";
                // The replacement always has exactly one pay line, numbered 1.
                objSalesPayMaster.LineNo = 1;
                lstSalesPay.Add(objSalesPayMaster);
                //付款单付
                lstSalesPay.ForEach(p =>
                {
                    // The pay line is linked to the header by id and sales number and copies the
                    // header's store and cashier, so these header values must already be final.
                    p.CreatedBy = objSalesHMaster.CreatedBy; //操作这里我使用当前店员
                    p.CreatedTime = payTime;
                    p.SalesId = objSalesHMaster.Id;
                    p.SalesNo = objSalesHMaster.SalesNo;
                    p.StoreCode = objSalesHMaster.StoreCode;
                    p.StoreId = objSalesHMaster.StoreId;
                    p.SalesId = objSalesHMaster.Id;
                    p.CashierId = objSalesHMaster.CashierId;
                    p.CashierCode = objSalesHMaster.CashierCode;
                    p.CashierName = objSalesHMaster.CashierName;
                });

                // The pay list is attached to lstSelect because SaveSalesNo takes lstSelect as the
                // whole sale.
                lstSelect.lstSalesPay = lstSalesPay;
                // Allocation works on a deep clone of the details. The original lines are replaced
                // only at the assignment to lstSelect.lstSalesDetail further down.
                List<SalesDetailMaster> lstSalesDetailMaster = ShareALLDisAmt(objSalesHMaster);//给商品分摊折扣
                lstSalesDetailMaster.ForEach(p =>
                {
                    // Each detail line gets a fresh id and is stamped with the header's store,
                    // creator, time, date, sales number and id.
                    p.id = Common.Utils.GuidToStringID();
                    p.StoreId = objSalesHMaster.StoreId;
                    p.StoreCode = objSalesHMaster.StoreCode;
                    p.CreatedBy = objSalesHMaster.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                    p.SalesNo = objSalesHMaster.SalesNo;
                    p.SalesId = objSalesHMaster.Id;
                    p.SalesType = "S";
                    p.SalesAmt = p.SellingAmt;
                    // A free line (IsFree "1") counts its whole retail value as discount and has
                    // zero VIP, total and single discounts. Other lines turn unit discounts into
                    // line totals rounded to 2 decimals.
                    p.DiscountAmt = p.IsFree == "1" ? decimal.Round(p.RetailPrice * p.SalesQty, 2) : decimal.Round(p.DiscountByOne * p.SalesQty, 2);
                    // VIPDiscAmt is turned from a per-unit value into a line total here, before
                    // SingleTTLDiscAmt reads it two steps later.
                    p.VIPDiscAmt = p.IsFree == "1"?0.00M: decimal.Round(TData.DataParse.GetDecimal(p.VIPDiscAmt) * p.SalesQty, 2);
                    // The member share written by ShareTTLDiscAmt is added to the order-discount
                    // share in DiscountAmount and to the line's single discount.
                    p.TTLDiscAmt =p.IsFree=="1"?0.00M: p.TTLDiscAmt + p.DiscountAmount + decimal.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    p.SingleDiscAmt =p.IsFree=="1"?0.00M: decimal.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    p.SingleTTLDiscAmt = p.DiscountAmt + TData.DataParse.GetDecimal(p.VIPDiscAmt) + p.SingleDiscAmt;
                    // Example: FullMarkdownAmt 3.00 and TTLDiscAmt 1.50 give FullOrderTTLDiscAmt
                    // 4.50.
                    p.FullOrderTTLDiscAmt = p.FullMarkdownAmt + p.TTLDiscAmt;
                    p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
                });

                bool isSameStore = true;
                // A store with a parent id is saved as not the same store.
                if (!String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    isSameStore = false;
                }
                lstSelect.lstSalesDetail = lstSalesDetailMaster;
                lstSelect.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1" ? true : false;
                // Only the IsSuccess flag of the save result decides the return value. A failed
                // save returns false without logging.
                bool isTrue = SalesCommonBLL.GetInstance().SaveSalesNo(lstSelect, isSameStore, SysConfig.GetInstance().StoreSysCodeIsNull).IsSuccess;
                if (isTrue)
                {
                    //记录一下日最大号值
                    SalesHBLL.nDayMaxNo++;
                    DailyOperateLog.SaveOpeLog("18", string.Format("在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}",objSalesHMaster.SalesNo,StaffName,lstSelect.PayAmt,CurrentPayment.PayName), null, null);
                    TLog.Log.SaveLogOnlinePay(string.Format("手动补单成功,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode,StaffName));
                    // After saving, the pending entry keyed by the order's TableSalesNo is passed
                    // to ReplaceOrder for removal.
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                strSalesId = String.Empty;
                TLog.Log.SaveLogOnlinePay(string.Format("手动补单失败,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},错误码:{4}",lstSelect.objSalesH.SalesNo,lstSelect.PayAmt, lstSelect.PayCode, StaffName,ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Queries the online pay service for the selected order. It returns true and the service's
        /// ThreeOrderID only when both return_code and result_code equal PayCode.PaySUCCESS,
        /// ignoring case.
        /// </summary>
        public bool OnlinePayQuery(out string ThirdOrderId)
        {
            try
            {
                QueryPayMaster queryPayMaster = new QueryPayMaster();
                queryPayMaster.PayOrder = lstSelect.tableName;  //支付订单号  只有支付宝需要
                // The channel is always sent as "WXPAY", whatever the pay code is.
                queryPayMaster.PayChannel = "WXPAY";            //查询通道
                queryPayMaster.PayWay = lstSelect.PayCode;      //支付方式 
                queryPayMaster.QueryOrder = lstSelect.tableId;//单据号  原订单号 对应扫码支付接口的 tableId字段
                queryPayMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                queryPayMaster.StoreId = StoreId;
                queryPayMaster.DeviceNo = POSId;
                queryPayMaster.PayAuthNo = lstSelect.custCode;
                // The pay date is sent as yyyyMMdd from the order's creation time. When that time
                // is an empty string, today's date is used.
                queryPayMaster.PayTime = lstSelect.CreatedTime != "" ? System.Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyyMMdd") : System.DateTime.Now.ToString("yyyyMMdd");
                if (queryPayMaster.PayWay == SysConfig.LSYPayCode)
                {
                    // For the LSYPayCode payment, the PayTime field carries the order's document
                    // number instead of a date.
                    queryPayMaster.PayTime = lstSelect.DocNo;
                }
                TLog.Log.SaveLogOnlinePay(string.Format("[手动补单]在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}", lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
                // A failure returned by the service gives false with an empty id. An exception
                // thrown by the query also gives false, through the catch below.
                QueryReturnMaster queryReturnMaster = commPayBLL.CommQueryPay(queryPayMaster);
                if (string.Compare(queryReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(queryReturnMaster.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    ThirdOrderId = queryReturnMaster.ThreeOrderID;
                    return true;
                }
                ThirdOrderId = string.Empty;
                return false;
            }
            catch (Exception)
            {
                ThirdOrderId = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Queries the member recharge ledger for the selected order's tableName. It returns true
        /// only when the call succeeds, the returned code is "0" and the ref parameter is non-null.
        /// Every other case sets an empty id and returns false.
        /// </summary>
        public bool CustPayQuery(out string ThirdOrderId)
        {
            bool isSucess = false;
            CustRechargeLedgerMaster param = new CustRechargeLedgerMaster();//自定义充值返回的交易号
            // The ledger record comes back through the ref parameter, and its rechargeNo becomes
            // the third-party id.
            ResultModel<CustReturnData> resultTmp = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, lstSelect.tableName, ref param);
            if (resultTmp.IsSuccess)
            {
                if (resultTmp.Data.code.Equals("0"))//查询成功
                {
                    if (param != null)
                    {
                        ThirdOrderId = param.rechargeNo;
                        // The whole ledger record is serialized to JSON only for the business log.
                        string logPld = JsonConvert.SerializeObject(param);
                        TLog.Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},查询接口返回信息:{4}", lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName, logPld));
                        isSucess = true;
                    }
                    else
                    {
                        ThirdOrderId = String.Empty;
                    }
                }
                else
                {
                    ThirdOrderId = String.Empty;
                }
            }
            else
            {
                ThirdOrderId = String.Empty;
            }
            return isSucess;
        }

        /// <summary>
        /// Checks the prepaid card ledger for the selected order. Success needs a successful result
        /// with code "0" and at least one ledger entry. Exceptions return false with an empty id.
        /// </summary>
        public bool YFKQuery(out string ThirdOrderId)
        {
            try
            {
                TLog.Log.SaveLogByBusiness(string.Format("[手动补单]预付卡支付异常订单发起订单查询,查询订单号:{0}", lstSelect.tableName));
                ResultModel<preCardPayMaster<posPrecardledgerList>> result = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
                result = DrasaRia.CustManage.BLL.PerCardBLL.GetByTransId(StoreId, lstSelect.tableName);
                if (result != null && result.IsSuccess && result.Data.code.Equals("0") && result.Data != null && result.Data.posPrecardledgerList != null && result.Data.posPrecardledgerList.Count > 0)
                {
                  
                    // The id handed back is the order's own tableName, not a value from the ledger
                    // response.
                    ThirdOrderId = lstSelect.tableName; //预付卡单据号
                    return true;
                }
                else
                {
                    ThirdOrderId = String.Empty;
                    return false;
                }
            }
            catch (Exception)
            {
                ThirdOrderId = String.Empty;
                return false;
            }
        }

        /// <summary>
        /// Returns a deep clone of the selected order's detail lines with all order-level discounts
        /// spread onto them. It returns null when there are no details.
        /// </summary>
        public List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster)
        {
            List<SalesDetailMaster> lstSl = Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSelect.lstSalesDetail);
            if (lstSl == null || lstSl.Count <= 0)
            {
                return null;
            }

            // Free lines keep their amounts. Every other line starts from ShopSalesAmt, and its
            // unit price is floored to 3 decimals. Example: 10.00 over 3 units gives 3.333.
            lstSl.Where(p => p.IsFree != "1").ToList().ForEach(p =>
            {
                p.SellingAmt = p.ShopSalesAmt; //应付金额
                // Each allocation step below reads the SellingAmt left by the one before it, so
                // the order markdown, order discount, member discount and then rounding changes
                // each share.
                p.SellingPrice = Math.Floor(p.SellingAmt / p.SalesQty * 1000) / 1000;
            });

            //分摊订单折扣
            ShareFullMarkdownAmt(lstSl);

            //分摊总单优惠
            ShareOrderDiscountAmt(lstSl);

            //分摊会员折扣(如果有)
            ShareTTLDiscAmt(lstSl);

            //分摊抹零折扣
            ShareRoundAmt(lstSl, salesHMaster);

            return lstSl;
        }

        /// <summary>
        /// Spreads FullMarkdownAmt over lines flagged FixedFullOrgPrice in proportion to their
        /// SellingAmt, rounding each share to 2 decimals. The last line takes the remainder, so the
        /// shares add up exactly to the total.
        /// </summary>
        private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
        {
            var lstDetailFixedFullOrgPrice = lstSd.FindAll(p => p.FixedFullOrgPrice); //先筛选没有折扣的商品

            if (lstDetailFixedFullOrgPrice == null || lstDetailFixedFullOrgPrice.Count <= 0)
            {
                return;
            }
            decimal totalSellingAmt = lstDetailFixedFullOrgPrice.Sum(p => p.SellingAmt);
            decimal shareTotal = decimal.Zero;
            for (int i = 0; i < lstDetailFixedFullOrgPrice.Count; i++)
            {
                decimal eachOneDisAmt = decimal.Zero; //本次要分摊优惠的线
                var eachDetailFixed = lstDetailFixedFullOrgPrice[i];
                decimal eachDetailOrgAmt = eachDetailFixed.SellingAmt;
                #region 分摊折扣
                if (i == lstDetailFixedFullOrgPrice.Count - 1)
                {
                    eachOneDisAmt = this.FullMarkdownAmt - shareTotal;
                }
                else
                {

                    eachOneDisAmt = Decimal.Round((this.FullMarkdownAmt * (eachDetailOrgAmt / totalSellingAmt)), 2);
                }
                // A line with zero quantity or a zero share keeps its amounts and price, but its
                // FullMarkdownAmt still records the share.
                if (eachDetailFixed.SalesQty != 0 && eachOneDisAmt != decimal.Zero)
                {
                    // The new unit price is floored to 3 decimals. SellingAmt itself is reduced
                    // exactly, so price times quantity may not equal the amount.
                    eachDetailFixed.SalesPrice = Math.Floor((eachDetailFixed.SellingAmt - eachOneDisAmt) / eachDetailFixed.SalesQty * 1000) / 1000;
                    eachDetailFixed.SellingPrice = eachDetailFixed.SalesPrice;
                    eachDetailFixed.SellingAmt = eachDetailFixed.SellingAmt - eachOneDisAmt;
                }

                eachDetailFixed.FullMarkdownAmt += eachOneDisAmt;
                #endregion
                shareTotal += eachOneDisAmt;
            }
        }

        /// <summary>
        /// 分摊总单折扣金额
        /// </summary>
        /// <param name="lstSd"></param>
        private void ShareOrderDiscountAmt(List<SalesDetailMaster> lstSd)
        {
            // Spreads FullOrderDiscountAmt over lines flagged IsDiscountAmount. It works like the
            // markdown step, but each share except the last is floored to 1 decimal.
            var lstDetailIsDiscount = lstSd.FindAll(p => p.IsDiscountAmount);

            if (lstDetailIsDiscount == null || lstDetailIsDiscount.Count <= 0)
            {
                return;
            }

            decimal totalSellingAmt = lstDetailIsDiscount.Sum(p => p.SellingAmt);
            decimal shareTotal = decimal.Zero;
            decimal discountAmt = this.FullOrderDiscountAmt;

            for (int i = 0; i < lstDetailIsDiscount.Count; i++)
            {
                decimal eachOneDisAmt = decimal.Zero;
                var eachDetailDisFull = lstDetailIsDiscount[i];
                decimal eachDetailOrgAmt = eachDetailDisFull.SellingAmt;
                if (i == lstDetailIsDiscount.Count - 1)
                {
                    eachOneDisAmt = discountAmt - shareTotal;
                }
                else
                {
                    //算出每条分摊的折扣
                    eachOneDisAmt = Math.Floor(discountAmt * (eachDetailOrgAmt / totalSellingAmt) * 10) / 10;
                }

                if (eachDetailDisFull.SalesQty != 0 && eachOneDisAmt != decimal.Zero)
                {
                    eachDetailDisFull.SalesPrice = Math.Floor((eachDetailDisFull.SellingAmt - eachOneDisAmt) / eachDetailDisFull.SalesQty * 1000) / 1000;
                    eachDetailDisFull.SellingPrice = eachDetailDisFull.SalesPrice;
                    eachDetailDisFull.SellingAmt = eachDetailDisFull.SellingAmt - eachOneDisAmt;
                }

                // The share adds to DiscountAmount, which ReplacementOrder later adds into
                // TTLDiscAmt.
                eachDetailDisFull.DiscountAmount += eachOneDisAmt;
                shareTotal += eachOneDisAmt;
            }

        }

        /// <summary>
        /// 分摊会员折扣
        /// </summary>
        /// <param name="lstSd"></param>
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
        {
            // Lines with IsEnjoyVIPPrice "1" are sorted by ascending SellingAmt, so the remainder
            // share falls on the line with the largest amount.
            var lstDetailEnjoy = lstSd.FindAll(p => p.IsEnjoyVIPPrice.Equals("1")).OrderBy(p => p.SellingAmt).ToList();

            if (lstDetailEnjoy == null || lstDetailEnjoy.Count <= 0)
            {
                return; //如果没有享受会员优惠的商品
            }

            // Nothing is spread when the form's TTLDiscAmt is zero or negative, or when the
            // eligible lines total zero or less.
            if (TTLDiscAmt <= 0)
            {
                return; //如果会员优惠小于等于0 
            }
            //计算参与总优惠的金额开始分摊
            decimal totalSellingAmt = lstDetailEnjoy.Sum(p => p.SellingAmt);
            decimal shareTotal = decimal.Zero;
            decimal discountAmt = this.TTLDiscAmt;
            if (totalSellingAmt > 0)
            {
                for (int i = 0; i < lstDetailEnjoy.Count; i++)
                {
                    decimal eachOneDisAmt = decimal.Zero;
                    var eachDetailDis = lstDetailEnjoy[i];
                    decimal eachDetailOrgAmt = eachDetailDis.SellingAmt;
                    if (i == lstDetailEnjoy.Count - 1)
                    {
                        eachOneDisAmt = discountAmt - shareTotal;
                    }
                    else
                    {
                        //算出每条分摊的折扣
                        eachOneDisAmt = Math.Floor(discountAmt * (eachDetailOrgAmt / totalSellingAmt) * 10) / 10;
                    }

                    if (eachDetailDis.SalesQty != 0 && eachOneDisAmt != decimal.Zero)
                    {
                        eachDetailDis.SalesPrice = Math.Floor((eachDetailDis.SellingAmt - eachOneDisAmt) / eachDetailDis.SalesQty * 1000) / 1000;
                        eachDetailDis.SellingPrice = eachDetailDis.SalesPrice;
                        eachDetailDis.SellingAmt = eachDetailDis.SellingAmt - eachOneDisAmt;
                    }

                    // The member share replaces the line's TTLDiscAmt rather than adding to it.
                    eachDetailDis.TTLDiscAmt = eachOneDisAmt;
                    shareTotal += eachOneDisAmt;
                }
            }
        }

        /// <summary>
        /// 分摊抹零
        /// </summary>
        /// <param name="lstDetail"></param>
        /// <param name="salesHMaster"></param>
        private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
        {
            // Reads the header's rounding amount. For any round type other than the SRoundType
            // value 整单抹零, it is pushed onto a single detail line. With 整单抹零 the lines stay
            // unchanged.
            if (lstDetail == null)
            {
                return;
            }

            decimal tmpRoundAmt = 0.00M;
            tmpRoundAmt = salesHMaster.RoundAmt; //总单抹零
            salesHMaster.RoundAmt = tmpRoundAmt;

            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != Common.SRoundType.整单抹零)
            {
                DivideEveryItem(lstDetail, tmpRoundAmt);
            }
        }

        private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            //将抹零金额摊到金额最高的商品上面
            SalesDetailMaster findMaxAmt = lstDetail.OrderByDescending(p => Math.Abs(p.SellingAmt)).FirstOrDefault();
            if (findMaxAmt != null)
            {
                bool isNagtive = false;
                decimal tmpSellingAmt = findMaxAmt.SellingAmt;
                if (tmpSellingAmt < 0)
                {
                    isNagtive = true;
                    tmpSellingAmt = Math.Abs(tmpSellingAmt);
                }
                // The rounding amount comes off the absolute value and the sign is put back
                // afterwards. Example: -10.37 with rounding 0.37 becomes -10.00.
                decimal orgSellingAmt = tmpSellingAmt - tmpRoundAmt;

                // The unit price is always stored as a positive value floored to 3 decimals.
                findMaxAmt.SellingPrice = Math.Floor(Math.Abs(orgSellingAmt / findMaxAmt.SalesQty) * 1000) / 1000;
                findMaxAmt.SellingAmt = isNagtive ? -orgSellingAmt : orgSellingAmt;
                // Rounding adds to the line's existing RoundAmt, and TmpRoundAmt is kept equal to
                // it.
                findMaxAmt.RoundAmt = findMaxAmt.RoundAmt + tmpRoundAmt;
                findMaxAmt.TmpRoundAmt = findMaxAmt.RoundAmt;
            }
        }

        /// <summary>
        /// Shows the summary labels for an order: the number of detail lines (not the quantity),
        /// the sum of line SalesAmt to 2 decimals, and the payment name found in G_LstPayment by
        /// pay code.
        /// </summary>
        public void compute(SalesCommonMaster salesCommonMaster)
        {
            if (salesCommonMaster != null && salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
            {
                string number = salesCommonMaster.lstSalesDetail.Count().ToString();
                Decimal countmuch = 0.00M;
                countmuch = salesCommonMaster.lstSalesDetail.Sum(p => p.SalesAmt);

                string ps = salesCommonMaster.PayCode;
                var psNm = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == ps);
                lblnumber1.Text = String.Format("件数:{0}", number);
                lblCountAmt.Text = String.Format("总金额:{0}", countmuch.ToString("N2"));
                // An unknown pay code shows an empty payment name.
                lblPayCode.Text = String.Format("支付方式:{0}", psNm != null ? psNm.PayName : String.Empty);
            }
            else
            {

                // With no order or no detail lines, the labels show only their captions.
                lblnumber1.Text = String.Format("件数:");
                lblCountAmt.Text = String.Format("总金额:");
                lblPayCode.Text = String.Format("支付方式:");
            }
        }

        /// <summary>
        /// 选中行
        /// </summary>
        private void dgvAbnormalH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, so only data rows bind their detail data.
            if (e.RowIndex >= 0)
            {
                this.BindChData(e.RowIndex);
            }
        }
    }
}
