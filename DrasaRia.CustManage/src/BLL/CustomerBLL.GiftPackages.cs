/*
 * Wraps the cloud service's member endpoints: posting and reading gift package ledgers, adjusting
 * points, deleting grades and members, changing and resetting passwords, querying recharge
 * activities and gift packages, uploading and listing exchange items, and paging item-times
 * records. Each public method reads the base URL and the authorization value from the
 * APICommonData singleton and first checks either the login token or the URL. It then builds a
 * body with JsonFile, a query string or hand-written JSON, calls one InvokingAPI verb, and copies
 * the response's code, msg and data into a result model. The private helpers serialize small
 * payloads to compact JSON and encrypt them with CommonAPI's RSA public key; GetPasRSA supplies
 * CustChangePassword's sign field. No state is shared between calls beyond the singleton.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DrasaRia.CustManage.BLL
{
    public partial class CustomerBLL
    {
        /// <summary>
        /// POS礼包交易上账
        /// </summary>
        /// <param name="crlmModel"></param>
        /// <returns></returns>
        public ResultModel<CustResultJosnToData> PosCustGiftpackage(CustgiftpackageledgerMaster crlmModel)
        {
            // Past the token check, Data is always assigned at the end, so callers get a non-null
            // CustResultJosnToData even when the HTTP call fails; only the early token return
            // leaves Data unset.
            ResultModel<CustResultJosnToData> rt = new ResultModel<CustResultJosnToData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();

            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // Returns before any network call when no login token is held. The base URL read just
            // above is not checked for emptiness here.
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("礼包posCustgiftpackage/orderPay 获取token失败.");
                rt.IsSuccess = false;
                rt.ErrorMessage = "礼包接口获取token失败";
                return rt;
            }

            // The ledger is nested in a CustGiftpackageledger wrapper, so the posted JSON carries
            // it under the wrapper's giftpackageledger member rather than at the top level.
            CustGiftpackageledger crl = new CustGiftpackageledger();
            crl.giftpackageledger = crlmModel;
            string param = new JsonFile<CustGiftpackageledger>().GetJsonString(crl);

            rtStrModel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustgiftpackage/orderPay", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param, false);

            // IsSuccess mirrors only the transport result. A business failure, meaning any code
            // other than "0", still leaves IsSuccess true, so callers must also inspect Data.code.
            rt.IsSuccess = rtStrModel.IsSuccess;
            CustResultJosnToData custResult = new CustResultJosnToData();
            if (rtStrModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rtStrModel.Data))
                {
                    JObject jsonResult = JObject.Parse(rtStrModel.Data);
                    if (null != jsonResult)
                    {
                        // code is read with ToString() and throws if the key is absent, while msg
                        // and errorCode use + "" so that a missing key becomes an empty string.
                        custResult.code = jsonResult["code"].ToString();
                        // A placeholder CustMaster is created so that rechargeNo and the two
                        // ledgers below have an object to attach to even when the response has no
                        // customer.
                        custResult.data = new CustMaster();
                        custResult.msg = jsonResult["msg"] + "";
                        custResult.errorCode = jsonResult["errorCode"] + "";

                        // Only code "0" fills the payload. Any other code returns just code, msg
                        // and errorCode on an empty CustMaster.
                        if (jsonResult["code"].ToString().Equals("0"))
                        {
                            // Concatenating with "" turns both a missing data key and a JSON null
                            // into "", so either one skips the payload parsing.
                            if (!string.IsNullOrEmpty(jsonResult["data"] + ""))
                            {
                                // The customer must replace the placeholder before the optional
                                // fields below are set. Swapping custResult.data after them would
                                // discard rechargeNo and the ledgers.
                                if (null != jsonResult["data"]["customer"])
                                {
                                    custResult.data = jsonResult["data"]["customer"].ToObject<CustMaster>();
                                }

                                // Each of the three following fields is optional and is copied
                                // only when its key is present under data.
                                if (null != jsonResult["data"]["rechargeNo"])
                                {
                                    custResult.data.rechargeNo = jsonResult["data"]["rechargeNo"].ToString(); 
                                }

                                if (null != jsonResult["data"]["posCustgiftpackageledger"])
                                {
                                    custResult.data.posCustgiftpackageledger = jsonResult["data"]["posCustgiftpackageledger"].ToObject<CustgiftpackageledgerMaster>(); 
                                }

                                if (null != jsonResult["data"]["posCustrechargeledger"])
                                {
                                    custResult.data.posCustrechargeledger = jsonResult["data"]["posCustrechargeledger"].ToObject<CustRechargeLedgerMaster>();   
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //处理错误返回值
                rt.IsSuccess = false;
                // Transport errors pass through unchanged, so callers see the HTTP layer's message
                // and code and no server envelope.
                rt.ErrorMessage = rtStrModel.ErrorMessage;
                rt.ErrorCode = rtStrModel.ErrorCode;
            }
            rt.Data = custResult;
            return rt;
        }

        /// <summary>
        /// 根据id获取礼包账单信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ledger">返回获取的</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> GetCustGiftPackageledger(string Id, ref CustgiftpackageledgerMaster ledger)
        {
            // The caller receives the ledger through the ref parameter, and the envelope fields
            // come back in Data.
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            CustReturnData custResult = new CustReturnData();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // ledger is cleared first, so every path leaves it null unless a successful parse
            // replaces it, including the empty-URL return just below.
            ledger = null;
            // This method checks for an empty base URL rather than a missing token and returns
            // before any request is made.
            if (string.IsNullOrEmpty(HttpURLYun))
            {
                rt.IsSuccess = false;
                rt.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rt;
            }

            rtStrModel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustgiftpackageledger/get?id={1}", HttpURLYun, Id), APICommonData.GetInstance().ReqestAuthorization);

            // As in the other calls, IsSuccess reflects only the transport, and the server's
            // verdict is in Data.code.
            rt.IsSuccess = rtStrModel.IsSuccess;
            if (rtStrModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rtStrModel.Data))
                {
                    JObject jsonResult = JObject.Parse(rtStrModel.Data);
                    if (null != jsonResult)
                    {
                        custResult.code = jsonResult["code"].ToString();
                        // Property("data") separates an absent key, which becomes "", from a
                        // present one. A present object is rendered as its JSON text, which the
                        // next step deserializes into the ledger.
                        custResult.data = jsonResult.Property("data") == null ? "" : jsonResult["data"] + "";
                        custResult.msg = jsonResult["msg"] + "";
                        custResult.errorCode = jsonResult["errorCode"] + "";

                        // The ledger is built only when code is "0" and data is non-empty.
                        // Otherwise it stays null from the reset above.
                        if (custResult.code.Equals("0") && !string.IsNullOrEmpty(custResult.data))
                        {
                            JsonFile<CustgiftpackageledgerMaster> jfd = new JsonFile<CustgiftpackageledgerMaster>();
                            ledger = jfd.GetInstanceByStr(custResult.data);
                        }
                        if (custResult.code.Equals("1"))
                        {
                            custResult.errorCode = jsonResult.Property("errorCode") == null ? "" : jsonResult["errorCode"] + "";
                        }
                    }
                }
            }
            else
            {
                //处理错误返回值 HTTP 错误
                custResult.msg = rtStrModel.ErrorMessage;
            }
            // Data is set on every path after the URL check. On an HTTP failure only msg is
            // filled, taken from the transport error, and code stays unset.
            rt.Data = custResult;
            return rt;
        }
        

        /// <summary>
        /// 冲减积分
        /// </summary>
        /// <param name="custId">会员ID</param>
        /// <param name="adjustPointNum">调整积分大小</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public ResultModel<CustResultJosnToData> PosCustPointBlanking(string custId, string adjustPointNum, string remark)
        {
            // The point adjustment reuses the gift package result type but fills only code and msg
            // from the response.
            ResultModel<CustResultJosnToData> rt = new ResultModel<CustResultJosnToData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();

            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // Without a login token the method returns before sending, with IsSuccess false and an
            // explanatory message.
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("冲减积分posCustfee/adjustCustPoint 获取token失败.");
                rt.IsSuccess = false;
                rt.ErrorMessage = "冲减积分接口获取token失败";
                return rt;
            }
            // All three body fields are strings. adjustPointNum is forwarded exactly as given,
            // with no numeric parsing or sign handling here.
            CustPointBlankingJson cpm = new CustPointBlankingJson();
            cpm.custId = custId;
            cpm.adjustPointNum = adjustPointNum;
            cpm.remark = remark;
            string param = new JsonFile<CustPointBlankingJson>().GetJsonString(cpm);

            rtStrModel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustfee/adjustCustPoint", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param, false);

            rt.IsSuccess = rtStrModel.IsSuccess;
            CustResultJosnToData custResult = new CustResultJosnToData();
            if (rtStrModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rtStrModel.Data))
                {
                    JObject jsonResult = JObject.Parse(rtStrModel.Data);
                    if (null != jsonResult)
                    {
                        // data is always a fresh empty CustMaster whatever the response holds, so
                        // this call never returns updated member data.
                        custResult.code = jsonResult["code"].ToString();
                        custResult.data = new CustMaster();
                        custResult.msg = jsonResult["msg"] + "";
                    }
                }
                else
                {

                    // A successful transport with an empty body shows a message box and logs. rt
                    // stays IsSuccess true and Data keeps a null code.
                    DrasaRiaMessageBox.ShowMsg(rtStrModel.ErrorMessage);

                    Log.SaveLogByError("api/posCustfee/adjustCustPoint 此接口：" + rtStrModel.ErrorMessage);
                }
            }
            else
            {
                //处理错误返回值
                rt.IsSuccess = false;
                // On transport failure the HTTP layer's message and code are copied and Data is
                // still an empty CustResultJosnToData.
                rt.ErrorMessage = rtStrModel.ErrorMessage;
                rt.ErrorCode = rtStrModel.ErrorCode;
            }
            rt.Data = custResult;
            return rt;
        }

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="crl"></param>
        /// <returns></returns>
        private string GetRSA(CustRechargeLedgerMaster crl)
        {
            // The encrypted payload holds only the ledger id, freeAmt and rechargeAmt.
            CustRSA crsa = new CustRSA()
            {
                rechargeledgerId = crl.id,
                freeAmt = crl.freeAmt,
                rechargeAmt = crl.rechargeAmt
            };

            // CR, LF and every space are stripped to get compact JSON. The space removal also
            // applies inside string values, so "a b" is encrypted as "ab".
            string jsonCustrsa = new JsonFile<CustRSA>().GetJsonString(crsa).Replace("\r", "").Replace("\n", "").Replace(" ", "");
            
            // RSAEncrypt takes the key first and the text second. The card helper below uses
            // RsaSectionEncrypt, which takes its arguments in the opposite order.
            string rsaStr = CommonAPI.RSAEncrypt(CommonAPI.RSAPublicKey, jsonCustrsa);
            return rsaStr;
        }

        /// <summary>
        /// 储值卡RSA密码
        /// </summary>
        /// <param name="crl"></param>
        /// <returns></returns>
        private string ShoppingCardRSA(CustRechargeLedgerMaster crl)
        {
            // Returns null when there are no card payments or when none of them has PayCode "GWK".
            // Otherwise it returns the encrypted list.
            if (crl.custCardPays != null && crl.custCardPays.Count > 0)
            {
                List<CustCardPay> listCustCardPay = crl.custCardPays.FindAll(card => card.PayCode.Equals("GWK"));
                if (listCustCardPay == null || listCustCardPay.Count <= 0) return null;
                List<CardsPay> cardsPays = new List<CardsPay>();
                listCustCardPay.ForEach(p =>
                {
                    // The amount is negated for each matching card, so a PayAmt of 50 is sent as
                    // payAmt -50.
                    CardsPay cardpay = new CardsPay() { custCardId = p.CustCardId, payAmt = -p.PayAmt };
                    cardsPays.Add(cardpay);
                });
                string jsonCustrsa = new JsonFile<List<CardsPay>>().GetJsonString(cardsPays).Replace("\r", "").Replace("\n", "").Replace(" ", "");
                // The argument order here is text then key, the reverse of RSAEncrypt above.
                string rsaStr = CommonAPI.RsaSectionEncrypt(jsonCustrsa, CommonAPI.RSAPublicKey);
                return rsaStr;
            }
            return null;
        }

        private string GetPasRSA(string orgPas, string newPas)
        {
            // The original and new passwords are encrypted together as one JSON object. The
            // resulting string becomes CustChangePassword's sign, so the passwords never travel in
            // clear fields.
            CustPassRSA crsa = new CustPassRSA()
            {
                originalPass = orgPas,
                newPassword = newPas
            };
            string jsonCustrsa = new JsonFile<CustPassRSA>().GetJsonString(crsa).Replace("\r", "").Replace("\n", "").Replace(" ", "");
            string rsaStr = CommonAPI.RSAEncrypt(CommonAPI.RSAPublicKey, jsonCustrsa);
            return rsaStr;
        }

        /// <summary>
        /// 删除会员等级
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DelCustGrade(string[] ids)
        {
            // On a missing token the method returns IsSuccess false with no ErrorMessage and a
            // null Data.
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("posCustGrade/del() 获取token失败.");
                rt.IsSuccess = false;
                return rt;
            }
            // The ids are serialized as a JSON array and sent as the body of a DELETE request. For
            // example, { "a", "b" } is sent as ["a","b"].
            string param = new JsonFile<string[]>().GetJsonString(ids);
            rtStrModel = InvokingAPI.HttpDelete(string.Format("{0}/api/posCustgrade/del", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param);
            rt.IsSuccess = rtStrModel.IsSuccess;
            // The body is parsed whether or not the transport succeeded, so an error response that
            // carries JSON still yields the server's code and msg.
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }

            }
            else
            {
                // An empty body produces a local envelope with code "2", data "false" and the
                // transport message. Callers can tell it from a server reply by this code.
                rt.Data = new CustReturnData();
                rt.Data.code = "2";
                rt.Data.data = "false";
                rt.Data.msg = rtStrModel.ErrorMessage;
            }
            return rt;
        }

        /// <summary>
        /// 删除会员
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DelCustomer(string[] ids)
        {
            // This method has the same flow as DelCustGrade, but the DELETE goes to the
            // posCustomer endpoint.
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("posCustomer/del() 获取token失败.");
                rt.IsSuccess = false;
                return rt;
            }
            string param = new JsonFile<string[]>().GetJsonString(ids);
            rtStrModel = InvokingAPI.HttpDelete(string.Format("{0}/api/posCustomer/del", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param);
            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }

            }
            else
            {
                rt.Data = new CustReturnData();
                rt.Data.code = "2";
                rt.Data.data = "false";
                rt.Data.msg = rtStrModel.ErrorMessage;
            }
            return rt;
        }

        /// <summary>
        /// 密码更合
        /// </summary>
        /// <param name="id"></param>
        /// <param name="orgPass"></param>
        /// <param name="newPass"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> CustChangePassword(string id, string orgPass, string newPass)
        {
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // Without a login token the method returns before encrypting or sending anything.
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("changepwd() 获取token失败.");
                rt.IsSuccess = false;
                rt.ErrorMessage = "changepwd() 获取token失败.";
                return rt;
            }
            CustPassJosn cpm = new CustPassJosn();
            // Only the passwords are encrypted through GetPasRSA. custId is sent in clear beside
            // the sign.
            cpm.sign = GetPasRSA(orgPass, newPass);
            cpm.custId = id;
            string param = new JsonFile<CustPassJosn>().GetJsonString(cpm);

            rtStrModel = InvokingAPI.HttpPut(string.Format("{0}/api/posCustomer/changepwd", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param);
            rt.IsSuccess = rtStrModel.IsSuccess;
            // There is no else branch here, so an empty body leaves Data null and callers must
            // null-check it before reading code.
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }

            }

            return rt;
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="custId"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> ResetPassword(string custId)
        {
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // This method checks the base URL, not the login token, before sending.
            if (string.IsNullOrEmpty(HttpURLYun))
            {
                Log.SaveLogByError("resetpwd() 获取token失败.");
                rt.IsSuccess = false;
                rt.ErrorMessage = "resetpwd() 获取token失败.";
                return rt;
            }
            // custId is sent as the raw PUT body, not wrapped in a JSON object.
            rtStrModel = InvokingAPI.HttpPut(string.Format("{0}/api/posCustomer/resetpwd", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, custId);

            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }
            }
            else
            {
                //异常处理
                CustReturnData cr = new CustReturnData();
                // In the empty-body case code is set to "2" and msg carries the transport error,
                // while data is left unset.
                rt.Data = cr;
                rt.Data.code = "2";
                rt.Data.msg = rtStrModel.ErrorMessage;
            }
            return rt;
        }


        /// <summary>
        /// This method follows the same flow as ResetPassword, but posts a JSON object with the id
        /// and the UpPwdType value to the resetPwdNew endpoint.
        /// </summary>
        public ResultModel<CustReturnData> ResetPasswordNew(string custId, string UpPwdType)
        {
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(HttpURLYun))
            {
                Log.SaveLogByError("resetpwd() 获取token失败.");
                rt.IsSuccess = false;
                rt.ErrorMessage = "resetpwd() 获取token失败.";
                return rt;
            }
            // UpPwdType is sent under the isEmptyPaswsword member as given, with no validation
            // here.
            resetPwdNew crsa = new resetPwdNew()
            {
                id = custId,
                isEmptyPaswsword = UpPwdType
            };
            string param = new JsonFile<resetPwdNew>().GetJsonString(crsa);
           
            rtStrModel = InvokingAPI.HttpPut(string.Format("{0}/api/posCustomer/resetPwdNew", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param);

            // The result handling matches ResetPassword, including code "2" with the transport
            // message when the body is empty.
            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }
            }
            else
            {
                //异常处理
                CustReturnData cr = new CustReturnData();
                rt.Data = cr;
                rt.Data.code = "2";
                rt.Data.msg = rtStrModel.ErrorMessage;
            }
            return rt;
        }

        /// <summary>
        /// 会员充值活动查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public ResultModel<CustReturnActData> GetCustreactStore(string strWhere,string rechargeType)
        {
            ResultModel<CustReturnActData> rt = new ResultModel<CustReturnActData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("posCustreactstore() 会员充值活动查询 获取token失败.");
                rtStrModel.IsSuccess = false;

            }

            // strWhere is placed in the path segment after get/, and rechargeType is placed in the
            // query string.
            rtStrModel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustreactstore/get/{1}?rechargeType={2}", HttpURLYun, strWhere, rechargeType), APICommonData.GetInstance().ReqestAuthorization);

            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    // Data is assigned before the code check, so a code other than "0" still
                    // returns an empty activity list rather than null.
                    CustReturnActData csrd = new CustReturnActData();
                    csrd.code = jsonResult["code"].ToString();
                    csrd.data = new List<CustActJosnData>();
                    csrd.msg = jsonResult["msg"] + "";
                    rt.Data = csrd;
                    if (csrd.code.Equals("0"))
                    {
                        if (null != jsonResult["data"])
                        {
                            // The list is replaced only when code is "0" and the data key exists.
                            csrd.data = jsonResult["data"].ToObject<List<CustActJosnData>>();
                        }
                    }
                }
            }
            else
            {
                //异常处理
                CustReturnActData cr = new CustReturnActData();
                // An empty body produces code "2", an empty list and the transport message, so
                // Data is never null on this path.
                cr.code = "2";
                cr.data = new List<CustActJosnData>();
                cr.msg = rtStrModel.ErrorMessage;
                rt.Data = cr;
            }
            return rt;
        }


        public ResultModel<CustGiftPgData> GetCustGiftPackAge(string strWhere)
        {
            ResultModel<CustGiftPgData> rt = new ResultModel<CustGiftPgData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();

            // strWhere is sent as the gradeId query value.
            string strFormat = "{0}/api/posCustgiftpackage/getGiftPackageByStore?gradeId={1}";
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("getGiftPackageByStore() 会员礼包活动查询 获取token失败.");
                rtStrModel.IsSuccess = false;
            }

            rtStrModel = InvokingAPI.HttpGet(string.Format(strFormat, HttpURLYun,  strWhere), APICommonData.GetInstance().ReqestAuthorization);

            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    // csrd.data is assigned only when code is "0" and data is present. Otherwise
                    // it keeps whatever CustGiftPgData starts with.
                    CustGiftPgData csrd = new CustGiftPgData();
                    csrd.code = jsonResult["code"].ToString();
                    csrd.msg = jsonResult["msg"] + "";
                    rt.Data = csrd;
                    if (csrd.code.Equals("0"))
                    {
                        if (null != jsonResult["data"])
                        {
                            csrd.data =  jsonResult["data"].ToObject<List<CustGiftPackage>>();
                        }
                    }
                }
            }

            // An empty body leaves Data null, because this method builds no fallback envelope.
            return rt;
        }

        /// <summary>
        /// 验证礼包是否卖断货
        /// </summary>
        /// <param name="stroreId"></param>
        /// <param name="rechargeactId"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> GetCheckGiftPackage(string stroreId, string rechargeactId, string custId)
        {
            ResultModel<CustReturnData> rt = new ResultModel<CustReturnData>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                Log.SaveLogByError("checkGiftPackage() 获取token失败.");
                rt.IsSuccess = false;
                return rt;
            }
            // rechargeactId travels as packageId, and custId is sent with it.
            rtStrModel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustgiftpackage/checkGiftPackage?packageId={1}&custId={2}"
                                            , HttpURLYun, rechargeactId, custId)
                                            , APICommonData.GetInstance().ReqestAuthorization);
            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    // The envelope is built only from a non-empty body. Otherwise Data stays null
                    // while IsSuccess reflects the transport.
                    rt.Data = new CustReturnData();
                    rt.Data.code = jsonResult["code"].ToString();
                    rt.Data.data = jsonResult["data"] + "";
                    rt.Data.msg = jsonResult["msg"] + "";
                }

            }
            return rt;
        }

        /// <summary>
        /// 上传会员消费
        /// </summary>
        /// <param name="exitems"></param>
        /// <returns></returns>
        public ResultModel<CustExItemReturnJson> PosCustexitemdetail(List<CustExItemDetailMaster> exitems)
        {
            // The upload uses CustExItemReturnJson so that a successful call can return the
            // server's CustExItemReturnData.
            ResultModel<CustExItemReturnJson> rt = new ResultModel<CustExItemReturnJson>();
            ResultModel<string> rtStrModel = new ResultModel<string>();

            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                rt.IsSuccess = false;
                rt.ErrorMessage = "posCustexitemdetail() 获取token失败.";
                return rt;
            }
            // The whole list is posted as one JSON array in a single request.
            string param = new JsonFile<List<CustExItemDetailMaster>>().GetJsonString(exitems);

            rtStrModel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustexitemdetail", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, param, false);

            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    CustExItemReturnJson json = new CustExItemReturnJson();
                    json.code = jsonResult["code"].ToString();
                    json.data = new CustExItemReturnData();
                    json.msg = jsonResult["msg"] + "";
                    rt.Data = json;
                    // data is a fresh CustExItemReturnData and is replaced only when code is "0"
                    // and the data key exists.
                    if (json.code.Equals("0"))
                    {

                        if (null != jsonResult["data"])
                        {
                            json.data = jsonResult["data"].ToObject<CustExItemReturnData>();
                        }
                    }
                }
            }
            else
            {
                //异常处理
                CustExItemReturnJson cr = new CustExItemReturnJson();
                // An empty body gives code "2", an empty data object and the transport message.
                cr.code = "2";
                cr.data = new CustExItemReturnData();
                cr.msg = rtStrModel.ErrorMessage;
                rt.Data = cr;
            }
            return rt;
        }

        /// <summary>
        /// 查询会员兑换明细(关键字按会员卡号、会员姓名、单号匹配),失败返回null
        /// </summary>
        public List<CustExItemDetailMaster> PosCustexitemdetail(string storeId, string custCode, string custName, string transCode, string startDate, string endDate)
        {
            // This method returns null for a missing token, an empty body, a code other than "0"
            // or a missing data key, so callers cannot tell these cases apart.
            if (null == APICommonData.GetInstance().loginToken)
            {
                return null;
            }
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // Each argument is escaped with Uri.EscapeDataString, so "A B" becomes "A%20B". A null
            // argument makes EscapeDataString throw ArgumentNullException.
            ResultModel<string> rtStrModel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustexitemdetail/list?storeId={1}&custCode={2}&custName={3}&transCode={4}&startDate={5}&endDate={6}", HttpURLYun,
                Uri.EscapeDataString(storeId), Uri.EscapeDataString(custCode), Uri.EscapeDataString(custName), Uri.EscapeDataString(transCode), Uri.EscapeDataString(startDate), Uri.EscapeDataString(endDate)), APICommonData.GetInstance().ReqestAuthorization);
            // The transport flag is not consulted here. The method decides on the body alone.
            if (string.IsNullOrEmpty(rtStrModel.Data))
            {
                return null;
            }
            JObject jsonResult = JObject.Parse(rtStrModel.Data);
            // Concatenating with "" lets a missing code compare as "" instead of throwing, which
            // yields null.
            if (jsonResult["code"] + "" != "0" || jsonResult["data"] == null)
            {
                return null;
            }
            return jsonResult["data"].ToObject<List<CustExItemDetailMaster>>();
        }

        /// <summary>
        /// The server's code and msg are returned through rt.ErrorCode and rt.ErrorMessage, so
        /// ErrorCode "0" means success and Data holds the table.
        /// </summary>
        public ResultModel<DataTable> FindCustexruledetailInfo(string storeId, string itemName, string exchangeType)
        {
            ResultModel<DataTable> rt = new ResultModel<DataTable>();
            ResultModel<string> rtStrModel = new ResultModel<string>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            if (null == APICommonData.GetInstance().loginToken)
            {
                rt.IsSuccess = false;
                rt.ErrorMessage = "posCustexitemdetail() 获取token失败.";
                return rt;
            }

            // The body is assembled by string concatenation, so storeId "S1", itemName "" and
            // exchangeType "1" produce {"storeId":"S1","itemName":"","exchangeType":"1"}.
            StringBuilder strbuilder = new StringBuilder();
            strbuilder.Append("{\"storeId\":\"" + storeId + "\"").Append(",\"itemName\":\"" + itemName + "\"")
                .Append(",\"exchangeType\":\"" + exchangeType + "\"}");

            rtStrModel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustexruledetail/findCustexruledetailInfo", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, strbuilder.ToString(), false);

            rt.IsSuccess = rtStrModel.IsSuccess;
            if (!string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    DataTable cer = new DataTable();
                    rt.ErrorCode = jsonResult["code"].ToString();
                    rt.ErrorMessage = jsonResult["msg"] + "";
                    // Data starts as an empty DataTable, so callers get a table with no columns
                    // when the code is not "0" or data is missing.
                    rt.Data = cer;
                    if (rt.ErrorCode.Equals("0"))
                    {
                        // The data token is converted into a DataTable named POS_CustExItemDetail.
                        if (null != jsonResult["data"]) rt.Data = JsonFile<DataTable>.JsonToDataTable(jsonResult["data"].ToString(),"POS_CustExItemDetail");
                    }
                }
            }
            else
            {
                //异常处理
                DataTable cer = new DataTable();
                // An empty body sets ErrorCode "2" and the transport message and still returns an
                // empty DataTable.
                rt.ErrorCode = "2";
                rt.ErrorMessage = rtStrModel.ErrorMessage;
                rt.Data = cer;
            }
            return rt;
        }

        /// <summary>
        /// paggin查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="efCurDate"></param>
        /// <param name="strStoreId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPagingQuery(string strWhere, string efCurDate, string strStoreId, string pageSize, string pageIndex)
        {
            ResultModel<string> rtStrModel = new ResultModel<string>();
            ResultModel<ResultComData> rt = new ResultModel<ResultComData>();
            string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
            // An empty base URL returns at once with a message. There is no token check in this
            // method.
            if (string.IsNullOrEmpty(HttpURLYun))
            {
                rt.IsSuccess = false;
                rt.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rt;
            }
            string strToken = APICommonData.GetInstance().ReqestAuthorization;
            // The arguments map to page=pageIndex, limit=pageSize and param=strWhere, and status
            // is always "1". For example, pageIndex "2" and pageSize "20" give page=2&limit=20.
            rtStrModel = InvokingAPI.HttpGet(string.Format("{0}/api/posItemtimes/pagingQuery?page={1}&limit={2}&param={3}&storeId={4}&efCurDate={5}&status={6}", HttpURLYun, pageIndex, pageSize, strWhere,strStoreId,efCurDate, "1"), strToken);
            rt.IsSuccess = rtStrModel.IsSuccess;
            ResultComData rcdt = null;
            // The body is parsed only when the transport succeeded and returned text. Otherwise
            // Data stays null.
            if (null != rtStrModel && rtStrModel.IsSuccess && !string.IsNullOrEmpty(rtStrModel.Data))
            {
                JObject jsonResult = JObject.Parse(rtStrModel.Data);
                if (null != jsonResult)
                {
                    // Envelope parsing is delegated to GetResultComData, and its result is
                    // returned as Data.
                    rcdt = GetResultComData(jsonResult);
                }

            }
            rt.Data = rcdt;
            return rt;
        }

    }
}
