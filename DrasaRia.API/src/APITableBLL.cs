/*
 * Wraps the POS cloud exchange's HTTP endpoints for store areas, tables, table change and merge,
 * shift handover, day-end settlement and payment templates, and turns each raw JSON reply into a
 * small result object. Every request method reads the base URL and the authorization header from
 * the shared APICommonData singleton, so configuration and login must have filled them before any
 * call is made. Requests go through InvokingAPI.HttpGet or HttpPost, and POST bodies are
 * serialized with JsonFile<T>. Replies are parsed with Newtonsoft's JObject and passed to one of
 * three mappers, GetResultComData, GetResultComDataDetail or GetResultComDataOne, which copy the
 * reply's code, msg and data into the returned model. TimeRule is a plain data shape for a
 * timed-billing rule with one derived label.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so the APICommonData singleton is the
    /// only state shared between calls.
    /// </summary>
    public class APITableBLL
    {
        #region 获取收银区域列表
        /// <summary>
        /// strWhere is appended verbatim after '?', so the caller must pass a ready query string
        /// such as storeId=5&amp;page=1, already encoded; an empty strWhere leaves a trailing '?'
        /// on the address.
        /// </summary>
        public static ResultModel<TableReturnData> GetAreaList(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            // With no base URL the method returns null rather than resultModel2, so the error text
            // set here never reaches the caller, and callers must test the result for null before
            // reading IsSuccess.
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            // The address is base URL, then path, then '?', then strWhere; for example strWhere
            // storeId=5 gives {base}/api/posStoreArea/findList?storeId=5.
            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/api/posStoreArea/findList", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            // IsSuccess mirrors the transport outcome reported by InvokingAPI, not the server's
            // business result, which ends up in Data.code.
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            // Only a successful reply with a body is parsed; JObject.Parse throws if the body is
            // not a JSON object, and on failure Data stays null.
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    // GetResultComData fills the fields only when the reply has a data property,
                    // so a successful call can still return an empty TableReturnData.
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            // The transport's error message is copied whenever it is non-empty, whatever IsSuccess
            // says, so a message alone does not mean failure.
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region 获取餐台列表信息
        /// <summary>
        /// Same GET flow as GetAreaList, but the reply is a page of tables, so it is mapped by
        /// GetResultComDataDetail, which also keeps the paging figures.
        /// </summary>
        public static ResultModel<TableResultComData> GetTableList(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableResultComData> resultModel2 = new ResultModel<TableResultComData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/api/posStoreTable/findPage", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableResultComData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    // The page numbers and the records text come back in a TableResultComData
                    // instead of the data/code/msg shape used elsewhere.
                    table = GetResultComDataDetail(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        /// <summary>
        /// Maps a paged reply. The presence of a total property marks a page object; then current,
        /// pages, size and total are each read with int.Parse, which throws if any of them is
        /// missing or not an integer.
        /// </summary>
        private static TableResultComData GetResultComDataDetail(JObject jsonObj)
        {
            TableResultComData srd = new TableResultComData();
            if (jsonObj.Property("total") != null)
            {
                srd.current = int.Parse(jsonObj["current"].ToString());
                srd.pages = int.Parse(jsonObj["pages"].ToString());
                srd.size = int.Parse(jsonObj["size"].ToString());
                srd.total = int.Parse(jsonObj["total"].ToString());
                // records keeps the raw JSON text of the records token, trimmed; adding "" turns a
                // missing token into an empty string instead of null.
                srd.records = (jsonObj["records"] + "").Trim();
            }
            // code is worked out from the length of the records text, not from the server's code:
            // an empty array is the text "[]" of length 2 and yields "1", while an array with at
            // least one element is longer and yields "0".
            if (!string.IsNullOrEmpty(srd.records))
            {
                if (srd.records.Length > 2)
                {
                    srd.code = "0";
                }
                else
                {
                    srd.code = "1";
                }
            }
            else
            {
                // Reached when no total property was present or records was empty; only here is
                // the server's msg copied, so a "[]" result gets code "1" with msg left unset.
                srd.code = "1";
                srd.msg = jsonObj["msg"] + "";
            }
            return srd;
        }
        #endregion
        #region 添加收银区域数据
        /// <summary>
        /// Posts a new store area as JSON and returns the server's code, data and msg. Unlike the
        /// query methods it checks that a login token is set rather than that the base URL is set.
        /// </summary>
        public static ResultModel<TableReturnData> PosStoreAreaAdd(StoreArea storeArea)
        {
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //转换 
            ResultModel<string> nInvoker = new ResultModel<string>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            // Without a login token nothing is sent; the failure is logged and the caller gets
            // IsSuccess false, a null Data and no ErrorMessage.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosStoreAreaAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }
            // The StoreArea is serialized by JsonFile and sent as the request body.
            var storeAreaJson = new JsonFile<StoreArea>().GetJsonString(storeArea);
            nInvoker = InvokingAPI.HttpPost(string.Format("{0}/api/posStoreArea/add", posExchange),APICommonData.GetInstance().ReqestAuthorization
                , storeAreaJson, false);
            // IsSuccess is copied, but the body below is parsed whether or not the call succeeded,
            // so an error body from the server still produces a populated Data.
            resultModel.IsSuccess = nInvoker.IsSuccess;
            
            if (!string.IsNullOrEmpty(nInvoker.Data))
            {
                JObject paramResult = JObject.Parse(nInvoker.Data);
                if (paramResult != null)
                {
                    resultModel.Data = new TableReturnData();
                    // code is read with ToString directly, so a body without a code property
                    // throws a NullReferenceException; data and msg use + "" and become empty
                    // strings when absent.
                    resultModel.Data.code = paramResult["code"].ToString();
                    resultModel.Data.data = paramResult["data"] + "";
                    resultModel.Data.msg = paramResult["msg"]+"";
                }
            }
            else
            {
                // Code "2" is produced locally when no body came back at all, so callers can tell
                // a call with no reply, whose message comes from InvokingAPI, from a code reported
                // by the server.
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = nInvoker.ErrorMessage;
            }
            return resultModel;
        }
        #endregion

        #region 添加餐台数据
        /// <summary>
        /// Same flow as PosStoreAreaAdd, posting a StoreTable to the table add endpoint; the token
        /// check, the parsing of any body regardless of IsSuccess and the local code "2" for an
        /// empty body behave the same way.
        /// </summary>
        public static ResultModel<TableReturnData> PosStoreTableAdd(StoreTable storeTable)
        {
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //转换 
            ResultModel<string> nInvoker = new ResultModel<string>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosStoreTableAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }
            var storeTableJson = new JsonFile<StoreTable>().GetJsonString(storeTable);
            // The address is formatted from the base URL alone; no query string is added, since
            // the table travels in the JSON body.
            nInvoker = InvokingAPI.HttpPost(string.Format("{0}/api/posStoreTable/add", posExchange), APICommonData.GetInstance().ReqestAuthorization
                , storeTableJson, false);
            resultModel.IsSuccess = nInvoker.IsSuccess;
            
            if (!string.IsNullOrEmpty(nInvoker.Data))
            {
                JObject paramResult = JObject.Parse(nInvoker.Data);
                if (paramResult != null)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = paramResult["code"].ToString();
                    resultModel.Data.data = paramResult["data"] + "";
                    resultModel.Data.msg = paramResult["msg"]+"";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = nInvoker.ErrorMessage;
            }
            return resultModel;
        }
        #endregion

        #region Pos换台
        /// <summary>
        /// Moves an order to another table by posting APIChangeTable to the pre-sale order service
        /// under /order rather than /api; the result is mapped the same way as in the add methods,
        /// including code "2" for an empty reply.
        /// </summary>
        public static ResultModel<TableReturnData> PosChangeTable(APIChangeTable changeTable)
        {
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //转换 
            ResultModel<string> nInvoker = new ResultModel<string>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosChangeTable() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }
            var apiChangeTableJson = new JsonFile<APIChangeTable>().GetJsonString(changeTable);
            nInvoker = InvokingAPI.HttpPost(string.Format("{0}/order/posPreSalesh/replaceTableOrder", posExchange), APICommonData.GetInstance().ReqestAuthorization
                , apiChangeTableJson, false);
            // As in the add methods, a failed call that still returned a body is reported through
            // the server's own code and msg.
            resultModel.IsSuccess = nInvoker.IsSuccess;

            if (!string.IsNullOrEmpty(nInvoker.Data))
            {
                JObject paramResult = JObject.Parse(nInvoker.Data);
                if (paramResult != null)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = paramResult["code"].ToString();
                    resultModel.Data.data = paramResult["data"] + "";
                    resultModel.Data.msg = paramResult["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = nInvoker.ErrorMessage;
            }
            return resultModel;
        }
        #endregion
        #region Pos并台
        /// <summary>
        /// Merges table orders by posting APIMergerTable to the merge endpoint; the token check and
        /// reply mapping match PosChangeTable.
        /// </summary>
        public static ResultModel<TableReturnData> PosMergerTable(APIMergerTable mergerTable)
        {
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //转换 
            ResultModel<string> nInvoker = new ResultModel<string>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosMergerTable() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }
            var apiMergerTableJson = new JsonFile<APIMergerTable>().GetJsonString(mergerTable);
            nInvoker = InvokingAPI.HttpPost(string.Format("{0}/order/posPreSalesh/mergeTableOrder", posExchange), APICommonData.GetInstance().ReqestAuthorization
                , apiMergerTableJson, false);
            resultModel.IsSuccess = nInvoker.IsSuccess;

            if (!string.IsNullOrEmpty(nInvoker.Data))
            {
                JObject paramResult = JObject.Parse(nInvoker.Data);
                if (paramResult != null)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = paramResult["code"].ToString();
                    resultModel.Data.data = paramResult["data"] + "";
                    resultModel.Data.msg = paramResult["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = nInvoker.ErrorMessage;
            }
            return resultModel;
        }
        #endregion
        #region 获取餐台订单详情
        /// <summary>
        /// Reads the pre-sale order detail for a table. The table is identified through strWhere,
        /// and the detail arrives as raw JSON text in Data.data for the caller to deserialize.
        /// </summary>
        public static ResultModel<TableReturnData> GetTableDetailByTId(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            // The same '?' plus strWhere rule as in GetAreaList applies, so the table identifier
            // must already be in key=value form.
            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/order/posPreSalesh/detail", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region 交接班统计
        /// <summary>
        /// Fetches shift handover statistics with the same GET flow as GetAreaList; the figures
        /// stay as JSON text in Data.data.
        /// </summary>
        public static ResultModel<TableReturnData> PosHandoverhInfo(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }

            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/order/posHandoverh/countPosHandoverh", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region 外卖交接班统计
        /// <summary>
        /// Same as PosHandoverhInfo, but calls the endpoint that counts takeaway orders for the
        /// handover.
        /// </summary>
        public static ResultModel<TableReturnData> PosShopOrderAmtInfo(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }

            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/order/posHandoverh/countWaimaiHandoverh", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion




        #region checkPosHandoverh
        /// <summary>
        /// Queries the handover check endpoint with strWhere; like the other GET methods it returns
        /// null when the base URL is empty and leaves Data null when the call fails.
        /// </summary>
        public static ResultModel<TableReturnData> checkPosHandoverh(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }

            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/order/posHandoverh/checkPosHandoverh", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion

        #region Pos
        /// <summary>
        /// Posts APISmcodeHandle to the endpoint that edits a table's new-status flag. It checks
        /// the base URL rather than the login token, parses the body only on success, and maps it
        /// through GetResultComData, so it never produces the local code "2".
        /// </summary>
        public static ResultModel<TableReturnData> PosSmcodeHandle(APISmcodeHandle apiSmcodeHandle)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            var apiSmcodeHandleJson = new JsonFile<APISmcodeHandle>().GetJsonString(apiSmcodeHandle);
            // The body is serialized APISmcodeHandle JSON, and no query string is used.
            resultModel = InvokingAPI.HttpPost(string.Format("{0}{1}", posExchange, "/order/posPreSalesh/editTableIsNewStatus"), APICommonData.GetInstance().ReqestAuthorization, apiSmcodeHandleJson,false);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region  addPosHandoverh
        /// <summary>
        /// Posts a handover record built from SvAPIHandOverH. It has the same URL check and mapping
        /// as PosSmcodeHandle, so a reply without a data property yields an empty TableReturnData.
        /// </summary>
        public static ResultModel<TableReturnData> addPosHandoverh(SvAPIHandOverH svAPIHandOverH)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            var svAPIHandOverHJson = new JsonFile<SvAPIHandOverH>().GetJsonString(svAPIHandOverH);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}{1}", posExchange, "/order/posHandoverh/addPosHandoverh"), APICommonData.GetInstance().ReqestAuthorization, svAPIHandOverHJson, false);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region  PosFinishHandover
        /// <summary>
        /// Posts the same SvAPIHandOverH shape to the finish-handover endpoint; the request and
        /// reply handling match addPosHandoverh.
        /// </summary>
        public static ResultModel<TableReturnData> PosFinishHandover(SvAPIHandOverH svAPIHandOverH)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }
            var svAPIHandOverHJson = new JsonFile<SvAPIHandOverH>().GetJsonString(svAPIHandOverH);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}{1}", posExchange, "/order/posHandoverh/finishHandover"), APICommonData.GetInstance().ReqestAuthorization, svAPIHandOverHJson, false);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion

        #region 日结
        /// <summary>
        /// Queries day-end settlement figures through the GET flow shared with GetAreaList, with
        /// filters passed in strWhere.
        /// </summary>
        public static ResultModel<TableReturnData> PosHandoverDayEndInfo(string strWhere)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }

            resultModel = InvokingAPI.HttpGet(string.Format("{0}{1}?{2}", posExchange, "/api/posStoreDayh/selectDaySettle", strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion
        #region 日结
        /// <summary>
        /// Submits a day-end settlement by posting AddDaySettle; the URL check, success-only
        /// parsing and ErrorMessage copy match the other POST methods that use GetResultComData.
        /// </summary>
        public static ResultModel<TableReturnData> PosFinishHandoverDayEndInfo(AddDaySettle addDaySettle)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel2 = new ResultModel<TableReturnData>();
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(posExchange))
            {
                resultModel2.IsSuccess = false;
                resultModel2.ErrorMessage = "请求url为空.";
                return null;
            }

            var apiAddDaySettle = new JsonFile<AddDaySettle>().GetJsonString(addDaySettle);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}{1}", posExchange, "/api/posStoreDayh/addDaySettle"), APICommonData.GetInstance().ReqestAuthorization, apiAddDaySettle, false);
            resultModel2.IsSuccess = resultModel.IsSuccess;
            TableReturnData table = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                JObject paramResult = JObject.Parse(resultModel.Data);
                if (paramResult != null)
                {
                    table = GetResultComData(paramResult);
                }
            }
            resultModel2.Data = table;
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                resultModel2.ErrorMessage = resultModel.ErrorMessage;
            }
            return resultModel2;
        }
        #endregion


        #region GetDayEndList 日结列表
        /// <summary>
        /// GetDayEndList 日结列表
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static ResultModel<ResultComDataBinDing> GetDayEndList(string storeId, string fromDate,  string toDate,
     int pageIndex, int pageSize)
        {
            // Builds its query string itself from the five arguments. The values are inserted as
            // given without URL encoding, so text holding '&' or spaces must be encoded by the
            // caller; for example pageIndex 1 and pageSize 20 end the address with
            // &page=1&limit=20.
            ResultModel<string> resultModel = new ResultModel<string>();

            // This method has no empty-URL check, so an empty base URL leaves a relative address
            // starting with /api/posStoreDayh/pageByPos.
            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            resultModel = InvokingAPI.HttpGet(
                    string.Format("{0}{1}?storeId={2}&fromDate={3}&toDate={4}&page={5}&limit={6}",
                        posExchange, "/api/posStoreDayh/pageByPos",  storeId,  fromDate, toDate, pageIndex, pageSize),
                        Authorization);
            var nResult = new ResultModel<ResultComDataBinDing>();
            nResult.IsSuccess = resultModel.IsSuccess;
            ResultComDataBinDing tr = null;
            // ErrorMessage is copied only when the call failed, unlike the other query methods,
            // which copy it whenever it is non-empty.
            if (resultModel != null && resultModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultModel.Data))
                {
                    JObject paramResult = JObject.Parse(resultModel.Data);
                    if (paramResult != null)
                    {
                        // GetResultComDataOne decides success from the server's code and
                        // normalizes any other code to "1".
                        tr = GetResultComDataOne(paramResult);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                {
                    nResult.ErrorMessage = resultModel.ErrorMessage;
                }
            }
            // Data stays null when the call failed or the body was empty.
            nResult.Data = tr;
            return nResult;
        }
        #endregion

        #region 获取结算方式
        /// <summary>
        /// Fetches one page of payment templates, sending disabled and payParam as empty
        /// parameters. The whole reply is deserialized into PayMentMaster by JsonFile instead of
        /// going through the code/msg mappers.
        /// </summary>
        public static ResultModel<PayMentMaster> getPaymentTem(int page,int limt)
        {
            ResultModel<string> resultModel = new ResultModel<string>();

            string posExchange = APICommonData.GetInstance().HttpURLYunExchange;
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            resultModel = InvokingAPI.HttpGet(
                    string.Format("{0}{1}?page={2}&limit={3}&disabled=&payParam=",
                        posExchange, "/comm/posPaymentTemplate/page", page, limt),
                        APICommonData.GetInstance().ReqestAuthorization);
            var returnResultModel = new ResultModel<PayMentMaster>();
            returnResultModel.IsSuccess = resultModel.IsSuccess;
            JsonFile<PayMentMaster> json = new JsonFile<PayMentMaster>();
            PayMentMaster resultMaster = new PayMentMaster();
            // On failure Data is an empty PayMentMaster rather than null, and no ErrorMessage is
            // copied; on success a null body throws at ToString.
            if (resultModel.IsSuccess)
            {
                resultMaster = json.GetInstanceByStr(resultModel.Data.ToString());
            }
            returnResultModel.Data = resultMaster;
            return returnResultModel;
        }
        #endregion

        #region GetResultComData
        /// <summary>
        /// Mapper shared by most methods here, and the only public one. It fills the result only
        /// when the reply has a data property; otherwise code, msg and errorCode also stay unset,
        /// even if the reply carried them.
        /// </summary>
        public static TableReturnData GetResultComData(JObject jsonObj)
        {
            TableReturnData tr = new TableReturnData();
            if (jsonObj.Property("data") != null)
            {
                // data keeps the token's JSON text, trimmed, so an object or array stays
                // serialized and the caller parses it later.
                tr.data = (jsonObj["data"] + "").Trim();
                // Adding "" turns a missing code, msg or errorCode into an empty string, so
                // readers never meet null for these once data existed.
                tr.code =jsonObj["code"] + "";
                tr.msg = jsonObj["msg"] + "";
                tr.errorCode =jsonObj["errorCode"] + "";
            }
            return tr;
        }
        #endregion
        #region GetResultComDataOne
        /// <summary>
        /// Treats a reply as successful only when its code is exactly the string "0". The code
        /// property must exist, because ToString is called on it directly.
        /// </summary>
        private static ResultComDataBinDing GetResultComDataOne(JObject jsonObj)
        {
            ResultComDataBinDing tr = new ResultComDataBinDing();
            if (jsonObj["code"].ToString() == "0")
            {
                // On success data is read with ToString directly, so a reply whose code is "0" but
                // has no data property throws a NullReferenceException.
                tr.data = jsonObj["data"].ToString() ;
                tr.code = jsonObj["code"].ToString();
            }
            else
            {
                // msg is copied only when an errorCode property is present, and code is set to "1"
                // for any non-zero server code; for example a server code of "500" becomes "1", so
                // callers see only "0" or "1".
                if (jsonObj.Property("errorCode") != null)
                {
                    tr.msg = jsonObj["msg"].ToString() ;
                }
                tr.code = "1";
            }
            return tr;
        }
        #endregion
    }

    #region 计时规则
    /// <summary>
    /// Data shape for a timed-billing rule as the server returns it, with lists of time slots,
    /// stages and grade tiers; the nullable numbers let fields missing from the JSON stay null.
    /// </summary>
    public class TimeRule
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string ruleCode { get; set; }
        public string ruleName { get; set; }
        public string ruleType { get; set; }
        /// <summary>
        /// Display label worked out from ruleType: only the exact string "0" gives the fixed-charge
        /// label, and every other value, including null or empty, gives the timed-charge label.
        /// </summary>
        public string ruleTypeName
        {
            get
            {
                if (ruleType == "0")
                {
                    return "固定收费";
                }
                else
                {
                    return "计时收费";
                }
            }
        }
        public int? zsTime { get; set; }
        public int? remindTime { get; set; }
        public string remark { get; set; }
        public int? isDelete { get; set; }


        ///固定收费加小时的固定费用
        public decimal? fixPrice { get; set; }
        public int? notEnoughTime { get; set; }
        public Decimal? notEnoughRate { get; set; }
        public string stageUnit { get; set; }
        public int? includeAll { get; set; }
        public string isOpenLadder { get; set; }
        public int? lineNo { get; set; }
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        /// <summary>
        /// None of the lists is set up here, so each stays null unless the deserializer or the
        /// caller assigns it, and readers must check for null before iterating.
        /// </summary>
        public List<TimeRuleTime> timeruleTimeDtoList { get; set; }
        public List<TimeRulesAge> timerulestageDtoList { get; set; }
        public List<TimeRuleGrade> timeShortageGradeList { get; set; }
        //固定收费加小时的费用
        public List<TimeRuleGrade> fixedRuleGradeList { get; set; }
    }
    #endregion
}
