/*
 * Calls cloud HTTP endpoints for member work: item and times cards, third-party refunds, WeChat
 * OpenId lookup, Sylanix member query, payment, payment status and verification codes,
 * recharge-ledger freezing and status updates, and a paged recharge list. Each method reads the
 * base URL and authorization header from the APICommonData singleton and sends a JSON body or
 * query string through InvokingAPI. Most then copy the reply's code, data and msg into a result
 * whose IsSuccess reflects only the HTTP call, so callers must also check the server code.
 * sylanixGetCustCode yields the MsgData that sylanixCustRecharge takes for its verification
 * fields.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.BLL
{
    public partial class CustomerBLL

    {
        #region 公共数据交互接口

        /// <summary>
        /// 获取会员的商品/卡类 包含次卡期限卡
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="custId"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> GetAllCustItem(string storeId, string custId, string storeSysCode)
        {
            // The result is returned early with IsSuccess false when no base URL is configured,
            // before any request is built.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData returnData = new CustReturnData();

            //请求接口
            ResultModel<string> jsonResult = new ResultModel<string>();
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            #region 会员应该走线上请求，讨论后暂时不走线下

            #region 在线请求

            // Only storeId, custId and storeSysCode are set on the transfer object before JsonFile
            // turns it into the request body.
            JsonFile<CustItemTransfer> jsonFile = new JsonFile<CustItemTransfer>();
            CustItemTransfer city = new CustItemTransfer()
            {
                storeId = storeId,
                custId = custId,
                storeSysCode = storeSysCode
            };
            string jsonSubmit = jsonFile.GetJsonString(city);

            // The reply comes back as a ResultModel<string> whose Data holds the raw JSON
            // envelope, or an empty value when nothing was received.
            jsonResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCustitem/getAllCustItem", httpURL), APICommonData.GetInstance().ReqestAuthorization, jsonSubmit);

            // returnData starts as code "1" with the transport error as msg, so a reply that
            // cannot fill it still reads as a failure.
            result.IsSuccess = jsonResult.IsSuccess;
            returnData.code = "1";//0成功
            returnData.data = "";
            returnData.msg = jsonResult.ErrorMessage;
            // Unlike UseCustItem, the body is parsed whether or not the call reported success, and
            // result.Data is assigned only inside this branch, so with an empty body the prepared
            // defaults never reach the caller.
            if (!string.IsNullOrEmpty(jsonResult.Data))
            {
                JObject jo = JObject.Parse(jsonResult.Data);
                if (jo != null)
                {
                    returnData.code = jo["code"].ToString();
                    // Appending an empty string turns the data and msg tokens into text and yields
                    // an empty string when either is missing; code, by contrast, is read with
                    // ToString and must be present.
                    returnData.data = jo["data"] + "";
                    returnData.msg = jo["msg"] + "";
                    result.Data = returnData;
                }
            }

            #endregion

            #endregion

            return result;
        }//GetAllCustItem 结束

        /// <summary>
        /// 会员使用次卡或者次数储值卡
        /// </summary>
        /// <param name="custItemUse"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> UseCustItem(CustItemUse custItemUse)
        {
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData returnData = new CustReturnData();

            //请求接口
            ResultModel<string> jsonResult = new ResultModel<string>();
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            #region 在线请求

            JsonFile<CustItemUse> jsonFile = new JsonFile<CustItemUse>();
            string jsonSubmit = jsonFile.GetJsonString(custItemUse);
            // The caller's CustItemUse is serialized as it stands, so every field it holds becomes
            // part of the request.
            jsonResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCustitem/useCustItem", httpURL), APICommonData.GetInstance().ReqestAuthorization, jsonSubmit);

            result.IsSuccess = jsonResult.IsSuccess;
            returnData.code = "1";//0成功
            returnData.data = "";
            returnData.msg = jsonResult.ErrorMessage;

            // The body is parsed only after a successful HTTP call; on failure the defaults stay,
            // giving code "1" with the transport error as msg.
            if (jsonResult.IsSuccess && !string.IsNullOrEmpty(jsonResult.Data))
            {
                JObject jo = JObject.Parse(jsonResult.Data);
                if (jo != null)
                {
                    returnData.code = jo["code"].ToString();
                    returnData.data = jo["data"] + "";
                    returnData.msg = jo["msg"] + "";
                }
            }
            // Data is assigned on every path past the URL check, so callers always receive a
            // CustReturnData here.
            result.Data = returnData;

            #endregion

            return result;
        }//UseCustItem 结束

        /// <summary>
        /// 根据微信用户标识OpenId 获取会员主资料
        /// </summary>
        /// <param name="openId"></param>
        /// <returns></returns>
        public CustMaster GetOpenIdToCust(string openId)
        {
            try
            {
                // Starts with an empty CustMaster, which is returned unchanged when the reply or
                // its body is null; null comes back only when deserialization yields null or an
                // exception is caught.
                CustMaster cm = new CustMaster();
                string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
                string httpAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                ResultModel<string> jsonResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustfee/getlistByKbOpenId?kbOpenId={1}", httpURL, openId), APICommonData.GetInstance().ReqestAuthorization);
                if (jsonResult != null && jsonResult.Data != null)
                {
                    JsonFile<CustMaster> jsonfile = new JsonFile<CustMaster>();
                    cm = jsonfile.GetInstanceByStr(jsonResult.Data);
                    if (cm != null)
                        Log.SaveLogOnlinePay(string.Format("通过微信OpenId查询会员,会员卡号:{0}", cm.custCode));
                    else
                        Log.SaveLogOnlinePay(string.Format("通过微信OpenId查询会员,未查询到会员卡号"));
                }
                return cm;
            }
            catch (Exception ex)
            {
                // Any exception from the request or the JSON handling is logged with its full text
                // and turned into a null return, so callers must test for null.
                Log.SaveLogOnlinePay(string.Format("通过微信OpenId查询会员失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }//GetOpenIdToCust 结束

        /// <summary>
        /// 云端 第三方退款接口
        /// </summary>
        /// <param name="salesNo"></param>
        /// <param name="storeId"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> CustRefund(string salesNo, string storeId, string storeSysCode)
        {
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData returnData = new CustReturnData();

            //请求接口
            ResultModel<string> jsonResult = new ResultModel<string>();
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            // The body is built as a JObject and written without indentation, giving one line such
            // as {"salesNo":...,"storeId":...,"storeSysCode":...}.
            JObject jsonSubmit = new JObject();
            jsonSubmit.Add(new JProperty("salesNo", salesNo));
            jsonSubmit.Add(new JProperty("storeId", storeId));
            jsonSubmit.Add(new JProperty("storeSysCode", storeSysCode));
            string jsonSubmitStr = jsonSubmit.ToString(Formatting.None);
            jsonResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCustfee/refundOtherPay", httpURL), APICommonData.GetInstance().ReqestAuthorization, jsonSubmitStr);

            result.IsSuccess = jsonResult.IsSuccess;
            // Defaults here differ from the other methods: code "2" and data "false" stand until a
            // successful call returns a body.
            returnData.code = "2";//0成功
            returnData.data = "false";
            returnData.msg = jsonResult.ErrorMessage;

            if (jsonResult.IsSuccess && !string.IsNullOrEmpty(jsonResult.Data))
            {
                JObject jo = JObject.Parse(jsonResult.Data);
                if (jo != null)
                {
                    returnData.code = jo["code"].ToString();
                    returnData.data = jo["data"] + "";
                    returnData.msg = jo["msg"] + "";
                }
            }
            result.Data = returnData;
            return result;
        }


        /// <summary>
        ///查询会员信息
        /// </summary>
        /// <param name="custCode"></param>
        /// <param name="custId"></param>
        /// <param name="telPhone"></param>
        /// <returns></returns>
        public ResultModel<ReturnSYLANIXCustMaster> qrySylanixCustInfo(string custCode, string custId, string telPhone)
        {
            ResultModel<ReturnSYLANIXCustMaster> result = new ResultModel<ReturnSYLANIXCustMaster>();
            ResultModel<string> returnResult = new ResultModel<string>();

            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string api = "/api/posSylanix/qrySylanixCustInfo";

            // The JSON is concatenated by hand, placing each value between quotes; a null argument
            // becomes an empty string in the body.
            string requestJson = "{\"custCode\":\"" + custCode + "\",\"custId\":\"" + custId + "\",\"telPhone\":\"" + telPhone + "\"}";
            Log.SaveLogOnlinePay("查询星联会员请求参数:" + requestJson);
            returnResult = InvokingAPI.HttpPost(httpURL + api, APICommonData.GetInstance().ReqestAuthorization, requestJson);

            // IsSuccess comes from the transport, but the body below is parsed whenever it is
            // non-empty, independent of IsSuccess.
            result.IsSuccess = returnResult.IsSuccess;
            if (!string.IsNullOrEmpty(returnResult.Data))
            {

                Log.SaveLogOnlinePay("查询星联会员返回参数:" + JObject.Parse(returnResult.Data));
                JObject jo = JObject.Parse(returnResult.Data);
                if (jo != null)
                {
                    // ErrorCode receives the server code on every parsed reply, including
                    // successful ones, so a caller reads the outcome from it rather than from
                    // IsSuccess alone.
                    result.ErrorCode = jo["code"].ToString();
                    result.ErrorMessage = jo["msg"] + "";
                    JsonFile<ReturnSYLANIXCustMaster> jsonFile = new JsonFile<ReturnSYLANIXCustMaster>();
                    // The full envelope (code, msg, data) is deserialized into
                    // ReturnSYLANIXCustMaster, not just the "data" part.
                    result.Data = jsonFile.GetInstanceByStr(returnResult.Data);
                }
            }
            else
            {
                // An empty body is reported as code "2" with the transport message and no data.
                result.ErrorCode = "2";
                result.ErrorMessage = returnResult.ErrorMessage;
                result.Data = null;
            }
            return result;
        }


        /// <summary>
        ///会员消费
        /// </summary>
        /// <returns></returns>
        public ResultModel<SYLANIXCustResultJosnToData> sylanixCustRecharge(SYLANIXCustInfo custMaster, decimal payValue, string guid, string posId, string payId, string salesId, CustRechargeLedgerMaster crlmModel, string currentStoreId, string rechargeType, MsgData data)
        {
            ResultModel<SYLANIXCustResultJosnToData> result = new ResultModel<SYLANIXCustResultJosnToData>();
            ResultModel<string> returnResult = new ResultModel<string>();

            // When a customer-domain URL is configured it replaces the cloud exchange URL for this
            // call only.
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLCustDomain))
                httpURL = APICommonData.GetInstance().HttpURLCustDomain;

            // A null loginToken ends the call before crlmModel is touched, so the caller's ledger
            // is changed only when a request will be sent.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("消费recharge 获取token失败.");
                result.IsSuccess = false;
                result.ErrorMessage = "消费接口获取token失败";
                return result;
            }
            SYLANIXCustRechargeMaster model = new SYLANIXCustRechargeMaster();
            // The caller's crlmModel is filled in place and embedded in the request, so afterwards
            // the caller's object carries guid as id, payValue as rechargeAmt and the other values
            // set below.
            crlmModel.id = guid;
            crlmModel.isDelete = 0;
            crlmModel.isUpload = 0;
            crlmModel.rechargeAmt = payValue;
            crlmModel.rechargeDate = Utils.CurrentDateToString;
            crlmModel.rechargeType = rechargeType;
            crlmModel.posId = posId;
            crlmModel.payId = payId;
            crlmModel.payName = "星联会员";
            crlmModel.salesId = salesId;
            crlmModel.storeId = currentStoreId;
            crlmModel.custId = custMaster.id;
            crlmModel.custCode = custMaster.custCode;
            crlmModel.custName = custMaster.custName;
            crlmModel.freeAmt = 0.00M;
            // isSyn is set as the char '0', unlike isDelete and isUpload, which are numeric zeros.
            crlmModel.isSyn = '0';
            crlmModel.createdTime = Utils.CurrentDateTimeToString;
            crlmModel.isCustRefund = false;
            // rechargeType fills both rechargeType and bizType on the ledger.
            crlmModel.bizType = rechargeType;
            model.rechargeledger = crlmModel;

            // GetRSA is handed the ledger only after all its fields above are filled, so any new
            // ledger field belongs above this line.
            model.sign = GetRSA(crlmModel);
            model.telPhone = custMaster.custMobile;
            // With a MsgData from sylanixGetCustCode its values go into password, codeId and code;
            // with null those three request fields are left unset.
            if (data != null)
            {
                model.password = data.codeId;
                model.codeId = data.id;
                model.code = data.code;
            }
            // issueStoreId and storeSysCode come from the member record, whereas currentStoreId
            // went into the ledger's storeId.
            model.issueStoreId = custMaster.issueStoreId;
            model.storeSysCode = custMaster.storeSysCode;
            JsonFile<SYLANIXCustRechargeMaster> jsonFile = new JsonFile<SYLANIXCustRechargeMaster>();
            string requestJson = jsonFile.GetJsonString(model);
            Log.SaveLogOnlinePay("星联会员消费请求参数:" + requestJson);
            returnResult = InvokingAPI.HttpPost(httpURL + "/api/posSylanix/sylanixRecharge", APICommonData.GetInstance().ReqestAuthorization, requestJson);

            result.IsSuccess = returnResult.IsSuccess;
            SYLANIXCustResultJosnToData data1 = new SYLANIXCustResultJosnToData();
            // Only a successful call is parsed; on failure the transport's ErrorMessage and
            // ErrorCode are copied and data1 is still returned with its fields unset.
            if (returnResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(returnResult.Data))
                {
                    Log.SaveLogOnlinePay("星联会员消费返回参数:" + JObject.Parse(returnResult.Data));
                    JObject jo = JObject.Parse(returnResult.Data);
                    if (jo != null)
                    {
                        data1.code = jo["code"].ToString();
                        // data is an empty SYLANIXCustInfo unless code is "0" with non-empty data, so
                        // callers never see null here after a parse.
                        data1.data = new SYLANIXCustInfo();
                        data1.msg = jo["msg"] + "";
                        data1.errorCode = jo["errorCode"] + "";
                        // Example: {"code":"0","data":{...}} yields a populated SYLANIXCustInfo,
                        // and a numeric 0 also matches because ToString renders it as "0"; code
                        // "1", or "0" with empty data, keeps the empty instance.
                        if (jo["code"].ToString().Equals("0") && !string.IsNullOrEmpty(jo["data"] + ""))
                        {
                            SYLANIXCustInfo custInfo = jo["data"].ToObject<SYLANIXCustInfo>();
                            if (custInfo != null)
                            {
                                data1.data = custInfo;

                            }
                        }
                    }
                }
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = returnResult.ErrorMessage;
                result.ErrorCode = returnResult.ErrorCode;
            }
            result.Data = data1;

            return result;
        }


        /// <summary>
        ///查询会员支付状态
        /// </summary>
        /// <returns></returns>
        public ResultModel<CustSYLANIXSelectReturnData> sylanixCustPayStatus(string rechargeNo)
        {
            ResultModel<CustSYLANIXSelectReturnData> result = new ResultModel<CustSYLANIXSelectReturnData>();
            CustSYLANIXSelectReturnData data1 = new CustSYLANIXSelectReturnData();

            ResultModel<string> returnResult = new ResultModel<string>();

            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            // rechargeNo is sent under the key rechargeledgerId, in a body concatenated by hand.
            string requestJson = "{\"rechargeledgerId\":\"" + rechargeNo + "\"}";
            Log.SaveLogOnlinePay("星联会员支付查询支付状态请求参数:" + requestJson);
            returnResult = InvokingAPI.HttpPost(httpURL + "/api/posSylanix/qrySylanixCustPayStatus", APICommonData.GetInstance().ReqestAuthorization, requestJson);

            result.IsSuccess = returnResult.IsSuccess;
            if (returnResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(returnResult.Data))
                {
                    Log.SaveLogOnlinePay("星联会员支付查询支付状态返回参数:" + JObject.Parse(returnResult.Data));
                    JObject jo = JObject.Parse(returnResult.Data);
                    if (jo != null)
                    {
                        data1.code = jo["code"].ToString();
                        data1.msg = jo["msg"] + "";
                        data1.errorCode = jo["errorCode"] + "";
                        // A data object is deserialized only when code is "0" and data is
                        // non-empty; otherwise data1.data keeps its initial value.
                        if (data1.code.Equals("0") && !string.IsNullOrEmpty(jo["data"] + ""))
                        {
                            SYLANIXSelectData data = jo["data"].ToObject<SYLANIXSelectData>();
                            if (data != null)
                            {
                                data1.data = data;
                            }
                        }
                        // For code "1", errorCode is read again only if the property exists,
                        // falling back to an empty string.
                        if (data1.code.Equals("1"))
                        {
                            data1.errorCode = jo.Property("errorCode") != null ? jo["errorCode"] + "" : "";
                        }

                    }
                }
            }
            else
            {
                // On transport failure only msg is set and code stays unset, yet result.Data is
                // still returned.
                data1.msg = returnResult.ErrorMessage;
            }
            result.Data = data1;
            return result;
        }



        /// <summary>
        ///获取验证码
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public ResultModel<MsgReturnData> sylanixGetCustCode(string phone)
        {
            ResultModel<string> returnResult = new ResultModel<string>();
            ResultModel<MsgReturnData> result = new ResultModel<MsgReturnData>();
            MsgReturnData data1 = new MsgReturnData();

            // An empty URL returns with only ErrorMessage set; IsSuccess is left at the
            // ResultModel default.
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string httpAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // The phone number travels as a query parameter on a GET request.
            returnResult = InvokingAPI.HttpGet(string.Format("{0}/api/posSylanix/getSylanixCode?phone={1}", httpURL, phone), httpAuthorization);

            result.IsSuccess = returnResult.IsSuccess;
            // ErrorMessage first takes the transport message and is replaced by the server msg
            // when code is not "0".
            result.ErrorMessage = returnResult.ErrorMessage;

            if (returnResult != null && returnResult.IsSuccess && returnResult.Data != null)
            {
                JObject jo = JObject.Parse(returnResult.Data);
                if (jo != null)
                {
                    data1.code = jo["code"].ToString();
                    data1.data = jo["data"] + "";
                    if (data1.code.Equals("0"))
                    {
                        // The reply nests two levels: data is re-parsed as an object and its own
                        // data member holds the MsgData, e.g. {"code":"0","data":{"data":{...}}}.
                        jo = JObject.Parse(data1.data);
                        JsonFile<MsgData> jsonFile = new JsonFile<MsgData>();
                        MsgData data = jsonFile.GetInstanceByStr(jo["data"] + "");
                        if (data != null)
                        {
                            // msg here is a MsgData object, not text; it stays unset unless code
                            // is "0" and the inner data deserializes.
                            data1.msg = data;
                        }
                    }
                    else
                    {
                        result.ErrorMessage = jo["msg"] + "";
                    }
                }
            }
            result.Data = data1;

            return result;
        }

        public ResultModel<CustReturnData> CustfreezeCustAmt(string custId, string storeId, string custrechargeledgerId, string refundTransNo)
        {
            // The four arguments become a flat JSON object through the dictionary; the keys are
            // fixed literals, so Add never meets a duplicate, and null values serialize as JSON
            // null.
            Dictionary<string, string> jsonBuilder = new Dictionary<string, string>();
            jsonBuilder.Add("custId", custId);
            jsonBuilder.Add("storeId", storeId);
            jsonBuilder.Add("custrechargeledgerId", custrechargeledgerId);
            jsonBuilder.Add("refundTransNo", refundTransNo);
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData returnData = new CustReturnData();
            //请求接口
            ResultModel<string> jsonResult = new ResultModel<string>();
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            #region 在线请求
            string jsonSubmit = JsonConvert.SerializeObject(jsonBuilder);
            // Both request and response are logged, so a freeze can be traced later by the
            // refundTransNo it carried.
            Log.SaveLogOnlinePay(string.Format("会员退款冻结接口请求参数:{0}", jsonSubmit));
            jsonResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCustrechargeledger/freezeCustAmt",
              httpURL), APICommonData.GetInstance().ReqestAuthorization, jsonSubmit);
            string data = jsonResult != null ? jsonResult.Data : string.Empty;
            Log.SaveLogOnlinePay(string.Format("会员退款冻结接口返回参数:{0}", data));
            result.IsSuccess = jsonResult.IsSuccess;


            // On success the server msg is copied to both returnData.msg and result.ErrorMessage;
            // on failure code "1" and the transport message are used, and result.Data is set
            // either way.
            if (jsonResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(jsonResult.Data))
                {
                    JObject jo = JObject.Parse(jsonResult.Data);
                    if (jo != null)
                    {
                        returnData.code = jo["code"].ToString();
                        returnData.data = jo["data"] + "";
                        returnData.msg = jo["msg"] + "";
                        result.ErrorMessage = returnData.msg;
                    }
                }
            }
            else
            {
                returnData.code = "1";
                returnData.msg = jsonResult.ErrorMessage;
            }
            result.Data = returnData;
            #endregion
            return result;
        }


        public ResultModel<CustReturnData> updateRechargeStatus(string refundStatus, string custId, string storeId, string custrechargeledgerId, string rechargeledgerId, string posId, string define2)
        {
            // Seven arguments are serialized the same way as in CustfreezeCustAmt, with
            // custrechargeledgerId and rechargeledgerId sent as separate keys.
            Dictionary<string, string> jsonBuilder = new Dictionary<string, string>();
            jsonBuilder.Add("refundStatus", refundStatus);
            jsonBuilder.Add("custId", custId);
            jsonBuilder.Add("storeId", storeId);
            jsonBuilder.Add("custrechargeledgerId", custrechargeledgerId);
            jsonBuilder.Add("rechargeledgerId", rechargeledgerId);
            jsonBuilder.Add("posId", posId);
            jsonBuilder.Add("define2", define2);

            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData returnData = new CustReturnData();
            //请求接口
            ResultModel<string> jsonResult = new ResultModel<string>();
            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            #region 在线请求
            string jsonSubmit = JsonConvert.SerializeObject(jsonBuilder);
            Log.SaveLogOnlinePay(string.Format("更新储值余额和状态接口请求参数:{0}", jsonSubmit));
            jsonResult = InvokingAPI.HttpPost(string.Format("{0}/api/posCustrechargeledger/updateRechargeStatusAndBalance",
              httpURL), APICommonData.GetInstance().ReqestAuthorization, jsonSubmit);
            string data = jsonResult != null ? jsonResult.Data : string.Empty;
            Log.SaveLogOnlinePay(string.Format("更新储值余额和状态接口返回参数:{0}", data));
            result.IsSuccess = jsonResult.IsSuccess;


            // Result mapping matches CustfreezeCustAmt: the server msg doubles as ErrorMessage on
            // success, and code "1" carries the transport message on failure.
            if (jsonResult.IsSuccess)
            {
                if (!string.IsNullOrEmpty(jsonResult.Data))
                {
                    JObject jo = JObject.Parse(jsonResult.Data);
                    if (jo != null)
                    {
                        returnData.code = jo["code"].ToString();
                        returnData.data = jo["data"] + "";
                        returnData.msg = jo["msg"] + "";
                        result.ErrorMessage = returnData.msg;
                    }
                }
            }
            else
            {
                returnData.code = "1";
                returnData.msg = jsonResult.ErrorMessage;
            }
            result.Data = returnData;
            #endregion
            return result;
        }


        /// <summary>
        ///获取会员充值列表分页
        /// </summary>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustRechargWithSum(int pageIndex, int pageSize, string storeId, long startDate, long endDate, string custCode)
        {
            ResultModel<string> returnResult = new ResultModel<string>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            string httpURL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpURL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            // startDate and endDate are longs written straight into the query, while pageIndex and
            // pageSize become page and limit.
            string httpAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Only startDate, endDate, paging, storeId and custCode vary; the list is fixed to
            // docType 1 and refund statuses 1 and 4.
            returnResult = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeledger/pageWithSum?storeId={1}&issueStoreId=null&nameOrCode=&rechargeNo=&rechargeType=&cashierName=&cashierCode=&payName=null&custGradeId=&docType=1&startDate={2}&endDate={3}&tagName=&source=&payChannel=&remark=&page={4}&limit={5}&refundStatusList=1,4&custCode={6}",
                httpURL, storeId, startDate, endDate, pageIndex, pageSize, custCode), httpAuthorization);

            result.IsSuccess = returnResult.IsSuccess;
            // comdata stays null unless the call succeeds with a body, in which case
            // GetResultComData maps the whole parsed object.
            ResultComData comdata = null;
            if (returnResult != null && returnResult.IsSuccess && returnResult.Data != null)
            {
                JObject jo = JObject.Parse(returnResult.Data);
                if (jo != null)
                {
                    comdata = GetResultComData(jo);
                }
            }
            result.Data = comdata;
            return result;
        }

        #endregion


        #region 内部类




        /// <summary>
        /// 次卡消费
        /// </summary>
        private class TransTimesData
        {
            /// <summary>
            /// Amounts, quantities and counts in this shape are strings; isBuyUpdate is its only
            /// numeric member.
            /// </summary>
            public string custId { get; set; }

            public string posId { get; set; }

            public string salesManId { get; set; }

            public string payId { get; set; }
            public string payCode { get; set; }
            public string payName { get; set; }

            public string payAmt { get; set; }

            public string payChangeAmt { get; set; }

            public string transPayNo { get; set; }

            public string custItemTimesLedgerId { get; set; }
            public string itemTimesId { get; set; }
            public string remark { get; set; }
            public string quantity { get; set; }
            public string discountAmt { get; set; }
            public string cashierId { get; set; }
            public string cashierCode { get; set; }
            public string cashierName { get; set; }
            public string handoverId { get; set; }
            public string payChannel { get; set; }
            public string payActAmt { get; set; }
            public string timesQty { get; set; }
            public int isBuyUpdate { get; set; }


        }


        /// <summary>
        /// Carries one consumption against a member: consumeAmt is a decimal, storeRegion starts at
        /// "0" unless set, and payInfos lists the FXPayInfo entries used.
        /// </summary>
        private class TransCustCustOpenSalesCash
        {
            public string storeId { get; set; }
            public string custId { get; set; }
            public string salesNo { get; set; }
            public decimal consumeAmt { get; set; }
            /// <summary>
            /// 0：非区域消费 1：区域消费
            /// </summary>
            public string storeRegion { get; set; } = "0";

            public string cashierId { get; set; }
            public List<FXPayInfo> payInfos { get; set; }

        }





        /// <summary>
        /// 次卡消费
        /// </summary>
        private class TransCustTimesData
        {
            /// <summary>
            /// Quantities here are ints and amounts decimals, unlike TransTimesData; the two retail
            /// prices are nullable and may be left unset.
            /// </summary>
            public string custId { get; set; }

            public string posId { get; set; }


            public string custItemTimesLedgerId { get; set; }

            public string custItemTimestId { get; set; }

            public int consumeQty { get; set; }


            public string timesType { get; set; }

            /// <summary>
            /// timesGroups and custtimesList carry ItemTimesGroupMaster and CustTimesListMaster
            /// entries and remain null unless assigned.
            /// </summary>
            public List<ItemTimesGroupMaster> timesGroups { get; set; }

            public string timesGroupId { get; set; }

            public int groupConsumeQty { get; set; }

            public decimal consumeAmt { get; set; }


            public decimal? itemRetailPrice { get; set; }

            public decimal? orgItemRetailPrice { get; set; }


            public string payId { get; set; }

            public string payCode { get; set; }

            public string payName { get; set; }

            public string cashierId { get; set; }

            public string cashierCode { get; set; }

            public string cashierName { get; set; }

            public string salesmanId { get; set; }
            public string salesmanName { get; set; }
            public string handoverId { get; set; }

            public List<CustTimesListMaster> custtimesList { get; set; }
        }

        /// <summary>
        /// Public, unlike the other nested shapes, so code outside CustomerBLL can build it;
        /// extendDays is its only numeric member.
        /// </summary>
        public class TransCustTimesEfData
        {
            public string custId { get; set; }
            public string posId { get; set; }
            public string custItemTimestId { get; set; }
            public int extendDays { get; set; }
            public string reviewerId { get; set; }
            public string reviewerName { get; set; }
            public string custItemTimesGroupId { get; set; }
        }

        /// <summary>
        /// 会员购卡
        /// </summary>
        private class CustProductsBuyCs
        {
            /// <summary>
            /// Uses public fields rather than properties; dates are strings, while proDays is an
            /// int and payAmt a decimal.
            /// </summary>
            public string id;
            public string storeId;
            public string custId;
            public string custCode;
            public string custName;
            public string orgStartDate;
            public string orgEndDate;
            public string proId;
            public string proCode;
            public string proName;
            public int proDays;
            public decimal payAmt;
            public string transDate;
            public string payId;
            public string payCode;
            public string payName;
            public string transPayNo;
            public string handoverId;
            public string cashierId;
            public string cashierCode;
            public string cashierName;
            public string posId;
            public string purChannel;
            public string docStatus;
            public string remark;
            public string transNo;
            public string salesmanId;
            public string salesmanCode;
            public string salesmanName;
        }
        #endregion
    }


}
