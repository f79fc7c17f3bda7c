/*
 * Wraps the point-of-sale client's member, card, coupon and item requests to a cloud server and
 * turns each JSON reply into a result object for the caller. Every method that calls the server
 * reads the base URL and the authorization header from the APICommonData singleton, so those must
 * be filled before any call. Some methods return early when the URL is empty and others when
 * loginToken is null, while DoCalcPromotByTerminal, custforegiftPay and PostPointExTimescard check
 * neither. Requests go through InvokingAPI.HttpGet or HttpPost, and replies are parsed with
 * Newtonsoft into a paged ResultComData, a single ResultComDataBinDing, or a CustReturnData
 * holding the reply's code, data and msg as strings. The point and balance transfer encrypts its
 * ids and amounts through the private GetRSA before posting.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.BLL
{
    /// <summary>
    /// 会员
    /// </summary>
    public partial class CustomerBLL
    {

        /// <summary>
        /// 通过api接口获取 优惠券信息
        /// </summary>
        /// <param name="cardNameLike"></param>
        /// <param name="storeId"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetShopCardQuery(string cardNameLike, string storeId, string page, string limit)
        {
            // resultHttp's first instance is replaced by the HTTP call's result; result is what
            // the caller receives, and its Data stays null unless a reply is parsed.
            ResultModel<string> resultHttp = new ResultModel<string>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            // When the base URL from the shared singleton is empty, the method returns at once
            // with IsSuccess false and an error message, and nothing is sent.
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            // Values are inserted by string.Format as given, and allowSales and status are fixed
            // at "1" and "0". For example, storeId "S1", page "1", limit "20" and an empty
            // cardNameLike give
            // ".../detailPage?storeId=S1&page=1&limit=20&cardNameLike=&allowSales=1&status=0".
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posShoppingcardh/detailPage?storeId={1}&page={2}&limit={3}&cardNameLike={4}&allowSales={5}&status={6}", url, storeId, page, limit, cardNameLike, "1", "0"), Authorization);

            // IsSuccess reflects only the transport result, so a reply whose body reports a
            // business failure still counts as success here.
            result.IsSuccess = resultHttp.IsSuccess;            
            ResultComData resultComData = null;
            // Parsing runs only when the call succeeded and returned a body. Otherwise Data comes
            // back null, even when IsSuccess is true. JObject.Parse throws on a body that is not a
            // JSON object, and that exception is not caught here.
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data!=null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
               
                if (J != null)
                {
                    // GetResultComData maps the reply into the paged result type that
                    // GetPRuleItemtimesPage and GetCustPointLedger also use.
                    resultComData = GetResultComData(J);
                }
            }

            result.Data = resultComData;
            return result;
        }


        #region 删除IC卡信息
        /// <summary>
        /// 删除IC卡信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> DelICCard(string ids, string storeId)
        {
            ResultModel<string> resultHttp = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> result = new ResultModel<ResultComDataBinDing>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            // ids is passed unchanged as the single id query parameter, next to the store id.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posCusticcard/del?id={1}&storeId={2}", url, ids, storeId), Authorization);

            // As in the other GET wrappers, IsSuccess mirrors the transport result, and Data
            // depends on whether a body came back.
            result.IsSuccess = resultHttp.IsSuccess;
            ResultComDataBinDing resultComData = null;
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data != null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    // GetResultComDataOne maps the reply into the single-record type, the same
                    // mapping that GetCustFace and GetCustforegift use.
                    resultComData = GetResultComDataOne(J);
                }
            }

            result.Data = resultComData;
            return result;
        }
        #endregion


        /// <summary>
        /// modify会员品项保留特价
        /// </summary>
        /// <param name="strJson"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosModifyKSPrice(string strJson)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            // This method and the other token-checked ones test loginToken rather than the URL.
            // When the token is null they log the method name, set IsSuccess false and return with
            // Data null.
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("PosModifyKSPrice() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }

            DrasaRia.Common.JsonFile<CustDepoSitLedger> JsonFile = new DrasaRia.Common.JsonFile<CustDepoSitLedger>();
            // The caller's JSON string is posted as the body unchanged, so the caller builds the
            // whole item price payload.
            string requestJson = strJson;

            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posItem/updateItemsPrices", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);
 
            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功

            // Data is preset with code "2", an empty data string and the transport error message,
            // so the caller still gets a CustReturnData when the reply has no body.
            bsModel.Data = new CustReturnData();
            bsModel.Data.code = "2";
            bsModel.Data.data = "";
            bsModel.Data.msg = resultHttp.ErrorMessage;

            // A body, when present, overrides the preset even if IsSuccess is false.
            // J["code"].ToString() throws if the reply has no code key, while J["data"] + "" and
            // J["msg"] + "" turn a missing key into an empty string.
            if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }
            }
            return bsModel;
        }

        /// <summary>
        /// modify会员重量商品批量修改毛重
        /// </summary>
        /// <param name="strJson"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> UpdateGrossWeight(string strJson)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            // Same token guard as PosModifyKSPrice: a null loginToken is logged and the method
            // returns with Data null.
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("UpdateGrossWeight() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }

            DrasaRia.Common.JsonFile<CustDepoSitLedger> JsonFile = new DrasaRia.Common.JsonFile<CustDepoSitLedger>();
            // The gross weight payload arrives already serialized from the caller and is posted
            // unchanged.
            string requestJson = strJson;

            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posItem/updateGrossWeight", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功

            // The same preset as PosModifyKSPrice (code "2", empty data, transport error message)
            // is returned when no body comes back.
            bsModel.Data = new CustReturnData();
            bsModel.Data.code = "2";
            bsModel.Data.data = "";
            bsModel.Data.msg = resultHttp.ErrorMessage;

            // A non-empty body replaces the preset. A missing code key throws, while missing data
            // or msg keys become empty strings.
            if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }
            }
            return bsModel;
        }

        /// <summary>
        /// 处理会员累计次卡的次数
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="custId"></param>
        /// <param name="custCode"></param>
        /// <param name="opType"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> HandleTtlTimes(string storeId, string custId, string custCode, string opType)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("HandleTtlTimes() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }

            // The four arguments are packed into an anonymous object whose property names become
            // the JSON keys, for example
            // {"storeId":"S1","custId":"C9","custCode":"0001","opType":"x"}.
            var parameter = new
            {
                storeId = storeId,
                custId = custId,
                custCode = custCode,
                opType = opType
            };
            DrasaRia.Common.JsonFile<object> JsonFile = new DrasaRia.Common.JsonFile<object>();
            // JsonFile<object> is used because an anonymous type cannot be named as the type
            // argument, and GetJsonString serializes the runtime object.
            string requestJson = JsonFile.GetJsonString(parameter);

            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posCustomer/handleTtlTimes", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功

            // Preset code "2" with the transport error message stands unless a reply body
            // overrides it below.
            bsModel.Data = new CustReturnData();
            bsModel.Data.code = "2";
            bsModel.Data.data = "";
            bsModel.Data.msg = resultHttp.ErrorMessage;

            // The body is parsed whether or not IsSuccess is true, so a failed call that still
            // returned text can set code, data and msg.
            if (resultHttp.Data != null && !String.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }
            }
            return bsModel;
        }

        /// <summary>
        /// 消费商品分佣
        /// </summary>
        /// <param name="calcPromotTerminal">参数</param>
        /// <returns>成功时返回true</returns>
        public ResultModel<CustReturnData> DoCalcPromotByTerminal(CalcPromotTerminal calcPromotTerminal)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            CustReturnData result = new CustReturnData();
            ResultModel<string> resultHttp = new ResultModel<string>();

            // The URL is read but is checked neither for emptiness nor for a login token before
            // the post.
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            DrasaRia.Common.JsonFile<CalcPromotTerminal> JsonFiles = new DrasaRia.Common.JsonFile<CalcPromotTerminal>();
            // The whole CalcPromotTerminal object is serialized as the body. This endpoint sits
            // under /order rather than /api.
            string requestJson = JsonFiles.GetJsonString(calcPromotTerminal);


            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/order/aposCommon/calcPromotByTerminal", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);
            bsModel.IsSuccess = resultHttp.IsSuccess;

            // When the transport fails, result is still returned as Data but with its fields
            // unset. When the call succeeds with an empty body, code "2", data "false" and a
            // failure message are filled in instead.
            if (resultHttp.IsSuccess==true)
            {
                if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                {
                    JObject J = JObject.Parse(resultHttp.Data);
                    if (J != null)
                    {
                        // The reply's code is required here; data and msg fall back to empty
                        // strings when missing.
                        result.code = J["code"].ToString();
                        result.data = J["data"] + "";
                        result.msg = J["msg"] + "";
                    }
                }  else
                {
                    result.code = "2";  
                    result.data = "false";
                    result.msg = "消费商品分佣失败";
                }

            }
            bsModel.Data = result;
            return bsModel;
        }

        /// <summary>
        /// 会员储值卡积分余额转移
        /// </summary>
        /// <param name="sourceCustId"></param>
        /// <param name="destCustId"></param>
        /// <param name="point"></param>
        /// <param name="balance"></param>
        /// <param name="StaffCode"></param>
        /// <param name="StaffName"></param>
        /// <returns></returns>
        public ResultModel<CustResultJosnToData> PosCustBalanceTransfer(string sourceCustId, string destCustId, decimal point, decimal balance, string StaffCode, string StaffName)
        {
            ResultModel<CustResultJosnToData> bsModel = new ResultModel<CustResultJosnToData>();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            // Unlike the other token guards, this one also sets ErrorMessage, so the caller can
            // show why nothing was sent.
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("会员储值卡积分余额转移 获取token失败.");
                bsModel.IsSuccess = false;
                bsModel.ErrorMessage = "会员储值卡积分余额转移接口获取token失败";
                return bsModel;
            }

            // Zero amounts stay null rather than becoming "0". For example, point 0 and balance
            // 50.5 pass null and "50.5" to GetRSA.
            string strPoint = null;
            string strBalance = null;

            if (point != 0)
            {
                strPoint = point.ToString();
            }

            if (balance != 0)
            {
                strBalance = balance.ToString();
            }

            // The sourceCustId key carries the whole RSA ciphertext of both ids and both amounts,
            // not the plain id. StaffCode and StaffName are sent beside it unencrypted, and this
            // body is built with JsonConvert rather than JsonFile.
            string strParameter = JsonConvert.SerializeObject(new
            {
                sourceCustId = GetRSA(sourceCustId, destCustId, strPoint, strBalance),
                StaffCode,
                StaffName,
            });
            // The log line is the posted body, so it holds the ciphertext rather than the ids and
            // amounts.
            DrasaRia.TLog.Log.SaveLogByBusiness("会员储值卡积分余额转移：" + strParameter);
            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posCustomer/transPointbalance", url), APICommonData.GetInstance().ReqestAuthorization, strParameter,false);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功
            CustResultJosnToData custResult = new CustResultJosnToData();

            // On success with a body, custResult takes code, msg and errorCode from the reply and
            // an empty CustMaster as data; the reply's data field is not read. A transport failure
            // copies the error message and error code across and returns an empty custResult.
            if (resultHttp.IsSuccess==true)
            {
                if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                {
                    JObject J = JObject.Parse(resultHttp.Data);
                    if (J != null)
                    {
                        custResult.code = J["code"].ToString();
                        custResult.data = new CustMaster();
                        custResult.msg = J["msg"] + "";
                        custResult.errorCode = J["errorCode"] + "";

                    }
                }         
            }   
            else
            {
                bsModel.IsSuccess = false;
                bsModel.ErrorMessage = resultHttp.ErrorMessage;
                bsModel.ErrorCode = resultHttp.ErrorCode;
            }
            bsModel.Data = custResult;
            return bsModel;
        }



        /// <summary>
        /// 银联补充签名信息
        /// </summary>
        /// <param name="sourceCustId"></param>
        /// <param name="destCustId"></param>
        /// <param name="point"></param>
        /// <param name="balance"></param>
        /// <returns></returns>
        private string GetRSA(string sourceCustId, string destCustId, string point, string balance)
        {
            // Builds the four fields into a BtransferRSAData and serializes it, so the encrypted
            // text is a JSON object with these four values.
            DrasaRia.Common.JsonFile<BtransferRSAData> JsonFile = new DrasaRia.Common.JsonFile<BtransferRSAData>();
            BtransferRSAData result = new BtransferRSAData();
            result.sourceCustId = sourceCustId;
            result.destCustId = destCustId;
            result.point = point;
            result.balance = balance;

            string strJson = JsonFile.GetJsonString(result);
            // Carriage returns, line feeds and every space are removed before encryption,
            // including spaces inside values. For example, {"sourceCustId": "A 1"} becomes
            // {"sourceCustId":"A1"}.
            string strJsonToRSA = strJson.Replace("\r", "").Replace("\n", "").Replace(" ", "");

            // The text is encrypted with CommonAPI.RSAPublicKey, and the resulting string is
            // returned unchanged to PosCustBalanceTransfer.
            string rSAContent = CommonAPI.RsaSectionEncrypt(strJsonToRSA, CommonAPI.RSAPublicKey); //RSA 加密

            return rSAContent;
        }

        /// <summary>
        /// 会员人脸识别配置查询
        /// </summary>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetCustFace(string storeId)
        {
            ResultModel<string> resultHttp = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> result = new ResultModel<ResultComDataBinDing>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            // Fetches the face-recognition configuration for one store by id as a GET. The
            // empty-URL guard above applies.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posStoreFaceconfig/get?storeId={1}", url, storeId), Authorization);

            result.IsSuccess = resultHttp.IsSuccess;
            ResultComDataBinDing resultComData = null;
            // Data is mapped through GetResultComDataOne only when the call succeeded with a body;
            // otherwise it is null.
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data != null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    resultComData = GetResultComDataOne(J);
                }
            }

            result.Data = resultComData;
            return result;
        }

        /// <summary>
        /// 会员缴工本费退工本费
        /// </summary>
        /// <param name="purcdedoPayMaster"></param>
        /// <returns></returns>
        public static ResultModel<CustReturnData> custforegiftPay(CustPurcdedoPayMaster purcdedoPayMaster)
        {
            // This static method has no URL or token guard and always posts the serialized fee
            // master.
            ResultModel<CustReturnData> resultModel = new ResultModel<CustReturnData>();
            CustReturnData result = new CustReturnData();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            DrasaRia.Common.JsonFile<CustPurcdedoPayMaster> JsonFiles = new DrasaRia.Common.JsonFile<CustPurcdedoPayMaster>();
            string requestJson = JsonFiles.GetJsonString(purcdedoPayMaster);
            // The full request body is written to the business log before the call.
            DrasaRia.TLog.Log.SaveLogByBusiness("会员缴工本费/退工本费请求参数：" + requestJson);
            // foregiftType is compared with "FIN" ignoring case, so "fin" also selects the pay
            // label, and any other value, null included, selects the refund label. The label
            // appears only in the empty-body failure message.
            string strName = string.Compare(purcdedoPayMaster.custforegiftledger.foregiftType, "FIN", true) == 0 ? "缴工本费" : "退工本费";
            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/custforegift/doPayAmt", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);
            resultModel.IsSuccess = resultHttp.IsSuccess;

            if (resultHttp.IsSuccess == true)
            {
               if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                    {
                        JObject J = JObject.Parse(resultHttp.Data);
                        // The parsed reply is logged before its fields are read.
                        DrasaRia.TLog.Log.SaveLogByBusiness("会员缴工本费/退工本费返回参数：" + J);
                        if (J != null)
                        {
                            result.code = J["code"].ToString();//返回的code转换
                            result.msg = J["msg"] + "";
                            // data uses ToString() directly, so a reply without a data key throws
                            // here, unlike the + "" form used elsewhere.
                            result.data = J["data"].ToString(); //返回工本费编码
                        // When the reply code is "1", the method returns early with ErrorMessage
                        // set to the reply's msg and Data left null, so callers see that case only
                        // through ErrorMessage.
                        if (result.code =="1")
                            {
                                resultModel.ErrorMessage = result.msg;
                                return resultModel;
                            }
                        }
                    }  else
                    {
                        result.code = "2";
                        result.data = "false";
                        result.msg = strName + "失败";
                    }

            }  else
            {
                // On a transport failure only ErrorMessage is copied, and result goes back as Data
                // with its fields unset.
                resultModel.ErrorMessage = resultHttp.ErrorMessage;
            }
            resultModel.Data = result;
            return resultModel;
           
        }


        /// <summary>
        /// 会员工本费查询
        /// </summary>
        /// <param name="foregiftId"></param>
        /// <returns></returns>
        public static ResultModel<ResultComDataBinDing> GetCustforegift(string foregiftId)
        {
            ResultModel<string> resultHttp = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> result = new ResultModel<ResultComDataBinDing>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            // The fee record is looked up by id alone; the id is placed in the query unchanged.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/custforegift/get?id={1}", url, foregiftId), Authorization);

            result.IsSuccess = resultHttp.IsSuccess;
            ResultComDataBinDing resultComData = null;
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data != null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
                // J.ToString() logs the parsed reply re-formatted by Newtonsoft rather than the
                // raw body.
                DrasaRia.TLog.Log.SaveLogByBusiness("会员工本费查询返回参数：" + J.ToString());
                if (J != null)
                {
                    resultComData = GetResultComDataOne(J);
                }
            }

            result.Data = resultComData;
            return result;
        }


        /// <summary>
        /// 银联工本费RSA 加密
        /// </summary>
        /// <returns></returns>
        public static  string GetRSA(string strSgin)
        {



            // This static overload only trims the given string and encrypts it. Unlike the private
            // four-argument overload, it neither builds JSON nor removes inner whitespace.
            string rSAContent = CommonAPI.RsaSectionEncrypt(strSgin.Trim(), CommonAPI.RSAPublicKey); //RSA 加密

            return rSAContent;
        }


        /// <summary>
        /// 分页查询优惠期次设置
        /// </summary>
        public ResultModel<ResultComData> GetPRuleItemtimesPage(string strStoreId, string pageSize, string pageIndex, string strKeyword)
        {
            ResultModel<string> resultHttp = new ResultModel<string>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

        // The argument order differs from the URL order: pageIndex fills page, pageSize fills
        // limit, and strKeyword is sent as timesName. For example, ("S1","20","1","A") gives
        // page=1&limit=20&storeId=S1&timesName=A.
        resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posItemtimes/getRuleItemtimesPage?page={1}&limit={2}&storeId={3}&timesName={4}", url, pageIndex, pageSize, strStoreId, strKeyword), Authorization);

            result.IsSuccess = resultHttp.IsSuccess;
            ResultComData resultComData = null;
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data != null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    // The parsed reply is mapped through the same paged GetResultComData as the
                    // card and point ledger queries.
                    resultComData = GetResultComData(J);
                }
            }

   
            result.Data = resultComData;
            return result;
        }

        /// <summary>
        /// 手机会员積分兑换次卡
        /// </summary>
        /// <param name="purcdedoPayMaster"></param>
        /// <returns></returns>
        public static ResultModel<CustReturnData> PostPointExTimescard(PointExTimescard purcdedoPayMaster)
        {
            ResultModel<CustReturnData> resultModel = new ResultModel<CustReturnData>();
            CustReturnData result = new CustReturnData();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            DrasaRia.Common.JsonFile<PointExTimescard> JsonFiles = new DrasaRia.Common.JsonFile<PointExTimescard>();
            // The exchange request object is serialized whole; there is no URL or token guard
            // before posting.
            string requestJson = JsonFiles.GetJsonString(purcdedoPayMaster);

            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posItemtimes/pointExTimescard", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);
            resultModel.IsSuccess = resultHttp.IsSuccess;

            if (resultHttp.IsSuccess == true)
            {
                if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                {
                    JObject J = JObject.Parse(resultHttp.Data);
                    if (J != null)
                    {
                        result.code = J["code"].ToString();
                        result.msg = J["msg"] + "";
                        result.data = J["data"].ToString();
                        // A reply code of "1" returns early with ErrorMessage set to msg and Data
                        // null, as in custforegiftPay.
                        if (result.code == "1")
                        {
                            resultModel.ErrorMessage = result.msg;
                            return resultModel;
                        }
                    }
                }
                else
                {
                    // The empty-body branch sets code "2" and data "false" but leaves msg unset.
                    result.code = "2";
                    result.data = "false";
                }

            }
            else
            {
                resultModel.ErrorMessage = resultHttp.ErrorMessage;
            }
            resultModel.Data = result;
            return resultModel;
        }
        /// <summary>
        /// 修改会员编码
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="custNewCode"></param>
        /// <param name="StoreName"></param>
        /// <param name="StaffCode"></param>
        /// <returns></returns>
        public static ResultModel<CustReturnData> PostUpdateCustCode(string custid, string custNewCode, string StoreName, string StaffCode)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("PostUpdateCustCode() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }
            // Everything goes in the query string of a GET: custid, custNewCode, StoreName, and
            // StaffCode sent as updateBy.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/changeCustCode?custId={1}&newCustCode={2}&storeName={3}&updateBy={4}", url, custid, custNewCode, StoreName, StaffCode), APICommonData.GetInstance().ReqestAuthorization);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功
            // Only the body is tested, not IsSuccess. A failed call that still returned text is
            // parsed, and an empty body gives code "2" with the transport error message.
            if (!string.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);

                if (J != null)
                {
                    bsModel.Data = new CustReturnData();
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }

            }
            else
            {
                bsModel.Data = new CustReturnData();
                bsModel.Data.code = "2";
                bsModel.Data.data = "";
                bsModel.Data.msg = resultHttp.ErrorMessage;
            }
            return bsModel;
        }

        /// <summary>
        /// Queries one customer's total for a recharge activity and returns the reply's code, data
        /// and msg as strings. A null loginToken returns at once with Data null.
        /// </summary>
        public static ResultModel<CustReturnData> SelectCustrechargeactTotalByCust(string stroreId, string rechargeactId, string custId)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("SelectCustrechargeactTotalByCust() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }


            // Only rechargeactId and custId are sent in the query.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posCustfee/selectCustrechargeactTotalByCust?rechargeactId={1}&custId={2}", url, rechargeactId, custId), APICommonData.GetInstance().ReqestAuthorization);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功
            // An empty body falls back to code "2" with the transport error message; otherwise the
            // reply's fields are copied, with the code key required.
            if (!string.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);

                if (J != null)
                {
                    bsModel.Data = new CustReturnData();
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }

            }
            else
            {
                bsModel.Data = new CustReturnData();
                bsModel.Data.code = "2";
                bsModel.Data.data = "";
                bsModel.Data.msg = resultHttp.ErrorMessage;
            }
            return bsModel;
        }



        /// <summary>
        /// 根据店铺设置，判断是否有效的会员编号计数数据
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosIsUsedCustCodeSelfNumSetting(string storeId)
        {
            ResultModel<CustReturnData> bsModel = new ResultModel<CustReturnData>();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("PosIsUsedCustCodeSelfNumSetting() 获取token失败.");
                bsModel.IsSuccess = false;
                return bsModel;
            }

            // strJson holds a query string rather than JSON; for example, storeId "S1" gives
            // "storeId=S1".
            string strJson = string.Format("storeId={0}",storeId);

            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/generateCustCodeNum?{1}", url, strJson), APICommonData.GetInstance().ReqestAuthorization);

            bsModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功
            // Same body-only test as PostUpdateCustCode: a non-empty reply is parsed regardless of
            // IsSuccess.
            if (!string.IsNullOrEmpty(resultHttp.Data))
            {
                JObject J = JObject.Parse(resultHttp.Data);

                if (J != null)
                {
                    bsModel.Data = new CustReturnData();
                    bsModel.Data.code = J["code"].ToString();
                    bsModel.Data.data = J["data"] + "";
                    bsModel.Data.msg = J["msg"] + "";
                }

            } else
            {
                bsModel.Data = new CustReturnData();
                bsModel.Data.code = "2";
                bsModel.Data.data = "";
                bsModel.Data.msg = resultHttp.ErrorMessage;
            }
            return bsModel;
        }


        /// <summary>
        /// 服务器请求积分数据
        /// </summary>
        /// <param name="storeId">店铺id</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="custCode"></param>
        /// <param name="custName"></param>
        /// <param name="transCode"></param>
        /// <param name="pointType"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>结果实体</returns>
        public ResultModel<ResultComData> GetCustPointLedger(string storeId, int pageSize, int pageIndex, string custCode, string custName, string transCode, string pointType, long startDate, long endDate)
        {
            ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();
            ResultModel<string> resultHttp = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                DrasaRia.TLog.Log.SaveLogByError("GetCustPointLedger() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }
            // pageIndex fills page and pageSize fills limit. The long dates are written as plain
            // digits, and tagName is always sent empty. For example, pageIndex 1 and pageSize 20
            // give "page=1&limit=20&...".
            string strJson = string.Format("page={0}&limit={1}&storeId={2}&custCode={3}&custName={4}&transCode={5}&pointType={6}&startDate={7}&endDate={8}&tagName=",
                pageIndex, pageSize, storeId, custCode, custName, transCode, pointType, startDate, endDate);
            // This endpoint is under /order, like the commission call, and returns pages with sums
            // mapped through GetResultComData.
            resultHttp = InvokingAPI.HttpGet(string.Format("{0}/order/posCustpointledger/pageWithSum?{1}", url, strJson), APICommonData.GetInstance().ReqestAuthorization);

            resultModel.IsSuccess = resultHttp.IsSuccess; //调用服务器接口是否调用成功
            ResultComData resultComData = null;
            if (resultHttp != null && resultHttp.IsSuccess && resultHttp.Data != null)
            {
                JObject J = JObject.Parse(resultHttp.Data);
                if (J != null)
                {
                    resultComData = GetResultComData(J);
                }
            }

            resultModel.Data = resultComData;
            return resultModel;
        }

        /// <summary>
        /// 删除优惠券记录
        /// </summary>
        /// <param name="storeID"></param>
        /// <param name="salesid"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoPostCouponsDel(string storeID, string salesid)
        {
            ResultModel<CustReturnData> resultModel = new ResultModel<CustReturnData>();
            CustReturnData result = new CustReturnData();
            ResultModel<string> resultHttp = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return resultModel;
            }


            DrasaRia.Common.JsonFile<SelectCouponsDel> JsonFiles = new DrasaRia.Common.JsonFile<SelectCouponsDel>();
            // Store id and sales id are wrapped in a SelectCouponsDel so that the body is a JSON
            // object with those two fields.
            SelectCouponsDel selectCoupons = new SelectCouponsDel();
            selectCoupons.storeId = storeID;
            selectCoupons.salesId = salesid;
            string requestJson = JsonFiles.GetJsonString(selectCoupons);


            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posCoupondetail/couponsDel", url), APICommonData.GetInstance().ReqestAuthorization, requestJson,false);
            resultModel.IsSuccess = resultHttp.IsSuccess;
            // Failures here use code "1" rather than "2". A transport failure puts the error
            // message in both ErrorMessage and msg, and an empty body gives data "false" with a
            // fixed message.
            if (resultHttp.IsSuccess == true)
            {
                if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                {
                    JObject J = JObject.Parse(resultHttp.Data);
                    if (J != null)
                    {
                        result.code = J["code"].ToString();
                        result.data = J["data"] + "";
                        result.msg = J["msg"] + "";
                    }

                } else
                {
                    result.code = "1";  
                    result.data = "false";
                    result.msg = "查询优惠券记录失败";
                }

            } else
            {
                resultModel.ErrorMessage = resultHttp.ErrorMessage;
                result.code = "1";
                result.msg = resultHttp.ErrorMessage;
            }
            resultModel.Data = result;
            return resultModel;
        }


        /// <summary>
        /// 预付卡设置密码
        /// </summary>
        /// <returns></returns>
        public ResultModel<CustReturnData> PostPreCardUpdatePwd(string ID,string pwd)
        {
            ResultModel<CustReturnData> resultModel = new ResultModel<CustReturnData>();
            CustReturnData result = new CustReturnData();
            ResultModel<string> resultHttp = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return resultModel;
            }


            DrasaRia.Common.JsonFile<List<UpdatePreCardDetails>> JsonFiles = new DrasaRia.Common.JsonFile<List<UpdatePreCardDetails>>();
            // The single id and password pair is wrapped in a one-element list, so the body is a
            // JSON array holding one object.
            List<UpdatePreCardDetails> updatePreCards = new List<UpdatePreCardDetails>();
            UpdatePreCardDetails updatepwd = new UpdatePreCardDetails();
            updatepwd.id = ID;
            updatepwd.prepaidPass = pwd;
            updatePreCards.Add(updatepwd);
            string requestJson = JsonFiles.GetJsonString(updatePreCards);


            resultHttp = InvokingAPI.HttpPost(string.Format("{0}/api/posPrecarddetail/updatePreCardPwd", url), APICommonData.GetInstance().ReqestAuthorization, requestJson, false);
            resultModel.IsSuccess = resultHttp.IsSuccess;
            // On a transport failure, code "1" and the error message are set on both result and
            // ErrorMessage. An empty body gives code "1", data "false" and a fixed failure
            // message.
            if (resultHttp.IsSuccess == true)
            {
                if (resultHttp.Data != null && !string.IsNullOrEmpty(resultHttp.Data))
                {
                    JObject J = JObject.Parse(resultHttp.Data);
                    if (J != null)
                    {
                        result.code = J["code"].ToString();
                        result.data = J["data"] + "";
                        result.msg = J["msg"] + "";
                    }

                }
                else
                {
                    result.code = "1";
                    result.data = "false";
                    result.msg = "预付卡密码修改失败";
                }

            }
            else
            {
                resultModel.ErrorMessage = resultHttp.ErrorMessage;
                result.code = "1";
                result.msg = resultHttp.ErrorMessage;
            }
            resultModel.Data = result;
            return resultModel;
        }

    }
}
