/*
 * Works with GuQing entries both remotely and locally. GetGuQingList, PosGuQingSave and
 * PosGuQingDelete call the posItemGuqing HTTP endpoints through InvokingAPI. They take the base
 * URL and authorization value from the APICommonData singleton, and turn each JSON reply into
 * GuQtingResultComData or GuQtingReturnData with Newtonsoft JObject, partly through the static
 * helpers GetResultComData and GetResultComDataDelete. GetModelGuQingList, Update and Add go to
 * ItemGuQingDAL. Update and Add only return DBSQLCommand objects for the caller to run.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.ResultModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemGuQingBLL
    {
        private static ItemGuQingBLL instance;
        private readonly ItemGuQingDAL dal = new ItemGuQingDAL();

        private ItemGuQingBLL() { }
        /// <summary>
        /// 获取实例
        /// </summary>
        public static ItemGuQingBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemGuQingBLL();
            }

            return instance;
        }

        public ResultModel<GuQtingResultComData> GetGuQingList(string storeId, int page, int limit, string guqingStatus, string name, int sort)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<GuQtingResultComData> result = new ResultModel<GuQtingResultComData>();

            // An empty base URL stops the call before any request is made and returns a failure
            // with a message.
            string httpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURLYun))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // string.Format places the values in the query in the order storeId, page, limit,
            // guqingStatus, name, sort; the int arguments become decimal text.
            resultModel = InvokingAPI.HttpGet(string.Format("{0}/api/posItemGuqing/getList?storeId={1}&page={2}&limit={3}&guqingStatus={4}&name={5}&sort={6}", httpURLYun, 
                storeId, page, limit, guqingStatus,name,sort), reqestAuthorization);

            // IsSuccess mirrors the HTTP result. Data stays null when the request fails or returns
            // no body.
            result.IsSuccess = resultModel.IsSuccess;
            GuQtingResultComData resultModel_val = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                var response = JObject.Parse(resultModel.Data);
                if (response != null)
                {
                    resultModel_val = GetResultComData(response);
                }
            }

            result.Data = resultModel_val;
            return result;

        }
        public ResultModel<GuQtingReturnData> PosGuQingSave(GuQingAdd guqingAdd)
        {
            ResultModel<GuQtingReturnData> result = new ResultModel<GuQtingReturnData>();
            ResultModel<string> resultModel = new ResultModel<string>();
            string httpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // Save checks loginToken rather than the URL. Without a token it logs the problem and
            // returns IsSuccess false with no ErrorMessage.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosGuQingSave() 获取token失败.");
                result.IsSuccess = false;
                return result;
            }

            string resultStr = new JsonFile<GuQingAdd>().GetJsonString(guqingAdd);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}/api/posItemGuqing/save", httpURLYun), APICommonData.GetInstance().ReqestAuthorization, resultStr, false);

            result.IsSuccess = resultModel.IsSuccess;
            // Either branch fills Data, so callers can always read code and msg. A non-empty body
            // copies the server's fields, and an empty body yields code "2" with the request's
            // ErrorMessage as msg.
            if (!string.IsNullOrEmpty(resultModel.Data))
            {
                JObject response = JObject.Parse(resultModel.Data);
                if (response != null)
                {
                    result.Data = new GuQtingReturnData();
                    result.Data.code = response["code"].ToString();
                    // string.Format("{0}", ...) turns a missing data or msg key into an empty
                    // string, while code is read with ToString.
                    result.Data.data = string.Format("{0}", response["data"]);
                    result.Data.msg = string.Format("{0}", response["msg"]);
                    // Any code other than "0" has its msg written to the error log; the result is
                    // still returned as is.
                    if (result.Data.code != "0")
                    {
                        Log.SaveLogByError(result.Data.msg);
                    }
                    result.Data.errorCode = string.Format("{0}", response["errorCode"]);
                }

            }
            else
            {
                result.Data = new GuQtingReturnData();
                result.Data.code = "2";
                result.Data.data = "";
                result.Data.msg = resultModel.ErrorMessage;
            }

            return result;
        }

        public ResultModel<GuQtingReturnData> PosGuQingDelete(GuQingDelete guqingDelete)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            ResultModel<GuQtingReturnData> result = new ResultModel<GuQtingReturnData>();

            string httpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURLYun))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            // The request body carries the storeId and the list of ids to delete.
            string resultStr = new JsonFile<GuQingDelete>().GetJsonString(guqingDelete);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}/api/posItemGuqing/deleteGuqing", httpURLYun), APICommonData.GetInstance().ReqestAuthorization, resultStr, false);

            result.IsSuccess = resultModel.IsSuccess;
            GuQtingReturnData resultModel_val = null;
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                var response = JObject.Parse(resultModel.Data);
                if (response != null)
                {
                    // Only code and msg are taken from the delete reply.
                    resultModel_val = GetResultComDataDelete(response);
                }
            }

            result.Data = resultModel_val;
            return result;
        }

        /// <summary>
        /// 查询商品估清类
        /// </summary>
        public List<ItemGuQing> GetModelGuQingList(string strWhere = null, SQLiteParameter[] parameter = null)
        {
            // Only the first table of the DataSet is converted.
            DataSet ds = dal.GetGuQingList(strWhere, parameter);
            return dal.TableToGuQingList(ds.Tables[0]);
        }
        /// <summary>
        ///   更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemGuQing model)
        {
            // Returns the command without running it, so the caller can batch it with other
            // commands.
            return dal.Update(model);

        }
        public static GuQtingReturnData GetResultComDataDelete(JObject jsonObj)
        {
            GuQtingReturnData model = new GuQtingReturnData();
            model.code = jsonObj["code"].ToString();
            model.msg = jsonObj["msg"].ToString();
            return model;
        }

        public static GuQtingResultComData GetResultComData(JObject jsonObj)
        {
            GuQtingResultComData model = new GuQtingResultComData();
            // Whether the reply has a data property decides the branch. With data, code and msg
            // are copied, and the records array inside data is deserialized into a list of
            // ItemGuQing. Without it, the method returns code "0" and a not-found message, and
            // dataMap stays null.
            if (jsonObj.Property("data") != null)
            {
                model.code = jsonObj["code"].ToString();

                model.msg = jsonObj["msg"].ToString();
                string data = jsonObj["data"].ToString();
                // An empty data value leaves dataMap null even though code and msg were copied.
                if (!string.IsNullOrEmpty(data))
                {
                    string dataMap = JObject.Parse(data)["records"].ToString();
                    List<ItemGuQing> listDataMap = new JsonFile<List<ItemGuQing>>().GetInstanceByStr(dataMap);
                    model.dataMap = listDataMap;
                }

            }
            else
            {
                model.code = "0";
                model.msg = "未查询到任何信息";
            }

            return model;
        }

        /// <summary>
        ///   添加估清台账新增
        /// </summary>
        public DBSQLCommand Add(ItemGuQingLedger model)
        {
            // Like Update, this only builds the ledger insert command for the caller to run.
            return dal.Add(model);
        }
    }
}
