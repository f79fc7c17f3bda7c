/*
 * Wraps the cloud stock-take HTTP endpoints for clearance goods: listing goods, finding the latest
 * unaudited sheet, adding, editing, deleting, listing, reading, auditing and calculating sheets.
 * Each public method reads the base URL and token from the APICommonData singleton, builds a URL
 * with string.Format and calls InvokingAPI.HttpGet, HttpPost or HttpDelete. It then turns the
 * response body into a typed object through JsonFile or JObject. The methods that post or delete
 * catch exceptions, log them through Log.SaveLogByError and return null; the query methods have no
 * try/catch, so their exceptions reach the caller. No state is kept between calls, so the methods
 * can be called in any order.
 */
using System;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using Newtonsoft.Json.Linq;
using DrasaRia.TLog;
using DrasaRia.CommonTool;

namespace DrasaRia.API
{
    /// <summary>
    /// Static wrappers around the cloud stock-take endpoints. Each one reads the base URL and token
    /// again on every call, so changes to them take effect at once.
    /// </summary>
    public class CloudClearTakeBLL
    {
        //获取盘点商品列表
        public static ResultModel<ReturnGoodsTrans> getClearItem(string storeId, int page, int limit, string Builder, int isblur)
        {
            // This instance is replaced by the value HttpGet returns, so only the later assignment
            // matters.
            ResultModel<string> resultString = new ResultModel<string>();

            // Every format string puts "/" after this value, so a base URL that ends in a slash
            // produces a double slash in the request path.
            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;

            // barCode4cl is always sent as "1". Builder goes into the query string without
            // encoding.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/goodTrans?storeId={1}&page={2}&limit={3}&param={4}&isblur={5}&barCode4cl={6}", apiBaseUrl, storeId, page, limit, Builder, isblur, "1"), jwtToken);
            // IsSuccess only mirrors the HTTP outcome; nothing checks the JSON content for an
            // error code.
            ResultModel<ReturnGoodsTrans> resultModel = new ResultModel<ReturnGoodsTrans>();
            // On failure Data is still an empty object rather than null, so callers must check
            // IsSuccess.
            resultModel.IsSuccess = resultString.IsSuccess;

            JsonFile<ReturnGoodsTrans> jsonFile = new JsonFile<ReturnGoodsTrans>();
            ReturnGoodsTrans returnGoodsTrans = new ReturnGoodsTrans();
            if (resultString.IsSuccess)
            {
                // Any exception from GetInstanceByStr or HttpGet is not caught here and goes
                // straight to the caller.
                returnGoodsTrans = jsonFile.GetInstanceByStr(resultString.Data.ToString());
            }

            // On failure this is the ReturnGoodsTrans built above with no fields set; on success
            // it is whatever GetInstanceByStr produced from the body.
            resultModel.Data = returnGoodsTrans;
            return resultModel;
        }

        //查询最新一次未审核单据
        public static ResultModel<CloudClearNoTakeMaster> getLatestUnAudit(string storeId, string storeSysCode)
        {
            ResultModel<string> resultString = new ResultModel<string>();

            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;

            // On success, obj.data may be null when nothing is pending.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/order/posDailystktake/getLatestUnAudit?storeId={1}&storeSysCode={2}", apiBaseUrl, storeId, storeSysCode), jwtToken);
            // Follows the same pattern as getClearItem: IsSuccess copied from the HTTP call, Data
            // an empty object unless the body is parsed.
            ResultModel<CloudClearNoTakeMaster> resultModel = new ResultModel<CloudClearNoTakeMaster>();
            resultModel.IsSuccess = resultString.IsSuccess;

            JsonFile<CloudClearNoTakeMaster> jsonFile = new JsonFile<CloudClearNoTakeMaster>();
            CloudClearNoTakeMaster noTakeMaster = new CloudClearNoTakeMaster();
            if (resultString.IsSuccess)
            {
                noTakeMaster = jsonFile.GetInstanceByStr(resultString.Data.ToString());
            }

            resultModel.Data = noTakeMaster;
            return resultModel;
        }

