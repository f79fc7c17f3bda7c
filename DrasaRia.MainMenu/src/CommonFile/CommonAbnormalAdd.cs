/*
 * Re-books online payments that a stored business order recorded but never completed, when the pay
 * platform now reports them as paid. AddAbormOrder is the entry point: it fetches the abnormal
 * orders, asks the platform about each one through OnlinePayQuery, and passes confirmed ones with
 * their third-party id to ReplacementOrder. ReplacementOrder rebuilds the sale from the order's
 * stored JSON and stamps the current store, staff, times and a new sales number on it. It builds
 * one payment line for the whole amount, spreads the header discounts over the detail lines, saves
 * the sale, and then cleans up the held order. The four public amount fields are shared state:
 * ReplacementOrder copies them from the stored header before ShareALLDisAmt runs, and the Share*
 * steps read them. Those steps must run in their fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.TBLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Pay;
using System.Threading;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 退出系统在线支付 自动补单
    /// 逻辑:扫支付类表找到未支付成功的单据
    ///     1.到上系统后台查询该订单是否支付成功
    ///     2.如果支付成功就补一笔单据绑定到班次单中
    /// </summary>
    public class CommonAbnormalAdd
    {
        /// <summary>
        /// Shared instance, created lazily by GetInstance; the four amount fields therefore persist
        /// between orders and are overwritten per order.
        /// </summary>
        private static CommonAbnormalAdd instance;

        private CommPayBLL commPayBLL = new CommPayBLL();

        /// <summary>
        /// 提交参数数据集对象
        /// </summary>
        private QueryPayMaster queryMaster = new QueryPayMaster();

        /// <summary>
        /// 品种满金额减金额活动(赋值为当前补单的活动金额)
        /// </summary>
        public decimal FullMarkdownAmt = 0.0M;

        /// <summary>
        /// 满整单活动(赋值为当前补单的活动金额)
        /// </summary>
        public decimal FullOrderDiscountAmt = 0.0M;

        /// <summary>
        /// 整单优惠(赋值为当前补单的优惠金额)
        /// </summary>
        public decimal TTLDiscAmt = 0.0M;

        /// <summary>
        /// 抹零金额(赋值为当前补单的抹零金额)
        /// </summary>
        public decimal RoundAmt = 0.0M;

        /// <summary>
        /// Private so the only way in is GetInstance.
        /// </summary>
        private CommonAbnormalAdd()
        {
        }
        public static CommonAbnormalAdd GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonAbnormalAdd();
            }
            return instance;
        }

        /// <summary>
        /// 获取在线支付异常订单 
        /// </summary>
        /// <returns></returns>
        public List<BusinessOrder> getAbnormal()
        {
            // May return null or an empty list; AddAbormOrder checks both before looping.
            return BLog.GetInstance().GetAbnonmalOrder();
        }

        /// <summary>
        /// 在线支付异常订单发起订单查询
        /// </summary>
        /// <param name="order">在线支付异常订单信息</param>
        /// <returns></returns>
        public bool OnlinePayQuery(BusinessOrder order, out string ThirdOrderId)
        {
            // Reuses the single queryMaster field, overwriting every property per call. Any
            // exception, including an unparsable CreatedTime or a failed query call, ends in false
            // with an empty ThirdOrderId.
            try
            {
                #region 提交参数数据集对象
                //查询订单号
                queryMaster.PayOrder = order.OrderId;
                //支付平台
                queryMaster.PayChannel = order.PayChannel;
                //支付方式
                queryMaster.PayWay = order.PayCode;

                //查询单号如果为空则为订单号
                queryMaster.QueryOrder = string.IsNullOrEmpty(order.PayReturnNo) ? order.OrderId : order.PayReturnNo;
                //支付时间
                queryMaster.PayTime = Convert.ToDateTime(order.CreatedTime).ToString("yyyyMMdd");
                //支付日期
                queryMaster.PayDate = Convert.ToDateTime(order.CreatedTime).ToString("yyyy-MM-dd");
                //支付机构
                queryMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                //支付机构ID
                queryMaster.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
                //设备编码
                queryMaster.DeviceNo = SysConfig.POSId;

                // The order's creator is passed as the auth number, and the order amount as the
                // amount to match.
                queryMaster.PayAuthNo = order.CreatedBy;
                queryMaster.Amt = order.OrderAmt;

                // For the LSY pay code only, the yyyyMMdd date set above is replaced by the
                // order's PayInfo text.
                if (queryMaster.PayWay == SysConfig.LSYPayCode) //lsy
                {
                    queryMaster.PayTime = order.PayInfo;
                }

                #endregion
                // Logged before the query, so an entry exists even when the query call throws.
                TLog.Log.SaveLogOnlinePay(string.Format("[退出系统自动补单]在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                    queryMaster.PayOrder, queryMaster.Amt, queryMaster.PayWay, SysConfig.GetInstance().G_LoginStaff.StaffName));
                //发起订单查询
                QueryReturnMaster queryReturnMaster =
                   commPayBLL.CommQueryPay(queryMaster);
                // Both return_code and result_code must equal PaySUCCESS, compared
                // case-insensitively. Either one differing counts as not paid, and the third-party
                // id is discarded.
                if (string.Compare(queryReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(queryReturnMaster.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    ThirdOrderId = queryReturnMaster.ThreeOrderID;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }
            }
            catch (Exception)
            {
                ThirdOrderId = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// 购单补单
        /// </summary>
        /// <param name="ThirdOrderId">第三方流水号</param>
        /// <param name="order">在线支付异常订单信息</param>
        public bool ReplacementOrder(string ThirdOrderId, BusinessOrder order)
        {
            // Returns true only when SaveSalesNo succeeds. A failed save returns false, and so
            // does any exception thrown while binding, sharing or saving.
            try
            {
                #region 单据数据绑定

                SalesCommonMaster objRetailSaleCommApi = new SalesCommonMaster();
                JsonFile<SalesCommonMaster> obj = new JsonFile<SalesCommonMaster>();
                // Header, details and their discount totals all come from the order's stored JSON.
                // Only store, staff, time, number and amount fields are replaced below.
                objRetailSaleCommApi = obj.GetInstanceByStr(order.BusinessContent);
                // The original order time, not the current time, becomes the header's created and
                // sales times, the payment date and each detail's sales date.
                string payTime = order.CreatedTime;//方法未结束前记录支付时间为CreatedTime

                #region 销售单绑定

                objRetailSaleCommApi.objSalesH.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                objRetailSaleCommApi.objSalesH.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
                objRetailSaleCommApi.objSalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                objRetailSaleCommApi.objSalesH.ChangeAmt = 0.0M;

                objRetailSaleCommApi.objSalesH.CreatedBy = SysConfig.GetInstance().G_LoginStaff.Id;
                objRetailSaleCommApi.objSalesH.CreatedTime = payTime;
                objRetailSaleCommApi.objSalesH.Remark = "该单据为自动补单(已支付)";
                objRetailSaleCommApi.objSalesH.POSId = SysConfig.POSId;
                objRetailSaleCommApi.objSalesH.POSType = "S";
                objRetailSaleCommApi.objSalesH.SalesType = "S";
                objRetailSaleCommApi.objSalesH.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                objRetailSaleCommApi.objSalesH.HandoverId = DrasaRia.SysConfig.GetInstance().HandoverHId;
                // The header quantity is the detail quantities summed, formatted to QtyNumber
                // decimals, parsed back and rounded. For example, 1.2 + 2.256 = 3.456 with
                // QtyNumber 2 gives "3.46" and then 3.46.
                decimal salesQty = objRetailSaleCommApi.lstSalesDetail.Sum(p => p.SalesQty);
                decimal salesNumber = decimal.Parse(salesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                objRetailSaleCommApi.objSalesH.SalesQty = decimal.Round(salesNumber, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                // Copied into the shared field so that ShareTTLDiscAmt spreads this order's header
                // discount.
                TTLDiscAmt = objRetailSaleCommApi.objSalesH.TTLDiscAmt;
                // The paid amount is the order amount confirmed by the query, whatever the stored
                // lines add up to.
                objRetailSaleCommApi.objSalesH.PayAmt = order.OrderAmt;

                // The sales number is the sales type "S" followed by the next number from
                // SalesHBLL. The DisorderSalesNo setting "1" is passed through as a flag.
                bool isDisorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
                objRetailSaleCommApi.objSalesH.SalesNo =
                    objRetailSaleCommApi.objSalesH.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(SysConfig.POSId, isDisorderSalesNo);

                string serialNum = string.Empty;
                // SerialNum is filled only for sales numbers of at least eight characters and
                // stays empty otherwise. It is today's yyMMdd, then the POS id, then the last four
                // characters of the sales number. For example, "S0010023" contributes "0023".
                if (objRetailSaleCommApi.objSalesH.SalesNo.Length >= 8)
                    serialNum = DateTime.Now.ToString("yyMMdd") + objRetailSaleCommApi.objSalesH.POSId +
                            objRetailSaleCommApi.objSalesH.SalesNo.Substring(objRetailSaleCommApi.objSalesH.SalesNo.Length - 4, 4);

                objRetailSaleCommApi.objSalesH.SerialNum = serialNum;
                var retunId = objRetailSaleCommApi.objSalesH.Id;
                objRetailSaleCommApi.objSalesH.SalesTime = payTime;
                objRetailSaleCommApi.objSalesH.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                objRetailSaleCommApi.objSalesH.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                objRetailSaleCommApi.objSalesH.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;

                // The header leaves this method with POSType "M"; the "S" set earlier is replaced
                // here.
                objRetailSaleCommApi.objSalesH.POSType = "M";
                objRetailSaleCommApi.objSalesH.IsUpload = 0;//上传售票数据
                // These three header amounts go into the shared fields for the markdown,
                // full-order and rounding shares.
                FullMarkdownAmt = objRetailSaleCommApi.objSalesH.FullMarkdownAmt;
                FullOrderDiscountAmt = objRetailSaleCommApi.objSalesH.FullOrderDiscount;
                RoundAmt = objRetailSaleCommApi.objSalesH.RoundAmt;
                // The electronic-barcode part of the retail amount depends on ElecBarRule,
                // compared case-insensitively. The first two rules sum OrgSalesAmt plus
                // SingleDiscAmt over barcode lines that have a non-zero original amount and no
                // discount flags. The third rule uses RetailPrice times quantity. Any other rule
                // leaves it at 0.
                decimal dElecBarItem = 0.0M;
                decimal dRetailPrice = 0.0M;
                //处理折扣，只按条码规则录入的不计算折扣
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)//默认不打印价格不打印数量时,电子条码中标识商品零售金额的除以100作零售价 需求改动[4099]
                {
                    //电子条码打印的商品按输入的价格、数量折扣金额.
                    dElecBarItem = decimal.Round(objRetailSaleCommApi.lstSalesDetail.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && !p.IsDiscount && !p.IsVIPDiscount).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);//券不计电子条码计总单价折扣金额
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {
                    //电子条码打印的商品仅按零售价计算
                    dElecBarItem = decimal.Round(objRetailSaleCommApi.lstSalesDetail.FindAll(p => p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);//券不计电子条码计总单价折扣金额
                }

                // Lines without an electronic barcode count at RetailPrice times quantity. For
                // example, 3.50×2 plus 1.20×1.5 gives 7.00 + 1.80 = 8.80.
                dRetailPrice = decimal.Round(objRetailSaleCommApi.lstSalesDetail.FindAll(p => !p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);//券不计零售价

                // Retail amount is both parts together. The actual received total is set to the
                // confirmed order amount, not derived from the lines.
                objRetailSaleCommApi.objSalesH.RetailAmt = decimal.Round(dRetailPrice + dElecBarItem, 2);//零售额
                objRetailSaleCommApi.objSalesH.SalesAmt = order.OrderAmt;//实收合计

                // Discount and VIP discount header totals sum only lines whose IsFree is "0", each
                // per-unit value multiplied by quantity.
                objRetailSaleCommApi.objSalesH.DiscountAmt = decimal.Round(objRetailSaleCommApi.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.DiscountByOne * p.SalesQty), 2);//折扣额
                objRetailSaleCommApi.objSalesH.VIPDiscAmt = decimal.Round(objRetailSaleCommApi.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.VIPDiscAmt * p.SalesQty), 2);//会员折扣额
                #endregion

                #region 销售付款绑定

                //该单据的付款方式
                var payList = new List<SalesPayMaster>() { };

                //获取支付方式
                var commPay = CommonParam.GetInstance().CommonPayList.Find(p => p.PayCode == order.PayCode);

                // The single payment line carries the whole SalesAmt and the third-party id. A pay
                // code missing from CommonPayList leaves commPay null, so reading its Id throws
                // and the method returns false through the catch.
                var salePayMaster = new SalesPayMaster()
                {
                    Id = Utils.GuidToStringID(),
                    ChangeFlag = 0,
                    PayCode = order.PayCode,
                    PayId = commPay.Id,
                    POSId = objRetailSaleCommApi.objSalesH.POSId,
                    StoreId = objRetailSaleCommApi.objSalesH.StoreId,
                    PayName = commPay.PayName,
                    StoreCode = objRetailSaleCommApi.objSalesH.StoreCode,
                    PayDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd"),
                    PayAmt = objRetailSaleCommApi.objSalesH.SalesAmt,
                    PayTransId = ThirdOrderId,
                    IsAllowChange = false,
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                    LklRemark = string.Empty,
                    Remark = "该单据为自动补单(已支付)",
                    Define1 = string.Empty,
                    LineNo = 1
                };
                payList.Add(salePayMaster);

                // Copies the header's identity, sales number and cashier onto every payment line,
                // so the lines match the saved header.
                payList.ForEach(p =>
                                    {
                                        p.CreatedBy = objRetailSaleCommApi.objSalesH.CreatedBy;
                                        p.CreatedTime = payTime;
                                        p.SalesId = objRetailSaleCommApi.objSalesH.Id;
                                        p.SalesNo = objRetailSaleCommApi.objSalesH.SalesNo;
                                        p.StoreCode = objRetailSaleCommApi.objSalesH.StoreCode;
                                        p.StoreId = objRetailSaleCommApi.objSalesH.StoreId;
                                        p.SalesId = objRetailSaleCommApi.objSalesH.Id;
                                        p.CashierId = objRetailSaleCommApi.objSalesH.CashierId;
                                        p.CashierCode = objRetailSaleCommApi.objSalesH.CashierCode;
                                        p.CashierName = objRetailSaleCommApi.objSalesH.CashierName;
                                    }
                    );
                objRetailSaleCommApi.lstSalesPay = payList;
                #endregion

                #region 销售明细绑定

                // Detail lines are replaced by the discount-shared copies. A sale with no detail
                // lines makes this null, and the ForEach below then throws into the catch.
                List<SalesDetailMaster> lstSalesDetailMaster = ShareALLDisAmt(objRetailSaleCommApi.objSalesH, objRetailSaleCommApi.lstSalesDetail);
                lstSalesDetailMaster.ForEach(p =>
                {
                    // Each line gets a new id, so the saved rows do not reuse ids from the stored
                    // JSON.
                    p.id = Utils.GuidToStringID();
                    p.StoreId = objRetailSaleCommApi.objSalesH.StoreId;
                    p.StoreCode = objRetailSaleCommApi.objSalesH.StoreCode;
                    p.CreatedBy = objRetailSaleCommApi.objSalesH.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                    p.SalesNo = objRetailSaleCommApi.objSalesH.SalesNo;
                    p.SalesId = objRetailSaleCommApi.objSalesH.Id;
                    p.IsUpload = 0;
                    p.SalesType = "S";
                    // The line's received amount is its SellingAmt after every discount share and
                    // the rounding share.
                    p.SalesAmt = p.SellingAmt;//实收金额
                    // Free lines count their full retail value as discount, rounded to two
                    // decimals.
                    p.DiscountAmt = p.IsFree == "1" ? Math.Round(p.RetailPrice * p.SalesQty, 2) : Math.Round(p.DiscountByOne * p.SalesQty, 2);
                    // Free lines carry no VIP discount. Other lines scale the per-unit value by
                    // quantity: for example, 0.25 × 3 = 0.75.
                    p.VIPDiscAmt = p.IsFree == "1" ? 0.00M : Math.Round(p.VIPDiscAmt * p.SalesQty, 2);
                    // For non-free lines the total discount adds three amounts: the shared header
                    // discount, the full-order share held in DiscountAmount, and the per-unit
                    // single discount times quantity.
                    p.TTLDiscAmt = p.IsFree == "1" ? 0.00M : p.TTLDiscAmt + p.DiscountAmount + Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    p.SingleDiscAmt = p.IsFree == "1" ? 0.00M : Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    // These two depend on the values just assigned above, so they must stay after
                    // them.
                    p.SingleTTLDiscAmt = p.DiscountAmt + p.VIPDiscAmt + p.SingleDiscAmt;
                    p.FullOrderTTLDiscAmt = p.FullMarkdownAmt + p.TTLDiscAmt;
                    p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
                }
                );

                #endregion

                //处理百店档口数据
                bool isStallAllowedScrapped = true;

                // A store with a ParentId is treated as a stall, and SaveSalesNo is told not to
                // allow scrapping.
                if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_StoreInfo.ParentId))//判断档口
                {
                    isStallAllowedScrapped = false;
                }

                objRetailSaleCommApi.lstSalesDetail = lstSalesDetailMaster;
                // The sale is grouped by cost only when BaseGroupCost is "1".
                objRetailSaleCommApi.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1";
                //保存单据
                if (SalesCommonBLL.GetInstance().SaveSalesNo(objRetailSaleCommApi, isStallAllowedScrapped, SysConfig.GetInstance().StoreSysCodeIsNull).IsSuccess)
                {
                    //写日志
                    DailyOperateLog.SaveOpeLog("18",
                                               string.Format("退出系统在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}",
                                                             objRetailSaleCommApi.objSalesH.SalesNo,
                                                             SysConfig.GetInstance().G_LoginStaff.StaffName,
                                                             objRetailSaleCommApi.objSalesH.PayAmt,
                                                             commPay.PayName), null, null);
                    // Keeps the in-memory daily counter in step with the number just consumed by
                    // the saved sale.
                    SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo + 1;
                    TLog.Log.SaveLogOnlinePay(string.Format("退出系统自动补单成功,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                        objRetailSaleCommApi.objSalesH.SalesNo,
                        objRetailSaleCommApi.objSalesH.PayAmt,
                        order.PayCode,
                        SysConfig.GetInstance().G_LoginStaff.StaffName

                        ));

                    //删除原来的临时销售单，重新保存新的临时销售单，并把补单的单据信息填入

                    DrasaRia.ReplaceOrder.ReplaceDeletePutOrderNew(order.OrderNo);

                    // Reached only after the save, the logs and the cleanup of the held order.
                    return true;
                }
                #endregion
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 分摊折扣到明细上
        /// </summary>
        /// <param name="salesHMaster">销售单表</param>
        /// <param name="lstSalesDetail">销售明细</param>
        /// <returns>分摊失败则返回NULL</returns>
        public List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster, List<SalesDetailMaster> lstSalesDetail)
        {
            // Works on a deep clone, so the caller's list is not modified. A null or empty clone
            // returns null.
            List<SalesDetailMaster> lstClonePaySalesDetail = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSalesDetail);
            if (lstClonePaySalesDetail == null || lstClonePaySalesDetail.Count <= 0)
                return null;
            // Non-free lines restart from ShopSalesAmt, and their price is cut down to three
            // decimals. For example, 10.00 over 3 units gives 3.333. A zero quantity here would
            // divide by zero.
            lstClonePaySalesDetail.Where(p => p.IsFree != "1").ToList().ForEach(p =>
            {
                p.SellingAmt = p.ShopSalesAmt;
                //金额发生变化 作价也要变化
                p.SellingPrice = Math.Floor(p.SellingAmt / p.SalesQty * 1000) / 1000;
            });

            ///品种满金额减金额分摊
            ShareFullMarkdownAmt(lstClonePaySalesDetail);

            ///满整单活动
            ShareOrderDiscountAmt(lstClonePaySalesDetail);

            ///重新处理优惠金额
            ShareTTLDiscAmt(lstClonePaySalesDetail);

            ///重新处理抹零
            ShareRoundAmt(lstClonePaySalesDetail, salesHMaster);
            // Each step lowers SellingAmt before the next one runs, so later shares are weighted
            // by amounts already reduced by the earlier discounts.
            return lstClonePaySalesDetail;
        }

        /// <summary>
        /// 计算后重新分摊品种满金额减金额
        /// </summary>
        private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
        {
            // Only FixedFullOrgPrice lines take part; with none, nothing changes.
            List<SalesDetailMaster> fixedFullOrgPriceList = lstSd.FindAll(p => p.FixedFullOrgPrice);
            if (fixedFullOrgPriceList == null || fixedFullOrgPriceList.Count <= 0)
                return;

            //库存品总额
            decimal stockAmount = fixedFullOrgPriceList.Sum(p => p.SellingAmt);
            decimal tmpFullMarkdownAmt = 0M;
            // Every line but the last gets its proportional share rounded to two decimals, and the
            // last line takes the remainder, so the shares add up to exactly FullMarkdownAmt. For
            // example, 10 over amounts 10, 10, 10 gives 3.33, 3.33 and 3.34.
            for (int i = 0; i < fixedFullOrgPriceList.Count; i++)
            {
                decimal itemFullMarkdownAmt = 0.0M;
                SalesDetailMaster sd = fixedFullOrgPriceList[i];
                decimal partAmt = sd.SellingAmt;

                //是否最后一个商品
                if (i == fixedFullOrgPriceList.Count - 1)
                    itemFullMarkdownAmt = this.FullMarkdownAmt - tmpFullMarkdownAmt;
                else
                    itemFullMarkdownAmt = decimal.Round(FullMarkdownAmt * (partAmt / stockAmount), 2);

                // A zero quantity or a zero share leaves the price and amount alone. The share is
                // still added to the line's FullMarkdownAmt and to the running total below.
                if (sd.SalesQty != 0.0M && itemFullMarkdownAmt != 0.0M)//加了避免被0除的情况
                {
                    sd.SalesPrice = Math.Floor((sd.SellingAmt - itemFullMarkdownAmt) / sd.SalesQty * 1000) / 1000;
                    sd.SellingPrice = sd.SalesPrice;
                    sd.SellingAmt = sd.SellingAmt - itemFullMarkdownAmt;
                }
                sd.FullMarkdownAmt = sd.FullMarkdownAmt + itemFullMarkdownAmt;

                tmpFullMarkdownAmt += itemFullMarkdownAmt;
            }
        }

        /// <summary>
        /// 重新计算分摊满整单金额减现金
        /// </summary>
        /// <param name="lstSd"></param>
        private void ShareOrderDiscountAmt(List<SalesDetailMaster> lstSd)
        {
            // Only IsDiscountAmount lines share FullOrderDiscountAmt.
            List<SalesDetailMaster> lstOrderDiscountAmount = lstSd.FindAll(p => p.IsDiscountAmount);
            if (lstOrderDiscountAmount == null || lstOrderDiscountAmount.Count <= 0)
                return;
            //参与满金额减折扣商品的总额
            decimal salesAmount = lstOrderDiscountAmount.Sum(p => p.SellingAmt);
            decimal fullOrderDiscountAmt = this.FullOrderDiscountAmt;
            decimal tmpDiscountAmount = 0M;
            // Every line but the last gets its share floored to one decimal, and the last line
            // absorbs the remainder. For example, 10 over 10, 10, 10 gives 3.3, 3.3 and 3.4.
            for (int i = 0; i < lstOrderDiscountAmount.Count; i++)
            {
                decimal itemDiscountAmount = 0M;
                SalesDetailMaster sd = lstOrderDiscountAmount[i];
                decimal partAmt = sd.SellingAmt;
                //是否最后一个商品
                if (i == lstOrderDiscountAmount.Count - 1)
                    itemDiscountAmount = fullOrderDiscountAmt - tmpDiscountAmount;
                else
                    itemDiscountAmount = Math.Floor(fullOrderDiscountAmt * (partAmt / salesAmount) * 10) / 10;
                if (sd.SalesQty != 0.0M && itemDiscountAmount != 0.0M)//加了避免被0除的情况
                {
                    sd.SalesPrice = Math.Floor((sd.SellingAmt - itemDiscountAmount) / sd.SalesQty * 1000) / 1000;
                    sd.SellingPrice = sd.SalesPrice;
                    sd.SellingAmt = sd.SellingAmt - itemDiscountAmount;
                }
                // Added to any DiscountAmount the line already had; the detail binding later folds
                // this into TTLDiscAmt.
                sd.DiscountAmount = sd.DiscountAmount + itemDiscountAmount;
                tmpDiscountAmount += itemDiscountAmount;
            }
        }

        /// <summary>
        /// 重新分摊优惠(TTLDiscAmt)金额到明细
        /// </summary>
        /// <param name="lstSd"></param>
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
        {
            // Lines with IsEnjoyVIPPrice "1" are sorted by ascending SellingAmt, so the largest
            // line takes the remainder.
            List<SalesDetailMaster> lstTTTLDiscAmt = lstSd.FindAll(p => p.IsEnjoyVIPPrice.Equals("1")).OrderBy(p => p.SellingAmt).ToList();
            if (lstTTTLDiscAmt == null || lstTTTLDiscAmt.Count <= 0)
                return;
            // Nothing is shared when the header discount is zero or negative.
            if (this.TTLDiscAmt <= 0.0M)
                return;
            //优惠活动总额
            decimal ttlDiscAmt = lstTTTLDiscAmt.Sum(p => p.SellingAmt);
            decimal tmpTtlDiscAmt = 0.0M;
            decimal orginalTtlDiscAmt = this.TTLDiscAmt;
            // A zero total for the lines would make the proportions divide by zero, so no line
            // gets a share then.
            if (ttlDiscAmt > 0)
            {
                for (int i = 0; i < lstTTTLDiscAmt.Count; i++)
                {
                    decimal itemTtlDiscAmt = 0.0M;
                    SalesDetailMaster sd = lstTTTLDiscAmt[i];
                    decimal partAmt = sd.SellingAmt;
                    if (i == lstTTTLDiscAmt.Count - 1)
                        itemTtlDiscAmt = orginalTtlDiscAmt - tmpTtlDiscAmt;//判断是否最后一个商品，是的话优惠金额=优惠活动-已摊金额
                    else//不是最后一个商品的品数的话，按比例计算优惠金额
                        itemTtlDiscAmt = Math.Floor(orginalTtlDiscAmt * (partAmt / ttlDiscAmt) * 10) / 10;

                    if (sd.SalesQty != 0.0M && itemTtlDiscAmt != 0.0M)//加了避免被0除的情况
                    {
                        sd.SalesPrice = Math.Floor((sd.SellingAmt - itemTtlDiscAmt) / sd.SalesQty * 1000) / 1000;
                        sd.SellingPrice = sd.SalesPrice;
                        sd.SellingAmt = sd.SellingAmt - itemTtlDiscAmt;
                    }
                    // Assigned rather than added, so the line's TTLDiscAmt from the stored JSON is
                    // replaced by this share.
                    sd.TTLDiscAmt = itemTtlDiscAmt;
                    tmpTtlDiscAmt += itemTtlDiscAmt;
                }
            }
        }

        /// <summary>
        /// 重新分摊抹零
        /// </summary>
        private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
        {
            // The header RoundAmt is left unchanged. The amount goes to a line only when the
            // configured rounding type is not the no-rounding value.
            if (lstDetail == null)
                return;
            decimal tmpRoundAmt = 0.00M;
            tmpRoundAmt = salesHMaster.RoundAmt;
            salesHMaster.RoundAmt = tmpRoundAmt;
            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.不抹零)
                DivideEveryItem(lstDetail, tmpRoundAmt);
        }

        /// <summary>
        /// 抹零金额计入金额绝对值最大的商品
        /// </summary>
        private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            // The whole rounding amount goes to the line with the largest absolute SellingAmt; on
            // a tie, the earlier line in the list wins.
            var objOrgSd = lstDetail.OrderByDescending(p => Math.Abs(p.SellingAmt)).FirstOrDefault();
            if (objOrgSd != null)
            {
                bool bNegative = false; //标记金额是否为负。
                decimal OrgStockSalesAmt = objOrgSd.SellingAmt;
                // The amount is subtracted from the absolute value and the sign is restored
                // afterwards. For example, -12.30 with 0.30 becomes -12.00, and the price stays
                // positive.
                if (OrgStockSalesAmt < 0)
                {
                    bNegative = true;
                    OrgStockSalesAmt = Math.Abs(OrgStockSalesAmt);
                }
                decimal sDetailSalesAmt = OrgStockSalesAmt - tmpRoundAmt;
                objOrgSd.SellingPrice = Math.Floor(Math.Abs(sDetailSalesAmt / objOrgSd.SalesQty) * 1000) / 1000;
                objOrgSd.SellingAmt = bNegative ? -sDetailSalesAmt : sDetailSalesAmt;
                // Added to any rounding already on the line; TmpRoundAmt mirrors the result.
                objOrgSd.RoundAmt = objOrgSd.RoundAmt + tmpRoundAmt;
                objOrgSd.TmpRoundAmt = objOrgSd.RoundAmt;
            }
        }

        /// <summary>
        /// 检查是否有在线支付未成功的订单，如果有就到系统后台去查询该订单在线支付是否成功，如果成功就
        /// 生成一笔销售订单绑定到班次上
        /// </summary>
        public void AddAbormOrder()
        {
            // Overwritten for each order whose query succeeds, so the upload below depends on the
            // last such order's result.
            bool bIsReplace = false;//标记是否补单成功
            var lstOrder = getAbnormal();

            if (lstOrder != null && lstOrder.Count > 0)
            {
                foreach (DrasaRia.TBLog.BusinessOrder order in lstOrder)
                {
                    string ThreeOrderID = string.Empty;
                    // An order the platform does not confirm as paid is skipped and left as it is.
                    if (OnlinePayQuery(order, out ThreeOrderID))
                    {
                        bIsReplace = ReplacementOrder(ThreeOrderID, order);

                    }
                }


                if (bIsReplace)  //补单成功则立即上传销售数据
                {
                    ExecuteInfo item = new ExecuteInfo()
                    {
                        Flag = true,
                        ExecuteTime = Utils.CDTToStringByMillisecond,
                        Remark = SysConfig.POSTypeRemark + "手动补单后台线程自动上传销售数据"
                    };
                    // The upload runs on a background thread that is not awaited. This method
                    // returns at once, and the thread does not keep the process alive.
                    Thread sthread = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData))
                                        { IsBackground = true };
                    sthread.Start(item);
                }
            }


        }
    }
}
