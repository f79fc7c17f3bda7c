/*
 * Talks to a unified payment gateway for scanned-code payment, order query, refund and refund
 * query. Each call builds a dictionary from Common plus its own fields and signs the joined string
 * with the trimmed signKey appended. It copies the same values into a typed request object,
 * serializes that as the body and posts it to postUrl with the merchant id, logging the request
 * encrypted and the reply plain. Every method catches all exceptions, logs them and returns null.
 * KLZFmicro_payExtend chains payment and query, so that an uncertain payment result becomes a
 * status lookup.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.KLZFBLL
{
    public class KLZFPayBLL
    {
        #region 收银系统公共类
        /// <summary>
        /// Read once when the type is first touched. A configured drasariaServiceNo, trimmed,
        /// replaces the default gateway, and later config changes are not picked up.
        /// </summary>
        public static string postUrl = APICommonData.KLZFConfig != null && !string.IsNullOrEmpty(APICommonData.KLZFConfig.drasariaServiceNo) ? APICommonData.KLZFConfig.drasariaServiceNo.Trim() : "https://pay.kalian168.com/AMPS/unifiedPay/gateway";

        /// <summary>
        /// Returns the head fields that every request signs: txn_num, a fixed version "3.0", the
        /// caller's date_time and nonce_str, dev_id, mcht_id from config, and head_attach as JSON
        /// text. Parameters left null stay in the dictionary with null values.
        /// </summary>
        public static Dictionary<string, string> Common(string txn_num, string dev_id, string date_time = null, string nonce_str = null)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "txn_num", txn_num },
                { "version", "3.0" },
                { "date_time", date_time },
                { "dev_id", dev_id },
                { "mcht_id", APICommonData.KLZFConfig.mchId},
                { "nonce_str", nonce_str }
            };

            JObject head_attach = new JObject();
            head_attach.Add(new JProperty("dev_sn", APICommonData.KLZFConfig.mchId));
            // Formatting.None keeps the text free of whitespace, so for mchId "M1" the signed
            // value is {"dev_sn":"M1"}. The typed body sends head_attach as a nested object
            // instead, so the signature covers this compact text form.
            dic.Add("head_attach", head_attach.ToString(Newtonsoft.Json.Formatting.None, null));

            return dic;
        }
        #endregion
        #region 扫码支付
        /// <summary>
        /// Pays, then queries the same device and order when the pay code is one of five listed
        /// codes, compared case-insensitively. KLZFCode999999 is also the code KLZFmicro_pay gives
        /// for an empty reply, so a lost reply leads to a query. Any other code comes back in a
        /// query-shaped object holding only the pay code and message.
        /// </summary>
        public static ReturnKLZFQueryMaster KLZFmicro_payExtend(PayMaster payMaster)
        {
            ReturnKLZFPayMaster resultPayMaster = KLZFmicro_pay(payMaster);

            if (resultPayMaster != null)
            {
                if (string.Compare(resultPayMaster.return_code, KLZFCode.KLZFCode000000, true) == 0 ||
                    string.Compare(resultPayMaster.return_code, KLZFCode.KLZFCode101002, true) == 0 ||
                    string.Compare(resultPayMaster.return_code, KLZFCode.KLZFCode901001, true) == 0 ||
                    string.Compare(resultPayMaster.return_code, KLZFCode.KLZFCode993200, true) == 0 ||
                    string.Compare(resultPayMaster.return_code, KLZFCode.KLZFCode999999, true) == 0)
                {
                    // The query result is returned directly, so it is null when the query throws,
                    // and its code describes the order state rather than the pay call.
                    return KLZFqueryExtend(payMaster.DeviceNo, payMaster.PayOrdNo);
                }
                else
                {
                    // resultPayMaster is not null in this branch, so both ternaries take the pay
                    // values; only a null pay result gets "-999999999".
                    return new ReturnKLZFQueryMaster
                    {
                        return_code = (resultPayMaster != null ? resultPayMaster.return_code : "-999999999"),
                        return_msg = (resultPayMaster != null ? resultPayMaster.return_msg : "未获取到支付返回信息")
                    };
                }
            }
            else
                return new ReturnKLZFQueryMaster
                {
                    return_code = (resultPayMaster != null ? resultPayMaster.return_code : "-999999999"),
                    return_msg = (resultPayMaster != null ? resultPayMaster.return_msg : "未获取到支付返回信息")
                };
        }

        /// <summary>
        /// Returns null on any exception, such as missing config; the failure is only logged.
        /// Once posted, an empty or unreadable reply (the HTTP call timed out or dropped, which
        /// httpPostTask turns into "") yields the uncertain code so the order gets queried.
        /// </summary>
        public static ReturnKLZFPayMaster KLZFmicro_pay(PayMaster payMaster)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                // date_time is local time to the second and nonce_str is a 32-character hex GUID
                // without dashes. Both go into the signed dictionary and the body, so each must be
                // generated once and reused.
                string date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nonce_str = Guid.NewGuid().ToString().Replace("-", "").Trim();

                dic = Common("unified_micro_pay", payMaster.DeviceNo, date_time, nonce_str);

                // Amount in whole cents: PayAmt 12.34 gives 1234.
                int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);
                dic.Add("total_fee", total_fee.ToString());
                // body joins StoreCode and DeviceNo with '_', for example "S01_D02"; the body
                // property below must be built the same way.
                dic.Add("body", payMaster.StoreCode + "_" + payMaster.DeviceNo);
                dic.Add("mch_create_ip", payMaster.PayIP);
                dic.Add("auth_code", payMaster.PayAuthNo);
                dic.Add("out_order_no", payMaster.PayOrdNo);
                // The sign source is the helper's join of dic, then '&' and the trimmed signKey; a
                // null signKey throws here and the catch returns null.
                string sign_src = string.Format("{0}&{1}", KLZFHelper.getParamSrc(dic), APICommonData.KLZFConfig.signKey.Trim());

                string sign = KLZFHelper.MD5Encrypt(sign_src);

                // The sent body is this typed object, not dic. Any field added to dic must also be
                // set here with the same value, or the data sent will differ from what was signed.
                KLZFPayMaster qpm = new KLZFPayMaster
                {
                    txn_num = "unified_micro_pay",
                    version = "3.0",
                    date_time = date_time,
                    dev_id = payMaster.DeviceNo,
                    mcht_id = APICommonData.KLZFConfig.mchId,
                    nonce_str = nonce_str
                };

                KLZFhead_attach h = new KLZFhead_attach();
                h.dev_sn = APICommonData.KLZFConfig.mchId;

                qpm.head_attach = h;
                qpm.total_fee = total_fee.ToString();
                qpm.body = payMaster.StoreCode + "_" + payMaster.DeviceNo;
                qpm.mch_create_ip = payMaster.PayIP;
                qpm.auth_code = payMaster.PayAuthNo;
                qpm.out_order_no = payMaster.PayOrdNo;
                qpm.sign = sign;

                string postData = JsonConvert.SerializeObject(qpm);

                // The request and URL are logged AES-encrypted; the reply below is logged in plain
                // text.
                Log.SaveLogOnlinePay(string.Format("调卡联支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postData), postUrl));

                // The merchant id is passed as the helper's third argument on every call in this
                // class.
                string ret = KLZFHelper.httpPostTask(postUrl, postData, APICommonData.KLZFConfig.mchId);

                Log.SaveLogOnlinePay(string.Format("调卡联支付被扫支付接口参数:{0}", ret));
                JsonFile<ReturnKLZFPayMaster> jf = new JsonFile<ReturnKLZFPayMaster>();
                return jf.GetInstanceByStr(ret) ?? new ReturnKLZFPayMaster
                {
                    return_code = KLZFCode.KLZFCode999999,
                    return_msg = "未获取到支付返回信息"
                };
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调卡联支付被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        #endregion
        #region 查询
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static ReturnKLZFQueryMaster KLZFquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                string date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nonce_str = Guid.NewGuid().ToString().Replace("-", "").Trim();

                // unified_query signs only the head fields plus out_order_no, taken from PayOrder.
                dic = Common("unified_query", queryPayMaster.DeviceNo, date_time, nonce_str);

                dic.Add("out_order_no", queryPayMaster.PayOrder);

                string sign_src = string.Format("{0}&{1}", KLZFHelper.getParamSrc(dic), APICommonData.KLZFConfig.signKey.Trim());

                string sign = KLZFHelper.MD5Encrypt(sign_src);

                KLZFQueryMaster qpm = new KLZFQueryMaster
                {
                    txn_num = "unified_query",
                    version = "3.0",
                    date_time = date_time,
                    dev_id = queryPayMaster.DeviceNo,
                    mcht_id = APICommonData.KLZFConfig.mchId,
                    nonce_str = nonce_str
                };

                KLZFhead_attach h = new KLZFhead_attach();
                h.dev_sn = APICommonData.KLZFConfig.mchId;
                qpm.head_attach = h;
                qpm.out_order_no = queryPayMaster.PayOrder;
                qpm.sign = sign;

                string postData = JsonConvert.SerializeObject(qpm);

                Log.SaveLogOnlinePay(string.Format("调卡联支付查询请求参数:{0}", DESHelper.AesEncrypt(postData)));

                string ret = KLZFHelper.httpPostTask(postUrl, postData, APICommonData.KLZFConfig.mchId);

                Log.SaveLogOnlinePay(string.Format("调卡联支付查询接口参数:{0}", ret));

                JsonFile<ReturnKLZFQueryMaster> jf = new JsonFile<ReturnKLZFQueryMaster>();
                // No fallback here, unlike KLZFmicro_pay: the parse result goes back as it is, and
                // any exception gives null, so callers must handle null.
                return jf.GetInstanceByStr(ret);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调卡联支付查询失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }
        /// <summary>
        /// Order query by raw device and order number, called by KLZFmicro_payExtend. It builds,
        /// signs and posts the request the same way as KLZFquery, differing only in how it gets its
        /// inputs and in its log text.
        /// </summary>
        public static ReturnKLZFQueryMaster KLZFqueryExtend(string DeviceNo, string PayOrder)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                string date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nonce_str = Guid.NewGuid().ToString().Replace("-", "").Trim();

                dic = Common("unified_query", DeviceNo, date_time, nonce_str);
                dic.Add("out_order_no", PayOrder);

                string sign_src = string.Format("{0}&{1}", KLZFHelper.getParamSrc(dic), APICommonData.KLZFConfig.signKey.Trim());

                string sign = KLZFHelper.MD5Encrypt(sign_src);

                KLZFQueryMaster qpm = new KLZFQueryMaster
                {
                    txn_num = "unified_query",
                    version = "3.0",
                    date_time = date_time,
                    dev_id = DeviceNo,
                    mcht_id = APICommonData.KLZFConfig.mchId,
                    nonce_str = nonce_str
                };

                KLZFhead_attach h = new KLZFhead_attach();
                h.dev_sn = APICommonData.KLZFConfig.mchId;
                qpm.head_attach = h;
                qpm.out_order_no = PayOrder;
                qpm.sign = sign;

                string postData = JsonConvert.SerializeObject(qpm);

                Log.SaveLogOnlinePay(string.Format("调卡联支付查询请求参数:{0}", DESHelper.AesEncrypt(postData)));

                string ret = KLZFHelper.httpPostTask(postUrl, postData, APICommonData.KLZFConfig.mchId);

                Log.SaveLogOnlinePay(string.Format("调卡联支付查询接口参数:{0}", ret));

                JsonFile<ReturnKLZFQueryMaster> jf = new JsonFile<ReturnKLZFQueryMaster>();
                // The parsed reply is returned without a fallback; a null result reaches
                // KLZFmicro_payExtend and then its caller.
                return jf.GetInstanceByStr(ret);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调卡联支付查询失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }
        #endregion
        #region 退款
        /// <summary>
        /// 退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnKLZFQueryMaster KLZFrefund(RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                string date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nonce_str = Guid.NewGuid().ToString().Replace("-", "").Trim();

                // out_order_no is the order's ThirdOrderID and out_refund_no the RefundOrderID;
                // both are signed and sent.
                dic = Common("unified_refund", refundApply.DeviceNo, date_time, nonce_str);
                dic.Add("out_order_no", refundApply.ThirdOrderID);
                dic.Add("out_refund_no", refundApply.RefundOrderID);
                // Both amounts are trimmed strings parsed as decimals and turned into cents:
                // OrderAmt "10.50" gives 1050 and RefundAmt "3" gives 300. A null or non-numeric
                // string throws, and the method then returns null.
                int org_fee = Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt.Trim()) * 100);
                int refund_fee = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt.Trim()) * 100);
                dic.Add("org_fee", org_fee.ToString());
                dic.Add("refund_fee", refund_fee.ToString());
                // op_user_id is always the configured merchant id, not a value from the refund
                // request.
                dic.Add("op_user_id", APICommonData.KLZFConfig.mchId);

                string sign_src = string.Format("{0}&{1}", KLZFHelper.getParamSrc(dic), APICommonData.KLZFConfig.signKey.Trim());

                string sign = KLZFHelper.MD5Encrypt(sign_src);

                KLZFRefundMaster refundMaster = new KLZFRefundMaster
                {
                    txn_num = "unified_refund",
                    version = "3.0",
                    date_time = date_time,
                    dev_id = refundApply.DeviceNo,
                    mcht_id = APICommonData.KLZFConfig.mchId,
                    nonce_str = nonce_str
                };

                KLZFhead_attach head_attach = new KLZFhead_attach();
                head_attach.dev_sn = APICommonData.KLZFConfig.mchId;

                refundMaster.head_attach = head_attach;
                refundMaster.out_order_no = refundApply.ThirdOrderID;
                refundMaster.out_refund_no = refundApply.RefundOrderID;
                refundMaster.org_fee = org_fee.ToString();
                refundMaster.refund_fee = refund_fee.ToString();
                refundMaster.op_user_id = APICommonData.KLZFConfig.mchId;
                refundMaster.sign = sign;

                string postData = JsonConvert.SerializeObject(refundMaster);

                Log.SaveLogOnlinePay(string.Format("调卡联支付申请退款请求参数:{0}", DESHelper.AesEncrypt(postData)));

                string ret = KLZFHelper.httpPostTask(postUrl, postData, APICommonData.KLZFConfig.mchId);

                Log.SaveLogOnlinePay(string.Format("调卡联支付申请退款返回参数:{0}", ret));
                JsonFile<ReturnKLZFQueryMaster> jf = new JsonFile<ReturnKLZFQueryMaster>();
                // The refund reply is read with the query reply type, ReturnKLZFQueryMaster.
                return jf.GetInstanceByStr(ret);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调卡联支付申请退款失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }
        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnKLZFRefundQueryMaster KLZFrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                string date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nonce_str = Guid.NewGuid().ToString().Replace("-", "").Trim();

                // unified_refund_query signs the head fields plus the order and refund numbers,
                // without amounts.
                dic = Common("unified_refund_query", refundApply.DeviceNo, date_time, nonce_str);
                dic.Add("out_order_no", refundApply.ThirdOrderID);
                dic.Add("out_refund_no", refundApply.RefundOrderID);

                string sign_src = string.Format("{0}&{1}", KLZFHelper.getParamSrc(dic), APICommonData.KLZFConfig.signKey.Trim());

                string sign = KLZFHelper.MD5Encrypt(sign_src);

                KLZFRefundQueryMaster refundMaster = new KLZFRefundQueryMaster
                {
                    txn_num = "unified_refund_query",
                    version = "3.0",
                    date_time = date_time,
                    dev_id = refundApply.DeviceNo,
                    mcht_id = APICommonData.KLZFConfig.mchId,
                    nonce_str = nonce_str
                };

                KLZFhead_attach head_attach = new KLZFhead_attach();
                head_attach.dev_sn = APICommonData.KLZFConfig.mchId;

                refundMaster.head_attach = head_attach;
                refundMaster.out_order_no = refundApply.ThirdOrderID;
                refundMaster.out_refund_no = refundApply.RefundOrderID;
                refundMaster.sign = sign;

                string postData = JsonConvert.SerializeObject(refundMaster);

                Log.SaveLogOnlinePay(string.Format("调卡联支付退款查询请求参数:{0}", DESHelper.AesEncrypt(postData)));

                string ret = KLZFHelper.httpPostTask(postUrl, postData, APICommonData.KLZFConfig.mchId);
                Log.SaveLogOnlinePay(string.Format("调卡联支付退款查询返回参数:{0}", ret));

                JsonFile<ReturnKLZFRefundQueryMaster> jf = new JsonFile<ReturnKLZFRefundQueryMaster>();
                // The reply is read as ReturnKLZFRefundQueryMaster, whose refund_inf items pair an
                // out_refund_no with its refund_status.
                return jf.GetInstanceByStr(ret);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调卡联支付退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        #endregion


    }
    #region 类
    /// <summary>
    /// Body for unified_micro_pay. Property names are the JSON keys sent, so renaming one changes
    /// the wire format and breaks the match with the signed dictionary keys.
    /// </summary>
    public class KLZFPayMaster
    {
        public string txn_num { get; set; }
        public string version { get; set; }
        public string date_time { get; set; }
        public string dev_id { get; set; }
        public string nonce_str { get; set; }

        public string mcht_id { get; set; }

        public string total_fee { get; set; }
        public string body { get; set; }
        public string mch_create_ip { get; set; }
        public string auth_code { get; set; }
        public string out_order_no { get; set; }

        public string sign { get; set; }

        public KLZFhead_attach head_attach { get; set; }
    }
    /// <summary>
    /// Body for unified_query; it carries the head fields plus out_order_no and sign.
    /// </summary>
    public class KLZFQueryMaster
    {
        public string txn_num { get; set; }
        public string version { get; set; }
        public string date_time { get; set; }
        public string dev_id { get; set; }
        public string nonce_str { get; set; }
        public string mcht_id { get; set; }
        public string out_order_no { get; set; }
        public string sign { get; set; }
        public KLZFhead_attach head_attach { get; set; }

    }
    /// <summary>
    /// Body for unified_refund; org_fee and refund_fee are cent amounts held as strings, matching
    /// the values in the signed dictionary.
    /// </summary>
    public class KLZFRefundMaster
    {
        public string txn_num { get; set; }
        public string version { get; set; }
        public string date_time { get; set; }
        public string dev_id { get; set; }
        public string nonce_str { get; set; }
        public string mcht_id { get; set; }
        public string out_order_no { get; set; }
        public string sign { get; set; }
        public string out_refund_no { get; set; }
        public string org_fee { get; set; }
        public string refund_fee { get; set; }
        public string op_user_id { get; set; }
        public KLZFhead_attach head_attach { get; set; }
    }
    /// <summary>
    /// Body for unified_refund_query; it adds out_refund_no to the query fields.
    /// </summary>
    public class KLZFRefundQueryMaster
    {
        public string txn_num { get; set; }
        public string version { get; set; }
        public string date_time { get; set; }
        public string dev_id { get; set; }
        public string nonce_str { get; set; }
        public string mcht_id { get; set; }
        public string out_order_no { get; set; }
        public string sign { get; set; }
        public string out_refund_no { get; set; }
        public KLZFhead_attach head_attach { get; set; }
    }
    /// <summary>
    /// 支付返回参数
    /// </summary>
    public class ReturnKLZFPayMaster
    {
        /// <summary>
        /// return_code is what KLZFmicro_payExtend checks to decide whether to query.
        /// </summary>
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string third_order_no { get; set; }
        public string out_order_no { get; set; }

    }
    /// <summary>
    /// Reply type for queries and refunds; KLZFmicro_payExtend also uses it to pass a failed
    /// payment's code and message.
    /// </summary>
    public class ReturnKLZFQueryMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string transaction_id { get; set; }
        public string org_txn_state { get; set; }
        public string out_order_no { get; set; }
        public string third_order_no { get; set; }

    }
    /// <summary>
    /// 退款查询实体
    /// </summary>
    public class ReturnKLZFRefundQueryMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }

        /// <summary>
        /// Each entry pairs an out_refund_no with its refund_status.
        /// </summary>
        public List<KLZFRefundQueryData> refund_inf { get; set; }
    }

    public class KLZFRefundQueryData
    {
        public string out_refund_no { get; set; }
        public string refund_status { get; set; }
    }


    #endregion
}
