/*
 * Calls the Kuaishou coupon endpoints under the exchange base URL. KSprepare checks a coupon and
 * returns its verify token and certificates, KSverify redeems encrypted codes with that token, and
 * KScancelCoupon reverses a redemption. Each method builds a JSON body, logs it after
 * DESHelper.AesEncrypt, blocks on KSPayHelper.httpPostExtend, and logs the raw reply. All three
 * share one result contract: null when an exception is caught, and a new object with empty fields
 * when the reply is null or empty. When code is "1" only code and msg are kept; otherwise the
 * reply is fully deserialized.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.RSABLL;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.KSBLL
{
    /// <summary>
    /// 快手券核销API
    /// </summary>
    /// <returns></returns>
    public class KSPayBLL
    {
        /// <summary>
        /// Read once from the APICommonData singleton when the class is first used; later changes
        /// to that setting do not reach this field.
        /// </summary>
        public static string RqstURL = APICommonData.GetInstance().HttpURLYunExchange;  //线上地址
        /// <summary>
        /// 快手券核销准备
        /// </summary>
        /// <returns></returns>
        public static ReturnKSMaster<KSPrepareData> KSprepare(QueryPayMaster queryPay)
        {
            try
            {
                #region 拼接业务参数
                // The endpoint path is appended to RqstURL; the verify and cancel calls use
                // sibling paths under the same prefix.
                string businessurl = string.Format("{0}/waimai/kuaishou/prepare", RqstURL);
                JObject paramObj = new JObject();
                paramObj["storeId"] = queryPay.StoreId;
                // The server receives both values: the plain auth number under code and the auth
                // URL value under encryptedCode.
                paramObj["code"] = queryPay.PayAuthNo;
                paramObj["encryptedCode"] = queryPay.PayAuthNoUrl;
                // Formatting.None produces compact single-line JSON, and no converters are
                // applied.
                string jsonBody = paramObj.ToString(Newtonsoft.Json.Formatting.None, null);

                #endregion
                #region 请求业务接口
                TLog.Log.SaveLogOnlinePay(string.Format("快手查询券信息请求参数:{0}", DESHelper.AesEncrypt(jsonBody)));
                // .Result blocks the calling thread until the request finishes. On network failure
                // httpPostExtend yields an empty string or null, which leaves the default result
                // below.
                string backHTML = KSPayHelper.httpPostExtend(businessurl, Encoding.UTF8.GetBytes(jsonBody)).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("快手查询券信息返回参数:{0}", backHTML));
                var ReturnResult = new ReturnKSMaster<KSPrepareData>();
                // Null and empty replies both skip parsing, so the caller gets a non-null object
                // whose code, msg and data are all null.
                if (backHTML != "" && !string.IsNullOrEmpty(backHTML))
                {
                    Newtonsoft.Json.Linq.JObject JData = Newtonsoft.Json.Linq.JObject.Parse(backHTML);
                    // A reply without a code or msg key makes ToString throw here, and the catch
                    // turns that into a null return.
                    string code = JData["code"].ToString();
                    string msg = JData["msg"].ToString();
                    // Code "1" is handled without deserializing data, so only code and msg are
                    // kept. Any other code, including success, is deserialized whole into the
                    // typed result.
                    if (code.ToUpper().CompareTo("1") == 0)
                    {
                        ReturnResult.code = code;
                        ReturnResult.msg = msg;
                        ReturnResult.data = null;
                    }
                    else
                    {
                        ReturnResult = JsonHelper<ReturnKSMaster<KSPrepareData>>.ConvertJson2Object<ReturnKSMaster<KSPrepareData>>(backHTML);
                    }
                }
                return ReturnResult;
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("快手查询券查询券信息失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 快手券核销
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="verifyToken"></param>
        /// <param name="lstencryptedCodes"></param>
        /// <param name="cashierId"></param>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnKSVerifyMaster KSverify(string storeId, string verifyToken, List<string> lstencryptedCodes, string cashierId, string orderId)
        {
            try
            {
                #region 拼接业务参数
                string businessurl = string.Format("{0}/waimai/kuaishou/verify", RqstURL);
                // The property names of VerifyKSMaster become the JSON field names, so renaming a
                // property changes the request body.
                var veriData = new VerifyKSMaster
                {
                    storeId = storeId,
                    verifyToken = verifyToken,
                    orderId = orderId,
                    encryptedCodes = lstencryptedCodes
                };
                string jsonstrver = Newtonsoft.Json.JsonConvert.SerializeObject(veriData);
                #endregion
                #region 请求业务接口
                TLog.Log.SaveLogOnlinePay(string.Format("快手核销券信息请求参数:{0}", DESHelper.AesEncrypt(jsonstrver)));
                // Uses the same blocking call and the same null or empty reply handling as
                // KSprepare.
                string backHTML = KSPayHelper.httpPostExtend(businessurl, Encoding.UTF8.GetBytes(jsonstrver)).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("快手核销券信息返回参数:{0}", backHTML));
                var ReturnResult = new ReturnKSVerifyMaster();
                if (backHTML != "" && !string.IsNullOrEmpty(backHTML))
                {
                    Newtonsoft.Json.Linq.JObject JData = Newtonsoft.Json.Linq.JObject.Parse(backHTML);
                    string code = JData["code"].ToString();
                    string msg = JData["msg"].ToString();
                    // Code "1" keeps only code and msg, with data null. Other codes are
                    // deserialized through JsonFile into the full verify result with its
                    // verify_results list.
                    if (code.ToUpper().CompareTo("1") == 0)
                    {
                        ReturnResult.code = code;
                        ReturnResult.msg = msg;
                        ReturnResult.data = null;
                    }
                    else
                    {
                        ReturnResult = new DrasaRia.Common.JsonFile<ReturnKSVerifyMaster>().GetInstanceByStr(backHTML);
                    }
                }
                return ReturnResult;
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("抖音券核销券信息失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 快手撤销券信息
        /// </summary>
        /// <param name="verifyId"></param>
        /// <param name="certificateId"></param>
        /// <param name="storeId"></param>
        /// <param name="originCode"></param>
        /// <returns></returns>
        public static ReturnKSCancelMaster KScancelCoupon(string verifyId, string certificateId, string storeId, string originCode)
        {
            try
            {
                #region 拼接业务参数
                string businessurl = string.Format("{0}/waimai/kuaishou/cancel", RqstURL);
                JObject objparam = new JObject();
                objparam["verifyId"] = verifyId;
                objparam["certificateId"] = certificateId;
                objparam["storeId"] = storeId;
                // originCode is sent under the key code, the same field name KSprepare uses for
                // the coupon code.
                objparam["code"] = originCode;
                string businessParam = objparam.ToString(Newtonsoft.Json.Formatting.None, null);
                #endregion
                #region 请求业务接口
                TLog.Log.SaveLogOnlinePay(string.Format("快手券撤销券信息请求参数:{0}", DESHelper.AesEncrypt(businessParam)));
                string backHTML = KSPayHelper.httpPostExtend(businessurl, Encoding.UTF8.GetBytes(businessParam)).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("快手券撤销券信息返回参数:{0}", backHTML));
                var ReturnResult = new ReturnKSCancelMaster();
                if (backHTML != "" && !string.IsNullOrEmpty(backHTML))
                {
                    Newtonsoft.Json.Linq.JObject JData = Newtonsoft.Json.Linq.JObject.Parse(backHTML);
                    string code = JData["code"].ToString();
                    string msg = JData["msg"].ToString();
                    // On code "1" only code and msg are filled, so errorCode stays null. Other
                    // replies are deserialized whole, errorCode included.
                    if (code.ToUpper().CompareTo("1") == 0)
                    {
                        ReturnResult.code = code;
                        ReturnResult.msg = msg;
                    }
                    else
                    {
                        ReturnResult = JsonHelper<ReturnKSCancelMaster>.ConvertJson2Object<ReturnKSCancelMaster>(backHTML);

                    }
                }
                return ReturnResult;
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("快手券撤销券信息失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

    }
}
