/*
 * Wraps the HTTP endpoints that the POS uses for waimai orders, meal numbers and store lookups,
 * and turns their JSON replies into typed results. Each method picks a base URL, builds a query
 * string or serializes a request object with JsonFile, and sends it through InvokingAPI with
 * APICommonData's ReqestAuthorization header. Methods on the /waimai/ order service use
 * WMConfigType when it is set and HttpURLWaiMai otherwise; GetWaimaiInfo, the cloud-speaker,
 * shareNo and meal-number methods use HttpURLYunExchange instead. Action methods return
 * InvokingAPI's ResultModel<string> unchanged, while query methods parse the body with JObject and
 * pass it to the private Get* helpers at the end of the class. Maintenance text, parse failures
 * and missing fields map to code "1" or "2" inside Data. When no base URL is configured, most
 * methods return null rather than a result, so callers must null-check.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// Single shared instance reached through getInstance; the static methods further down use
    /// neither the instance nor WMConfigType.
    /// </summary>
    public class WMCommonlBLL
    {
        /// <summary>
        /// Created on the first getInstance call and returned by every later call.
        /// </summary>
        private static WMCommonlBLL instance = null;

        private string WMConfigType = APICommonData.GetInstance().HttpRegURLWMCS;
        /// <summary>
        /// Private so that callers must go through getInstance and WMConfigType is captured only
        /// once.
        /// </summary>
        private WMCommonlBLL()
        { }

        /// <summary>
        /// Checks for an existing instance and creates one only when none exists; nothing locks
        /// this check.
        /// </summary>
        public static WMCommonlBLL getInstance()
        {
            if (instance == null)
            {
                instance = new WMCommonlBLL();
            }
            return instance;
        }

        /// <summary>
        /// 读取外卖平台参数
        /// </summary>
        /// <returns></returns>
        public ResultModel<ResultParamData> GetWaimaiParam(string storeId, string systemCode)
        {
            // Reads the shop's waimai parameters. Data stays null unless the call succeeded with a
            // body; a maintenance notice or unparseable JSON gives a ResultParamData with code
            // "1"; otherwise GetResultParamData fills it.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultParamData> result = new ResultModel<ResultParamData>();
            // Chooses the configured WMConfigType first; HttpURLWaiMai is only the fallback when
            // WMConfigType is null or empty.
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            // With neither URL set, the method returns null, and the error text assigned just
            // above never reaches the caller.
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            // storeId and systemCode are formatted into the query string as given, so a null
            // argument becomes an empty parameter value.
            query = InvokingAPI.HttpGet(string.Format("{0}/waimai/posWaimaiShopParams/getWaimaiParam?storeId={1}&systemCode={2}", httpWaiMai, storeId, systemCode),
                    APICommonData.GetInstance().ReqestAuthorization);
            // The transport success flag is copied before the body is inspected, so IsSuccess can
            // be true while Data carries code "1".
            result.IsSuccess = query.IsSuccess;
            ResultParamData checkResult = null;
            // Only a successful call with a body is parsed; any other outcome leaves Data null and
            // relies on ErrorMessage below.
            if (query != null && query.IsSuccess && query.Data != null)
            {
                string replyText = query.Data ?? "";
                if (!string.IsNullOrEmpty(replyText))
                {
                    // The service can answer with a plain maintenance notice instead of JSON; it
                    // is matched as a substring and reported as code "1" without attempting to
                    // parse it.
                    if (replyText.Contains("系统维护中，请稍后"))
                    {
                        checkResult = new ResultParamData();
                        checkResult.code = "1";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            // JObject.Parse throws for text that is not a JSON object, such as an
                            // array or HTML, and that lands in the catch below.
                            JObject jsonObj = JObject.Parse(query.Data);
                            if (jsonObj != null)
                            {
                                // GetResultParamData can also throw, when "fail" or "success" is
                                // missing or not a boolean, and the catch below handles that too.
                                checkResult = GetResultParamData(jsonObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any parse or conversion failure is reduced to code "1"; the
                            // exception text goes only to the error log, not into msg.
                            checkResult = new ResultParamData();
                            checkResult.code = "1";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            result.Data = checkResult;
            // The transport's error text is copied only when present, so an existing empty message
            // is not overwritten.
            if (!string.IsNullOrEmpty(query.ErrorMessage))
            {
                result.ErrorMessage = query.ErrorMessage;
            }
            return result;
        }

        /// <summary>
        /// 获取外卖编号
        /// </summary>
        /// <returns></returns>
        public ResultModel<ResultParamData> GetWaimaiInfo(string storeId, string systemCode)
        {
            // Same flow as GetWaimaiParam, but against HttpURLYunExchange's refreshWaimaiInfo
            // endpoint; it does not consult WMConfigType.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultParamData> result = new ResultModel<ResultParamData>();
            // There is no fallback here; an empty exchange URL makes the method return null.
            string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpYunWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            query = InvokingAPI.HttpGet(string.Format("{0}/api/posStore/refreshWaimaiInfo?storeId={1}&systemCode={2}", httpYunWaiMai, storeId, systemCode),
                    APICommonData.GetInstance().ReqestAuthorization);
            // IsSuccess reflects only the HTTP call; the payload's own code is checked by the
            // caller through Data.code.
            result.IsSuccess = query.IsSuccess;
            ResultParamData checkResult = null;
            if (query != null && query.IsSuccess && query.Data != null)
            {
                string replyText = query.Data ?? "";
                if (!string.IsNullOrEmpty(replyText))
                {
                    // Same maintenance-notice substring check as GetWaimaiParam, answered with
                    // code "1".
                    if (replyText.Contains("系统维护中，请稍后"))
                    {
                        checkResult = new ResultParamData();
                        checkResult.code = "1";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            JObject jsonObj = JObject.Parse(query.Data);
                            if (jsonObj != null)
                            {
                                // Filled by GetResultParamData; if the reply lacks "data", Data
                                // gets code "1" and the reply's msg.
                                checkResult = GetResultParamData(jsonObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Parse or boolean-conversion failures give code "1"; details are only
                            // logged.
                            checkResult = new ResultParamData();
                            checkResult.code = "1";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            result.Data = checkResult;
            if (!string.IsNullOrEmpty(query.ErrorMessage))
            {
                result.ErrorMessage = query.ErrorMessage;
            }
            return result;
        }

        /// <summary>
        /// 外卖列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetWMList(string strWhere)
        {
            // Pages the order list; strWhere must already be a URL query string (for example
            // "current=1&size=10"), since it is appended after "?" unchanged.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            // The request has no parameters of its own; all filtering and paging come from
            // strWhere.
            query = InvokingAPI.HttpGet(string.Format("{0}/waimai/posWaimaiOrder/getWaimaiOrderPage?{1}", httpWaiMai, strWhere),
                    APICommonData.GetInstance().ReqestAuthorization);
            result.IsSuccess = query.IsSuccess;
            // Stays null when the call fails or returns no body, so callers must handle Data ==
            // null as well as code "1".
            ResultComData checkResult = null;
            if (query != null && query.IsSuccess && query.Data != null)
            {
                string replyText = query.Data ?? "";
                if (!string.IsNullOrEmpty(replyText))
                {
                    if (replyText.Contains("系统维护中，请稍后"))
                    {
                        // Unlike the parse-failure path, the maintenance path also fills msg so
                        // the notice can be shown; records is set to "" so callers see an empty
                        // list rather than null.
                        checkResult = new ResultComData();
                        checkResult.code = "1";
                        checkResult.records = "";
                        checkResult.msg = "系统维护中，请稍后";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            JObject jsonObj = JObject.Parse(query.Data);
                            if (jsonObj != null)
                            {
                                // GetResultComData sets code "0" only when records holds more than
                                // an empty JSON array.
                                checkResult = GetResultComData(jsonObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse failure, including a non-numeric paging field hit by
                            // int.Parse in GetResultComData, gives code "1" with empty records and
                            // no msg.
                            checkResult = new ResultComData();
                            checkResult.code = "1";
                            checkResult.records = "";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            result.Data = checkResult;
            if (!string.IsNullOrEmpty(query.ErrorMessage))
            {
                result.ErrorMessage = query.ErrorMessage;
            }
            return result;
        }

        /// <summary>
        /// 获取自动化盘点订单
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataState> GetAutomaticWMList(string strWhere)
        {
            // Lists orders for automatic counting. Data is never null here: it starts as code "1"
            // and is replaced only when a JSON object is parsed.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultComDataState> result = new ResultModel<ResultComDataState>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            query = InvokingAPI.HttpGet(string.Format("{0}/waimai/posWaimaiOrder/listWaimaiOrder?{1}", httpWaiMai, strWhere),
                    APICommonData.GetInstance().ReqestAuthorization);
            result.IsSuccess = query.IsSuccess;
            // The preset code "1" is what callers see for a failed call, an empty body, a
            // maintenance notice or a parse error.
            ResultComDataState checkResult = new ResultComDataState();
            checkResult.code = "1";
            if (query != null && query.IsSuccess && query.Data != null)
            {
                string replyText = query.Data ?? "";
                if (!string.IsNullOrEmpty(replyText))
                {
                    if (replyText.Contains("系统维护中，请稍后"))
                    {
                        checkResult.code = "1";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            JObject jsonObj = JObject.Parse(query.Data);
                            if (jsonObj != null)
                            {
                                // The preset object is replaced, so a reply without a "data"
                                // property yields a fresh ResultComDataState whose code
                                // GetResultComDataState never assigns.
                                checkResult = GetResultComDataState(jsonObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            checkResult.code = "1";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            // Unlike GetWMList, the transport ErrorMessage is not copied into the result.
            result.Data = checkResult;
            return result;
        }

        #region 外卖统计

        /// <summary>
        /// 外卖状态数量查询接口
        /// </summary>
        /// <returns></returns>
        public ResultModel<ResultComDataState> PostWMStateCount(string waimaiType, string isPaid, long start, long end, string timeType)
        {
            // Counts orders by status over a time range; the arguments are sent as a JSON body
            // rather than a query string.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultComDataState> result = new ResultModel<ResultComDataState>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }

            // Only the listed fields of the WaimaiMaster are set; its other members keep whatever
            // defaults that class gives them.
            WaimaiMaster postParam = new WaimaiMaster();
            postParam.waimaiType = waimaiType;
            // start and end are passed through as begintime and endtime without any conversion
            // here.
            postParam.begintime = start;
            postParam.endtime = end;
            postParam.isPaid = isPaid;
            postParam.searchTimeType = timeType;
            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            // The trailing false is handed straight to InvokingAPI.HttpPost; this class does not
            // vary it for any POST call.
            query = InvokingAPI.HttpPost(string.Format("{0}/waimai/posWaimaiOrder/countOrderByTime", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            result.IsSuccess = query.IsSuccess;

            ResultComDataState checkResult = new ResultComDataState();
            checkResult.code = "1";
            // There is no maintenance-notice check on this path, so such a reply fails
            // JObject.Parse and ends up as code "1" in the catch.
            if (query != null && query.IsSuccess && query.Data != null)
            {
                try
                {
                    JObject jsonObj = JObject.Parse(query.Data);
                    if (jsonObj != null)
                    {
                        // A reply without "data" replaces the preset code "1" with an object whose
                        // fields are left unset.
                        checkResult = GetResultComDataState(jsonObj);
                    }
                }
                catch (Exception ex)
                {
                    checkResult.code = "1";
                    Log.SaveLogByError(ex.Message);
                }
            }
            result.Data = checkResult;
            return result;
        }

        #endregion 外卖统计

        #region 商家完单

        /// <summary>
        /// 外卖商家确认完单
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostWMReceipt(string orderId, string waimaiType, string logisticsType, string posId, string cashierId, string cashierCode, string cashierName, string handoverId)
        {
            // Confirms completion of an order. The HTTP result is returned as received; nothing in
            // the body is parsed here.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }

            WaimaiMaster postParam = new WaimaiMaster();
            postParam.orderId = orderId;
            postParam.waimaiType = waimaiType;
            postParam.logisticsType = logisticsType;
            postParam.posId = posId;
            postParam.cashierId = cashierId;
            postParam.cashierCode = cashierCode;
            postParam.cashierName = cashierName;
            postParam.handoverId = handoverId;
            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            // The method's result object is replaced by InvokingAPI's, so any state set before
            // this call is not kept.
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doConfirmRsvOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        /// <summary>
        /// 外卖收银确认完单
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostCashRegister(WaimaiMaster waimaiMaster)
        {
            // Sends the caller's WaimaiMaster exactly as built, so the caller decides which fields
            // the completion carries.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }

            // The whole object is serialized; no field is validated or cleared here.
            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(waimaiMaster);
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doCashRsvOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        #endregion 商家完单

        #region 配送方式

        /// <summary>
        /// 外卖商家配送
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostDelivery(string orderId, string logisticsType, string logisticsStatus,
            string strNo, string strName, string waimaiType, string deliveryType, string handoverId, string posId, List<SaleAftOrderDetail> lstSalesAftOrderDetail, WaimaiMaster curOrder)
        {
            // Sends a delivery update for one order. Empty URL, orderId or logisticsType each
            // return null instead of a result.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            // The message set here is not returned, because the method returns null; callers only
            // see that nothing was sent.
            if (string.IsNullOrEmpty(orderId))
            {
                result.ErrorMessage = "订单编号为空!";
                return null;
            }
            if (string.IsNullOrEmpty(logisticsType))
            {
                result.ErrorMessage = "配送方式为空!";
                return null;
            }

            WaimaiMaster postParam = new WaimaiMaster();
            postParam.posId = posId;
            postParam.orderId = orderId;
            postParam.logisticsType = logisticsType;
            postParam.logisticsStatus = logisticsStatus;
            // strNo and strName are reused for two pairs of fields: when the current order's
            // logisticsType is "6" they are sent as deliveryOrderNo and deliveryComp, otherwise as
            // deliveryPhone and deliveryName. A null curOrder takes the second branch.
            if (curOrder != null && curOrder.logisticsType == "6")
            {
                postParam.deliveryOrderNo = strNo;// 达达配送单Id
                postParam.deliveryComp = strName;// 配送公司
            }
            else
            {
                postParam.deliveryPhone = strNo;
                postParam.deliveryName = strName;
            }
            // The check above uses curOrder.logisticsType, not the logisticsType argument sent in
            // the body, so the two can differ.
            postParam.waimaiType = waimaiType;
            postParam.deliveryType = deliveryType;
            postParam.handoverId = handoverId;
            // The after-sale detail list is attached as given, and may be null.
            postParam.saleAftOrderDetailList = lstSalesAftOrderDetail;

            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doDeliveryRsvOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        #endregion 配送方式

        #region 外卖订单取消

        /// <summary>
        /// 外卖订单取消 
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostToVoid(string orderId, string cancelType, string cancelRemark, string waimaiType)
        {
            // Cancels an order; an empty URL or orderId returns null before anything is sent.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            if (string.IsNullOrEmpty(orderId))
            {
                result.ErrorMessage = "订单编号为空!";
                return null;
            }

            WaimaiMaster postParam = new WaimaiMaster();
            postParam.orderId = orderId;
            postParam.cancelType = cancelType;
            // cancelRemark is sent only when waimaiType is exactly "w" (case-sensitive); for any
            // other type the remark is dropped.
            if (waimaiType == "w")
            {
                postParam.remark = cancelRemark;
            }
            postParam.waimaiType = waimaiType;

            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            // The raw response is returned; any reason for a rejected cancel is in its Data or
            // ErrorMessage.
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doCancelRsvOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        #endregion 外卖订单取消

        #region 取消配送

        /// <summary>
        /// 外卖取消配送
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostCancelPeisong(string storeId, string systemCode, string waimaiType, string deliveryType,
            string orderId, string cancelReasonId, string cancelReasonName, string storeSysCode, string cityCode)
        {
            // Cancels the delivery of an order, keyed by store, system and city codes plus a
            // cancel reason that the caller may have taken from PostDDCancelReasonList.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            if (string.IsNullOrEmpty(orderId))
            {
                result.ErrorMessage = "订单编号为空!";
                return null;
            }
            // Uses ReturnDDCancelPeisong as the request body type instead of WaimaiMaster; every
            // argument is copied into it unchanged.
            ReturnDDCancelPeisong postParam = new ReturnDDCancelPeisong();
            postParam.storeId = storeId;
            postParam.systemCode = systemCode;
            postParam.waimaiType = waimaiType;
            postParam.deliveryType = deliveryType;
            postParam.orderId = orderId;
            postParam.cancelReasonId = cancelReasonId;
            postParam.cancelReasonName = cancelReasonName;
            postParam.storeSysCode = storeSysCode;
            postParam.cityCode = cityCode;
            string strJson = new JsonFile<ReturnDDCancelPeisong>().GetJsonString(postParam);
            // Posts to the /waimai/delivery/ endpoint rather than /waimai/common/seller/, and
            // returns the response as is.
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/delivery/cancelOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        #endregion 取消配送

        #region 接单

        /// <summary>
        /// 外卖接单
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostConfirmReceipt(string storeId, string orderId, string waimaiType, string custCardNo)
        {
            // Accepts an order, optionally passing a customer card number; an empty orderId
            // returns null.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            if (string.IsNullOrEmpty(orderId))
            {
                result.ErrorMessage = "订单编号为空!";
                return null;
            }
            // Uses ReturnConfirmReceipt as the request body; only these four fields are populated.
            ReturnConfirmReceipt postParam = new ReturnConfirmReceipt();
            postParam.storeId = storeId;
            postParam.orderId = orderId;
            postParam.waimaiType = waimaiType;
            postParam.custCardNo = custCardNo;

            string strJson = new JsonFile<ReturnConfirmReceipt>().GetJsonString(postParam);
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doUserConfirmOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }

        #endregion 接单

        #region 达达取消原因列表

        /// <summary>
        /// 达达取消原因列表
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostDDCancelReasonList(string storeId, string systemCode, string deliveryType,
            string waimaiType, string orderId)
        {
            // Fetches the cancel-reason list for a delivery; the JSON reply is returned as raw
            // text for the caller to parse.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            // Here deliveryType is the required argument, while orderId may be empty and is then
            // sent as an empty parameter.
            if (string.IsNullOrEmpty(deliveryType))
            {
                result.ErrorMessage = "配送平台为空!";
                return null;
            }

            // All five values are placed in the query string in this order; unlike most getters
            // here, the body is not checked for a maintenance notice.
            result = InvokingAPI.HttpGet(string.Format("{0}/waimai/delivery/listCancelReason?storeId={1}&systemCode={2}&deliveryType={3}&waimaiType={4}&orderId={5}", httpWaiMai, storeId, systemCode, deliveryType, waimaiType, orderId),
                APICommonData.GetInstance().ReqestAuthorization);
            return result;
        }

        #endregion 达达取消原因列表

        #region 外卖远程配送

        /// <summary>
        /// 外卖远程配送
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostDistributionFee(string orderId, string waimaiType)
        {
            // Asks the service for a shipping fee for an order, sending only orderId and
            // waimaiType.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }

            WaimaiMaster postParam = new WaimaiMaster();
            postParam.orderId = orderId;
            postParam.waimaiType = waimaiType;

            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            // The reply comes back unparsed, so the fee must be read from the JSON in Data by the
            // caller.
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/common/seller/doQueryZbShippingFee", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }
        #endregion 外卖远程配送

        #region 确认配送

        /// <summary>
        /// 美团外卖确认配送
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> PostConfirmDistribution(string orderId, int xiaoFei)
        {
            // Confirms dispatch for an order, sending xiaoFei as the tipAmount field of the body.
            ResultModel<string> result = new ResultModel<string>();
            string httpWaiMai = string.IsNullOrEmpty(WMConfigType) ? APICommonData.GetInstance().HttpURLWaiMai : WMConfigType;
            if (string.IsNullOrEmpty(httpWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }

            WaimaiMaster postParam = new WaimaiMaster();
            postParam.orderId = orderId;
            postParam.tipAmount = xiaoFei;

            string strJson = new JsonFile<WaimaiMaster>().GetJsonString(postParam);
            // This path sits under /waimai/meituan/ rather than /waimai/common/, so it serves only
            // that waimaiType's orders.
            result = InvokingAPI.HttpPost(string.Format("{0}/waimai/meituan/seller/doConfirmZbDispatchRsvOrder", httpWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            return result;
        }
        #endregion 确认配送

        #region 云音箱测试

        /// <summary>
        /// Reads the cloud speaker's automatic order-receiving setting for a store. Unlike the
        /// other methods it checks for a login token instead of a base URL, and returns a result
        /// with IsSuccess false rather than null when the token is missing.
        /// </summary>
        public ResultModel<WMReceiveReturnData> GetYunAutoReceiveOrder(string storeId)
        {
            ResultModel<WMReceiveReturnData> resultAPI = new ResultModel<WMReceiveReturnData>();
            ResultModel<string> rm = new ResultModel<string>();
            string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
            // Only a null loginToken is rejected; an empty HttpURLYunExchange is not checked and
            // still reaches the request.
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("PosCustExCardRuleAdd() 获取token失败.");
                resultAPI.IsSuccess = false;
                return resultAPI;
            }
            rm = InvokingAPI.HttpGet(string.Format("{0}/waimai/posWaimaiShop/getYunAutoReceiveOrder?storeId={1}", httpYunWaiMai, storeId),
                APICommonData.GetInstance().ReqestAuthorization);
            resultAPI.IsSuccess = rm.IsSuccess;
            WMReceiveReturnData checkResult = new WMReceiveReturnData();
            // Any non-empty body is parsed, even when IsSuccess is false, so an error page can
            // reach JObject.Parse and end in the catch.
            if (!(string.IsNullOrEmpty(rm.Data)))
            {
                try
                {
                    JObject jsonObj = JObject.Parse(rm.Data);
                    if (jsonObj != null)
                    {
                        resultAPI.Data = checkResult;
                        // "code" must be present, because ToString on a missing token throws; the
                        // two values below turn a missing field into "".
                        resultAPI.Data.code = jsonObj["code"].ToString();
                        resultAPI.Data.data = jsonObj["data"] + "";
                        resultAPI.Data.msg = jsonObj["msg"] + "";
                    }
                }
                catch (Exception ex)
                {
                    // Here the exception text is returned in msg instead of being logged.
                    resultAPI.Data = checkResult;
                    resultAPI.Data.code = "1";
                    resultAPI.Data.msg = ex.Message;
                }
            }
            else
            {
                // Code "2" separates an empty body from a parse failure (code "1"), and msg
                // carries the transport's error text.
                resultAPI.Data = checkResult;
                resultAPI.Data.code = "2";
                resultAPI.Data.data = "";
                resultAPI.Data.msg = rm.ErrorMessage;
            }
            return resultAPI;
        }
        #endregion 云音箱测试
        #region 获取base.shareNo

        /// <summary>
        /// 获取base.shareNo
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataState> GetAPIBaseShareNo(string strWhere)
        {
            // Reads a shareNo from the exchange service; strWhere is appended after "?" as a ready
            // query string.
            ResultModel<string> query = new ResultModel<string>();
            ResultModel<ResultComDataState> result = new ResultModel<ResultComDataState>();
            string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpYunWaiMai))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return null;
            }
            // This is the only endpoint here under /comm/ rather than /waimai/.
            query = InvokingAPI.HttpGet(string.Format("{0}/comm/posStoreTransfun/getShareNo?{1}", httpYunWaiMai, strWhere),
                    APICommonData.GetInstance().ReqestAuthorization);
            result.IsSuccess = query.IsSuccess;
            // Preset to code "1", the value callers see when the call fails, the body is empty or
            // a maintenance notice comes back.
            ResultComDataState checkResult = new ResultComDataState();
            checkResult.code = "1";
            if (query != null && query.IsSuccess && query.Data != null)
            {
                string replyText = query.Data ?? "";
                if (!string.IsNullOrEmpty(replyText))
                {
                    if (replyText.Contains("系统维护中，请稍后"))
                    {
                        checkResult.code = "1";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            JObject jsonObj = JObject.Parse(query.Data);
                            if (jsonObj != null)
                            {
                                // A reply without "data" replaces the preset with an object whose
                                // fields GetResultComDataState leaves unset.
                                checkResult = GetResultComDataState(jsonObj);
                            }
                        }
                        catch (Exception ex)
                        {
                            checkResult.code = "1";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            result.Data = checkResult;
            return result;
        }
        #endregion 获取base.shareNo
        #region 云取号

        public ResultModel<ResultParamData> PostStoreMealnoAdd(SalesMealAddMaster salesMealAdd)
        {
            // Posts a meal-number record to the exchange service and maps the JSON reply into
            // ResultParamData's code, data and msg.
            ResultModel<ResultParamData> resultAPI = new ResultModel<ResultParamData> { };
            ResultModel<string> rm = new ResultModel<string>();
            string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
            // An empty URL returns null; the fields set on rm just below are not returned.
            if (string.IsNullOrEmpty(httpYunWaiMai))
            {
                rm.IsSuccess = false;
                rm.ErrorMessage = "请求url为空.";
                return null;
            }
            string strJson = new JsonFile<SalesMealAddMaster>().GetJsonString(salesMealAdd);
            rm = InvokingAPI.HttpPost(string.Format("{0}/waimai/posStoreMealno/add", httpYunWaiMai),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            resultAPI.IsSuccess = rm.IsSuccess;
            // A body that is not JSON, or has no code, is reported as code "1" with the
            // exception message as msg.
            if (!string.IsNullOrEmpty(rm.Data))
            {
                try
                {
                    JObject jsonObj = JObject.Parse(rm.Data);
                    if (jsonObj != null)
                    {
                        ResultParamData checkResult = new ResultParamData();
                        resultAPI.Data = checkResult;
                        resultAPI.Data.code = jsonObj["code"].ToString();
                        resultAPI.Data.data = jsonObj["data"] + "";
                        resultAPI.Data.msg = jsonObj["msg"] + "";
                    }
                }
                catch (Exception ex)
                {
                    ResultParamData checkResult = new ResultParamData();
                    resultAPI.Data = checkResult;
                    resultAPI.Data.code = "1";
                    resultAPI.Data.msg = ex.Message;
                }
            }
            else
            {
                // An empty body gives code "2" with the transport's error text as msg, matching
                // GetYunAutoReceiveOrder.
                ResultParamData checkResult = new ResultParamData();
                resultAPI.Data = checkResult;
                resultAPI.Data.code = "2";
                resultAPI.Data.data = "";
                resultAPI.Data.msg = rm.ErrorMessage;
            }
            return resultAPI;
        }
        #endregion 云取号
        #region 叫号当前状态修改

        /// <summary>
        /// Updates a meal number's status with an HTTP PUT. Any exception, including a JSON parse
        /// failure, is swallowed and turns into a null return.
        /// </summary>
        public static ResultModel<ResultParamData> PutMealnoStatusUpdate(MealStatusUpdate mealStatus)
        {
            try
            {
                ResultModel<ResultParamData> resultAPI = new ResultModel<ResultParamData> { };
                ResultModel<string> rm = new ResultModel<string>();
                string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
                // Only a null URL is caught here; an empty string still goes on to the PUT.
                if (null == httpYunWaiMai)
                {
                    Log.SaveLogByError("PutMealnoStatusUpdate() 获取token失败.");
                    resultAPI.IsSuccess = false;
                    return resultAPI;
                }
                string strJson = new JsonFile<MealStatusUpdate>().GetJsonString(mealStatus);
                // Unlike the other methods this uses HttpPut, and passes no extra flag after the
                // body.
                rm = InvokingAPI.HttpPut(string.Format("{0}/waimai/posStoreMealno/updatePosStoreMealnoStatus", httpYunWaiMai),
                    APICommonData.GetInstance().ReqestAuthorization, strJson);
                resultAPI.IsSuccess = rm.IsSuccess;
                if (!string.IsNullOrEmpty(rm.Data))
                {
                    // There is no local catch, so invalid JSON or a missing "code" drops to the
                    // outer catch and the method returns null instead of code "1".
                    JObject jsonObj = JObject.Parse(rm.Data);
                    if (jsonObj != null)
                    {
                        ResultParamData checkResult = new ResultParamData();
                        resultAPI.Data = checkResult;
                        resultAPI.Data.code = jsonObj["code"].ToString();
                        resultAPI.Data.data = jsonObj["data"] + "";
                        resultAPI.Data.msg = jsonObj["msg"] + "";
                    }
                }
                else
                {
                    // An empty body is reported as code "2" carrying the transport's error text.
                    ResultParamData checkResult = new ResultParamData();
                    resultAPI.Data = checkResult;
                    resultAPI.Data.code = "2";
                    resultAPI.Data.data = "";
                    resultAPI.Data.msg = rm.ErrorMessage;
                }
                return resultAPI;
            }
            catch
            {
            }
            // Reached only when an exception was swallowed above.
            return null;
        }
        #endregion 叫号当前状态修改
        #region 叫号列表

        /// <summary>
        /// Lists meal numbers from the exchange service; strWhere is a ready query string. Failures
        /// inside the inner try give code "1", while any other exception makes the method return
        /// null.
        /// </summary>
        public static ResultModel<TableReturnData> GetMealList(string strWhere)
        {
            try
            {
                ResultModel<string> query = new ResultModel<string>();
                ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();
                string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(httpYunWaiMai))
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "请求url为空.";
                    return null;
                }
                query = InvokingAPI.HttpGet(string.Format("{0}/waimai/posStoreMealno/getPosStoreMealnoList?{1}", httpYunWaiMai, strWhere),
                        APICommonData.GetInstance().ReqestAuthorization);
                result.IsSuccess = query.IsSuccess;
                // Stays null when the call fails or the body is empty, so callers must handle both
                // a null result and a null Data.
                TableReturnData checkResult = null;
                if (query != null && query.IsSuccess && query.Data != null)
                {
                    string replyText = query.Data ?? "";
                    if (!string.IsNullOrEmpty(replyText))
                    {
                        if (replyText.Contains("系统维护中，请稍后"))
                        {
                            checkResult = new TableReturnData();
                            checkResult.code = "1";
                            checkResult.msg = "系统维护中，请稍后";
                            Log.SaveLogByError("系统维护中，请稍后");
                        }
                        else
                        {
                            try
                            {
                                JObject jsonObj = JObject.Parse(query.Data);
                                if (jsonObj != null)
                                {
                                    // GetResultMealComData returns null on its own errors, for
                                    // example a "data" field without "code", so Data can be null
                                    // even after a successful parse.
                                    checkResult = GetResultMealComData(jsonObj);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only a JObject.Parse failure reaches here, since
                                // GetResultMealComData catches its own exceptions.
                                checkResult = new TableReturnData();
                                checkResult.code = "1";
                                Log.SaveLogByError(ex.Message);
                            }
                        }
                    }
                }
                result.Data = checkResult;
                if (!string.IsNullOrEmpty(query.ErrorMessage))
                {
                    result.ErrorMessage = query.ErrorMessage;
                }
                return result;
            }
            catch
            {
            }
            // Reached only when an exception escaped the inner handling.
            return null;
        }

        /// <summary>
        /// 获取叫号消息
        /// </summary>
        public static ResultModel<TableReturnData> GetMealJiaohao(string strWhere)
        {
            // Same flow as GetMealList, but against the sendMsgSendToWebsocket endpoint, whose
            // reply is parsed into the same TableReturnData shape.
            try
            {
                ResultModel<string> query = new ResultModel<string>();
                ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();
                string httpYunWaiMai = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(httpYunWaiMai))
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "请求url为空.";
                    return null;
                }
                // strWhere carries every parameter of the call-out message; nothing is added here.
                query = InvokingAPI.HttpGet(string.Format("{0}/waimai/posStoreMealno/sendMsgSendToWebsocket?{1}", httpYunWaiMai, strWhere),
                        APICommonData.GetInstance().ReqestAuthorization);
                result.IsSuccess = query.IsSuccess;
                TableReturnData checkResult = null;
                if (query != null && query.IsSuccess && query.Data != null)
                {
                    string replyText = query.Data ?? "";
                    if (!string.IsNullOrEmpty(replyText))
                    {
                        // A maintenance notice gives code "1" with the notice as msg, the same as
                        // in GetMealList.
                        if (replyText.Contains("系统维护中，请稍后"))
                        {
                            checkResult = new TableReturnData();
                            checkResult.code = "1";
                            checkResult.msg = "系统维护中，请稍后";
                            Log.SaveLogByError("系统维护中，请稍后");
                        }
                        else
                        {
                            try
                            {
                                JObject jsonObj = JObject.Parse(query.Data);
                                if (jsonObj != null)
                                {
                                    // As in GetMealList, a reply with "data" but without "msg" or
                                    // "code" yields null here.
                                    checkResult = GetResultMealComData(jsonObj);
                                }
                            }
                            catch (Exception ex)
                            {
                                checkResult = new TableReturnData();
                                checkResult.code = "1";
                                Log.SaveLogByError(ex.Message);
                            }
                        }
                    }
                }
                result.Data = checkResult;
                if (!string.IsNullOrEmpty(query.ErrorMessage))
                {
                    result.ErrorMessage = query.ErrorMessage;
                }
                return result;
            }
            catch
            {
            }
            return null;
        }

        #endregion 叫号列表

        #region Json序列化

        /// <summary>
        /// Json转换为叫号
        /// </summary>
        /// <returns></returns>
        private static TableReturnData GetResultMealComData(JObject jsonObj)
        {
            // Maps a reply carrying "data" onto TableReturnData, keeping the reply's own code; a
            // reply without it becomes code "1". Any exception gives null.
            try
            {
                TableReturnData checkResult = new TableReturnData();
                // When "data" exists, "msg" and "code" are also required, because ToString on a
                // missing token throws and the method then returns null.
                if (jsonObj.Property("data") != null)
                {
                    checkResult.msg = jsonObj["msg"].ToString();
                    checkResult.code = jsonObj["code"].ToString();
                    // For an object or array value, ToString gives its JSON text, which the caller
                    // parses further.
                    checkResult.data = jsonObj["data"].ToString();
                }
                else
                {
                    // Without "data" the reply is treated as a failure whatever its own code,
                    // keeping msg, or "" when msg is missing.
                    checkResult.code = "1";
                    checkResult.msg = jsonObj["msg"] + "";
                }

                return checkResult;
            }
            catch
            {
            }
            // Null is returned only after an exception above.
            return null;
        }

        /// <summary>
        /// Json转换为结果
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            // Builds one page of the list. Paging fields are read only when "total" is present,
            // and code comes from the records text rather than from the reply's own code.
            ResultComData checkResult = new ResultComData();
            // When "total" is absent, records stays null and the else branch below sets code "1".
            if (jsonObj.Property("total") != null)
            {
                // int.Parse throws if "current", "pages", "size" or "total" is missing or not an
                // integer; the caller's catch turns that into code "1".
                checkResult.current = int.Parse(jsonObj["current"].ToString());
                checkResult.pages = int.Parse(jsonObj["pages"].ToString());
                checkResult.size = int.Parse(jsonObj["size"].ToString());
                checkResult.total = int.Parse(jsonObj["total"].ToString());
                // Appending "" turns a missing "records" into "" instead of throwing; Trim removes
                // edge whitespace before the length test.
                checkResult.records = (jsonObj["records"] + "").Trim();
            }
            // A records text longer than two characters counts as data. For example "[]" has
            // length 2 and gives code "1", while "[{\"id\":1}]" gives code "0".
            if (!string.IsNullOrEmpty(checkResult.records))
            {
                if (checkResult.records.Length > 2)
                {
                    checkResult.code = "0";
                }
                else
                {
                    checkResult.code = "1";
                }
            }
            else
            {
                // Reached when "total" or "records" is missing or empty; the reply's msg, or "",
                // is passed on.
                checkResult.code = "1";
                checkResult.msg = jsonObj["msg"] + "";
            }
            return checkResult;
        }

        /// <summary>
        /// Maps a reply carrying "data" onto ResultComDataState. Without "data" every field keeps
        /// the default of a new ResultComDataState, so callers should not assume code "1" in that
        /// case.
        /// </summary>
        private static ResultComDataState GetResultComDataState(JObject jsonObj)
        {
            ResultComDataState checkResult = new ResultComDataState();
            if (jsonObj.Property("data") != null)
            {
                // The "+ """ form turns a missing token into "" instead of throwing, so only the
                // "data" check above decides this branch.
                checkResult.data = (jsonObj["data"] + "").Trim();
                checkResult.code = jsonObj["code"] + "";
                checkResult.msg = jsonObj["msg"] + "";
            }
            return checkResult;
        }

        /// <summary>
        /// Maps a reply carrying "data" onto ResultParamData, including the "fail" and "success"
        /// flags; a reply without it becomes code "1" with the reply's msg.
        /// </summary>
        private static ResultParamData GetResultParamData(JObject jsonObj)
        {
            ResultParamData checkResult = new ResultParamData();
            if (jsonObj.Property("data") != null)
            {
                // Missing string fields become "" because of the "+ """ concatenation; only the
                // two boolean fields below can throw.
                checkResult.data = (jsonObj["data"] + "").Trim();
                checkResult.code = jsonObj["code"] + "";
                checkResult.msg = jsonObj["msg"] + "";
                checkResult.errorCode = jsonObj["errorCode"] + "";
                checkResult.jstId = jsonObj["jstId"] + "";
                // bool.Parse accepts only "True" or "False" (case-insensitive), so a missing field
                // or a value such as "1" throws, and the caller maps that to code "1".
                checkResult.fail = bool.Parse(jsonObj["fail"].ToString());
                checkResult.success = bool.Parse(jsonObj["success"].ToString());
            }
            else
            {
                // A reply without "data" counts as a failure even if its own code is "0".
                checkResult.code = "1";
                checkResult.msg = jsonObj["msg"] + "";
            }
            return checkResult;
        }

        #endregion Json序列化
    }
}
