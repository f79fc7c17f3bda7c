/*
 * Client calls for the cloud ordering endpoints under /api/ebizopenapi. Each static method of
 * TradeTrafficBLL reads the base URL and authorization header from the APICommonData instance at
 * call time, sends one request through InvokingAPI, and parses the reply text with JsonFile into a
 * typed object wrapped in a ResultModel. The category, item-page and order-page lookups use GET
 * with query-string parameters and let exceptions reach the caller. The order-detail, apply,
 * delete and config calls POST a JSON body, catch every exception, log it and return its message
 * as ErrorMessage. TradeTrafficMaster and TradeorderDetail describe the order that applyOrder
 * sends.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.API
{
    public class TradeTrafficBLL
    {

        /// <summary>
        /// GET of the category tree. IsSuccess is copied from the transport result. On failure,
        /// Data is an empty ReturnTradeTrafficCateMaster rather than null and no ErrorMessage is
        /// set, so callers must test IsSuccess instead of Data.
        /// </summary>
        public static ResultModel<ReturnTradeTrafficCateMaster> getCateTree(string yunStoreId, string yunStoreSysCode)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Both values are read from the APICommonData instance on every call, so a domain or
            // header change made there applies to the next request.
            string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
            string requestHead = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{aposApiDomain}/api/ebizopenapi/getCateTree?storeId={yunStoreId}&storeSysCode={yunStoreSysCode}", requestHead);

            ResultModel<ReturnTradeTrafficCateMaster> rt = new ResultModel<ReturnTradeTrafficCateMaster>() { IsSuccess = result.IsSuccess };
            JsonFile<ReturnTradeTrafficCateMaster> json = new JsonFile<ReturnTradeTrafficCateMaster>();
            ReturnTradeTrafficCateMaster model = new ReturnTradeTrafficCateMaster();
            // Only a successful reply is parsed. Its text is handed to JsonFile, and any parse
            // exception propagates because this method has no catch.
            if (result.IsSuccess)
            {
                model = json.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = model;
            return rt;
        }

        /// <summary>
        /// Paged item lookup. page and limit go straight into the query, and cateCode and param are
        /// sent even when empty: page 2, limit 20 and empty filters give
        /// "...&amp;page=2&amp;limit=20&amp;cateCode=&amp;param=". Failure handling matches
        /// getCateTree: Data is an empty model and no error text is copied.
        /// </summary>
        public static ResultModel<ReturnTradeTrafficItemMaster> getPosItemskuPage(string StoreId, string StoreSysCode, int pge, int limit, string cateCode, string param)
        {
            ResultModel<string> result = new ResultModel<string>();
            string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
            string requestHead = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{aposApiDomain}/api/ebizopenapi/getPosItemskuPage?storeId={StoreId}&storeSysCode={StoreSysCode}&page={pge}&limit={limit}&cateCode={cateCode}&param={param}", requestHead);

            ResultModel<ReturnTradeTrafficItemMaster> rt = new ResultModel<ReturnTradeTrafficItemMaster>() { IsSuccess = result.IsSuccess };
            JsonFile<ReturnTradeTrafficItemMaster> json = new JsonFile<ReturnTradeTrafficItemMaster>();
            ReturnTradeTrafficItemMaster model = new ReturnTradeTrafficItemMaster();
            if (result.IsSuccess)
            {
                model = json.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = model;
            return rt;
        }

        /// <summary>
        /// Paged order list filtered by time range, sales number and order status, with all pieces
        /// joined into one URL. For page 1, limit 10 and empty filters, the tail reads
        /// "page=1&amp;limit=10&amp;startTime=&amp;endTime=&amp;salesNo=&amp;orderStatus=".
        /// Exceptions from the request or from parsing are not caught here.
        /// </summary>
        public static ResultModel<ReturnTradeTrafficMaster> getOrderPage(string StoreId, string StoreSysCode, int pge, int limit, string startTime, string endTime, string salesNo, string orderStatus)
        {
            ResultModel<string> result = new ResultModel<string>();
            string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
            string requestHead = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{aposApiDomain}/api/ebizopenapi/getOrderPage?" +
                $"storeId={StoreId}&" +
                $"storeSysCode={StoreSysCode}&" +
                $"page={pge}&" +
                $"limit={limit}&" +
                $"startTime={startTime}" +
                $"&endTime={endTime}" +
                $"&salesNo={salesNo}" +
                $"&orderStatus={orderStatus}", requestHead);

            ResultModel<ReturnTradeTrafficMaster> rt = new ResultModel<ReturnTradeTrafficMaster>() { IsSuccess = result.IsSuccess };
            JsonFile<ReturnTradeTrafficMaster> json = new JsonFile<ReturnTradeTrafficMaster>();
            ReturnTradeTrafficMaster model = new ReturnTradeTrafficMaster();
            if (result.IsSuccess)
            {
                model = json.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = model;
            return rt;
        }

        /// <summary>
        /// 根据订单ID获取订单详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ResultModel<ReturnTradeItemMaster> getOrderDetailById(string StoreId, string StoreSysCode, string id)
        {
            // Unlike the GET helpers, this result starts with no Data and is marked successful
            // only after the reply has been parsed. A parse exception therefore leaves IsSuccess
            // unset and falls through to the catch below.
            ResultModel<ReturnTradeItemMaster> rt = new ResultModel<ReturnTradeItemMaster>();
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
                string requestHead = APICommonData.GetInstance().ReqestAuthorization;
                JsonFile<TradeTrafficMaster> json = new JsonFile<TradeTrafficMaster>();
                // The body is a JSON object built by hand with id, storeId and storeSysCode. The
                // doubled braces in the interpolated string produce literal braces, so id "A1"
                // gives {"id":"A1","storeId":...}.
                string dataJson = $"{{\"id\":\"{id}\",\"storeId\":\"{StoreId}\",\"storeSysCode\":\"{StoreSysCode}\"}}";
                result = InvokingAPI.HttpPost($"{aposApiDomain}/api/ebizopenapi/getOrderDetailById", requestHead, dataJson);
                if (result.IsSuccess)
                {
                    ReturnTradeItemMaster ret=new JsonFile<ReturnTradeItemMaster>().GetInstanceByStr(result.Data.ToString());
                    rt.Data = ret;
                    rt.IsSuccess = true;
                }
                else
                {
                    // A failed request passes the transport's ErrorMessage through unchanged and
                    // leaves Data null.
                    rt.ErrorMessage = result.ErrorMessage;
                }
                return rt;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the error log, while
                // the caller receives only ex.Message.
                Log.SaveLogByError($"订货申请单失败,错误：{ex.ToString()}");
                rt.ErrorMessage = ex.Message;
                return rt;
            }
        }

        /// <summary>
        /// 订货申请单
        /// </summary>
        /// <param name="GoodsMaster"></param>
        public static ResultModel<ReturnTradeGoodsTraffic> applyOrder(TradeTrafficMaster GoodsMaster)
        {
            ResultModel<ReturnTradeGoodsTraffic> rt = new ResultModel<ReturnTradeGoodsTraffic>();
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
                string requestHead = APICommonData.GetInstance().ReqestAuthorization;
                JsonFile<TradeTrafficMaster> json = new JsonFile<TradeTrafficMaster>();
                // The request body is the whole serialized order, including orderDetailList. The
                // property names of TradeTrafficMaster and TradeorderDetail become the JSON keys
                // sent to the server.
                string dataJson = json.GetJsonString(GoodsMaster);
                result = InvokingAPI.HttpPost($"{aposApiDomain}/api/ebizopenapi/applyOrder", requestHead, dataJson);
                if (result.IsSuccess)
                {
                    // On success the reply is parsed into ReturnTradeGoodsTraffic. Failures and
                    // exceptions are handled the same way as in getOrderDetailById.
                    ReturnTradeGoodsTraffic retgoods = new JsonFile<ReturnTradeGoodsTraffic>().GetInstanceByStr(result.Data.ToString());
                    rt.Data = retgoods;
                    rt.IsSuccess = true;
                }
                else
                {
                    rt.ErrorMessage = result.ErrorMessage;
                }
                return rt;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"订货申请单失败,错误：{ex.ToString()}");
                rt.ErrorMessage = ex.Message;
                return rt;
            }
        }

        /// <summary>
        /// 删除订货单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ResultModel<ReturnTradeGoodsTraffic> delOrder(string StoreId, string StoreSysCode, string id)
        {
            ResultModel<ReturnTradeGoodsTraffic> rt = new ResultModel<ReturnTradeGoodsTraffic>();
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
                string requestHead = APICommonData.GetInstance().ReqestAuthorization;
                JsonFile<TradeTrafficMaster> json = new JsonFile<TradeTrafficMaster>();
                // Sends the same hand-built id, storeId and storeSysCode body as the detail
                // lookup, this time to delOrder. The reply is parsed into the same
                // ReturnTradeGoodsTraffic type that applyOrder returns.
                string dataJson = $"{{\"id\":\"{id}\",\"storeId\":\"{StoreId}\",\"storeSysCode\":\"{StoreSysCode}\"}}";
                result = InvokingAPI.HttpPost($"{aposApiDomain}/api/ebizopenapi/delOrder", requestHead, dataJson);
                if (result.IsSuccess)
                {
                    ReturnTradeGoodsTraffic ret = new JsonFile<ReturnTradeGoodsTraffic>().GetInstanceByStr(result.Data.ToString());
                    rt.Data = ret;
                    rt.IsSuccess = true;
                }
                else
                {
                    rt.ErrorMessage = result.ErrorMessage;
                }
                return rt;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"订货申请单删除失败,错误：{ex.ToString()}");
                rt.ErrorMessage = ex.Message;
                return rt;
            }
        }

        /// <summary>
        /// 获取订货配置信息
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnOrderConfigMaster> getOrderConfig(string StoreId , string StoreSysCode)
        {
            ResultModel<ReturnOrderConfigMaster> rt = new ResultModel<ReturnOrderConfigMaster>();
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
                string requestHead = APICommonData.GetInstance().ReqestAuthorization;
                JsonFile<TradeTrafficMaster> json = new JsonFile<TradeTrafficMaster>();
                // Sends only storeId and storeSysCode, for example
                // {"storeId":"S1","storeSysCode":"C1"}. Success, failure and exception handling
                // match the other POST helpers.
                string dataJson = $"{{\"storeId\":\"{StoreId}\",\"storeSysCode\":\"{StoreSysCode}\"}}";
                result = InvokingAPI.HttpPost($"{aposApiDomain}/api/ebizopenapi/getOrderConfig", requestHead, dataJson);
                if (result.IsSuccess)
                {
                    ReturnOrderConfigMaster ret = new JsonFile<ReturnOrderConfigMaster>().GetInstanceByStr(result.Data.ToString());
                    rt.Data = ret;
                    rt.IsSuccess = true;
                }
                else
                {
                    rt.ErrorMessage = result.ErrorMessage;
                }
                return rt;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"获取订货申请配置信息失败,错误：{ex.ToString()}");
                rt.ErrorMessage = ex.Message;
                return rt;
            }
        }
    }

    /// <summary>
    /// Order sent by applyOrder. Amounts, quantities and dates are strings, so callers format them
    /// before sending, and no arithmetic happens in this class.
    /// </summary>
    public class TradeTrafficMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string orderSource { get; set; }
        public string remark { get; set; }
        public string salesAmt { get; set; }
        public string salesQty { get; set; }
        public string deliverDate { get; set; }
        public string createBy { get; set; }
        public string salesNo { get; set; }
        /// <summary>
        /// 单据明细信息
        /// </summary>
        public List<TradeorderDetail> orderDetailList { get; set; }
    }
    /// <summary>
    /// One order line. Its price, quantity and amount are text like the header fields, and nothing
    /// here checks that salesAmt equals salesPrice times salesQty.
    /// </summary>
    public class TradeorderDetail
    {
        public string sortNo { get; set; }
        public string innerCode { get; set; }
        public string itemCode { get; set; }
        public string itemId { get; set; }
        public string itemName { get; set; }
        public string itemType { get; set; }
        public string retailPrice { get; set; }
        public string salesPrice { get; set; }
        public string salesQty { get; set; }
        public string unitName { get; set; }
        public string remark { get; set; }
        public string salesAmt { get; set; }
    }
}
