/*
 * Wraps the cloud exchange service's store printer endpoints (add, edit, delete and paged list)
 * and turns each HTTP reply into a typed result for the caller. Each call reads the base URL and
 * authorization header from the shared APICommonData singleton. It sends the request through
 * InvokingAPI and parses the reply body with Newtonsoft JObject. The add, edit and delete methods
 * share one shape: a token gate, a request, then code/data/msg copied from the body, or a
 * synthetic code "2" when the body is empty. The list method hands its parsed body to
 * GetResultComData, which fills the paging fields and derives its own code from the records text.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;

namespace DrasaRia.API
{
    /// <summary>
    /// 门店打印机
    /// </summary>
    public class StorePrinterBLL
    {
        /// <summary>
        /// 添加门店打印机
        /// </summary>
        /// <param name="storePrinterMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStorePrinter> PosStorePrinterAdd(StorePrinter storePrinterMaster)
        {
            ResultModel<ReturnStorePrinter> resultModel = new ResultModel<ReturnStorePrinter>();
            ResultModel<string> restResult = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;

            // Only the presence of loginToken is checked; the request itself carries
            // ReqestAuthorization. On this early return Data is never assigned, so callers should
            // test IsSuccess before reading Data.code.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posStorePrinter() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;

            }
            var jsonInfo = new JsonFile<StorePrinter>().GetJsonString(storePrinterMaster);

            // The body is the printer entity serialized by JsonFile and sent as POST to the add
            // endpoint.
            restResult = InvokingAPI.HttpPost($"{url}/api/posStorePrinter/add",APICommonData.GetInstance().ReqestAuthorization, jsonInfo, false);
           
           
            // IsSuccess reflects only the transport result. The server's own code is reported
            // separately in Data.code, and the two are not reconciled here.
            resultModel.IsSuccess = restResult.IsSuccess;
            // A non-empty body is parsed even when IsSuccess is false, so an error body's code and
            // msg still reach the caller.
            if (!string.IsNullOrEmpty(restResult.Data))
            {
                // JObject.Parse throws on text that is not a JSON object, and nothing here catches
                // it.
                JObject jsonObj = JObject.Parse(restResult.Data);

                if (jsonObj != null)
                {
                    resultModel.Data = new ReturnStorePrinter();
                    // "code" must be present: the indexer yields null for a missing key and
                    // ToString on null throws. data and msg pass through string.Concat, which
                    // turns a missing value into "".
                    resultModel.Data.code = jsonObj["code"].ToString();
                    resultModel.Data.data = string.Concat(jsonObj["data"]);
                    resultModel.Data.msg = string.Concat(jsonObj["msg"]);

                }
            }
            else
            {
                // An empty body gets a synthetic code "2" with the transport's ErrorMessage as
                // msg, so once the token check passes, Data is set on both branches unless parsing
                // throws.
                resultModel.Data = new ReturnStorePrinter();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = restResult.ErrorMessage;
            }
            return resultModel;
        }
        /// <summary>
        /// 更新门店打印机
        /// </summary>
        /// <param name="storePrinterMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStorePrinter> PosStorePrinterUpdate(StorePrinter storePrinterMaster)
        {
            ResultModel<ReturnStorePrinter> resultModel = new ResultModel<ReturnStorePrinter>();
            ResultModel<string> restResult = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posStorePrinter() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;

            }
            var jsonInfo = new JsonFile<StorePrinter>().GetJsonString(storePrinterMaster);

            // Same flow as the add method, but the entity is sent as PUT to the edit endpoint.
            restResult = InvokingAPI.HttpPut($"{url}/api/posStorePrinter/edit", APICommonData.GetInstance().ReqestAuthorization, jsonInfo);

            resultModel.IsSuccess = restResult.IsSuccess;

            if (!string.IsNullOrEmpty(restResult.Data))
            {
                JObject jsonObj = JObject.Parse(restResult.Data);

                if (jsonObj != null)
                {
                    resultModel.Data = new ReturnStorePrinter();
                    resultModel.Data.code = jsonObj["code"].ToString();
                    resultModel.Data.data = string.Concat(jsonObj["data"]);
                    resultModel.Data.msg = string.Concat(jsonObj["msg"]);

                }
            }
            else
            {
                resultModel.Data = new ReturnStorePrinter();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = restResult.ErrorMessage;
            }
            return resultModel;
        }
        /// <summary>
        /// 删除门店打印机
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStorePrinter> PosStorePrinterUpdate(string strWhere)
        {
            ResultModel<ReturnStorePrinter> resultModel = new ResultModel<ReturnStorePrinter>();
            ResultModel<string> restResult = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posStorePrinter() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;

            }

            // This overload differs from the update method only by parameter type and sends a GET
            // to the del endpoint. strWhere is appended unchanged after '?', so it must already be
            // in query-string form, e.g. "a=1&b=2" gives ".../del?a=1&b=2".
            restResult = InvokingAPI.HttpGet($"{url}/api/posStorePrinter/del?{strWhere}", APICommonData.GetInstance().ReqestAuthorization);

            resultModel.IsSuccess = restResult.IsSuccess;
            if (!string.IsNullOrEmpty(restResult.Data))
            {
                JObject jsonObj = JObject.Parse(restResult.Data);

                if (jsonObj != null)
                {
                    resultModel.Data = new ReturnStorePrinter();
                    resultModel.Data.code = jsonObj["code"].ToString();
                    resultModel.Data.data = string.Concat(jsonObj["data"]);
                    resultModel.Data.msg = string.Concat(jsonObj["msg"]);

                }
            }
            else
            {
                resultModel.Data = new ReturnStorePrinter();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = restResult.ErrorMessage;
            }
            return resultModel;
        }

        /// <summary>
        /// 获取云打印机列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static ResultModel<ResultComData> GetStorePrinterList(string strWhere)
        {
            ResultModel<string> restResult = new ResultModel<string>();
            ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            // Unlike the other methods, this one checks the URL and not the token. On an empty URL
            // it returns null rather than resultModel, so callers must handle null as well as
            // IsSuccess false.
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return null;
            }

            // strWhere is appended raw after '?', as in the delete call, here for the page
            // endpoint.
            restResult = InvokingAPI.HttpGet($"{url}/api/posStorePrinter/page?{strWhere}", APICommonData.GetInstance().ReqestAuthorization);

            resultModel.IsSuccess = restResult.IsSuccess;
            ResultComData result = null;
            // The body is parsed only when the transport succeeded and returned data; otherwise
            // Data ends up null.
            if (restResult != null && restResult.IsSuccess && restResult.Data != null)
            {
                JObject jsonObj = JObject.Parse(restResult.Data);
                if (jsonObj != null)
                {
                    result = GetResultComData(jsonObj);
                }
            }
            resultModel.Data = result;
            // The transport message is copied only when non-empty, so any earlier value is kept
            // otherwise.
            if (!string.IsNullOrEmpty(restResult.ErrorMessage))
            {
                resultModel.ErrorMessage = restResult.ErrorMessage;
            }
            return resultModel;
        }

        /// <summary>
        /// Builds the list result from the page object and derives code from the records text,
        /// independent of any code the server sent.
        /// </summary>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            ResultComData comData = new ResultComData();
            // Paging fields are read only when "total" exists; each int.Parse then throws if its
            // key is missing or not an integer.
            if (jsonObj.Property("total") != null)
            {
                comData.current = int.Parse(jsonObj["current"].ToString());
                comData.pages = int.Parse(jsonObj["pages"].ToString());
                comData.size = int.Parse(jsonObj["size"].ToString());
                comData.total = int.Parse(jsonObj["total"].ToString());
                // records holds the serialized JSON text of the array, trimmed, not parsed items.
                comData.records = string.Concat(jsonObj["records"]).Trim();
            }
            if (!string.IsNullOrEmpty(comData.records))
            {
                // The length test separates an empty array: "[]" has length 2 and gives code "1",
                // while any array with an element is longer and gives "0".
                if (comData.records.Length > 2)
                {
                    comData.code = "0";
                }
                else
                {
                    comData.code = "1";
                }
            }
            else
            {
                // msg is copied only on this branch; a result with records never carries the
                // server's msg.
                comData.code = "1";
                comData.msg = string.Concat(jsonObj["msg"]);
            }
            return comData;
        }

        
    }

    #region 获取条码单商品需求

    /// <summary>
    /// 条码单商品回调值
    /// </summary>
    public class BarCodeMaster
    {
        /// <summary>
        /// Same msg/code/data shape as the printer replies, except that data is an object of type
        /// Data instead of a string.
        /// </summary>
        public string msg { get; set; }
        public string code { get; set; }
        public Data data { get; set; }
    }

    /// <summary>
    /// 条码单商品信息
    /// </summary>
    public class Data
    {
        public string ItemName { get; set; }
        public string Specification { get; set; }
        public string UnitName { get; set; }
        public string retailPrice { get; set; }
    }
    #endregion


}
