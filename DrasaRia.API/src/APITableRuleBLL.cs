/*
 * Wraps the cloud service's table and private-room endpoints (billing rules, room packages, table
 * orders, settlement, closing a table, the room clock and a sales lookup) as static calls that
 * read the base URL and authorization header from the shared APICommonData instance. Write calls
 * first check that a login token is held. They then serialize their argument with JsonFile, send
 * it by POST, PUT or DELETE through InvokingAPI, and map the reply's code, data and msg into a
 * TableReturnData. Read calls instead check that the base URL is non-empty and send a GET. Their
 * parsed body goes to GetResultComDataDetail for paged lists or to GetResultComData for single
 * items. Nothing is cached between calls, so each call depends on the token and URL held at that
 * moment.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 桌台和包间接口类
    /// </summary>
    public class APITableRuleBLL
    {
        #region 计费规则
        /// <summary>
        /// 计费规则管理-保存
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeRuleAdd(TimeRule timeRule)
        {
            // Flow shared by the write calls below: return without a request when no login token
            // is held, serialize the rule, POST it, copy the transport flag, then translate the
            // body. IsSuccess is copied from the HTTP call's result and says nothing about the
            // code in the body, so callers must also read Data.code.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            // Only the token's presence is checked; the header actually sent is
            // ReqestAuthorization. On this early return Data and ErrorMessage are not assigned,
            // and the reason goes only to the log.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TimeRule> serializer = new JsonFile<TimeRule>();
            string strPostJson = serializer.GetJsonString(timeRule);
            // Unlike the list queries, nothing checks that httpURL is non-empty here. An empty or
            // null base URL makes string.Format produce a path that starts with
            // /api/posTimerule/add.
            string strUrlPath =  string.Format("{0}/api/posTimerule/add", httpURL);
            // The call is synchronous: the method waits for InvokingAPI to return before reading
            // the reply.
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath,APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            // A non-empty body is parsed whatever IsSuccess says, so a failed call that still
            // returned a JSON body surfaces the server's code and msg. JObject.Parse throws on
            // text that is not a JSON object, and the body is expected to carry a code member,
            // since ToString is called on it directly.
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    // Appending "" turns a missing data or msg member into an empty string instead
                    // of null. A nested object or array becomes its JSON text, and a string value
                    // keeps its raw text without quotes.
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                // An empty or null body is marked with the local code "2", and msg carries the
                // transport's error message.
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeRuleUpdate(TimeRule timeRule)
        {
            // Same flow as PosTimeRuleAdd, except the rule goes to the edit endpoint by PUT rather
            // than POST.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleUpdate() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TimeRule> serializer = new JsonFile<TimeRule>();
            string strPostJson = serializer.GetJsonString(timeRule);
            string strUrlPath = string.Format("{0}/api/posTimerule/edit", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPut(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }

        /// <summary>
        /// 计费规则-删除
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeRuleDelete(string storeId, string ruleId)
        {
            // Deletes by identifiers alone: nothing is serialized, and an empty string is passed
            // as the DELETE content.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleDelete() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            // storeId and ruleId are placed into the path without encoding, so they must not
            // contain '/', '?' or other reserved characters. For example, store S1 and rule R9
            // give {base}/api/posTimerule/del/S1/R9.
            string strUrlPath = string.Format("{0}/api/posTimerule/del/{1}/{2}", httpURL, storeId, ruleId);
            ResultModel<string> result = InvokingAPI.HttpDelete(strUrlPath,APICommonData.GetInstance().ReqestAuthorization, string.Empty);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }

        /// <summary>
        /// 计费规则列表（主表）
        /// </summary>
        public static ResultModel<TableResultComData> GetTimeRuleList(string strWhere)
        {
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            ResultModel<string> resultReturn = new ResultModel<string>();
            ResultModel<TableResultComData> resultModel = new ResultModel<TableResultComData>();
            // Read calls guard on the base URL instead of the login token, and they report the
            // problem through ErrorMessage rather than the log.
            if (string.IsNullOrEmpty(httpURL))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }

            // strWhere is appended verbatim after '?', so it must already be an encoded query
            // string such as a=1&b=2. An empty value leaves a trailing '?'.
            resultReturn = InvokingAPI.HttpGet(string.Format("{0}/api/posTimerule/page?{1}", httpURL, strWhere), APICommonData.GetInstance().ReqestAuthorization);
            // IsSuccess is copied before parsing, so it can be true even when the body holds no
            // usable records; check Data.code as well.
            resultModel.IsSuccess = resultReturn.IsSuccess;

            TableResultComData tableReturn = null;
            // The body is parsed only when the call succeeded and Data is not null; otherwise Data
            // is returned as null. This test excludes only null, so an empty body would still be
            // passed to JObject.Parse.
            if (null != resultReturn && resultReturn.IsSuccess && null != resultReturn.Data)
            {
                JObject jsonObj = JObject.Parse(resultReturn.Data);
                if (null != jsonObj)
                {
                    // The paged reply carries current, pages, size, total and records at the top
                    // level, and GetResultComDataDetail turns these into counters plus a code.
                    tableReturn = GetResultComDataDetail(jsonObj);
                }
            }
            resultModel.Data = tableReturn;
            // The transport's error message is forwarded whenever it is non-empty, regardless of
            // IsSuccess.
            if (!string.IsNullOrEmpty(resultReturn.ErrorMessage))
            {
                resultModel.ErrorMessage = resultReturn.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 取主擦时间详细表
        /// </summary>
        public static ResultModel<TableReturnData> GetTimeRuleTimeList(string strWhere)
        {
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            // Same guard and GET flow as GetTimeRuleList, but against the single-item get
            // endpoint. GetResultComData reduces the body to just its data text and code.
            ResultModel<string> resultReturn = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            if (string.IsNullOrEmpty(httpURL))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }

            resultReturn = InvokingAPI.HttpGet(string.Format("{0}/api/posTimerule/get?{1}", httpURL, strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel.IsSuccess = resultReturn.IsSuccess;

            TableReturnData tableReturn = null;
            if (null != resultReturn && resultReturn.IsSuccess && null != resultReturn.Data)
            {
                JObject jsonObj = JObject.Parse(resultReturn.Data);
                if (null != jsonObj)
                {
                    tableReturn = GetResultComData(jsonObj);
                }
            }
            resultModel.Data = tableReturn;
            if (!string.IsNullOrEmpty(resultReturn.ErrorMessage))
            {
                resultModel.ErrorMessage = resultReturn.ErrorMessage;
            }

            return resultModel;
        }
        #endregion

        #region 收银

        /// <summary>
        /// 收银管理主表-保存
        /// </summary>
        public static ResultModel<TableReturnData> PosBillingAdd(TableSalesHMaster tableSalesH)
        {
            // Posts one table order master to the order service. Unlike the rule calls, the path
            // starts with /order rather than /api. The reply is handled the same way as in
            // PosTimeRuleAdd.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TableSalesHMaster> serializer = new JsonFile<TableSalesHMaster>();
            string strPostJson = serializer.GetJsonString(tableSalesH);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/addTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
				resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 收银管理主表-保存(批量)
        /// </summary>
        public static ResultModel<TableReturnData> PosBillingPAdd(List<TableSalesHMaster> lstTableSalesH)
        {
            // Serializes the whole list and sends it in one POST, so the reply's code and msg
            // cover the batch as a whole; no per-item result is split out here. The list is not
            // checked for null or emptiness before it is serialized.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosBillingPAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<List<TableSalesHMaster>> serializer = new JsonFile<List<TableSalesHMaster>>();
            string strPostJson = serializer.GetJsonString(lstTableSalesH);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/batchAddTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 收银-修改
        /// </summary>
        public static ResultModel<TableReturnData> PosBillingEdit(TableSalesHMaster tableSalesH)
        {
            // Updates an existing table order by PUT to editTableOrder. Reply handling, including
            // the "2" fallback for an empty body, matches PosBillingAdd.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosBillingEdit() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TableSalesHMaster> serializer = new JsonFile<TableSalesHMaster>();
            string strPostJson = serializer.GetJsonString(tableSalesH);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/editTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPut(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }

        /// <summary>
        /// 刷新桌台账单
        /// </summary>
        public static ResultModel<TableReturnData> PosRefreshTableOrder(TableSalesHMaster tableSalesH)
        {
            // Sends the same order master type as PosBillingEdit, but by POST to
            // refreshTableOrder. The reply's data is returned as text for the caller to interpret.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosBillingEdit() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TableSalesHMaster> serializer = new JsonFile<TableSalesHMaster>();
            string strPostJson = serializer.GetJsonString(tableSalesH);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/refreshTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }

        /// <summary>
        /// 收银管理-批量修改
        /// </summary>
        public static ResultModel<TableReturnData> PosBillingBatchEdit(BillingBatchEdit billingBatchEdit)
        {
            // Sends one BillingBatchEdit object, not a list, by PUT to batchEditTableOrder. The
            // single code in Data.code applies to the whole batch.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosBillingBatchEdit() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<BillingBatchEdit> serializer = new JsonFile<BillingBatchEdit>();
            string strPostJson = serializer.GetJsonString(billingBatchEdit);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/batchEditTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPut(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }

        #endregion

        #region 包间套餐
        /// <summary>
        /// 新增
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeProgrammeAdd(TimeProgramme timeProgramme)
        {
            // Room packages follow the same pattern as billing rules: the serialized package is
            // POSTed to posTimeprogramme/add and the reply is mapped the same way.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeProgrammeAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TimeProgramme> serializer = new JsonFile<TimeProgramme>();
            string strPostJson = serializer.GetJsonString(timeProgramme);
            string strUrlPath = string.Format("{0}/api/posTimeprogramme/add", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 列表（主表）
        /// </summary>
        public static ResultModel<TableResultComData> GetTimeProgrammeList(string strWhere)
        {
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            // Mirrors GetTimeRuleList for packages: URL guard, GET of the paged endpoint with
            // strWhere appended, then GetResultComDataDetail.
            ResultModel<string> resultReturn = new ResultModel<string>();
            ResultModel<TableResultComData> resultModel = new ResultModel<TableResultComData>();
            if (string.IsNullOrEmpty(httpURL))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }

            resultReturn = InvokingAPI.HttpGet(string.Format("{0}/api/posTimeprogramme/page?{1}", httpURL, strWhere), APICommonData.GetInstance().ReqestAuthorization);
            resultModel.IsSuccess = resultReturn.IsSuccess;

            TableResultComData tableReturn = null;
            if (null != resultReturn && resultReturn.IsSuccess && null != resultReturn.Data)
            {
                JObject jsonObj = JObject.Parse(resultReturn.Data);
                if (null != jsonObj)
                {
                    tableReturn = GetResultComDataDetail(jsonObj);
                }
            }
            resultModel.Data = tableReturn;
            if (!string.IsNullOrEmpty(resultReturn.ErrorMessage))
            {
                resultModel.ErrorMessage = resultReturn.ErrorMessage;
            }

            return resultModel;
        }

        /// <summary>
        /// 包间套餐-删除
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeProgrammeDelete(string storeId, string programmeId)
        {
            // As in PosTimeRuleDelete, storeId and programmeId go unencoded into the path
            // segments, and the DELETE carries an empty body.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeProgrammeDelete() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            string strUrlPath = string.Format("{0}/api/posTimeprogramme/del/{1}/{2}", httpURL, storeId, programmeId);
            ResultModel<string> result = InvokingAPI.HttpDelete(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, string.Empty);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ResultModel<TableReturnData> PosTimeProgrammeUpdate(TimeProgramme timeProgramme)
        {
            // Same PUT flow as PosTimeRuleUpdate, but against the posTimeprogramme edit endpoint.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleUpdate() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TimeProgramme> serializer = new JsonFile<TimeProgramme>();
            string strPostJson = serializer.GetJsonString(timeProgramme);
            string strUrlPath = string.Format("{0}/api/posTimeprogramme/edit", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPut(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }
        #endregion

        #region 桌台/包间 收银
        /// <summary>
        /// 桌台/包间结账
        /// </summary>
        public static ResultModel<TableReturnData> PosBillSettlement(TableSalesPay tableSalesPay)
        {
            // Settles a table or room bill by POSTing the payment record to settleTableOrder. When
            // a body comes back it is handled like the other write calls, but an empty reply is
            // reported in more detail below.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTimeRuleAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            JsonFile<TableSalesPay> serializer = new JsonFile<TableSalesPay>();
            string strPostJson = serializer.GetJsonString(tableSalesPay);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/settleTableOrder", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                // When no body came back, the transport's ErrorCode goes to both Data.errorCode
                // and the outer ErrorCode, and its ErrorMessage goes to the outer ErrorMessage.
                // The ?? "" keeps each of these from being null. msg then copies the just-set
                // ErrorMessage, so it is never null here either. For example, ErrorCode null and
                // ErrorMessage "timeout" give errorCode "", ErrorCode "" and msg "timeout".
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.errorCode = result.ErrorCode?? "";
				resultModel.ErrorCode = result.ErrorCode?? "";
				resultModel.ErrorMessage = result.ErrorMessage?? "";
                resultModel.Data.msg = resultModel.ErrorMessage;
            }

            return resultModel;
        }

        #endregion

        #region 桌台和包间-关桌台操作
        /// <summary>
        /// 关桌台操作
        /// </summary>
        public static ResultModel<TableReturnData> PosTableDelete(string storeId, string tableId)
        {
            // Closes a table by sending DELETE with an empty body to clearTableOrder. Unlike the
            // other deletes, the identifiers travel as query parameters rather than path segments.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosTableDelete() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            // The values are not URL-encoded, so an '&' or '=' inside storeId or tableId would
            // split or change the parameters.
            string strUrlPath = string.Format("{0}/order/posPreSalesh/clearTableOrder?storeId={1}&tableId={2}", httpURL, storeId, tableId);
            ResultModel<string> result = InvokingAPI.HttpDelete(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, string.Empty);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }


            return resultModel;
        }
        #endregion

        #region 包间开停钟
        /// <summary>
        /// 包间开钟/停钟
        /// </summary>
        /// <param name="storeId">门店ID - 必传</param>
        /// <param name="storeSysCode">门店编码 - 必传</param>
        /// <param name="custId">业主ID - 必传</param>
        /// <param name="preSalesDetailId">桌台开单业务号 - 必传</param>
        /// <param name="optType">操作类型（01：开单钟，02：停单钟）- 必传</param>
        public static ResultModel<TableReturnData> PosStartOrStopClock(string storeId, string storeSysCode, string custId,
                                                                        string preSalesDetailId, string optType)
        {
            // Builds the request body itself from the five parameters instead of taking an entity,
            // then POSTs it and maps the reply like the other write calls.
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosStartOrStopClock() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            // The fields are copied unchanged. optType is not checked against the listed values
            // here, so any string reaches the server.
            TableClock postData = new TableClock();
            postData.storeId = storeId;
            postData.storeSysCode = storeSysCode;
            postData.custId = custId;
            postData.preSalesDetailId = preSalesDetailId;
            postData.optType = optType;

            JsonFile<TableClock> serializer = new JsonFile<TableClock>();
            string strPostJson = serializer.GetJsonString(postData);
            string strUrlPath = string.Format("{0}/order/posPreSalesh/startOrStopClock", httpURL);
            ResultModel<string> result = InvokingAPI.HttpPost(strUrlPath, APICommonData.GetInstance().ReqestAuthorization, strPostJson,false);

            resultModel.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject o = JObject.Parse(result.Data);
                if (null != o)
                {
                    resultModel.Data = new TableReturnData();
                    resultModel.Data.code = o["code"].ToString();
                    resultModel.Data.data = o["data"] + "";
                    resultModel.Data.msg = o["msg"] + "";
                }
            }
            else
            {
                resultModel.Data = new TableReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = result.ErrorMessage;
            }

            return resultModel;
        }
        #endregion

        #region 取结果集
        /// <summary>
        /// 取返回结果 - 详细
        /// </summary>
        private static TableResultComData GetResultComDataDetail(JObject jsonObj)
        {
            // Turns a paged reply into a TableResultComData. The counters are read only when a
            // total member exists; each of them must then be present and parse as an int, or
            // int.Parse throws. code is "0" when records has more than two characters, and "1"
            // otherwise.
            TableResultComData tableReturn = new TableResultComData();
            //取返回结果
            if (jsonObj.Property("total") != null)
            {
                tableReturn.current = int.Parse(jsonObj["current"].ToString());
                tableReturn.pages = int.Parse(jsonObj["pages"].ToString());
                tableReturn.size = int.Parse(jsonObj["size"].ToString());
                tableReturn.total = int.Parse(jsonObj["total"].ToString());
                // A missing records member becomes an empty string, and Trim keeps surrounding
                // whitespace out of the length test below.
                tableReturn.records = (jsonObj["records"] + "").Trim();
            }
            if (!string.IsNullOrEmpty(tableReturn.records))
            {
                // Two characters is the length of "[]", so an empty array gives "1", while a
                // one-element array such as [{"id":1}] gives "0". A scalar of two characters or
                // fewer, such as 7, also gives "1".
                if (tableReturn.records.Length > 2)
                {
                    tableReturn.code = "0";
                }
                else
                {
                    tableReturn.code = "1";
                }
            }
            else
            {
                // This branch also runs when total was absent and nothing above was read. In that
                // case the server's msg, or an empty string if there is none, is passed back to
                // the caller.
                tableReturn.code = "1";
                tableReturn.msg = jsonObj["msg"] + "";
            }

            return tableReturn;
        }

        /// <summary>
        /// 取返回结果 - 详细
        /// </summary>
        private static TableReturnData GetResultComData(JObject jsonObj)
        {
            // Copies only data and code from a single-item reply, and only when a data member
            // exists. Otherwise the returned object keeps its initial values, and msg is never set
            // here.
            TableReturnData tableReturn = new TableReturnData();
            //取返回结果
            if (jsonObj.Property("data") != null)
            {
                // A data object or array is stored as trimmed JSON text. code uses the same + ""
                // conversion, so a missing code becomes an empty string.
                tableReturn.data = (jsonObj["data"] + "").Trim();
                tableReturn.code = jsonObj["code"] + "";
            }

            return tableReturn;
        }
        #endregion
        /// <summary>
        /// 根据销售编号，取销售数据
        /// </summary>
        public static ResultModel<TableReturnData> GetSalesBySalesno(string storeId, string salesNo)
        {
            // Looks up sales by store and sales number. The result starts as code "1". Only a
            // successful call with no ErrorCode and more than two characters of data changes it to
            // "0", sets IsSuccess and keeps the raw text. IsSuccess is not assigned on any other
            // path.
            ResultModel<string> resultReturn = new ResultModel<string>();
            ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();

            //获取应用key，即商户平台专属域名 
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;//外带通道

            TableReturnData tableReturn = new TableReturnData();
            tableReturn.code = "1";

            // On an empty base URL the reason goes into Data.msg rather than ErrorMessage, unlike
            // the list queries.
            if (string.IsNullOrEmpty(httpURL))
            {
                tableReturn.msg = "请求url为空.";
                resultModel.Data = tableReturn;
                return resultModel;
            }

            //注意 这个接口没有actOrgId     
            resultReturn = InvokingAPI.HttpGet(string.Format("{0}/order/posSalesh/getList?storeIds={1}&salesNos={2}", httpURL,
                                                               storeId,
                                                               salesNo), APICommonData.GetInstance().ReqestAuthorization);
            // The body is kept as a string and is not parsed. storeId and salesNo become the
            // storeIds and salesNos query values without encoding.
            if (null != resultReturn && resultReturn.IsSuccess)
            {
                if (string.IsNullOrEmpty(resultReturn.ErrorCode))
                {
                    // Appending "" turns a null body into "", so a null body fails this test
                    // instead of throwing. For example, "[]" has length 2 and leaves code "1".
                    if ((resultReturn.Data + "").Length > 2)
                    {
                        resultModel.IsSuccess = true;
                        tableReturn.code = "0";
                        tableReturn.data = resultReturn.Data;
                    }
                }
            }
            resultModel.Data = tableReturn;

            return resultModel;
        }
    }

    /// <summary>
    /// 包间开停钟请求参数
    /// </summary>
    public class TableClock
    {
        /// <summary>
        /// Request body for PosStartOrStopClock: each property is filled there from the matching
        /// parameter and then serialized by JsonFile.
        /// </summary>
        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string custId { get; set; }

        public string preSalesDetailId { get; set; }

        public string optType { get; set; }
    }
}
