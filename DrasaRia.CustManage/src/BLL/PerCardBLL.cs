/*
 * Calls a remote HTTP service for prepaid cards: it lists cards and card headers, buys and spends
 * on cards, looks up the ledger rows of one transaction, and pages the card ledger. Each HTTP
 * helper reads the base URL and the authorization value from the APICommonData singleton and sends
 * a GET, or a JSON POST, through InvokingAPI. The result is a ResultModel whose IsSuccess copies
 * the transport result. The GET page helpers deserialize the whole body into a page entity. The
 * buy, spend and lookup helpers parse the body as a JObject, read its code, msg and data members,
 * and treat code "1" as a service-side failure. GetRSA separately turns card details into compact
 * JSON and encrypts it with the shared RSA public key.
 */
using DrasaRia.API;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.CustManage.BLL
{
    public class PerCardBLL
    {
        /// <summary>
        /// 获取预付卡信息
        /// </summary>
        public static ResultModel<ReturnPerCardMaster> GetPrecardList(String storeId, String prepaidNo, String startPrepaidNo,String endPrepaidNo, String isSales, String startSalesDate, String endSalesDate, String prepaidId, String custId)
        {
            ResultModel<String> resultModel = new ResultModel<String>();
            // The typed result returned to the caller. Its Data is assigned only when the call
            // succeeds and returns a body.
            ResultModel<ReturnPerCardMaster> resultPrecard = new ResultModel<ReturnPerCardMaster>();
            String url = APICommonData.GetInstance().HttpURLYunExchange;
            // An empty base URL returns a failed result at once, before any request is made.
            if (String.IsNullOrEmpty(url))
            {
                resultPrecard.IsSuccess = false;
                resultPrecard.ErrorMessage = "请求url为空.";
                return resultPrecard;
            }

            String ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // All nine filters are put into the query string by String.Format, and a null argument
            // becomes an empty value. For example, storeId "S01" with every other filter null
            // sends
            // "/api/posPrecarddetail/page?storeId=S01&prepaidNo=&startPrepaidNo=&...&custId=".
            resultModel = InvokingAPI.HttpGet(url + String.Format("/api/posPrecarddetail/page?storeId={0}&prepaidNo={1}&startPrepaidNo={2}&endPrepaidNo={3}&isSales={4}&startSalesDate={5}&endSalesDate={6}&prepaidId={7}&custId={8}", storeId, prepaidNo, startPrepaidNo, endPrepaidNo, isSales, startSalesDate, endSalesDate, prepaidId, custId), ReqestAuthorization);
            // IsSuccess mirrors the transport result, so a successful call with no body still
            // reports success with Data left unset.
            resultPrecard.IsSuccess = resultModel.IsSuccess;
            if (resultModel != null && resultModel.IsSuccess)
            {
                if (resultModel.Data != null)
                {
                    // The raw body is deserialized as a whole into ReturnPerCardMaster through the
                    // shared JsonFile helper.
                    var returnPerCardMaster = new DrasaRia.Common.JsonFile<ReturnPerCardMaster>().GetInstanceByStr(resultModel.Data.ToString());
                    resultPrecard.Data = returnPerCardMaster;
                }
            }
            else
            {
                // On a failed call, the transport's error text is passed through unchanged.
                resultPrecard.ErrorMessage = resultModel.ErrorMessage;
            }

            return resultPrecard;
        }

        /// <summary>
        /// 获取预付卡总信息
        /// </summary>
        public static ResultModel<ReturnPerCardHMaster> GetPrecardH(String storeId, String isExpired, String fuzzySearch)
        {
            ResultModel<String> resultModel = new ResultModel<String>();
            ResultModel<ReturnPerCardHMaster> resultPrecard = new ResultModel<ReturnPerCardHMaster>();
            // Same URL guard and result mapping as GetPrecardList, but against the card header
            // page.
            String url = APICommonData.GetInstance().HttpURLYunExchange;
            if (String.IsNullOrEmpty(url))
            {
                resultPrecard.IsSuccess = false;
                resultPrecard.ErrorMessage = "请求url为空.";
                return resultPrecard;
            }

            String ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // For example, storeId "S01", isExpired "0" and fuzzySearch null end the request in
            // "?storeId=S01&isExpired=0&fuzzySearch=".
            resultModel = InvokingAPI.HttpGet(url + String.Format("/api/posPrecardh/page?storeId={0}&isExpired={1}&fuzzySearch={2}", storeId, isExpired, fuzzySearch), ReqestAuthorization);
            resultPrecard.IsSuccess = resultModel.IsSuccess;
            if (resultModel != null && resultModel.IsSuccess)
            {
                if (resultModel.Data != null)
                {
                    // The page body maps onto ReturnPerCardHMaster, whose content holds the
                    // PerCardHData rows.
                    var returnPerCardMaster = new DrasaRia.Common.JsonFile<ReturnPerCardHMaster>().GetInstanceByStr(resultModel.Data.ToString());
                    resultPrecard.Data = returnPerCardMaster;
                }
            }
            else
            {
                resultPrecard.ErrorMessage = resultModel.ErrorMessage;
            }

            return resultPrecard;
        }

        /// <summary>
        /// 预付卡购买
        /// </summary>
        public static ResultModel<CustReturnData> BuyPreCard(buyPreCardMaster buyPreCardMaster)
        {
            ResultModel<CustReturnData> resultModelReturn = new ResultModel<CustReturnData>();
            CustReturnData custReturnData = new CustReturnData();
            ResultModel<String> resultModel = new ResultModel<string>();
            // The URL is not checked for emptiness here. An empty setting gives the path
            // "/api/posPrecardh/doBuyPreCard" with no host.
            String url = APICommonData.GetInstance().HttpURLYunExchange;
            // The purchase entity is serialized to JSON and posted as the request body.
            String JsonData = new DrasaRia.Common.JsonFile<buyPreCardMaster>().GetJsonString(buyPreCardMaster);
            resultModel = InvokingAPI.HttpPost(string.Format("{0}/api/posPrecardh/doBuyPreCard", url), APICommonData.GetInstance().ReqestAuthorization, JsonData, false);  //支付入参
            resultModelReturn.IsSuccess = resultModel.IsSuccess;
            if (resultModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultModel.Data))
                {
                    // The body must be a JSON object with code and data members, because ToString
                    // is called on them directly. A missing msg goes through string.Concat and
                    // becomes an empty string.
                    var resultIn = JObject.Parse(resultModel.Data); //被转换的Json字符串
                    if (resultIn != null)
                    {
                        custReturnData.code = resultIn["code"].ToString();
                        custReturnData.msg = string.Concat(resultIn["msg"]);
                        // data is kept as its JSON text rather than mapped to a type.
                        custReturnData.data = resultIn["data"].ToString();
                        // Code "1" means the service refused the purchase. The message goes to
                        // ErrorMessage and the method returns at once, with IsSuccess still true
                        // and Data unset, so callers must check ErrorMessage as well as IsSuccess.
                        if (custReturnData.code == "1")
                        {
                            resultModelReturn.ErrorMessage = custReturnData.msg;
                            return resultModelReturn;
                        }
                    }

                }
                else
                {
                    // A successful call with an empty body is reported as a failed purchase
                    // through code "2", data "false" and a fixed message, while IsSuccess stays
                    // true.
                    custReturnData.code = "2";
                    custReturnData.data = "false";
                    custReturnData.msg = "购买失败";
                }
            }
            else
            {
                resultModelReturn.ErrorMessage = resultModel.ErrorMessage;
            }
            // Reached on every path except code "1". After a transport failure, Data holds a
            // CustReturnData with no fields assigned here.
            resultModelReturn.Data = custReturnData;

            return resultModelReturn;
        }

        /// <summary>
        ///预付卡消费
        /// </summary>
        public static ResultModel<preCardPayMaster<posPrecardledgerList>> DoUsePreCard(doUsePreCardMaster doUsePreCard)
        {
            // Any exception in this block returns null, including a parse error or a missing code,
            // data or errorCode member. The exception is logged with its full text, so callers
            // must test for null before reading IsSuccess.
            try
            {
                ResultModel<preCardPayMaster<posPrecardledgerList>> resultModelReturn = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
                preCardPayMaster<posPrecardledgerList> preCardPayMaster = new preCardPayMaster<posPrecardledgerList>();
                ResultModel<String> resultModel = new ResultModel<string>();
                String url = APICommonData.GetInstance().HttpURLYunExchange;
                String JsonData = new DrasaRia.Common.JsonFile<doUsePreCardMaster>().GetJsonString(doUsePreCard);

                // The request JSON is logged before it is sent.
                Log.SaveLogByAPI(string.Format("调预付卡消费接口,请求参数:{0}", JsonData));

                resultModel = InvokingAPI.HttpPost(string.Format("{0}/api/posPrecardh/doUsePreCard", url), APICommonData.GetInstance().ReqestAuthorization, JsonData, false); //支付入参
                resultModelReturn.IsSuccess = resultModel.IsSuccess;
                if (resultModel.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(resultModel.Data))
                    {
                        var resultIn = JObject.Parse(resultModel.Data); //被转换的Json字符串
                        if (resultIn != null)
                        {
                            preCardPayMaster.code = resultIn["code"].ToString();
                            preCardPayMaster.msg = string.Concat(resultIn["msg"]);
                            String tmpDate = resultIn["data"].ToString();
                            // Ledger rows are read only when data has a non-empty
                            // posPrecardledgerList member. Otherwise posPrecardledgerList keeps
                            // the value it had when preCardPayMaster was created.
                            if (tmpDate != null && tmpDate != "" && resultIn["data"]["posPrecardledgerList"] != null && resultIn["data"]["posPrecardledgerList"].ToString() != "")
                            {
                                // Json.NET maps each array element onto posPrecardledgerList by
                                // property name.
                                preCardPayMaster.posPrecardledgerList = resultIn["data"]["posPrecardledgerList"].ToObject<List<posPrecardledgerList>>();
                            }
                            // Unlike BuyPreCard, code "1" does not return early. ErrorMessage and
                            // ErrorCode are filled from msg and errorCode, and any ledger rows
                            // already read are still returned and logged.
                            if (preCardPayMaster.code == "1")
                            {
                                resultModelReturn.ErrorMessage = preCardPayMaster.msg;
                                resultModelReturn.ErrorCode = resultIn["errorCode"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // A successful call with an empty body becomes code "2" with no ledger
                        // rows and a fixed message, while IsSuccess stays true.
                        preCardPayMaster.code = "2";
                        preCardPayMaster.posPrecardledgerList = null;
                        preCardPayMaster.msg = "消费失败";
                    }
                }
                else
                {
                    resultModelReturn.ErrorMessage = resultModel.ErrorMessage;
                }
                resultModelReturn.Data = preCardPayMaster;
                // The whole result, success or failure, is serialized and logged before returning.
                var ResultData = new DrasaRia.Common.JsonFile<ResultModel<preCardPayMaster<posPrecardledgerList>>>().GetJsonString(resultModelReturn);
                Log.SaveLogByAPI(string.Format("调预付卡消费接口,返回参数:{0}", ResultData));

                return resultModelReturn;
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("调预付卡消费接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
           
        }

        /// <summary>
        ///预付卡查询返回某笔交易后的余额变化
        /// </summary>
        public static ResultModel<preCardPayMaster<posPrecardledgerList>> GetByTransId(String storeId, String transId)
        {
            try
            {
                ResultModel<String> resultModel = new ResultModel<String>();
                ResultModel<preCardPayMaster<posPrecardledgerList>> resultTicket = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
                preCardPayMaster<posPrecardledgerList> preCardPayMaster = new preCardPayMaster<posPrecardledgerList>();
                String url = APICommonData.GetInstance().HttpURLYunExchange;
                // The URL check sits inside the try, so this early return skips the result log at
                // the end.
                if (String.IsNullOrEmpty(url))
                {
                    resultTicket.IsSuccess = false;
                    resultTicket.ErrorMessage = "请求url为空.";
                    return resultTicket;
                }

                String ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
                // For example, storeId "S01" and transId "T9" request
                // "/api/posPrecardh/getByTransId?storeId=S01&transId=T9".
                resultModel = InvokingAPI.HttpGet(url + String.Format("/api/posPrecardh/getByTransId?storeId={0}&transId={1}", storeId, transId), ReqestAuthorization);
                resultTicket.IsSuccess = resultModel.IsSuccess;
                if (resultModel != null && resultModel.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(resultModel.Data))
                    {
                        var resultIn = JObject.Parse(resultModel.Data); //被转换的Json字符串
                        if (resultIn != null)
                        {
                            preCardPayMaster.code = resultIn["code"].ToString();
                            preCardPayMaster.msg = string.Concat(resultIn["msg"]);
                            // Here data must be the ledger array itself, not an object that wraps
                            // posPrecardledgerList as in DoUsePreCard.
                            if (resultIn["data"] != null)
                            {
                                preCardPayMaster.posPrecardledgerList = resultIn["data"].ToObject<List<posPrecardledgerList>>();
                            }
                            // Code "1" returns at once with ErrorMessage set and Data unset. This
                            // path also skips the result log below.
                            if (preCardPayMaster.code == "1")
                            {
                                resultTicket.ErrorMessage = preCardPayMaster.msg;
                                return resultTicket;
                            }
                        }
                    }
                    else
                    {
                        // An empty body becomes code "2" with no ledger rows and a fixed message,
                        // while IsSuccess stays true.
                        preCardPayMaster.code = "2";
                        preCardPayMaster.posPrecardledgerList = null;
                        preCardPayMaster.msg = "查询失败";
                    }

                }
                else
                {
                    resultTicket.ErrorMessage = resultModel.ErrorMessage;
                }
                resultTicket.Data = preCardPayMaster;
                var ResultData = new DrasaRia.Common.JsonFile<ResultModel<preCardPayMaster<posPrecardledgerList>>>().GetJsonString(resultTicket);
                Log.SaveLogByAPI(string.Format("调预付卡调单接口,返回参数:{0}", ResultData));

                return resultTicket;
            }
            catch (Exception ex)
            {
                // Only the fixed relative endpoint is logged, not the query values, and the caller
                // receives null.
                Log.SaveLogByAPI(string.Format("调预付卡查询接口失败,请求URL:{0},错误描述:{1}", "api/posPrecardh/getByTransId", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        ///分页获取预付卡流水信息
        /// </summary>
        public static ResultModel<ReturnPreCardLedgerMaster> GetPrecardledger(String storeId, String prepaidNo, String transType, int page, int limit)
        {
            ResultModel<String> resultModel = new ResultModel<String>();
            ResultModel<ReturnPreCardLedgerMaster> resultPrecard = new ResultModel<ReturnPreCardLedgerMaster>();
            String url = APICommonData.GetInstance().HttpURLYunExchange;
            if (String.IsNullOrEmpty(url))
            {
                resultPrecard.IsSuccess = false;
                resultPrecard.ErrorMessage = "请求url为空.";
                return resultPrecard;
            }

            String ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // page and limit are ints written straight into the query. For example, page 2 with
            // limit 20 adds "&page=2&limit=20".
            resultModel = InvokingAPI.HttpGet(url + String.Format("/api/posPrecardledger/page?storeId={0}&prepaidNo={1}&transType={2}&page={3}&limit={4}", storeId, prepaidNo, transType, page, limit), ReqestAuthorization);
            resultPrecard.IsSuccess = resultModel.IsSuccess;
            if (resultModel != null && resultModel.IsSuccess)
            {
                if (resultModel.Data != null)
                {
                    // The whole body is deserialized into ReturnPreCardLedgerMaster.
                    var returnPreCard = new DrasaRia.Common.JsonFile<ReturnPreCardLedgerMaster>().GetInstanceByStr(resultModel.Data.ToString());
                    resultPrecard.Data = returnPreCard;
                }
            }
            else
            {
                resultPrecard.ErrorMessage = resultModel.ErrorMessage;
            }

            return resultPrecard;
        }

        #region RSA加密方法
        /// <summary>
        /// Serializes the detail list to JSON and removes every carriage return, line feed and
        /// space before passing it to RsaSectionEncrypt with RSAPublicKey. Spaces inside string
        /// values are removed too, so a value "A B" is encrypted as "AB".
        /// </summary>
        public static string GetRSA(List<dopreCardDetail> objdopreCardDetail)
        {
            return DrasaRia.CommonTool.CommonAPI.RsaSectionEncrypt(new DrasaRia.Common.JsonFile<List<dopreCardDetail>>().GetJsonString(objdopreCardDetail).Replace("\r", "").Replace("\n", "").Replace(" ", ""), DrasaRia.CommonTool.CommonAPI.RSAPublicKey);
        }
        #endregion
    }
}
