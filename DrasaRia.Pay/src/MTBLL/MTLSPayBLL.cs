/*
 * Sends three coupon requests to the exchange service: a lookup (MTLSprepare), a redemption
 * (MTLSconsume) and a reversal of a redemption (MTLScancelCoupon). Each method builds a
 * single-line JSON body from trimmed arguments, logs that body after passing it through
 * DESHelper.AesEncrypt, posts its UTF-8 bytes with MTPayHelper.httpPost to a fixed path under
 * RqstURL, and logs the reply as received. The reply's code decides the result: code "1" gives an
 * object with only code and msg set and data null, while any other code has the whole reply
 * deserialized through JsonHelper. RqstURL is the only shared state, and the class enforces no
 * call order.
 */
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace DrasaRia.Pay.MTBLL
{
    public class MTLSPayBLL
    {
        /// <summary>
        /// This is read once, when the class is first used, from the APICommonData singleton. Every
        /// endpoint is this base followed by a fixed path, so a later change to the singleton is
        /// not seen unless this field is reassigned.
        /// </summary>
        public static string RqstURL = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;

        /// <summary>
        /// 美团零售券信息查询
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="couponCode"></param>
        /// <returns></returns>
        public static DrasaRia.Pay.MTData.ReturnPrepareMaster<PrepareLsData> MTLSprepare(string storeId, string couponCode)
        {
            // Any failure inside ends in the catch and returns null. This includes a null argument
            // reaching Trim, a reply that is not JSON, or a reply without code or msg, where the
            // indexer yields null and ToString throws.
            try
            {
                string urlStr = string.Format("{0}/waimai/meituanl/prepare", RqstURL);


                JObject json_obj = new JObject();
                json_obj.Add(new JProperty("storeId", storeId.Trim()));
                json_obj.Add(new JProperty("couponCode", couponCode.Trim()));
                // For inputs " S1 " and "123", the body is {"storeId":"S1","couponCode":"123"}.
                string reqBody = json_obj.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("美团零售券查询券信息请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqBody)));
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(reqBody);

                string res = MTPayHelper.httpPost(urlStr, bytes);
                Log.SaveLogOnlinePay(string.Format("美团零售券查询券信息返回参数:{0}", res));

                // This object is returned unchanged when the reply is null or empty, so the caller
                // gets default field values rather than null.
                DrasaRia.Pay.MTData.ReturnPrepareMaster<PrepareLsData> other = new DrasaRia.Pay.MTData.ReturnPrepareMaster<PrepareLsData>();
                if (res != "" && !string.IsNullOrEmpty(res))
                {
                    JObject jo = JObject.Parse(res);
                    string resultCode = jo["code"].ToString();
                    string resultDesc = jo["msg"].ToString();
                    // Only code "1" counts as failure. Ignoring case makes no difference for a
                    // digit, and any other value, such as "0", takes the else branch.
                    if (string.Compare(resultCode, "1", true) == 0)
                    { //失败
                        other.code = resultCode;
                        other.msg = resultDesc;
                        other.data = null;
                        return other;
                    }
                    else
                    {
                        // The whole reply is deserialized again rather than reusing the parsed
                        // code and msg, so data is filled by PrepareLsData's own JSON mapping.
                        other = DrasaRia.Pay.RSABLL.JsonHelper<DrasaRia.Pay.MTData.ReturnPrepareMaster<PrepareLsData>>.ConvertJson2Object<DrasaRia.Pay.MTData.ReturnPrepareMaster<PrepareLsData>>(res);
                        return other;
                    }
                }
                return other;
            }
            catch (Exception er)
            {
                Log.SaveLogOnlinePay(string.Format("美团零售券查询券信息失败,错误描述:{0}", er.ToString()));
                // Callers cannot tell from this null which step failed; the log line above holds
                // the exception text.
                return null;
            }


        }

        /// <summary>
        /// 美团零售券核销
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="couponCode"></param>
        /// <param name="storeCode"></param>
        /// <param name="storeName"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static DrasaRia.Pay.MTData.ReturnPrepareMaster<ReturnPrepareLSData> MTLSconsume(string storeId, string couponCode, string storeCode, string storeName, int count)
        {
            try
            {
                string urlStr = string.Format("{0}/waimai/meituanl/consume", RqstURL);

                JObject json_obj = new JObject();
                json_obj.Add(new JProperty("storeId", storeId.Trim()));
                json_obj.Add(new JProperty("couponCode", couponCode.Trim()));
                json_obj.Add(new JProperty("cashierId", storeCode.Trim()));
                json_obj.Add(new JProperty("cashierName", storeName.Trim()));
                // count goes out as a JSON number and is not range-checked, so zero or negative
                // values reach the service as given.
                json_obj.Add(new JProperty("count", count));
                string reqBody = json_obj.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("美团零售券核销请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqBody)));
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(reqBody);

                string res = MTPayHelper.httpPost(urlStr, bytes);
                Log.SaveLogOnlinePay(string.Format("美团零售券核销返回参数:{0}", res));

                DrasaRia.Pay.MTData.ReturnPrepareMaster<ReturnPrepareLSData> other = new DrasaRia.Pay.MTData.ReturnPrepareMaster<ReturnPrepareLSData>();
                if (res != "" && !string.IsNullOrEmpty(res))
                {
                    JObject jo = JObject.Parse(res);
                    string resultCode = jo["code"].ToString();
                    string resultDesc = jo["msg"].ToString();
                    if (string.Compare(resultCode, "1", true) == 0)
                    { //失败
                        other.code = resultCode;
                        other.msg = resultDesc;
                        other.data = null;
                        return other;
                    }
                    else
                    {
                        // A success here yields data typed as ReturnPrepareLSData, which differs
                        // from the lookup's PrepareLsData even though both share the
                        // ReturnPrepareMaster wrapper.
                        other = DrasaRia.Pay.RSABLL.JsonHelper<DrasaRia.Pay.MTData.ReturnPrepareMaster<ReturnPrepareLSData>>.ConvertJson2Object<DrasaRia.Pay.MTData.ReturnPrepareMaster<ReturnPrepareLSData>>(res);
                        return other;
                    }
                }
                return other;
            }
            catch (Exception er)
            {
                Log.SaveLogOnlinePay(string.Format("美团零售券核销失败,错误描述:{0}", er.ToString()));
                // The exception may come after httpPost returned, for example when parsing the
                // reply. A null therefore does not show whether the service applied the
                // redemption.
                return null;
            }

        }

        /// <summary>
        /// 美团零售券撤销核销券
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="couponCode"></param>
        /// <param name="storeCode"></param>
        /// <param name="storeName"></param>
        /// <param name="deal_id"></param>
        /// <returns></returns>
        public static CancelMTLSCouponData MTLScancelCoupon(string storeId, string couponCode, string storeCode, string storeName, string deal_id)
        {
            try
            {
                string urlStr = string.Format("{0}/waimai/meituanl/cancelCoupon", RqstURL);

                JObject json_obj = new JObject();
                json_obj.Add(new JProperty("storeId", storeId.Trim()));
                json_obj.Add(new JProperty("couponCode", couponCode.Trim()));
                json_obj.Add(new JProperty("cashierId", storeCode.Trim()));
                json_obj.Add(new JProperty("cashierName", storeName.Trim()));
                // deal_id is the only input this method adds beyond the redemption's fields, and
                // it is trimmed, so a null value ends in the catch.
                json_obj.Add(new JProperty("deal_id", deal_id.Trim()));
                string reqBody = json_obj.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("美团零售券撤销核销券信息请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqBody)));
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(reqBody);

                string res = MTPayHelper.httpPost(urlStr, bytes);
                Log.SaveLogOnlinePay(string.Format("美团零售券撤销核销券信息返回参数:{0}", res));

                // The result type here is CancelMTLSCouponData rather than a ReturnPrepareMaster.
                // It still exposes code, msg and data, which the failure branch below sets
                // directly.
                CancelMTLSCouponData other = new CancelMTLSCouponData();
                if (res != "" && !string.IsNullOrEmpty(res))
                {
                    JObject jo = JObject.Parse(res);
                    string resultCode = jo["code"].ToString();
                    string resultDesc = jo["msg"].ToString();
                    if (string.Compare(resultCode, "1", true) == 0)
                    { //失败
                        other.code = resultCode;
                        other.msg = resultDesc;
                        other.data = null;
                        return other;
                    }
                    else
                    {
                        other = DrasaRia.Pay.RSABLL.JsonHelper<CancelMTLSCouponData>.ConvertJson2Object<CancelMTLSCouponData>(res);
                        return other;
                    }
                }
                return other;
            }
            catch (Exception er)
            {
                Log.SaveLogOnlinePay(string.Format("美团零售券撤销核销券信息失败,错误描述:{0}", er.ToString()));
                // As with the redemption, an exception can follow a completed post. A null
                // therefore says nothing about whether the reversal took effect on the service
                // side.
                return null;
            }
        }
    }
}
