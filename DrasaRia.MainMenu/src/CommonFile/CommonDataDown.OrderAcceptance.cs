/*
 * Accepts incoming takeaway orders automatically, prints them locally, and prints mobile wholesale
 * sales in the background. ReceiptOrder posts the acceptance and parses the JSON reply. On success
 * it lowers the shared order counter and sends the order to CommonLocaPrint, depending on the
 * pre-order flag and the logistics print settings. For wholesale orders with auto-arrival switched
 * on, it then posts delivery status updates through ZiYingOrderPeiSong. CommonLocaPrint either
 * fills the shared SalesH/SalesDetail fields through SetSalesReplaceWM and prints a ticket, or
 * checks today's local print records and writes one through InsertWMPrint before label printing.
 * SetAutomaticPrintAppPF fetches today's app wholesale sales through GetAppPrintList, prints the
 * unprinted ones from other POS terminals, and reports each print back through SetAppPrintNumber.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 说明：
    /// 外卖订单云端下载
    /// </summary>
    public partial class CommonDataDown
    {
        #region 自动接单

        /// <summary>
        /// 自动接单
        /// </summary>
        /// <param name="waimai"></param>
        private void ReceiptOrder(WaimaiMaster waimai)
        {
            // The whole acceptance flow sits in one try, so any exception is logged with the
            // "自动接单:" prefix and swallowed; the caller never sees a failure, and nothing after the
            // failing step runs.
            try
            {
                if (waimai != null)
                {
                    ResultModel<string> result = new ResultModel<string>();
                    ResultModel<WaimaiReturnData> resultData = new ResultModel<WaimaiReturnData>();
                    // The staff name falls back to an empty string when no staff member is logged
                    // in, so the name argument is never null.
                    var loginName = SysConfig.GetInstance().G_LoginStaff == null ? string.Empty : SysConfig.GetInstance().G_LoginStaff.StaffName;
                    // PostWMReceipt sends the platform order id, platform type and logistics type,
                    // together with the POS id, the staff id, code and name, and the current
                    // handover id.
                    result = WMCommonlBLL.getInstance().PostWMReceipt(waimai.orderId, waimai.waimaiType, waimai.logisticsType, SysConfig.POSId, SysConfig.GetInstance().G_LoginStaff.Id,
                        SysConfig.GetInstance().G_LoginStaff.StaffCode, loginName, SysConfig.GetInstance().HandoverHId);
                    // A null result ends the method without any log entry, printing or counter
                    // change.
                    if (result == null)
                    {
                        return;
                    }
                    // A transport-level failure logs the service's error text, or a generic text
                    // when there is none, and stops before any printing or counter change.
                    if (!result.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            Log.SaveLogByError("自动接单:" + result.ErrorMessage);
                        }
                        else
                        {
                            Log.SaveLogByError("自动接单:接单失败");
                        }
                        return;
                    }
                    else
                    {
                        // A successful call with an empty body does nothing more: the order is not
                        // printed and the counter is not decremented.
                        if (!string.IsNullOrEmpty(result.Data))
                        {
                            WaimaiReturnData returnData = new WaimaiReturnData();
                            // A maintenance notice in the body is turned into code "1" with that
                            // text, so it reaches the error log at the end instead of being parsed
                            // as JSON.
                            var isError = (result.Data ?? string.Empty).Contains("系统维护中，请稍后");
                            if (isError)
                            {
                                returnData.code = "1";
                                returnData.msg = "系统维护中，请稍后";
                                resultData.Data = returnData;
                            }
                            else
                            {
                                try
                                {
                                    // The reply is read as a JSON object whose code, data and msg
                                    // are copied as strings; a missing "code" key throws inside
                                    // this try and falls into the catch below.
                                    JObject obj = JObject.Parse(result.Data);
                                    if (obj != null)
                                    {
                                        resultData.Data = returnData;
                                        resultData.Data.code = obj["code"].ToString();
                                        resultData.Data.data = obj["data"] + "";
                                        resultData.Data.msg = obj["msg"] + "";
                                    }
                                }
                                catch
                                {
                                    // Any parse failure becomes code "1" with no msg, so the error
                                    // log further down records only the "自动接单:" prefix.
                                    returnData.code = "1";
                                    resultData.Data = returnData;
                                }
                            }
                            // Only code "0" counts as an accepted order; every other code,
                            // including the "1" set above, takes the error-log branch.
                            if (resultData.Data.code != null && resultData.Data.code.Equals("0"))
                            {
                                if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("自动接单成功,单号:" + waimai.orderId); }
                                //减小外卖订单数量
                                SysConfig.GetInstance().wmCount = SysConfig.GetInstance().wmCount - 1;
                                // The pending-order counter is decremented and then clamped, so a
                                // counter already at 0 goes to -1 and is reset to 0.
                                if (SysConfig.GetInstance().wmCount < 0)
                                {
                                    SysConfig.GetInstance().wmCount = 0;
                                }

                                // An isPre value of "1" marks a pre-order; every other value is
                                // printed unconditionally in the else branch.
                                if (waimai.isPre == "1") //预约单
                                {
                                    if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("执行预约单自动接单操作."); }
                                    #region 执行预约单自动接单打印操作
                                    // For platform types "m", "e" and "c", pre-orders are always
                                    // printed; other types depend on the logistics print settings.
                                    if (waimai.waimaiType == "m" || waimai.waimaiType == "e" || waimai.waimaiType == "c")
                                    {
                                        CommonLocaPrint(waimai);
                                    }
                                    else
                                    {
                                        // When the logistics settings are missing, the order is
                                        // still printed and the missing parameter response is
                                        // logged.
                                        if (SysConfig.GetInstance().lstWaimaiLogisticsType != null)
                                        {
                                            if (waimai.LogisticsTypeEnum == WMLogisticsType.DISTRIBUTION) //配送
                                            {
                                                if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("执行自配送预约单自动接单操作,打印类型:" + SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType); }
                                                // For delivery pre-orders, only the print types "0"
                                                // and "1" trigger printing; any other value accepts
                                                // the order without printing.
                                                if (SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "1")
                                                {
                                                    CommonLocaPrint(waimai);
                                                }
                                            }
                                            else if (waimai.LogisticsTypeEnum == WMLogisticsType.PICKUPTIME) //自取
                                            {
                                                if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("执行自取预约单自动接单操作,打印类型:" + SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType); }
                                                // Pick-up pre-orders follow the same rule, using
                                                // pickUpTimePintType.
                                                if (SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "0" || SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "1")
                                                {
                                                    CommonLocaPrint(waimai);
                                                }
                                            }
                                            else
                                            {
                                                // Pre-orders whose logistics type is neither
                                                // delivery nor pick-up are accepted without
                                                // printing.
                                                if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("预约单不是自配送和自取,接单不执行打印操作!"); }
                                            }
                                        }
                                        else
                                        {
                                            CommonLocaPrint(waimai);
                                            Log.SaveLogByBusiness("获取外卖参数接口返回为空:posWaimaiShopParams/getWaimaiParam");
                                        }
                                    }
                                    #endregion
                                }
                                else //非预约单
                                {
                                    CommonLocaPrint(waimai);
                                }
                                // Auto-arrival runs only when isAutoArrival is "1" and the order
                                // is of the wholesale (PF) type, after printing has been
                                // attempted.
                                if (SysConfig.GetInstance().isAutoArrival == "1" && waimai.WaiMaiTypeEnum == WMType.PF) //是否开启接单自动送达
                                {
                                    // Delivery orders get two status posts, "20" then "40", with
                                    // the configured courier phone and name. A failure reported by
                                    // the first does not stop the second, but an exception in the
                                    // first skips the second.
                                    if (waimai.LogisticsTypeEnum == WMLogisticsType.DISTRIBUTION)
                                    {
                                        //批发自动送达自配送
                                        ZiYingOrderPeiSong(waimai.orderId, waimai.logisticsType, "20", SysConfig.GetInstance().deliveryPhone, SysConfig.GetInstance().deliveryName, waimai.waimaiType, "", waimai);
                                        ZiYingOrderPeiSong(waimai.orderId, waimai.logisticsType, "40", SysConfig.GetInstance().deliveryPhone, SysConfig.GetInstance().deliveryName, waimai.waimaiType, "", waimai);
                                    }
                                    else
                                    {
                                        //批发自动送达自取(自提)
                                        ZiYingOrderPeiSong(waimai.orderId, waimai.logisticsType, "0", string.Empty, string.Empty, waimai.waimaiType, "",waimai);
                                    }
                                }
                            }
                            else
                            {
                                // The message logged here is the service's msg, or empty when the
                                // reply could not be parsed.
                                Log.SaveLogByError("自动接单:" + resultData.Data.msg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("自动接单:" + ex.Message);
            }
        }

        /// <summary>
        /// 公用本地打印方法
        /// </summary>
        /// <param name="waimai"></param>
        private void CommonLocaPrint(WaimaiMaster waimai)
        {
            // WMPrintType "1" selects ticket printing; any other value falls through to label
            // printing with de-duplication by today's print records.
            if (SysConfig.GetInstance().SysINIData.WMPrintType == "1")  //新小票打印
            {
                // This must run first, because it rebuilds the shared SalesH and SalesDetail
                // fields that both ticket print calls below read.
                SetSalesReplaceWM(waimai);
                var IsOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                // IsOpenNewWholesalePrint "1" uses the new wholesale layout, which CommonSales
                // prepares into its dt table; any other value uses the older ticket call.
                if (!string.IsNullOrEmpty(IsOpenNewWholesalePrint) && IsOpenNewWholesalePrint == "1")//新批发小票打印
                {
                    CommonSales.GetInstance().PrintWholeSetSales(SalesH, this.SalesDetail);
                    // When CommonSales produced no table, nothing is printed. Otherwise the print
                    // form is only constructed and disposed by the using block, so its work
                    // happens during construction.
                    if (CommonSales.GetInstance().dt !=null)
                    {
                        using (FrmCommonPrint f = new FrmCommonPrint(CommonSales.GetInstance().dt, SalesH)) { }
                    }
                    
                }
                else//旧批发小票打印
                {
                    CommonSales.GetInstance().PrintWholeSalesTicketWM(SalesH, this.SalesDetail);
                }
            }
            else //标签打印
            {
                // Loads the print records whose first ten createdTime characters equal SQLite's
                // date('now'), which is the UTC date, and then matches them by order number.
                List<WaimaiPrintMaster> favList = ItemBLL.getInstance().GetWMPrintModelList(" where substr(createdTime,1,10) = date('now') ", null);
                if (favList != null && favList.Count > 0)
                {
                    var wList = favList.Where(p => { return p.orderNo == waimai.orderId; }).ToList();
                    // When a record already exists for this order, a pre-order is printed again as
                    // a stock-up print, while an ordinary order is skipped with a log entry.
                    if (wList != null && wList.Count > 0)   //做过打印的退出
                    {
                        if (waimai.isPre == "1")   //预订单需要打印
                        {
                            // The state is set to "1" before the order joins the shared print
                            // list. InsertWMPrint resets it to "0" on success, and because the
                            // list holds this same object, the list entry shows that result.
                            waimai.strPrintState = "1";     //备货打印
                            // The order is added to the shared print list even when the record
                            // insert below fails.
                            SysConfig.GetInstance().lstWMPrint.Add(waimai);
                            var a = InsertWMPrint(waimai);
                            if (a)
                            {
                                // PrintWMSales runs only after the print record was stored, so a
                                // failed insert means no label is printed for this order.
                                CommonBasePrint.PrintWMSales(waimai, "1");
                                if (SysConfig.GetInstance().IsWMLog)
                                {
                                    Log.SaveLogByBusiness("预订单备货打印,单号:" + waimai.orderId);
                                }
                            }
                            else
                            {
                                Log.SaveLogByBusiness("预订单备货打印记录入库失败,单号:" + waimai.orderId);
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("单号:" + waimai.orderId + ",已经打印过小票!"); }
                        }
                    }
                    else
                    {
                        // This is the first print of an order not yet recorded today; it follows
                        // the same add, insert and then print sequence.
                        waimai.strPrintState = "1";     //订单打印
                        SysConfig.GetInstance().lstWMPrint.Add(waimai);
                        var a = InsertWMPrint(waimai);
                        if (a)
                        {
                            CommonBasePrint.PrintWMSales(waimai, "1");
                            if (SysConfig.GetInstance().IsWMLog)
                            {
                                if (waimai.isPre == "1")
                                {
                                    Log.SaveLogByBusiness("预订单备货打印,单号:" + waimai.orderId);
                                }
                                else
                                {
                                    Log.SaveLogByBusiness("自动接单打印,单号:" + waimai.orderId);
                                }
                            }
                        }
                        else
                        {
                            if (waimai.isPre == "1")
                            {
                                Log.SaveLogByBusiness("预订单备货打印入库失败,单号:" + waimai.orderId);
                            }
                            else
                            {
                                Log.SaveLogByBusiness("自动接单打印入库失败,单号:" + waimai.orderId);
                            }
                        }
                    }
                }
                else
                {
                    // When no records exist for today at all, every order takes this first-print
                    // path.
                    waimai.strPrintState = "1";//订单打印
                    SysConfig.GetInstance().lstWMPrint.Add(waimai);
                    var a = InsertWMPrint(waimai);
                    if (a)
                    {
                        CommonBasePrint.PrintWMSales(waimai, "1");
                        if (SysConfig.GetInstance().IsWMLog)
                        {
                            if (waimai.isPre == "1")
                            {
                                Log.SaveLogByBusiness("预订单备货打印,单号:" + waimai.orderId);
                            }
                            else
                            {
                                Log.SaveLogByBusiness("自动接单打印,单号:" + waimai.orderId);
                            }
                        }
                    }
                    else
                    {
                        if (waimai.isPre == "1")
                        {
                            Log.SaveLogByBusiness("预订单备货打印入库失败,单号:" + waimai.orderId);
                        }
                        else
                        {
                            Log.SaveLogByBusiness("自动接单打印入库失败,单号:" + waimai.orderId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 本地保存打印记录到外卖打印记录表
        /// </summary>
        /// <param name="waimai"></param>
        /// <returns></returns>
        private bool InsertWMPrint(WaimaiMaster waimai)
        {
            try
            {
                // The record's Id and orderNo both take the platform order id, while its orderId
                // takes the order's own Id. CommonLocaPrint later finds earlier prints by matching
                // orderNo.
                WaimaiPrintMaster wmMaster = new WaimaiPrintMaster();
                wmMaster.Id = waimai.orderId;
                wmMaster.orderId = waimai.Id;
                wmMaster.orderNo = waimai.orderId;
                // printType 0 marks an automatic acceptance print, and printNum starts at 1
                // because the record is written just before the print.
                wmMaster.printType = 0;
                wmMaster.printNum = 1;//写入后打印次数为1
                wmMaster.amt = waimai.totalPrice;
                wmMaster.remark = "自动接单写入外卖打印记录";
                // createdTime comes from the configured current time string, and its first ten
                // characters are what CommonLocaPrint's date filter compares.
                wmMaster.createdTime = SysConfig.CurrentDateTimeString;
                wmMaster.CreatedBy = SysConfig.GetInstance().G_LoginStaff.Id;
                ResultModel<string> success = ItemBLL.getInstance().WMPrintAdd(wmMaster);
                if (success.IsSuccess)
                {
                    // Resetting the state to "0" on success is the only change this method makes
                    // to the order object.
                    waimai.strPrintState = "0";
                    if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("自动接单-本地写入外卖打印记录成功."); }
                    return true;
                }
                else
                {
                    Log.SaveLogByBusiness("自动接单-本地写入外卖打印记录失败.");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("自动接单-本地写入外卖打印记录失败!" + ex.Message);
            }
            // Returns false both when the insert reports failure and when it throws, so callers
            // cannot tell these cases apart.
            return false;
        }

        /// <summary>
        /// 本地保存打印记录到外卖打印记录表---补打用
        /// </summary>
        /// <param name="waimai"></param>
        /// <param name="numType">1为补打(弃用)</param>
        /// <returns></returns>
        private bool InsertWMPrint(WaimaiMaster waimai, int numType)
        {
            try
            {
                WaimaiPrintMaster wmMaster = new WaimaiPrintMaster();
                wmMaster.Id = waimai.orderId;
                wmMaster.orderId = waimai.Id;
                wmMaster.orderNo = waimai.orderId;

                wmMaster.printNum = 1;//写入后打印次数为1
                wmMaster.amt = waimai.totalPrice;

                // This overload differs only in printType 3 and the "补打" remark. It leaves
                // strPrintState untouched, and its numType argument does not affect the record.
                wmMaster.printType = 3;//补打
                wmMaster.remark = "补打";
                wmMaster.createdTime = SysConfig.CurrentDateTimeString;
                wmMaster.CreatedBy = SysConfig.GetInstance().G_LoginStaff.Id;

                ResultModel<string> success = ItemBLL.getInstance().WMPrintAdd(wmMaster);
                if (success.IsSuccess)
                {
                    if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("补打-本地写入外卖打印记录成功."); }
                    return true;
                }
                else
                {
                    Log.SaveLogByBusiness("补打-本地写入外卖打印记录失败.");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("补打-本地写入外卖打印记录失败!" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 外卖自营配送
        /// 自动接单
        /// </summary>
        /// <param name="orderId"></param>
        private void ZiYingOrderPeiSong(string orderId, string logisticsType, string logisticsStatus, string deliveryPhone, string deliveryName, string waimaiType, string otherDeliveryType, WaimaiMaster curOrder)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<WaimaiReturnData> resultData = new ResultModel<WaimaiReturnData>();
            // PostDelivery sends the status code and courier details with the handover and POS
            // ids, passes null for one argument, and hands over the full order.
            result = WMCommonlBLL.getInstance().PostDelivery(orderId, logisticsType, logisticsStatus, deliveryPhone, deliveryName, waimaiType, otherDeliveryType, SysConfig.GetInstance().HandoverHId, SysConfig.POSId, null, curOrder);
            // A failed call is logged with the service's error text, or a generic text, and ends
            // the method; the caller is not told.
            if (!result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    Log.SaveLogByError("自动接单-网店/小程序订单自动配送失败:" + result.ErrorMessage);
                }
                else
                {
                    Log.SaveLogByError("自动接单-网店/小程序订单自动配送失败");
                }
                return;
            }
            else
            {
                resultData.IsSuccess = result.IsSuccess;
                if (!string.IsNullOrEmpty(result.Data))
                {
                    // There is no local catch here, so invalid JSON throws out to ReceiptOrder's
                    // handler, where it is logged as an acceptance error.
                    JObject obj = JObject.Parse(result.Data);
                    if (obj != null)
                    {
                        WaimaiReturnData returnData = new WaimaiReturnData();
                        resultData.Data = returnData;
                        resultData.Data.code = obj["code"].ToString();
                        resultData.Data.data = obj["data"] + "";
                        resultData.Data.msg = obj["msg"] + "";
                        // errorCode is parsed from text through DataParse.GetInt and is not read
                        // again in this method.
                        resultData.Data.errorCode = DataParse.GetInt(obj["errorCode"] + "");
                    }
                    // Code "0" is only logged. Any other code opens a message box with the
                    // service's msg, so this background path can show UI.
                    if (resultData.Data.code != null && resultData.Data.code.Equals("0"))
                    {
                        if (SysConfig.GetInstance().IsWMLog) { Log.SaveLogByBusiness("自动接单-网店/小程序订单自动配送成功,订单号:" + orderId); }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("自动接单:" + resultData.Data.msg);
                    }
                }
                else
                {
                    // A successful call with an empty body is treated as a failure and logged.
                    Log.SaveLogByError("自动接单-网店/小程序订单自动配送失败!");
                    return;
                }
            }
        }
        #endregion
       
        #region 数据转换

        /// <summary>
        /// 数据转换内部处理
        /// </summary>
        /// <param name="wmMaster"></param>
        private void SetSalesReplaceWM(WaimaiMaster wmMaster)
        {
            // Fresh header and detail objects replace the previous ones on each call, so the
            // printed ticket always reflects the last order converted.
            SalesH = new SalesHMaster();
            SalesDetail = new List<SalesDetailMaster>();
            SalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // SalesDate is the first ten characters of createdTime, so this requires a createdTime
            // of at least ten characters.
            SalesH.SalesDate = wmMaster.createdTime.Substring(0, 10);
            SalesH.SalesNo = wmMaster.orderId;
            SalesH.CustName = wmMaster.custName;
            SalesH.CustPhone = wmMaster.custMobile;
            SalesH.CustAddr = wmMaster.custAddr;
            SalesH.recipientName = wmMaster.recipientName;
            SalesH.recipientPhone = wmMaster.recipientPhone;
            SalesH.recipientAddress = wmMaster.recipientAddress;
            SalesH.selfAddr = wmMaster.selfAddr;
            SalesH.SalesAmt = wmMaster.totalPrice;
            SalesH.Remark = wmMaster.description;
            // Quantities are text parsed through DataParse.GetDecimal, so "2" and "1.5" give a
            // total of 3.5.
            SalesH.SalesQty = wmMaster.waimaiDetailList.Sum(p => { return DataParse.GetDecimal(p.quantity); });
            SalesH.CreatedBy = wmMaster.createdBy;
            SalesH.CreatedTime = wmMaster.createdTime;
            // A missing customer balance prints as 0.
            SalesH.CustBalance = wmMaster.custBalance ?? 0.0m;
            // Pay type codes "1" to "6" map to fixed labels; any other code leaves PayInfo unset.
            if (wmMaster.payType == "1")
            {
                SalesH.PayInfo = "货到付款";
            }
            else if (wmMaster.payType == "2")
            {
                SalesH.PayInfo = "在线支付";
            }
            else if (wmMaster.payType == "3")
            {
                SalesH.PayInfo = "会员支付";
            }
            else if (wmMaster.payType == "4")
            {
                SalesH.PayInfo = "到店支付";
            }
            else if (wmMaster.payType == "5")
            {
                SalesH.PayInfo = "微信支付";
            }
            else if (wmMaster.payType == "6")
            {
                SalesH.PayInfo = "扫呗支付";
            }
            foreach (var item in wmMaster.waimaiDetailList)
            {
                SalesDetailMaster sale = new SalesDetailMaster();
                sale.id = item.Id;
                sale.ItemCode = item.barCode;
                sale.ItemName = item.goodsName;
                sale.ShopPrice = item.price;
                sale.SalesQty = DataParse.GetDecimal(item.quantity);
                // The line amount is price times quantity, so 12.5 × 2 gives 25; the sale and
                // retail prices simply copy the item price.
                sale.ShopAmt = sale.ShopPrice * sale.SalesQty;
                sale.SalesPrice = item.price;
                sale.RetailPrice = item.price;
                sale.CreatedBy = item.createdBy;
                sale.CreatedTime = item.createdTime;
                sale.Define3 = item.remark;
                var newSpec = string.Empty;
                // When the plain specification is empty, the JSON in newSpecs is read and the
                // values named "规格" are joined with commas.
                if (string.IsNullOrEmpty(item.specification))
                {
                    var newJsonStr = item.newSpecs;
                    List<WMNewSpecs> wmNewSpeces = new List<WMNewSpecs>();
                    JsonFile<List<WMNewSpecs>> jsonFile = new JsonFile<List<WMNewSpecs>>();
                    wmNewSpeces = jsonFile.GetInstanceByStr(newJsonStr).ToList();
                    if (wmNewSpeces != null && wmNewSpeces.Count > 0)
                    {
                        for (int i = 0; i < wmNewSpeces.Count; i++)
                        {
                            // A comma follows every matching value except one at the last index.
                            // For [规格:大, 口味:辣, 规格:冰] this gives "大,冰", and for [规格:大, 口味:辣] it
                            // gives "大,".
                            if (i == wmNewSpeces.Count - 1)
                            {
                                if (wmNewSpeces[i].name == "规格")
                                {
                                    newSpec += wmNewSpeces[i].value;
                                }
                            }
                            else
                            {
                                if (wmNewSpeces[i].name == "规格")
                                {
                                    newSpec += wmNewSpeces[i].value + ",";
                                }
                            }
                        }
                    }
                }
                else
                {
                    newSpec = item.specification;
                }
                sale.Specificateion = newSpec;
                sale.UnitName = item.unitName;
                SalesDetail.Add(sale);
            }
            // Lines are numbered from 1 in the order the details were added, after all of them
            // exist.
            int seq = 1;
            //外卖新旧价相同
            this.SalesDetail.ForEach(p => { p.LineNo = seq++; });
        }

        #endregion

        #region 后台自动打印批发单
        /// <summary>
        /// Holds the last successful result of GetAppPrintList; a failed fetch leaves the previous
        /// value in place.
        /// </summary>
        ReturnSalesMaster salesMaster { get; set; }
        /// <summary>
        /// 自动打印手机批发单(后台)
        /// </summary>
        private void SetAutomaticPrintAppPF()
        {
            try
            {
                // The fetch runs before the layout choice. Its exceptions are rethrown and land in
                // this method's catch, so a failed fetch only produces a log entry.
                var result = GetAppPrintList();
                //判定打印类型
                if (SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint == "1")
                {
                    if (result != null)
                    {
                        // Only sales from other POS terminals are printed, so a terminal never
                        // auto-prints its own wholesale sales.
                        var list = result.records.Where(p => { return p.pOSId != SysConfig.POSId; }).ToList();
                        if (list != null)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                // A print count of zero or less marks a sale not yet printed;
                                // after printing, the service is asked to update that sale's
                                // count.
                                if (list[i].printNum <= 0)
                                {
                                    var model = SetSalesReplacePF(list[i]);
                                    CommonSales.GetInstance().PrintWholeSetSales(list[i]);
                                    // In the new layout, the print is logged and reported only
                                    // when CommonSales built a table; otherwise the sale is left
                                    // unreported and is picked up again on the next run.
                                    if (CommonSales.GetInstance().dt != null)
                                    {
                                        using (FrmCommonPrint f = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales)) { }
                                        Log.SaveLogByBusiness("手机批发单打印,打印单号:" + model.SalesNo);
                                        SetAppPrintNumber(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, model.Id);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (result != null)
                    {
                        var list = result.records.Where(p => { return p.pOSId != SysConfig.POSId; }).ToList();
                        if (list != null)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i].printNum <= 0)
                                {
                                    var model = SetSalesReplacePF(list[i]);
                                    List<SalesDetailMaster> mxList = SetSalesDetailReplacePF(list[i].items);
                                    // PFXiaoPiao "1" prints through the print form with the copied
                                    // payment list; any other value uses the older ticket call
                                    // with the converted header and details.
                                    if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                                    {
                                        var a = SetSalesPayReplaceWM(list[i]);
                                        using (FrmCommonPrint f = new FrmCommonPrint(list[i], mxList, a, false)) { }
                                    }
                                    else
                                    {
                                        CommonSales.GetInstance().PrintWholeSalesTicketWM(model, mxList);
                                    }
                                    Log.SaveLogByBusiness("手机批发单打印,打印单号:" + model.SalesNo);
                                    // In the old layout, the count update is sent for every sale
                                    // that was processed, without checking whether the print call
                                    // succeeded.
                                    SetAppPrintNumber(SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, model.Id);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so the remaining sales wait for the next run; only
                // the message text is logged.
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 数据转换内部处理
        /// </summary>
        /// <param name="sale"></param>
        private List<salesPay> SetSalesPayReplaceWM(sales sale)
        {
            // Copies each payment field by field into a new salesPay list, keeping the original
            // order. It returns null when the sale or its payment list is null, and an empty list
            // when there are no payments.
            if (sale != null)
            {
                if (sale.payments != null)
                {
                    List<salesPay> salesPayList = new List<salesPay>();
                    for (int i = 0; i < sale.payments.Count; i++)
                    {
                        salesPay model = new salesPay();
                        model.id = sale.payments[i].id;
                        model.storeId = sale.payments[i].storeId;
                        model.storeCode = sale.payments[i].storeCode;
                        model.salesId = sale.payments[i].salesId;
                        model.salesNo = sale.payments[i].salesNo;
                        model.lineNo = sale.payments[i].lineNo;
                        model.payId = sale.payments[i].payId;
                        model.payCode = sale.payments[i].payCode;
                        model.payName = sale.payments[i].payName;
                        model.payAmt = sale.payments[i].payAmt;
                        model.pOSId = sale.payments[i].pOSId;
                        model.payDate = sale.payments[i].payDate;
                        model.createdTime = sale.payments[i].createdTime;
                        model.createdBy = sale.payments[i].createdBy;
                        model.payTransId = sale.payments[i].payTransId;
                        model.lklRemark = sale.payments[i].lklRemark;
                        model.salesType = sale.payments[i].salesType;
                        model.storeName = sale.payments[i].storeName;
                        model.remark = sale.payments[i].remark;
                        model.handoverId = sale.payments[i].handoverId;
                        model.define1 = sale.payments[i].define1;
                        model.define2 = sale.payments[i].define2;
                        model.salesTypeName = sale.payments[i].salesTypeName;
                        model.cashierId = sale.payments[i].cashierId;
                        model.cashierCode = sale.payments[i].cashierCode;
                        model.cashierName = sale.payments[i].cashierName;
                        model.storeSysCode = sale.payments[i].storeSysCode;
                        model.changeFlag = sale.payments[i].changeFlag;
                        salesPayList.Add(model);
                    }
                    return salesPayList;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取手机批发单列表
        /// </summary>
        /// <returns></returns>
        private ReturnSalesMaster GetAppPrintList()
        {
            try
            {
                //今天
                long startTime = Utils.ConvertDataTimeToLong(Convert.ToDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00"));
                // The query window runs from 00:00:00 to 23:59:59 on the date part of the
                // configured current time, with both ends converted to long values by
                // Utils.ConvertDataTimeToLong.
                long endTime = Utils.ConvertDataTimeToLong(Convert.ToDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59"));
                ResultModel<ResultComDataBinDing> saveResult = null;
                // Requests page 1 with a page size of 10000, so at most that many of today's sales
                // are fetched in one call.
                saveResult = ItemCommealBLL.GetInstance().GetCustSalesHistory(1, 10000, SysConfig.GetInstance().G_StoreInfo.Id, "", startTime, endTime, "", "0", "1", "","AM");
                // Error text is shown in a message box, but the checks below still run.
                if (!string.IsNullOrEmpty(saveResult.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(saveResult.ErrorMessage);
                }
                if (saveResult.IsSuccess && saveResult.Data != null)
                {
                    // Only a successful call with data and code "0" is deserialized; the data
                    // string becomes a ReturnSalesMaster and is cached in salesMaster.
                    if (saveResult.Data.code.Equals("0"))
                    {
                        ResultComDataBinDing ss = saveResult.Data;

                        JsonFile<ReturnSalesMaster> jsonFile = new JsonFile<ReturnSalesMaster>();
                        salesMaster = jsonFile.GetInstanceByStr(ss.data);

                        if (salesMaster != null)
                        {
                            return salesMaster;
                        }
                    }
                }
                // Returns null for every failed check, so the caller prints nothing.
                return null;
            }
            catch
            {
                // The catch only rethrows, so exceptions reach SetAutomaticPrintAppPF's handler
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// 更新打印次数
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="storeCode"></param>
        /// <param name="salesId"></param>
        private void SetAppPrintNumber(string storeId, string storeCode, string salesId)
        {
            try
            {
                ResultModel<ResultComDataBinDing> saveResult = null;
                StockPrintNumUpdate StockPrintNumUpdate = new StockPrintNumUpdate();
                StockPrintNumUpdate.storeId = storeId;
                StockPrintNumUpdate.storeSysCode = storeCode;
                StockPrintNumUpdate.salesId = salesId;
                saveResult = ItemCommealBLL.GetInstance().UpdateStockPrintNum(StockPrintNumUpdate);
                // Error text from the service is logged and ends the update without the further
                // checks.
                if (!string.IsNullOrEmpty(saveResult.ErrorMessage))
                {
                    Log.SaveLogByError(saveResult.ErrorMessage);
                    return;
                }

                // Any of these three conditions (no success, no data, or a code other than "0")
                // counts as a failed update and is only logged.
                if (!saveResult.IsSuccess || saveResult.Data == null || !saveResult.Data.code.Equals("0"))
                {
                    Log.SaveLogByError("更新销售单打印次数失败!");
                }

            }
            catch
            {
                // Rethrows any exception to the caller, which is the per-sale loop in
                // SetAutomaticPrintAppPF.
                throw;
            }
        }

        /// <summary>
        /// 数据转换内部处理
        /// </summary>
        /// <param name="sale"></param>
        private SalesHMaster SetSalesReplacePF(sales sale)
        {
            // Maps a wholesale sale's header onto the ticket header, taking the store name from
            // the configuration. Id carries the sale id that SetAppPrintNumber later reports.
            return new SalesHMaster()
            {
                Id = sale.id,
                StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                SalesDate = sale.salesDate,
                SalesNo = sale.salesNo,
                CustName = sale.custName,
                CustPhone = sale.custPhone,
                CustAddr = sale.custAddr,
                SalesAmt = sale.salesAmt,
                Remark = sale.remark,
                SalesQty = sale.salesQty,
                CreatedBy = sale.createdBy,
                CreatedTime = sale.createdTime,
                PayInfo = sale.payInfo,
                CashierId = sale.cashierId,
                CashierCode = sale.cashierCode,
                CashierName = sale.cashierName,
                SalesmanCode1 = sale.salesmanCode1,
                SalesmanName1 = sale.salesmanName1
            };
        }
        #endregion
    }
}
