/*
 * Calls a remote HTTP service for customer, coupon, advance-order, card, grade and stock-warning
 * data, and turns each JSON reply into a result object for the caller. Each method first reads the
 * base URL and authorization from the shared APICommonData instance. It returns early with
 * IsSuccess false when the URL is empty; otherwise it sends one GET or POST through InvokingAPI
 * and parses the body with JObject.Parse. Query methods pass the parsed object to GetResultComData
 * or GetResultComDataOne. The coupon and advance-order methods copy code, msg, data and errorCode
 * into a CustReturnData. The methods keep no state of their own between calls.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using Newtonsoft.Json.Linq;
using System;
namespace DrasaRia.CustManage.BLL
{
    public partial class CustomerBLL
    {

        /// <summary>
        /// 查询客户指定产品的明细总和业务
        /// </summary>
        /// <param name="id"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> getProductsLedgerById(string id,string storeId)
        {
            // The catch rethrows with a bare throw, which keeps the original stack trace. An
            // exception from HttpGet, from JObject.Parse on a body that is not a JSON object, or
            // from a missing msg or code key reaches the caller unchanged.
            try
            {


                // Both results are built up front. The first is replaced by whatever HttpGet
                // returns; the second is what the caller receives on every path.
                ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
                ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

                // An empty or null base URL ends the call before any request, with IsSuccess
                // false, Data unset and a message asking the user to check the network and restart
                // the software.
                string strURL = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(strURL))
                {
                    ResultModelComData.IsSuccess = false;
                    ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                    return ResultModelComData;
                }
                // The same authorization value goes into the query string as Authorization and is
                // also passed to HttpGet as its second argument. Values are inserted by
                // string.Format as they are, so storeId and id must already be URL-safe.
                string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
                ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustProductLedger/getLedgerById?Authorization={1}&storeId={2}&id={3}",
                    strURL, strAuthorization, storeId, id), strAuthorization);

                // IsSuccess reflects only the transport result, and a null result counts as
                // failure. A reply whose JSON code reports a business error still arrives with
                // IsSuccess true, so callers must read Data.code.
                ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
                // Here Data is always a fresh ResultComData, never null, even on failure. Its msg
                // and code keep their defaults unless a successful reply with a body is parsed.
                ResultComData ResultComData = new ResultComData();
                if (ResultModelComDataResult != null)
                {
                    if (ResultModelComDataResult.IsSuccess)
                    {
                        if (ResultModelComDataResult.Data != null)
                        {
                            JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                            if (JsonComData != null)
                            {
                                // The JObject indexer returns null for an absent key and ToString
                                // on that throws, so msg and code are both required in the reply.
                                // A string value such as "ok" is copied without its JSON quotes.
                                ResultComData.msg = JsonComData["msg"].ToString();
                                ResultComData.code = JsonComData["code"].ToString();
                            }
                        }
                    }
                }
                ResultModelComData.Data = ResultComData;
                return ResultModelComData;
            }
            catch (Exception) 
            {
                throw;
            } 
           
        }

        /// <summary>
        /// 获取充值记录
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="storeId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="custId"></param>
        /// <param name="rechargeType"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustRechargeLeger(int pageIndex, int pageSize, string storeId, long? startDate, long? endDate, string custId, string rechargeType)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            // Same guard as every method here: an empty base URL returns IsSuccess false with the
            // network message and Data left null.
            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            // The authorization is passed only as HttpGet's second argument, not in the query
            // string as in getProductsLedgerById.
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // pageIndex fills page and pageSize fills limit. string.Format writes a null argument
            // as an empty string, so startDate 5 with a null endDate gives startDate=5&endDate= in
            // the query; a null custId or rechargeType is sent empty the same way.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeledger/page?page={1}&limit={2}&storeId={3}&startDate={4}&endDate={5}&custId={6}&rechargeType={7}",
                strURL, pageIndex, pageSize, storeId, startDate, endDate, custId, rechargeType), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            // Data starts null and is replaced only when the call succeeded and the body is not
            // null, so callers must check Data before use.
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        // Parsing throws if the body is not a JSON object, and there is no
                        // try/catch in this method, so that exception reaches the caller.
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // The parsed reply becomes a ResultComData through GetResultComData,
                            // the same conversion the other paged list queries use.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取储值记录
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="storeId"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustDepositLeger(int pageIndex, int pageSize, string storeId, long? starttime, long? endtime, string custId)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // This endpoint takes starttime and endtime keys, not the startDate and endDate of the
            // recharge query; a null value is sent as an empty parameter. As above, pageIndex
            // becomes page and pageSize becomes limit.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustdepositledger/page?page={1}&limit={2}&storeId={3}&starttime={4}&endtime={5}&custId={6}",
                strURL, pageIndex, pageSize, storeId, starttime, endtime, custId), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            // Data remains null when the reply is null, unsuccessful or has no body.
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 优惠券核销接口
        /// </summary>
        /// <param name="couponsUsedData"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> CouponUsed(CouponsUsedData couponsUsedData)
        {
            // The CustReturnData created here becomes Data on every path except the empty-URL
            // return, where Data stays unset.
            ResultModel<CustReturnData> ResultModelCustReturnData = new ResultModel<CustReturnData>();
            CustReturnData CustReturnData = new CustReturnData();
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelCustReturnData.IsSuccess = false;
                ResultModelCustReturnData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelCustReturnData;
            }
            // The coupon data is serialized to a JSON string by JsonFile and sent as the POST
            // body.
            string JosnCouponsUsedData = new JsonFile<CouponsUsedData>().GetJsonString(couponsUsedData);
            // The authorization goes only as HttpPost's second argument; the last argument is
            // passed as false.
            ResultModelComDataResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCouponh/couponUsed", strURL),
                APICommonData.GetInstance().ReqestAuthorization, JosnCouponsUsedData, false);
            // The outer IsSuccess mirrors the transport result only. Whether the coupon was
            // actually written off is reported by CustReturnData.code.
            ResultModelCustReturnData.IsSuccess = ResultModelComDataResult.IsSuccess;
            if (ResultModelComDataResult.IsSuccess)
            {
                // An empty or null body leaves code, data, msg and errorCode unset, while
                // IsSuccess stays true.
                if (!string.IsNullOrEmpty(ResultModelComDataResult.Data))
                {
                    JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                    if (JsonComData != null)
                    {
                        // code is required, since a missing key gives a null token and ToString
                        // throws. The other three use + "", which turns a missing key into an
                        // empty string and an object or array into its JSON text, so the caller
                        // can parse data again.
                        CustReturnData.code = JsonComData["code"].ToString();
                        CustReturnData.data = JsonComData["data"] + "";
                        CustReturnData.msg = JsonComData["msg"] + "";
                        CustReturnData.errorCode = JsonComData["errorCode"] + "";
                    }
                }
            }
            else
            {
                // A failed call is reported inside Data too: code becomes "1" and msg carries the
                // transport error. Callers that read only Data.code still see a failure.
                CustReturnData.code = "1";
                CustReturnData.msg = ResultModelComDataResult.ErrorMessage;
            }
            ResultModelCustReturnData.Data = CustReturnData;
            return ResultModelCustReturnData;
        }

        /// <summary>
        /// 完成预订单核销
        /// </summary>
        /// <param name="id"></param>
        /// <param name="useDocno"></param>
        /// <param name="useDocId"></param>
        /// <param name="usedStoreId"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> FinishSalesadvanceorder(string id, string useDocno, string useDocId, string usedStoreId)
        {
            ResultModel<CustReturnData> ResultModelCustReturnData = new ResultModel<CustReturnData>();
            CustReturnData CustReturnData = new CustReturnData();
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelCustReturnData.IsSuccess = false;
                ResultModelCustReturnData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelCustReturnData;
            }
            // The four arguments are packed into an AdvanceOrder, whose JSON form from JsonFile
            // becomes the POST body.
            AdvanceOrder AdvanceOrder = new AdvanceOrder
            {
                id = id,
                useDocno = useDocno,
                useDocId = useDocId,
                usedStoreId = usedStoreId
            };
            string JosnAdvanceOrder = new JsonFile<AdvanceOrder>().GetJsonString(AdvanceOrder);

            // Posted with the shared authorization and false as the last argument, as in
            // CouponUsed.
            ResultModelComDataResult = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesadvanceorderh/finishSalesadvanceorder", strURL),
                APICommonData.GetInstance().ReqestAuthorization, JosnAdvanceOrder, false);

            // IsSuccess follows the transport only; the service's verdict is in Data.code.
            ResultModelCustReturnData.IsSuccess = ResultModelComDataResult.IsSuccess;
            if (ResultModelComDataResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(ResultModelComDataResult.Data))
                {
                    JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                    if (JsonComData != null)
                    {
                        // code is required and read with ToString, while msg uses + "" so a
                        // missing msg becomes an empty string.
                        CustReturnData.code = JsonComData["code"].ToString();
                        CustReturnData.msg = JsonComData["msg"] + "";

                        // The data payload is examined only when code is "0". For any other code,
                        // data stays unset and msg carries the service's text.
                        if (JsonComData["code"].ToString().Equals("0"))
                        {
                            // Three checks run in order, each stopping the chain. First, data must
                            // be present and non-empty. Second, it must hold a non-empty
                            // posSalesadvanceorderh member. Third, that member must deserialize to
                            // a non-null posSalesadvanceorderh, and that object is then discarded,
                            // since it only proves the shape. A data value of JSON null turns into
                            // an empty string and fails the first check.
                            if (!string.IsNullOrEmpty(JsonComData["data"] + "")
                                && !string.IsNullOrEmpty(JsonComData["data"]["posSalesadvanceorderh"] + "")
                                && JsonComData["data"]["posSalesadvanceorderh"].ToObject<posSalesadvanceorderh>() != null)
                            {
                                // Only the nested posSalesadvanceorderh JSON text is kept in data,
                                // not the whole data object, so a caller can turn it back into
                                // that type.
                                CustReturnData.data = JsonComData["data"]["posSalesadvanceorderh"] + "";
                            }
                        }
                    }
                }
            }
            // On a failed transport call nothing is copied into CustReturnData, so code and msg
            // stay unset, unlike CouponUsed, which sets code "1". Callers see the failure through
            // IsSuccess false.
            ResultModelCustReturnData.Data = CustReturnData;
            return ResultModelCustReturnData;
        }

        /// <summary>
        /// 获取已核销台账
        /// </summary>
        /// <param name="id"></param>
        /// <param name="useDocno"></param>
        /// <param name="useDocId"></param>
        /// <param name="usedStoreId"></param>
        /// <param name="advanceh"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> GetSalesadvanceorderh(string id, string useDocno, string useDocId, string usedStoreId, ref posSalesadvanceorderh advanceh)
        {
            ResultModel<CustReturnData> ResultModelCustReturnData = new ResultModel<CustReturnData>();
            CustReturnData CustReturnData = new CustReturnData();
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            // The ref output is cleared before any work. It is null on every path, the empty-URL
            // return included, unless a code "0" reply with non-empty data is deserialized below.
            advanceh = null;
            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelCustReturnData.IsSuccess = false;
                ResultModelCustReturnData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelCustReturnData;
            }
            // The request carries id and usedStoreId, the latter under the storeId key. The
            // authorization goes only as HttpGet's second argument.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posSalesadvanceorderh/getSalesadvanceorderh?id={1}&storeId={2}",
                strURL, id, usedStoreId), APICommonData.GetInstance().ReqestAuthorization);

            ResultModelCustReturnData.IsSuccess = ResultModelComDataResult.IsSuccess;
            if (ResultModelComDataResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(ResultModelComDataResult.Data))
                {
                    JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                    if (JsonComData != null)
                    {
                        CustReturnData.code = JsonComData["code"].ToString();
                        // A reply without a data property yields an empty string. Otherwise data
                        // holds the value's text, which is JSON text for an object.
                        CustReturnData.data = JsonComData.Property("data") != null ? JsonComData["data"] + "" : "";
                        CustReturnData.msg = JsonComData["msg"] + "";
                        // Only code "0" with non-empty data fills advanceh. Any other code leaves
                        // it null, while msg keeps the service's reason.
                        if (CustReturnData.code.Equals("0"))
                        {
                            if (!string.IsNullOrEmpty(CustReturnData.data))
                            {
                                JsonFile<posSalesadvanceorderh> JsonFileinstance = new JsonFile<posSalesadvanceorderh>();
                                // JsonFile.GetInstanceByStr turns the data text into the
                                // posSalesadvanceorderh handed back through the ref parameter.
                                advanceh = JsonFileinstance.GetInstanceByStr(CustReturnData.data);
                            }
                        }
                    }
                }
            }
            else
            {
                // On transport failure only msg is filled, with the transport's ErrorMessage; code
                // stays unset and advanceh stays null.
                CustReturnData.msg = ResultModelComDataResult.ErrorMessage;
            }
            ResultModelCustReturnData.Data = CustReturnData;
            return ResultModelCustReturnData;
        }

        /// <summary>
        /// 获取核销使用明细
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> GetCouponUsedRecord(string Id)
        {
            ResultModel<CustReturnData> ResultModelCustReturnData = new ResultModel<CustReturnData>();
            CustReturnData CustReturnData = new CustReturnData();
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelCustReturnData.IsSuccess = false;
                ResultModelCustReturnData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelCustReturnData;
            }
            // The Id argument is sent as salesId, the only filter in the request.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/getCouponUsedRecord?salesId={1}",
                strURL, Id), APICommonData.GetInstance().ReqestAuthorization);

            ResultModelCustReturnData.IsSuccess = ResultModelComDataResult.IsSuccess;
            if (ResultModelComDataResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(ResultModelComDataResult.Data))
                {
                    JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                    if (JsonComData != null)
                    {
                        CustReturnData.code = JsonComData["code"].ToString();
                        // A missing data property becomes an empty string, so data is never null
                        // once a reply has been parsed.
                        CustReturnData.data = JsonComData.Property("data") != null ? JsonComData["data"] + "" : "";
                        CustReturnData.msg = JsonComData["msg"] + "";
                        // errorCode is read only when code is "1", and otherwise stays unset. A
                        // missing errorCode property yields an empty string rather than null.
                        if (CustReturnData.code.Equals("1"))
                        {
                            CustReturnData.errorCode = JsonComData.Property("errorCode") != null ? JsonComData["errorCode"] + "" : "";
                        }
                    }
                }
            }
            else
            {
                // Transport failure fills msg only, with the transport's ErrorMessage, and leaves
                // code unset.
                CustReturnData.msg = ResultModelComDataResult.ErrorMessage;
            }
            ResultModelCustReturnData.Data = CustReturnData;
            return ResultModelCustReturnData;
        }

        /// <summary>
        /// 获取消费次数明细
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetTimesDetail(string strWhere)
        {
           
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // strWhere is appended right after /api/posItemtimes/ with no separator added, so the
            // caller supplies the rest of the path and any query string. For example, "x?id=1"
            // requests .../api/posItemtimes/x?id=1.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posItemtimes/{1}",
                strURL, strWhere), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            // The result type is ResultComDataBinDing, produced by GetResultComDataOne rather than
            // GetResultComData. It stays null on failure or an empty body.
            ResultComDataBinDing ResultComDataBinDing = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取会员生日数据
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="timeType"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetCustBirthday(string storeId, string starttime, string endtime,string timeType)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // The three filter strings are passed as given, and expired=N is always appended; null
            // arguments become empty parameters.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/selectWithGradeList?storeId={1}&starttime={2}&endtime={3}&timeType={4}&expired=N",
                strURL, storeId, starttime, endtime, timeType), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // Data is set only here, after a successful reply with a body, through
                            // GetResultComDataOne.
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取客户
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="timeType"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCust(string storeId, string timeType, string starttime, string endtime, int page, int limit)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();


            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Only storeId, timeType, starttime, endtime, page and limit vary. isWxCust, isWhole,
            // qryAmtType, qryAmtOpt, betweenInclude and isStatistics are fixed in the query. Here
            // page and limit map one to one, unlike the methods that take pageIndex and pageSize.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/page?storeId={1}&isWxCust=2&timeType={2}&isWhole=0&qryAmtType=ye&qryAmtOpt=gt&betweenInclude=0&isStatistics=0&starttime={3}&endtime={4}&page={5}&limit={6}",
              strURL, storeId, timeType, starttime, endtime, page, limit), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            // Data remains null on a null or failed reply or a null body.
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }
        /// <summary>
        /// 获取储值卡是否存在
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetICCardIsExit(string storeId, string cardNo)
        {
            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // storeId and cardNo are the only filters; a null cardNo is sent as cardNo= with an
            // empty value.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCusticcard/get?storeId={1}&cardNo={2}",
              strURL, storeId, cardNo), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;


            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // Converted with GetResultComDataOne. Whether the card exists is left
                            // for the caller to read from that result.
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            // The transport's ErrorMessage is copied onto the outer result whenever it is
            // non-empty, whether or not the call succeeded, so a failed lookup carries its reason.
            // An empty message leaves the outer one unset.
            if (!string.IsNullOrEmpty(ResultModelComDataResult.ErrorMessage))
            {
                ResultModelComData.ErrorMessage = ResultModelComDataResult.ErrorMessage;
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取待执行次卡数
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetMessageCount(string storeId, string starttime, string endtime)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Sends storeId and a starttime/endtime range to the reminder-count endpoint, with the
            // range strings passed as given.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/v2selectMessageReminderCount?storeId={1}&starttime={2}&endtime={3}",
                strURL, storeId, starttime, endtime), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // The count reply is converted by GetResultComDataOne; Data stays null
                            // on failure or an empty body.
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 校验二维码
        /// </summary>
        /// <param name="bizid"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetQrCodeAuthorization(string bizid)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // bizid is the only parameter. The reply is handled like the other
            // ResultComDataBinDing queries, with no ErrorMessage copied on failure.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posStaff/getStaffQRAuthorize?bizid={1}",
                strURL, bizid), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 查询库存预警
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetStockEarlyWarning(string storeId, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // The arguments come as (storeId, pageSize, pageIndex) but are written as
            // page=pageIndex and limit=pageSize. For example, GetStockEarlyWarning("s1", 20, 3)
            // asks for page=3&limit=20. status is always sent as -1.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/stockController/findStockWarning?storeId={1}&status={2}&page={3}&limit={4}",
                strURL, storeId, -1, pageIndex, pageSize), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // Data is filled by GetResultComData only after a successful reply
                            // with a body.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取保质期预警
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="excludeNoStock"></param>
        /// <param name="minRemainingValidDays"></param>
        /// <param name="maxRemainingValidDays"></param>
        /// <param name="cateCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetGuaranteeList(string storeId, string excludeNoStock,
            string minRemainingValidDays, string maxRemainingValidDays, string cateCode, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Every filter is a string inserted as given, so a null cateCode becomes cateCode= in
            // the query. pageIndex fills page and pageSize fills limit, though the signature lists
            // pageSize first.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/selectGuaranteeList?storeId={1}&excludeNoStock={2}&minRemainingValidDays={3}&maxRemainingValidDays={4}&cateCode={5}&page={6}&limit={7}",
                strURL, storeId, excludeNoStock, minRemainingValidDays, maxRemainingValidDays, cateCode, pageIndex, pageSize), strAuthorization);


            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // Same GetResultComData conversion as the stock warning list; Data
                            // stays null on failure.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 采购保质期预警
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPurchaseGuaranteeList(string strWhere)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // strWhere supplies everything after the question mark, keys included. For example,
            // "storeId=s1&page=1" yields selectGuaranteeList?storeId=s1&page=1, and an empty
            // strWhere sends the bare path ending in ?.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posStockflowdetail/selectGuaranteeList?{1}",
                strURL, strWhere), strAuthorization);


            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // The reply is converted the same way as the other guarantee list, and
                            // Data stays null on a failed or empty reply.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        #region 会员卡
        /// <summary>
        /// 获取储值卡列表
        /// </summary>
        /// <param name="cardNo"></param>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCardList(string cardNo, string storeId, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // A null or empty cardNo is sent as an empty cardNo parameter. Paging maps pageIndex
            // to page and pageSize to limit.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCusticcard/page?storeId={1}&page={2}&limit={3}&cardNo={4}",
                strURL, storeId, pageIndex, pageSize, cardNo), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // Converted by GetResultComData; a failed or bodiless reply leaves
                            // Data null while IsSuccess reports the transport result.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取客户等级列表
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustGradeList(string nameOrCode, string storeId, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // The nameOrCode argument is sent only under the gradeName key.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustgrade/page?storeId={1}&page={2}&limit={3}&gradeName={4}",
                strURL, storeId, pageIndex, pageSize, nameOrCode), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }



        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustList(string nameOrCode, string storeId, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // nameOrCode is sent only under the custName key. This hits the same posCustomer/page
            // endpoint as GetCust, but without its fixed filters.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/page?storeId={1}&page={2}&limit={3}&custName={4}",
                strURL, storeId, pageIndex, pageSize, nameOrCode), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }

        /// <summary>
        /// 客户储值赠送规则查询
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustExCardRuleList(string storeId, int pageSize, int pageIndex)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComData> ResultModelComData = new ResultModel<ResultComData>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Only storeId and paging are sent; pageIndex goes to page and pageSize to limit.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustexcardRule/page?storeId={1}&page={2}&limit={3}",
                strURL, storeId, pageIndex, pageSize), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComData ResultComData = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // The rule list is converted by GetResultComData like the other paged
                            // lists; Data stays null on failure.
                            ResultComData = GetResultComData(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComData;
            return ResultModelComData;

        }
        #endregion

        /// <summary>
        /// 获取可用优惠券列表
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetAvailableCouponsList(string storeId)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // allowSales=1 is always sent alongside storeId.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/listAvailableCollectCouponsBySy?storeId={1}&allowSales=1",
                 strURL, storeId), strAuthorization);

            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;
            // Success and a non-null result are tested in one condition. For an unsuccessful
            // reply, the else branch copies the transport's ErrorMessage onto the outer result.
            if (ResultModelComDataResult != null && ResultModelComDataResult.IsSuccess)
            {
                // A successful reply with a null body reaches no else branch, so Data stays null
                // and no ErrorMessage is set.
                if (ResultModelComDataResult.Data != null)
                {
                    JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                    if (JsonComData != null)
                    {
                        ResultComDataBinDing = GetResultComDataOne(JsonComData);
                    }
                }
            }
            else
            {
                ResultModelComData.ErrorMessage = ResultModelComDataResult.ErrorMessage;
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }

        /// <summary>
        /// 获取优惠券使用列表
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="couponNo"></param>
        /// <param name="couponId"></param>
        /// <param name="startCouponNo"></param>
        /// <param name="endCouponNo"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetAvailableCouponsDetailList(string storeId, string couponNo, string couponId, string startCouponNo, string endCouponNo)
        {

            ResultModel<String> ResultModelComDataResult = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> ResultModelComData = new ResultModel<ResultComDataBinDing>();

            string strURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(strURL))
            {
                ResultModelComData.IsSuccess = false;
                ResultModelComData.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return ResultModelComData;
            }
            string strAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // All five filters are sent on every call, each inserted as given. A null filter
            // becomes an empty value, so every key is present in the query even when its value is
            // empty.
            ResultModelComDataResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/batchSearchCoupon?storeId={1}&couponNo={2}&couponId={3}&startCouponNo={4}&endCouponNo={5}",
                 strURL, storeId, couponNo, couponId, startCouponNo, endCouponNo), strAuthorization);

            // Unlike GetAvailableCouponsList, a failed call copies no ErrorMessage here; only
            // IsSuccess false and Data null report it.
            ResultModelComData.IsSuccess = ResultModelComDataResult == null ? false : ResultModelComDataResult.IsSuccess;
            ResultComDataBinDing ResultComDataBinDing = null;
            if (ResultModelComDataResult != null)
            {
                if (ResultModelComDataResult.IsSuccess)
                {
                    if (ResultModelComDataResult.Data != null)
                    {
                        JObject JsonComData = JObject.Parse(ResultModelComDataResult.Data);
                        if (JsonComData != null)
                        {
                            // The coupon rows are converted by GetResultComDataOne into the
                            // ResultComDataBinDing returned as Data.
                            ResultComDataBinDing = GetResultComDataOne(JsonComData);
                        }
                    }
                }
            }
            ResultModelComData.Data = ResultComDataBinDing;
            return ResultModelComData;

        }
    }
}
