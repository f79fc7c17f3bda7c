/*
 * Calls the sorting service's HTTP endpoints through the shared exchange base URL and
 * authorization value held by APICommonData. The list queries go through GetData, which stops with
 * an error result when the base URL is empty. Otherwise it sends a GET and hands the raw reply to
 * GetResult, which copies the top-level JSON fields out of the reply. The detail query reads a
 * paged data object instead. The upload posts a serialized sorting record and reuses GetResult.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using Newtonsoft.Json.Linq;

namespace DrasaRia.API
{
    /// <summary>
    /// 分拣接口
    /// </summary>
    public class APISortersBLL
    {
        #region 获取门店列表
        public static ResultModel<APIResultModel> GetByCompCodeList(string strWhere)
        {
            return GetData("/api/posStore/getByCompCodeList", strWhere);
        }
        #endregion

        #region 获取分拣路线及状态统计
        public static ResultModel<APIResultModel> GetSortingRouteList(string strWhere)
        {
            return GetData("/api/posSalesSorting/getSortingRouteList", strWhere);
        }
        #endregion

        #region 获取配送单列表
        public static ResultModel<APIResultModel> GetSortersCustList(string strWhere)
        {
            return GetData("/api/posSalesSorting/getSortingCustList", strWhere);
        }
        #endregion

        #region 获取分拣商品列表
        public static ResultModel<APIResultModel> GetSortersItemList(string strWhere)
        {
            return GetData("/api/posSalesSorting/getSortingItemList", strWhere);
        }
        #endregion

        #region 获取分拣汇总
        public static ResultModel<APIResultModel> GetSummarySalesSortingList(string strWhere)
        {
            return GetData("/api/posSalesSorting/getSummarySalesSorting", strWhere);
        }
        #endregion

        #region 获取分拣明细
        /// <summary>
        /// Unlike the other queries, the reply's data field here is a page object; its records text
        /// and paging counts are copied out, and a missing page leaves them at their defaults.
        /// </summary>
        public static ResultModel<APIReurnResultModel> GetSortingDetailInfoList(string strWhere)
        {
            ResultModel<APIReurnResultModel> resultModel2 = new ResultModel<APIReurnResultModel>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return resultModel2;
            }
            ResultModel<string> resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/api/posSalesSorting/getSortingDetailPage", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            resultModel2.ErrorMessage = resultModel.ErrorMessage;
            if (resultModel.IsSuccess && !string.IsNullOrEmpty(resultModel.Data))
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                JObject page = paramResult["data"] as JObject;
                APIReurnResultModel data = new APIReurnResultModel();
                int code;
                // A missing or non-numeric code makes TryParse yield 0, which cannot be told apart
                // from a real code of 0.
                int.TryParse(paramResult["code"] + "", out code);
                data.code = code;
                if (page != null)
                {
                    data.records = (page["records"] + "").Trim();
                    data.condition = page["condition"] + "";
                    // The nullable cast turns a missing or JSON-null count into 0, but a
                    // non-numeric value throws.
                    data.total = (int?)page["total"] ?? 0;
                    data.size = (int?)page["size"] ?? 0;
                    data.pages = (int?)page["pages"] ?? 0;
                }
                resultModel2.Data = data;
            }
            return resultModel2;
        }
        #endregion

        #region 上传订单分拣量
        public static ResultModel<APIResultModel> PostUpLoadSalesSorting(APIUploadSalesSorting sorting)
        {
            ResultModel<APIResultModel> resultModel2 = new ResultModel<APIResultModel>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return resultModel2;
            }
            // The record becomes the JSON request body, and the reply is unpacked by the same
            // GetResult the queries use.
            string json = new JsonFile<APIUploadSalesSorting>().GetJsonString(sorting);
            ResultModel<string> resultModel = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesSorting/uploadSalesSorting", posExchange), APICommonData.GetInstance().ReqestAuthorization, json, true);
            return GetResult(resultModel);
        }
        #endregion

        private static ResultModel<APIResultModel> GetData(string route, string strWhere)
        {
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                ResultModel<APIResultModel> resultModel2 = new ResultModel<APIResultModel>();
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return resultModel2;
            }
            // strWhere is appended after '?' verbatim, so the caller must pass an already encoded
            // query string such as "current=1&size=20".
            return GetResult(InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, route, strWhere), APICommonData.GetInstance().ReqestAuthorization));
        }

        /// <summary>
        /// IsSuccess reflects only the transport result, so a server-side failure still shows
        /// IsSuccess true with the failure in Data.code. When the body is empty, Data stays null.
        /// JObject.Parse throws on a body that is not a JSON object, and nothing here catches it.
        /// </summary>
        private static ResultModel<APIResultModel> GetResult(ResultModel<string> resultModel)
        {
            ResultModel<APIResultModel> resultModel2 = new ResultModel<APIResultModel>();
            resultModel2.IsSuccess = resultModel.IsSuccess;
            resultModel2.ErrorMessage = resultModel.ErrorMessage;
            if (resultModel.IsSuccess && !string.IsNullOrEmpty(resultModel.Data))
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                APIResultModel data = new APIResultModel();
                int code;
                int.TryParse(paramResult["code"] + "", out code);
                data.code = code;
                // data is kept as trimmed JSON text rather than parsed objects; appending "" turns
                // a missing field into an empty string.
                data.data = (paramResult["data"] + "").Trim();
                data.msg = paramResult["msg"] + "";
                data.errorCode = paramResult["errorCode"] + "";
                data.detailMsg = paramResult["detailMsg"] + "";
                resultModel2.Data = data;
            }
            return resultModel2;
        }
    }
}