        //出清商品-盘点新增
        public static ResultModel<ReturnGoodsTraffic> addStkClear(CloudClearMaster cloudClear)
        {
            // Callers must handle three outcomes: null when an exception is thrown, Data left
            // unset when the HTTP call fails, and IsSuccess never being set.
            try
            {
                ResultModel<string> resultString = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> resultModel = new ResultModel<ReturnGoodsTraffic>();
                string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
                // The body is the JSON of the whole CloudClearMaster and is built before the call,
                // so the failure branch can log exactly what was sent.
                var json = new JsonFile<CloudClearMaster>().GetJsonString(cloudClear);

                // storeId and other identifiers travel inside the JSON body here rather than in
                // the query string.
                resultString = InvokingAPI.HttpPost(string.Format("{0}/order/posDailystktake/add", apiBaseUrl), jwtToken, json, false);
                if (resultString.IsSuccess)
                {
                    var returnGoodsTraffic = new JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(resultString.Data.ToString());
                    resultModel.Data = returnGoodsTraffic;
                }
                else
                {
                    // 上传云端失败
                    Log.SaveLogByError(string.Format("出清商品保存失败,错误：{0}", json));
                }
                // After an HTTP failure the log holds the request JSON, not the server's error
                // text, and the returned model carries no Data.
                return resultModel;
            }
            catch (Exception ex)
            {
                // ToString includes the exception type, message and stack trace. The null returned
                // here is a third outcome, distinct from a model without Data.
                Log.SaveLogByError(string.Format("出清商品盘点新增失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        //出清商品列表编辑
        public static ResultModel<ReturnGoodsTraffic> editStkClear(CloudClearMaster cloudClear)
        {
            // Works like addStkClear, except that HTTP failures are not logged.
            try
            {
                ResultModel<string> resultString = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> resultModel = new ResultModel<ReturnGoodsTraffic>();
                string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
                // The edit sends the same CloudClearMaster shape as addStkClear, only to the /edit
                // path.
                var json = new JsonFile<CloudClearMaster>().GetJsonString(cloudClear);
                resultString = InvokingAPI.HttpPost(string.Format("{0}/order/posDailystktake/edit", apiBaseUrl), jwtToken, json, false);
                if (resultString.IsSuccess)
                {
                    var returnGoodsTraffic = new JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(resultString.Data.ToString());
                    resultModel.Data = returnGoodsTraffic;
                }
                return resultModel;
            }
            catch (Exception ex)
            {
                // Logged and returned the same way as in addStkClear, so callers need the same
                // null check.
                Log.SaveLogByError(string.Format("出清商品盘点编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        //删除盘点单
        public static ResultModel<ReturnGoodsTraffic> DelteStktaClear(string storeId, string storeSysCode, string stkId)
        {
            try
            {
                ResultModel<string> resultString = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> resultModel = new ResultModel<ReturnGoodsTraffic>();
                string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
                // The delete sends its parameters in the query string with an empty body.
                resultString = InvokingAPI.HttpDelete(string.Format("{0}/order/posDailystktake/del?storeId={1}&storeSysCode={2}&stkId={3}", apiBaseUrl, storeId, storeSysCode, stkId), jwtToken, string.Empty);
                // The delete response is parsed into ReturnGoodsTraffic, like the add and edit
                // responses.
                if (resultString.IsSuccess)
                {
                    var returnGoodsTraffic = new JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(resultString.Data.ToString());
                    resultModel.Data = returnGoodsTraffic;
                }
                return resultModel;
            }
            catch (Exception ex)
            {
                // Query values are inserted unencoded, so a stkId containing "&" or "=" would
                // change the parameters that reach the server.
                Log.SaveLogByError(string.Format("出清商品盘点删除失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        //查询出清商品盘点单列表
        public static ResultModel<CloudClearlistMaster> GetSTKClearList(int page, int limit, string storeId, string stkNo, string starttime, string endtime)
        {
            ResultModel<string> resultString = new ResultModel<string>();
            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
            // A null stkNo or time becomes an empty parameter, which leaves that filter empty.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/order/posDailystktake/page?page={1}&limit={2}&storeId={3}&stkNo={4}&startTime={5}&endTime={6}", apiBaseUrl,page,limit,storeId,stkNo,starttime,endtime), jwtToken);
            // page and limit are passed through as given; no range check is made here.
            ResultModel<CloudClearlistMaster> resultModel = new ResultModel<CloudClearlistMaster>();
            resultModel.IsSuccess = resultString.IsSuccess;
            JsonFile<CloudClearlistMaster> jsonFile = new JsonFile<CloudClearlistMaster>();
            CloudClearlistMaster clearList = new CloudClearlistMaster();
            if (resultString.IsSuccess)
            {
                // The paged list body is mapped whole onto CloudClearlistMaster by JsonFile.
                clearList = jsonFile.GetInstanceByStr(resultString.Data.ToString());
            }
            resultModel.Data = clearList;
            return resultModel;
        }

        //查询出清单明细
        public static ResultModel<CloudStkTakeInfosMaster> getStkTakeInfos(string storeId, string storeSysCode, string stkId)
        {
            ResultModel<string> resultString = new ResultModel<string>();
            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
            // All three identifiers go into the query string without encoding, as in the other GET
            // calls.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/order/posDailystktake/getStkTakeInfos?storeId={1}&storeSysCode={2}&stkId={3}", apiBaseUrl, storeId, storeSysCode, stkId), jwtToken);
            ResultModel<CloudStkTakeInfosMaster> resultModel = new ResultModel<CloudStkTakeInfosMaster>();
            resultModel.IsSuccess = resultString.IsSuccess;
            JsonFile<CloudStkTakeInfosMaster> jsonFile = new JsonFile<CloudStkTakeInfosMaster>();
            CloudStkTakeInfosMaster takeInfos = new CloudStkTakeInfosMaster();
            if (resultString.IsSuccess)
            {
                takeInfos = jsonFile.GetInstanceByStr(resultString.Data.ToString());
            }
            // As in the other queries, a failed call still returns a non-null, empty
            // CloudStkTakeInfosMaster.
            resultModel.Data = takeInfos;
            return resultModel;
        }

        //出清商品盘点单-审核
        public static ReturnGoodsTraffic StkClearAudit(CloudClearAuditMaster cloudClear)
        {
            // On HTTP failure or an empty body this returns an object with empty fields, and on an
            // exception it returns null. That lets callers tell the two apart.
            ReturnGoodsTraffic returndata = new ReturnGoodsTraffic();
            try
            {      
                ResultModel<string> resultString = new ResultModel<string>();
                string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
                var json = new JsonFile<CloudClearAuditMaster>().GetJsonString(cloudClear);
                // The audit posts the CloudClearAuditMaster JSON; DoCalculate posts the same type
                // to a different path.
                resultString = InvokingAPI.HttpPost(string.Format("{0}/order/posDailystktake/audit", apiBaseUrl), jwtToken, json, false);
                // The body is parsed only when it is non-empty, because JObject.Parse throws on an
                // empty string. A body that is a JSON array rather than an object also throws and
                // reaches the catch below.
                if (resultString.IsSuccess && !string.IsNullOrEmpty(resultString.Data))
                {
                    JObject jobj = JObject.Parse(resultString.Data);
                    if (jobj != null)
                    {
                        // Appending "" turns a missing key into an empty string instead of a null.
                        returndata.code = jobj["code"] + "";
                        returndata.msg = jobj["msg"] + "";
                        // data is kept as text: a JSON string becomes its value without quotes,
                        // while an object or array becomes its JSON text, which callers must parse
                        // again to read its fields.
                        returndata.data = jobj["data"] + "";
                    }
                }
                return returndata;
            }
            catch (Exception ex)
            {
                // Only exceptions reach this log; an HTTP failure returns the empty object without
                // logging anything.
                Log.SaveLogByError(string.Format("出清商品盘点审核失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        //查询盘后滞销商品列表
        public static ResultModel<CloudStkTakeInDrain> getMissTakeGoods(string storeId, string storeSysCode, string stkId)
        {
            ResultModel<string> resultString = new ResultModel<string>();

            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;

            // stkId selects the sheet whose unsold goods are listed, alongside the store
            // identifiers.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/order/posDailystktake/getMissTakeGoods?storeId={1}&storeSysCode={2}&stkId={3}", 
               apiBaseUrl,storeId,storeSysCode,stkId), jwtToken);
            ResultModel<CloudStkTakeInDrain> resultModel = new ResultModel<CloudStkTakeInDrain>();
            resultModel.IsSuccess = resultString.IsSuccess;

            JsonFile<CloudStkTakeInDrain> jsonFile = new JsonFile<CloudStkTakeInDrain>();
            CloudStkTakeInDrain takeInDrain = new CloudStkTakeInDrain();
            if (resultString.IsSuccess)
            {
                takeInDrain = jsonFile.GetInstanceByStr(resultString.Data.ToString());
            }

            // Data is never null on this path, so IsSuccess is the only sign that the call failed.
            resultModel.Data = takeInDrain;
            return resultModel;
        }

        //盘点-查询盘点商品明细信息
        public static ResultModel<ResultComData> GetPosDailystkdetail(string tagName, int page, int limit, string storeId, string stkId)
        {
            // This is the only query whose Data can be null, and whose ErrorMessage carries text
            // from the response.
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();
            ResultModel<string> resultString = new ResultModel<string>();
            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string jwtToken = APICommonData.GetInstance().ReqestAuthorization;

            // tagName is sent as itemParam to filter items.
            resultString = InvokingAPI.HttpGet(string.Format("{0}/order/posDailystkdetail/stkDetailPage?storeId={1}&page={2}&limit={3}&stkId={4}&itemParam={5}",
                   apiBaseUrl, storeId, page, limit, stkId, tagName), jwtToken);          
           
            // IsSuccess is copied before parsing. For example, a 200 body
            // {"errorCode":5,"msg":"x"} has no total, so GetResultComData returns code "1" and msg
            // "x"; the result then has IsSuccess true and ErrorMessage "x".
            result.IsSuccess = resultString.IsSuccess;

            // Data stays null unless the call succeeds and the body is not empty.
            ResultComData resultComData = null;
            if (resultString != null && resultString.IsSuccess)
            {
               
                if (!string.IsNullOrEmpty(resultString.Data))
                {
                    // JObject.Parse throws on a body that is not a JSON object, and nothing here
                    // catches it.
                    JObject jobj = JObject.Parse(resultString.Data);
                    if (jobj != null)
                    {
                        // The call is outside any try/catch, so a paging field that is not a
                        // number makes int.Parse throw out of this method.
                        resultComData = GetResultComData(jobj);

                        // ErrorMessage is filled even on success, so a page with "[]" records
                        // keeps the no-results text here while IsSuccess stays true.
                        result.ErrorMessage = resultComData.msg;
                    }
                }
            }
            else
            {
                // On failure the HTTP error text is copied only when present; otherwise
                // ErrorMessage keeps whatever value the new model started with.
                if (!string.IsNullOrEmpty(resultString.ErrorMessage))
                {
                    result.ErrorMessage = resultString.ErrorMessage;
                }
            }
            result.Data = resultComData;
            return result;
        }

        /// <summary>
        /// Maps one paged JSON object onto ResultComData and sets code "0" when records has text
        /// and "1" when it does not. For example,
        /// {"total":0,"current":1,"pages":0,"size":10,"records":[]} gives code "0", total 0 and
        /// records "[]", plus the no-results message.
        /// </summary>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            ResultComData resultComData = new ResultComData();
            // Paging fields are read only when total exists. int.Parse throws if any of the four
            // is missing or not a number.
            if (jsonObj.Property("total") != null)
            {
                resultComData.current = int.Parse(jsonObj["current"] + "");
                resultComData.pages =  int.Parse(jsonObj["pages"]+"" );
                resultComData.size = int.Parse(jsonObj["size"] + "");
                resultComData.total = int.Parse(jsonObj["total"] + "");
                // records holds the raw JSON text of the array.
                resultComData.records = (jsonObj["records"] + "").Trim();
            }

            // records stays empty when total is absent, and also when the records key is missing,
            // because a missing key plus "" is an empty string; both cases go to the else branch.
            if (!string.IsNullOrEmpty(resultComData.records))
            {
                resultComData.code = "0";
                // "[]" is 2 characters long, so an empty array still gives code "0" but adds a
                // no-results message.
                if (resultComData.records.Length <= 2)
                {
                    resultComData.msg = "未查询到任何信息";
                }
            }
            else
            {
                // Without errorCode, msg is left unset even though code becomes "1".
                if (jsonObj.Property("errorCode") != null)
                {
                    // The msg key is assumed to be present whenever errorCode is.
                    resultComData.msg = jsonObj["msg"].ToString();
                }
                // Code "1" marks any response without records text, whether or not the server
                // reported an error.
                resultComData.code = "1";
            }

            return resultComData;
        }

        //出清商品盘点单-计算
        public static ReturnGoodsTraffic DoCalculate(CloudClearAuditMaster cloudClear)
        {
            try
            {
                // Unlike StkClearAudit, returndata is created inside the try, but the outcomes are
                // the same: an empty object on HTTP failure or an empty body, a filled object on
                // success, and null on an exception.
                ReturnGoodsTraffic returndata = new ReturnGoodsTraffic();
                ResultModel<string> resultString = new ResultModel<string>();
                string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string jwtToken = APICommonData.GetInstance().ReqestAuthorization;
                var json = new JsonFile<CloudClearAuditMaster>().GetJsonString(cloudClear);
                // The server works out the calculation; this method only relays the code, msg and
                // data it returns.
                resultString = InvokingAPI.HttpPost(string.Format("{0}/order/posDailystktake/doCalculate", apiBaseUrl), jwtToken, json, false);
                if (resultString.IsSuccess && !string.IsNullOrEmpty(resultString.Data))
                {
                    JObject jobj = JObject.Parse(resultString.Data);
                    if (jobj != null)
                    {
                        // As in StkClearAudit, appending "" turns absent keys into empty strings,
                        // so callers can compare code without a null check.
                        returndata.code = jobj["code"] + "";
                        returndata.msg = jobj["msg"] + "";
                        returndata.data =  jobj["data"] + "";
                    }
                }
                return returndata;
            }
            catch (Exception ex)
            {
                // The same logging and null return as the other write methods, so callers must
                // check for null before reading code.
                Log.SaveLogByError(string.Format("出清商品保存后计算失败,错误：{0}", ex.ToString()));
                return null;
            }
        }
    }
}
