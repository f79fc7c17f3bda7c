/*
 * Calls the server's advance-order, store, printer and client endpoints, and reads local print and
 * limit records through dal. Each remote method reads the host address and authorization header
 * from the APICommonData singleton. It then sends either a GET with query parameters or a POST
 * with a JSON body through InvokingAPI. The reply is parsed as a JSON object with code, data and
 * msg keys, and code "0" counts as success. The add, cancel, finish and send methods first require
 * a non-null login token. The print-record and limit methods pass conditions to dal and shape the
 * DataSet it returns into entity lists.
 */
using DrasaRia.API;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using DrasaRia.ResultModel;
using System.Data.SQLite;
using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    public partial class ItemBLL
    {
        /// <summary>
        /// 获取销售单数据
        /// </summary>
        /// <param name="storeId">店铺ID</param>
        /// <param name="advanceOrderId">销售单头ID</param>
        /// <param name="itemSearch">交易编码</param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public ResultModel<List<recordAdvanceOrderDetail>> GetSalesadVanceOrderDetailPage(string storeId, string advanceOrderId, string itemSearch, int page, int limit)
        {
            // Returns a result whose IsSuccess reflects only the HTTP call and whose Data is null
            // unless the server answers code "0" with non-empty records, so callers should also
            // test Data for null.
            ResultModel<string> resultStr = new ResultModel<string>();
            //获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            //获取授权信息
            string authoriaztion = APICommonData.GetInstance().ReqestAuthorization;
            // The query string is built by plain formatting, so each argument lands in the URL
            // exactly as given. For example, page 2 and limit 20 end the URL with
            // "&page=2&limit=20".
            resultStr = InvokingAPI.HttpGet(string.Format("{0}/api/posSalesadvanceorderdetail/getSalesadVanceOrderDetailPage?" +
                "storeId={1}&advanceOrderId={2}&itemSearch={3}&page={4}&limit={5}", urlHost, storeId, advanceOrderId, itemSearch, page, limit), authoriaztion);

            ResultModel<ResultComData> resultmm = new ResultModel<ResultComData>();
            ResultComData rcData = new ResultComData();
            ResultModel<List<recordAdvanceOrderDetail>> result = new ResultModel<List<recordAdvanceOrderDetail>>();

            // This copies the HTTP outcome into the returned result.
            result.IsSuccess = resultStr.IsSuccess;
            if (resultStr.IsSuccess)
            {
                // JObject.Parse throws when the body is not a JSON object, and nothing here
                // catches it. Such a reply therefore raises to the caller instead of producing a
                // failed result.
                JObject RJson = JObject.Parse(resultStr.Data);
                if (RJson != null)
                {
                    // GetResultComDataDetail reduces the reply to a code and a records string, and
                    // that string is handed to JsonFile to become the detail list.
                    rcData = GetResultComDataDetail(RJson);
                    // To the caller, an empty page from the server looks the same as a server-side
                    // error code.
                    if (rcData.code.Equals("0") && !string.IsNullOrEmpty(rcData.records))
                    {
                        List<recordAdvanceOrderDetail> lstModel = new List<recordAdvanceOrderDetail>();
                        lstModel = new JsonFile<List<recordAdvanceOrderDetail>>().GetInstanceByStr(rcData.records);
                        result.Data = lstModel;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 店铺信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<SubStoreInfo> GetSubStoreNameList(string parentId)
        {
            List<SubStoreInfo> lstResult = new List<SubStoreInfo>();
            ResultModel<string> resultStr = new ResultModel<string>();
            //获取服务器地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            //获取授权信息
            string authoriaztion = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<List<SubStoreInfo>> re = new ResultModel<List<SubStoreInfo>>();
            string reString = string.Format("{0}/api/posStore/getSubStoreNameList?parentId={1}", urlHost, parentId);
            resultStr = InvokingAPI.HttpGet(reString, authoriaztion);
            ResponseData response = new ResponseData();
            // Seeding code with "1" makes every failure path, such as an HTTP error or an empty
            // body, skip the deserialization below.
            response.code = "1";
            if (resultStr.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultStr.Data))
                {
                    JObject RJson = JObject.Parse(resultStr.Data);
                    if (RJson != null)
                    {
                        // The "code" key must be present, because indexing a missing key gives
                        // null and ToString on it throws. The data and msg values use + ""
                        // instead, so a missing key becomes an empty string and a present token
                        // becomes its JSON text for the deserializer.
                        response.code = RJson["code"].ToString();
                        response.data = RJson["data"] + "";
                        response.msg = RJson["msg"] + "";
                    }
                }
            }
            if (response.code.Equals("0") && !string.IsNullOrEmpty(response.data))
            {
                lstResult = new JsonFile<List<SubStoreInfo>>().GetInstanceByStr(response.data);
            }
            // The placeholder has an empty id and goes at index 0 of the list. A server list of
            // two stores therefore comes back as three entries with "-请选择-" first, so callers
            // reading real stores must skip it.
            SubStoreInfo model = new SubStoreInfo();
            model.id = "";
            model.storeName = "-请选择-";
            // If deserialization gives null, the method returns null with no placeholder. When the
            // reply simply fails, the result is a list holding only the placeholder.
            if (lstResult != null)
            {
                lstResult.Insert(0, model);
            }
            return lstResult;
        }

        /// <summary>
        /// Posts the store and item code to the printer endpoint and returns the data text of a
        /// code "0" reply as the pid. Any other outcome returns an empty string, so callers should
        /// test for "" rather than null.
        /// </summary>
        public string GetDefaultPid(string itemcode, string storeid)
        {
            string pid = "";
            //获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            //获取授权信息
            string authoriaztion = APICommonData.GetInstance().ReqestAuthorization;

            DefaultClient client = new DefaultClient()
            {
                storeId=storeid,
                itemCode=itemcode,
            };
            DrasaRia.Common.JsonFile<DefaultClient> jsonModel = new DrasaRia.Common.JsonFile<DefaultClient>();
            ResultModel< string> resultStr = DrasaRia.API.InvokingAPI.HttpPost(string.Format("{0}/api/posStorePrinter/getDefaultPid", urlHost), authoriaztion, jsonModel.GetJsonString(client),false);
            ResponseData response = new ResponseData();
            response.code = "1";
            if (resultStr.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultStr.Data))
                {
                    JObject RJson = JObject.Parse(resultStr.Data);
                    if (RJson != null)
                    {
                        // The same key rule applies as in the other parsers: a reply without
                        // "code" throws here.
                        response.code = RJson["code"].ToString();
                        response.data = RJson["data"] + "";
                        response.msg = RJson["msg"] + "";
                    }
                }
            }
            if (response.code.Equals("0") && !string.IsNullOrEmpty(response.data))
            {
                pid = response.data;
            }
            return pid;
        }

        /// <summary>
        /// 新增销售单
        /// </summary>
        /// <param name="salesAdvanceOrderH"></param>
        /// <returns></returns>
        public ResultModel<ResponseData> AddSalesadvancerder(recordAdvanceOrderH salesAdvanceOrderH)
        {
            ResultModel<ResponseData> result = new ResultModel<ResponseData>();
            ResultModel<string> resultStr = new ResultModel<string>();

            ///获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            // Only the token's presence is checked; the request itself carries
            // ReqestAuthorization. On this path nothing is sent and the result has IsSuccess false
            // and no Data.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("AddSalesadvancerder() 获取token失败.");
                result.IsSuccess = false;
                return result;
            }
            #region 外卖
            // The nested PresentDetail rows are gathered in a separate list first. List.ForEach
            // throws InvalidOperationException if details changes while it iterates.
            List<recordAdvanceOrderDetail> lstDetail = new List<recordAdvanceOrderDetail>();
            salesAdvanceOrderH.details.ForEach(p =>
            {
                List<recordAdvanceOrderDetail> lstAll = p.PresentDetail;
                if (lstAll != null && lstAll.Count > 0)
                {
                    lstDetail.AddRange(lstAll);
                }
            });

            // Appending flattens the order. For example, with two lines where the first holds one
            // PresentDetail row, details grows to three before serialization. This changes the
            // caller's object, so posting the same object twice appends the nested rows again. A
            // null details list throws at ForEach.
            if (lstDetail != null && lstDetail.Count > 0)
            {
                salesAdvanceOrderH.details.AddRange(lstDetail);
            }
            #endregion
            DrasaRia.Common.JsonFile<recordAdvanceOrderH> jsonModel = new DrasaRia.Common.JsonFile<recordAdvanceOrderH>();
            string sendData = jsonModel.GetJsonString(salesAdvanceOrderH);
            resultStr = DrasaRia.API.InvokingAPI.HttpPost(string.Format("{0}/api/salesAdvanceOrder/addSalesadvancerder", urlHost), APICommonData.GetInstance().ReqestAuthorization, sendData, false);

            // After the token check, Data is always set, with code "1" unless the body says
            // otherwise. The body is parsed even when IsSuccess is false, so a server error reply
            // still reaches the caller's code and msg.
            ResponseData response = new ResponseData();
            response.code = "1";
            result.Data = response;
            result.IsSuccess = resultStr.IsSuccess;
            if (!string.IsNullOrEmpty(resultStr.Data))
            {
                JObject RJson = JObject.Parse(resultStr.Data);
                if (RJson != null)
                {
                    result.Data.code = RJson["code"].ToString();
                    result.Data.data = RJson["data"] + "";
                    result.Data.msg = RJson["msg"] + "";
                }
            }
            return result;
        }


        /// <summary>
        /// 取消销售单
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="advanceorderhId"></param>
        /// <param name="cashierId"></param>
        /// <param name="cashierCode"></param>
        /// <param name="cashierName"></param>
        /// <returns></returns>
        public ResultModel<ResponseData> CancelSalesadvanceorder(string storeId,string advanceorderhId,string cashierId,
            string cashierCode, string cashierName)
        {
            ResultModel<ResponseData> result = new ResultModel<ResponseData>();
            ResultModel<string> resultStr = new ResultModel<string>();

            ///获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("cancelSalesadvanceorder() 获取token失败.");
                result.IsSuccess = false;
                return result;
            }
            ///取消销售单对象
            AdvanceOrder advanceOrder = new AdvanceOrder()
            {
                storeId = storeId,
                advanceorderhId = advanceorderhId,
                cashierId = cashierId,
                cashierCode = cashierCode,
                cashierName = cashierName,
            };
            DrasaRia.Common.JsonFile<AdvanceOrder> jsonModel = new DrasaRia.Common.JsonFile<AdvanceOrder>();
            string sendData = jsonModel.GetJsonString(advanceOrder);
            resultStr = DrasaRia.API.InvokingAPI.HttpPost(string.Format("{0}/api/salesAdvanceOrder/cancelSalesadvanceorder", urlHost), APICommonData.GetInstance().ReqestAuthorization, sendData, false);
            // IsSuccess mirrors only the transport outcome; the server's verdict is in Data.code.
            result.IsSuccess = resultStr.IsSuccess;
            ResponseData response = new ResponseData();
            // Seeding code "2" with the transport's ErrorMessage means a failed call with no body
            // still returns a non-"0" code and a reason. A parsed body overwrites all three
            // fields.
            response.code = "2";
            response.msg = resultStr.ErrorMessage;
            result.Data = response;
            if (!string.IsNullOrEmpty(resultStr.Data))
            {
                JObject RJson = JObject.Parse(resultStr.Data);
                if (RJson != null)
                {
                    result.Data.code = RJson["code"].ToString();
                    result.Data.data = RJson["data"] + "";
                    result.Data.msg = RJson["msg"] + "";
                }
            }
            return result;
        }

        /// <summary>
        /// 完结销售单
        /// </summary>
        /// <param name="finish"></param>
        /// <returns></returns>
        public ResultModel<ResponseData> FinishSalesadvanceorder(FinishAdvanceorder finish)
        {
            ResultModel<ResponseData> result = new ResultModel<ResponseData>();
            ResultModel<string> resultStr = new ResultModel<string>();

            ///获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("finishSalesadvanceorder() 获取token失败.");
                result.IsSuccess = false;
                return result;
            }
            DrasaRia.Common.JsonFile<FinishAdvanceorder> jsonModel = new DrasaRia.Common.JsonFile<FinishAdvanceorder>();
            string sendData = jsonModel.GetJsonString(finish);
            resultStr = DrasaRia.API.InvokingAPI.HttpPost(string.Format("{0}/api/salesAdvanceOrder/finishSalesadvanceorder", urlHost), APICommonData.GetInstance().ReqestAuthorization, sendData, false);
            // The flow matches CancelSalesadvanceorder: transport outcome in IsSuccess, server
            // verdict in Data.code.
            result.IsSuccess = resultStr.IsSuccess;
            ResponseData response = new ResponseData();
            response.code = "2";
            response.msg = resultStr.ErrorMessage;
            result.Data = response;
            if (!string.IsNullOrEmpty(resultStr.Data))
            {
                JObject RJson = JObject.Parse(resultStr.Data);
                if (RJson != null)
                {
                    // The response object and result.Data are the same object, so these writes
                    // update the returned data.
                    response.code = RJson["code"].ToString();
                    response.data = RJson["data"] + "";
                    response.msg = RJson["msg"] + "";
                }
            }
            return result;
        }

        /// <summary>
        /// 送达销售单
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="advanceorderhId"></param>
        /// <param name="cashierId"></param>
        /// <param name="cashierCode"></param>
        /// <param name="cashierName"></param>
        /// <returns></returns>
        public ResultModel<ResponseData> SendSalesadvanceorder(string storeId, string advanceorderhId, string cashierId,
            string cashierCode, string cashierName)
        {
            // Here result holds the raw HTTP reply and resultData is what gets returned, the
            // reverse of how the other methods use these names.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResponseData> resultData = new ResultModel<ResponseData>();

            ///获取服务地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("SendSalesadvanceorder() 获取token失败.");
                resultData.IsSuccess = false;
                return resultData;
            }
            ///送达销售单对象
            AdvanceOrder advanceOrder = new AdvanceOrder()
            {
                storeId = storeId,
                advanceorderhId = advanceorderhId,
                cashierId = cashierId,
                cashierCode = cashierCode,
                cashierName = cashierName,
            };
            DrasaRia.Common.JsonFile<AdvanceOrder> jsonModel = new DrasaRia.Common.JsonFile<AdvanceOrder>();
            string sendData = jsonModel.GetJsonString(advanceOrder);
            result = DrasaRia.API.InvokingAPI.HttpPost(string.Format("{0}/api/salesAdvanceOrder/sendSalesadvanceorder", urlHost), APICommonData.GetInstance().ReqestAuthorization, sendData, false);
            resultData.IsSuccess = result.IsSuccess;
            // Data is set only when the HTTP call succeeded. On a transport failure, callers get
            // IsSuccess false and null Data, not the code and msg pair that the cancel and finish
            // methods give.
            if (result.IsSuccess)
            {
                ResponseData response = new ResponseData();
                // Within a successful call, an empty body leaves code "1" with no data or msg.
                response.code = "1";
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject RJson = JObject.Parse(result.Data);
                    if (RJson != null)
                    {
                        response.code = RJson["code"].ToString();
                        response.data = RJson["data"] + "";
                        response.msg = RJson["msg"] + "";
                    }
                }
                resultData.Data = response;
            }
            return resultData;
        }

        /// <summary>
        /// Fetches the clients for a store and type by POST and returns a list whose first entry is
        /// a "-默认-" placeholder with an empty posId. On any failure, the list holds only that
        /// placeholder.
        /// </summary>
        public List<POSClientModel> GetLstPosClient(string storeId, string posType)
        {
            List<POSClientModel> lstResult = null;
            ResultModel<string> resultStr = new ResultModel<string>();
            //获取服务器地址
            string urlHost = APICommonData.GetInstance().HttpURLYunExchange;
            //获取授权信息
            string authoriaztion = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<List<POSClientModel>> re = new ResultModel<List<POSClientModel>>();
            ClientModel advanceOrder = new ClientModel()
            {
               storeId=storeId,
               posType=posType,
            };
            DrasaRia.Common.JsonFile<ClientModel> jsonModel = new DrasaRia.Common.JsonFile<ClientModel>();
            string sendData = jsonModel.GetJsonString(advanceOrder);

            resultStr = InvokingAPI.HttpPost(string.Format("{0}/api/posPosclient/getByStoreIdAndPosType", urlHost), authoriaztion, sendData,false);
            ResponseData response = new ResponseData();
            response.code = "1";
            if (resultStr.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultStr.Data))
                {
                    JObject RJson = JObject.Parse(resultStr.Data);
                    if (RJson != null)
                    {
                        response.code = RJson["code"].ToString();
                        response.data = RJson["data"] + "";
                        response.msg = RJson["msg"] + "";
                    }
                }
            }
            if (response.code.Equals("0") && !string.IsNullOrEmpty(response.data))
            {
                lstResult = new JsonFile<List<POSClientModel>>().GetInstanceByStr(response.data);
            }
            // A null from deserialization or an unsuccessful reply becomes an empty list here, so
            // the placeholder is always inserted and the result is never null.
            if (lstResult == null)
            {
                lstResult = new List<POSClientModel>();
            }
            POSClientModel model = new POSClientModel();
            model.posId = "";
            model.posName = "-默认-";
            if (lstResult != null)
            {
                lstResult.Insert(0, model);
            }
            
            return lstResult;
        }

        /// <summary>
        /// 新增打单数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> WMPrintAdd(WaimaiPrintMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // A null model returns with only ErrorMessage set; IsSuccess is not assigned and dal
            // is not called.
            if (model == null)
            {
                result.ErrorMessage = "数据不允许为空";
                return result;
            }
            // IsSuccess is the DAL's boolean, and no ErrorMessage is set when it is false, so
            // callers get no reason for a failed insert.
            bool bRresult = dal.WMPrintAdd(model);
            result.IsSuccess = bRresult;
            return result;
        }

        /// <summary>
        /// 获取表数据
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameter">参数值</param>
        /// <returns>返回实体类</returns>
        public List<WaimaiPrintMaster> GetWMPrintModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // The strWhere and parameter values go to the DAL unchanged, and only the first table
            // of the returned DataSet is read. A DataSet with no tables, or a null one, throws
            // here.
            DataSet ds = dal.GetWMPrintList(strWhere, parameter);
            return DataTableToWMPrintList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<WaimaiPrintMaster> DataTableToWMPrintList(DataTable dt)
        {
            // A null or row-less table yields an empty list rather than null, so callers can
            // iterate without a null check.
            List<WaimaiPrintMaster> lstResult = new List<WaimaiPrintMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                lstResult = dal.DataTableToWMPrintList(dt);
            }
            return lstResult;
        }

        /// <summary>
        /// 查询指定条件的数据条数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据表总行数</returns>
        public int GetWMPrintCount(string strWhere, SQLiteParameter[] parameter)
        {
            // This passes straight to the DAL, with no check on strWhere or the parameters.
            return dal.GetWMPrintCount(strWhere, parameter);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ResultModel<string> WMPrintUpdate(string orderNo)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Null and empty orderNo values are both rejected before the DAL is called.
            if (string.IsNullOrEmpty(orderNo))
            {
                result.ErrorMessage = "id不允许为空";
                return result;
            }
            bool bRresult = dal.WMPrintUpdate(orderNo);
            result.IsSuccess = bRresult;
            return result;
        }

        /// <summary>
        /// SPU商品状态更新
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Status"></param>
        public DBSQLCommand SpuStatusUpdate(ItemSpuMaster model,string Status)
        {
            // This passes straight to the DAL and hands back its DBSQLCommand. The method neither
            // validates the model nor runs the command itself.
            return dal.SpuStatusUpdate(model, Status);
        }

        /// <summary>
        /// 获取商品是否支持服务
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ItemLimitProm GetLimitItems(string strWhere)
        {
            ItemLimitProm itemPriceLimit = null;
            // Any exception from the DAL or the conversion is caught and discarded. A null result
            // therefore means either no matching row or a failure, and callers cannot tell which.
            try
            {
                DataSet ds = dal.GetLimitItems(strWhere);
                // Each level is checked, so an empty DataSet or a table without rows gives null
                // instead of an exception.
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    List<ItemLimitProm> model = dal.LimitItemDtToList(dt);
                    if (model != null && model.Count > 0)
                    {
                        // Only the first row counts; any further matching rows are ignored.
                        itemPriceLimit = model[0];
                    }
                }
            }catch
            {

            }
            return itemPriceLimit;
        }

        /// <summary>
        /// There is no exception handling here, so DAL errors and null results reach the caller as
        /// the DAL gives them.
        /// </summary>
        public ItemLimitProm GetItemLimitProm(string storeId,string itemPromCode)
        {
            return dal.GetItemLimitProm(storeId, itemPromCode);
        }

        /// <summary>
        /// Request body for GetDefaultPid; its two properties are serialized as the JSON sent to
        /// the server.
        /// </summary>
        private class DefaultClient
        {
            public string storeId { get; set; }
            public string itemCode { get; set; }
        }
        /// <summary>
        /// Shared request body for CancelSalesadvanceorder and SendSalesadvanceorder, which differ
        /// only in the endpoint they post it to.
        /// </summary>
        private class AdvanceOrder
        {
            public string storeId { get; set; }

            public string advanceorderhId { get; set; }

            public string cashierId { get; set; }

            public string cashierCode { get; set; }
            public string cashierName { get; set; }
        }
        /// <summary>
        /// Request body for GetLstPosClient, carrying the store and type as JSON.
        /// </summary>
        private class ClientModel
        {
            public string storeId { get; set; }

            public string posType { get; set; }
        }
    }

    /// <summary>
    /// Public request body for FinishSalesadvanceorder, filled by the caller and sent unchanged. It
    /// repeats AdvanceOrder's five fields and adds the pay fields and posId.
    /// </summary>
    public class FinishAdvanceorder
    {
        public string storeId { get; set; }

        public string advanceorderhId { get; set; }

        public string cashierId { get; set; }

        public string cashierCode { get; set; }
        public string cashierName { get; set; }

        public string payId { get; set; }

        public string payCode { get; set; }
        public string payName { get; set; }
        public string posId { get; set; }

        public string payTransId { get; set; }
    }
}
