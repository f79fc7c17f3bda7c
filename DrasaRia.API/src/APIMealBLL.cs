/*
 * Calls the cloud store meal-number service over HTTP and turns its JSON replies into
 * APIReturnData wrapped in ResultModel. GetMealList sends a GET and passes the parsed body to
 * GetResultComData, while PutMealnoStatusUpdate serializes a MealStatusUpdate, sends it with PUT
 * and reads code, data and msg itself. Both take the base URL and authorization header from the
 * APICommonData singleton, so it must be filled first. Either method returns null on any
 * exception.
 */
using System;
using System.Linq;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class APIMealBLL
    {


        /// <summary>
        /// 获取取餐单数据列表
        /// </summary>
        /// <returns></returns>
        public static ResultModel<APIReturnData> GetMealList(string strWhere)
        {
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<APIReturnData> resultCom = new ResultModel<APIReturnData>();

                string baseUrl = APICommonData.GetInstance().HttpLoginYunURL;
                // With no base URL the method returns null, not resultCom, so callers get the same
                // null as for an exception.
                if (string.IsNullOrEmpty(baseUrl))
                {
                    resultCom.IsSuccess = false;
                    resultCom.ErrorMessage = "请求url为空.";
                    return null;
                }
                result = InvokingAPI.HttpGet(string.Format("{0}/waimai/posStoreMealno/getPosStoreMealnoList?{1}", baseUrl,  strWhere), APICommonData.GetInstance().ReqestAuthorization);
                resultCom.IsSuccess = result.IsSuccess;
 
                APIReturnData data = null;
                // Data stays null when the request fails or returns no body, while IsSuccess
                // mirrors the HTTP result; callers must check both.
                if (result != null && result.IsSuccess && result.Data != null)
                {
                    string strData = result.Data ?? "";
                    if (!string.IsNullOrEmpty(strData))
                    {
                        // A maintenance page is not JSON, so its text is detected before parsing
                        // and reported as code "1" with that message.
                        if (strData.Contains("系统维护中，请稍后"))
                        {
                            data = new APIReturnData();
                            data.code = "1";
                            data.msg = "系统维护中，请稍后";
                            Log.SaveLogByError("系统维护中，请稍后");
                        }
                        else
                        {
                            try
                            {
                                JObject obj = JObject.Parse(result.Data);
                                if (obj != null)
                                {
                                    data = GetResultComData(obj);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An unparseable body yields code "1" with msg left null; the
                                // exception text only goes to the log.
                                data = new APIReturnData();
                                data.code = "1";
                                Log.SaveLogByError(ex.Message);
                            }
                        }
                    }
                }
                resultCom.Data = data;

                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultCom.ErrorMessage = result.ErrorMessage;
                }
                return resultCom;
            }
            catch
            {

            }
            return null;
        }





        /// <summary>
        /// 修改取餐单状态
        /// </summary>
        /// <param name="mealStatus"></param>
        /// <returns></returns>
        public static ResultModel<APIReturnData> PutMealnoStatusUpdate(MealStatusUpdate mealStatus)
        {
            try
            {
                ResultModel<APIReturnData> resultCom = new ResultModel<APIReturnData>();
                ResultModel<string> result = new ResultModel<string>();
                string baseUrl = APICommonData.GetInstance().HttpLoginYunURL;
               

                // Only the presence of a token is checked; the request itself is authorized with
                // ReqestAuthorization. Without a token, Data stays null.
                if (APICommonData.GetInstance().loginToken == null)
                {
                    Log.SaveLogByError("PutMealnoStatusUpdate() 获取token失败.");
                    resultCom.IsSuccess = false;
                    return resultCom;
                }
              
               string jsonStr=new  DrasaRia.Common.JsonFile<MealStatusUpdate>().GetJsonString(mealStatus);
                result = InvokingAPI.HttpPut(string.Format("{0}/waimai/posStoreMealno/updatePosStoreMealnoStatus", baseUrl),APICommonData.GetInstance().ReqestAuthorization , jsonStr);
                resultCom.IsSuccess = result.IsSuccess;

                // A missing code property makes ToString throw, and the outer catch turns that
                // into a null return; a missing data or msg becomes an empty string through
                // concatenation.
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject obj = JObject.Parse(result.Data);
                    if (obj != null)
                    {
                        resultCom.Data = new APIReturnData();
                        resultCom.Data.code = obj["code"].ToString();
                        resultCom.Data.data = obj["data"] + "";
                        resultCom.Data.msg = obj["msg"] + "";
                    }
                }
                else
                {
                    // An empty reply is marked with code "2", distinct from the "1" used
                    // elsewhere, and carries the transport error as msg.
                    resultCom.Data = new APIReturnData();
                    resultCom.Data.code = "2";
                    resultCom.Data.data = "";
                    resultCom.Data.msg = result.ErrorMessage;
                }

                return resultCom;
            }
            catch
            {

            }
            return null;
        }






        /// <summary>
        /// When a data property exists, msg, code and data are copied, and if msg or code is
        /// missing the method returns null. Without data, the reply counts as a failure: code "1"
        /// and msg, or an empty string.
        /// </summary>
        private static APIReturnData GetResultComData(JObject jsonObj)
        {
            try
            {
                APIReturnData result = new APIReturnData();
                if (jsonObj.Property("data") != null)
                {
                    result.msg = (jsonObj["msg"]).ToString();
                    result.code = (jsonObj["code"]).ToString();
                    result.data = (jsonObj["data"]).ToString();
                }
                else
                {
                    result.code = "1";
                    result.msg = jsonObj["msg"] + "";
                }

                return result;

            }
            catch
            {

            }
            return null;
        }

    }
}
