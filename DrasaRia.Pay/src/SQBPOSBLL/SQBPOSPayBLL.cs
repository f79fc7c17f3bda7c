/*
 * Sends the four lite-POS sales requests (barcode payment, pre-order, query and refund) to the
 * remote payment service. Every method follows the same sequence: fill a head object and a body
 * object, wrap them under a "request" node, sign the compact text of that node, and add the
 * signature beside it. The result is posted through SQBPOSPayHelper.httpPost. The reply is
 * deserialized into SQBPOSReturnPayMaster. Shared configuration comes from APICommonData (appid,
 * brand code, store number and the signing value remark2). Any failure is logged and reported to
 * the caller as null.
 */
using DrasaRia.API;
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography.X509Certificates;

namespace DrasaRia.Pay.SQBPOSBLL
{
    /// <summary>
    /// 收钱吧轻POS统一交易处理类
    /// </summary>
    public class SQBPOSPayBLL
    {
        /// <summary>
        /// 地址
        /// </summary>
        public static string PostUrl = "https://vapi.shouqianba.com";

        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="payMaster">支付实体</param>
        /// <returns>返回支付实体</returns>
        public static SQBPOSReturnPayMaster SQBPOSipay(CommBLL.PayMaster payMaster)
        {
            // Any exception from building, signing, posting or parsing is caught below, so callers
            // get null instead of an exception and must check for it.
            try
            {
                // Each method appends its own endpoint path to the shared PostUrl, so changing
                // PostUrl redirects all four calls.
                string uri = PostUrl + "/api/lite-pos/v1/sales/ipay";
                // Head and body are filled separately, joined under "request", and that node later
                // sits next to "signature" in the outer object.
                JObject BodyJson = new JObject();
                JObject headJson = new JObject();
                JObject scanJson = new JObject();
                JObject jObject = new JObject();

                #region  加json对象
                // The head is identical in all four methods: trimmed appid, signing method name,
                // current local time with its UTC offset, and a fixed version.
                headJson.Add(new JProperty("appid", APICommonData.SQBPOSConfig.appid.Trim()));
                headJson.Add(new JProperty("sign_type", "SHA256"));
                headJson.Add(new JProperty("request_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                headJson.Add(new JProperty("version", "1.0"));

                // The request id is built from the current time down to milliseconds, giving 17
                // digits.
                scanJson.Add(new JProperty("request_id", DateTime.Now.ToString("yyyyMMddhhmmssfff")));  // 订单号
                scanJson.Add(new JProperty("brand_code", APICommonData.SQBPOSConfig.payStoreNo.Trim()));  // 商戶號
                scanJson.Add(new JProperty("store_sn", APICommonData.SQBPOSStore_sn));
                scanJson.Add(new JProperty("workstation_sn", payMaster.DeviceNo));//设备编码
                scanJson.Add(new JProperty("check_sn", payMaster.PayOrdNo)); //订单编号
                scanJson.Add(new JProperty("sales_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                scanJson.Add(new JProperty("expire_time", "10"));//交易超時時間
                // Scales the amount to hundredths as an integer, so a PayAmt of 12.34 is sent as
                // 1234. Convert.ToInt32 rounds rather than truncates. A result outside the int
                // range throws and ends in the catch.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                scanJson.Add(new JProperty("amount", amount));//交易金額
                scanJson.Add(new JProperty("currency", "156"));//幣種
                scanJson.Add(new JProperty("subject", "buy"));//商品
                scanJson.Add(new JProperty("operator", payMaster.LoginID));//經營者
                scanJson.Add(new JProperty("scene_type", "1"));//1：支付宝    2：微信    4：QQ 钱包5：壹钱包
                scanJson.Add(new JProperty("dynamic_id", payMaster.PayAuthNo));
                scanJson.Add(new JProperty("tender_type", "3"));

                // The nesting order matters: the signature below is computed over this head/body
                // pair.
                BodyJson.Add(new JProperty("head", headJson));
                BodyJson.Add(new JProperty("body", scanJson));

                jObject.Add(new JProperty("request", BodyJson));
                // Signs only the compact serialization of the request node. Every head and body
                // field must be added before this line, or it would not be covered by the
                // signature.
                string jsonraw = jObject["request"].ToString(Newtonsoft.Json.Formatting.None);

                // The trimmed remark2 value from configuration is passed to Sign with the JSON
                // text and the encoding name. The signature is added after signing, so it is not
                // part of the signed text.
                string signature = SQBPOSPayHelper.Sign(APICommonData.SQBPOSConfig.remark2.Trim(), jsonraw, "UTF-8");
                jObject.Add(new JProperty("signature", signature));
                // The outer object is also serialized without formatting, so the request part of
                // the sent text matches the signed string.
                string jsonStr = jObject.ToString(Newtonsoft.Json.Formatting.None);
                // The outgoing JSON is written to the log only after AesEncrypt, while the reply
                // below is logged as received.
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS立即支付请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(jsonStr), PostUrl));
                string json = SQBPOSPayHelper.httpPost(uri, jsonStr);
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS立即支付返回参数:{0}", json));
                Common.JsonFile<SQBPOSReturnPayMaster> fj = new Common.JsonFile<SQBPOSReturnPayMaster>();
                SQBPOSReturnPayMaster payreturn = new SQBPOSReturnPayMaster();
                // The reply is deserialized as-is. Its result code and status fields are not
                // checked here and are left to the caller.
                return fj.GetInstanceByStr(json);
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text is logged before the method signals failure with null.
                TLog.Log.SaveLogOnlinePay(String.Format("收钱吧轻POS立即支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 预下单
        /// </summary>
        /// <param name="payMaster">支付实体</param>
        /// <returns>返回支付实体</returns>
        public static SQBPOSReturnPayMaster SQBPOSpurchase(CommBLL.PayMaster payMaster)
        {
            try
            {
                // Same envelope, signing and logging as SQBPOSipay. Compared with it, this body
                // has a scene field instead of scene_type and no dynamic_id or tender_type. It
                // also has a different expire_time and adds industry_code and pos_info.
                string uri = PostUrl + "/api/lite-pos/v1/sales/purchase";
                JObject BodyJson = new JObject();
                JObject headJson = new JObject();
                JObject scanJson = new JObject();
                JObject jObject = new JObject();

                #region  加json对象
                headJson.Add(new JProperty("appid", APICommonData.SQBPOSConfig.appid.Trim()));
                headJson.Add(new JProperty("sign_type", "SHA256"));
                headJson.Add(new JProperty("request_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                headJson.Add(new JProperty("version", "1.0"));

                scanJson.Add(new JProperty("request_id", DateTime.Now.ToString("yyyyMMddhhmmssfff")));  // 订单号
                scanJson.Add(new JProperty("brand_code", APICommonData.SQBPOSConfig.payStoreNo.Trim()));  // 商戶號
                scanJson.Add(new JProperty("store_sn", APICommonData.SQBPOSStore_sn));
                scanJson.Add(new JProperty("workstation_sn", payMaster.DeviceNo));//设备编码
                scanJson.Add(new JProperty("check_sn", payMaster.PayOrdNo)); //订单编号
                scanJson.Add(new JProperty("scene", "1"));//1：支付宝支付宝正扫   2：微信微信正扫 A：QQ钱包正扫   7：京东钱包正扫
                scanJson.Add(new JProperty("sales_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                scanJson.Add(new JProperty("expire_time", "43200"));//交易超時時間
                // Same conversion to hundredths as in SQBPOSipay: 12.34 becomes 1234, and an
                // overflow lands in the catch.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                scanJson.Add(new JProperty("amount", amount));//交易金額
                scanJson.Add(new JProperty("currency", "156"));//幣種
                scanJson.Add(new JProperty("subject", "buy"));//商品
                scanJson.Add(new JProperty("operator", payMaster.LoginID));//經營者
                scanJson.Add(new JProperty("industry_code", "1"));//行业编码
                scanJson.Add(new JProperty("pos_info", "爱宝PC-收钱吧轻POS订单"));//经营者说明

                BodyJson.Add(new JProperty("head", headJson));
                BodyJson.Add(new JProperty("body", scanJson));

                jObject.Add(new JProperty("request", BodyJson));
                // As in the other methods, all body fields must be present before this
                // serialization is signed.
                string jsonraw = jObject["request"].ToString(Newtonsoft.Json.Formatting.None);

                string signature = SQBPOSPayHelper.Sign(APICommonData.SQBPOSConfig.remark2.Trim(), jsonraw, "UTF-8");
                jObject.Add(new JProperty("signature", signature));
                string jsonStr = jObject.ToString(Newtonsoft.Json.Formatting.None);
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS预下单请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(jsonStr), PostUrl));
                string json = SQBPOSPayHelper.httpPost(uri, jsonStr);
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS预下单返回参数:{0}", json));
                Common.JsonFile<SQBPOSReturnPayMaster> fj = new Common.JsonFile<SQBPOSReturnPayMaster>();
                SQBPOSReturnPayMaster payreturn = new SQBPOSReturnPayMaster();
                // As with the other calls, a null return means an exception was caught and logged.
                return fj.GetInstanceByStr(json);
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("收钱吧轻POS预下单失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="querypayMaster">请求实体</param>
        /// <returns>返回支付实体</returns>
        public static SQBPOSReturnPayMaster SQBPOSquery(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                // The query body has no request_id, time or amount. The order is identified only
                // by brand, store, workstation and check_sn, which here comes from PayOrder.
                string uri = PostUrl + "/api/lite-pos/v1/sales/query";
                JObject BodyJson = new JObject();
                JObject headJson = new JObject();
                JObject scanJson = new JObject();
                JObject jObject = new JObject();

                #region  加json对象
                headJson.Add(new JProperty("appid", APICommonData.SQBPOSConfig.appid.Trim()));
                headJson.Add(new JProperty("sign_type", "SHA256"));
                headJson.Add(new JProperty("request_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                headJson.Add(new JProperty("version", "1.0"));

                scanJson.Add(new JProperty("brand_code", APICommonData.SQBPOSConfig.payStoreNo.Trim()));  // 商戶號
                scanJson.Add(new JProperty("store_sn", APICommonData.SQBPOSStore_sn));
                scanJson.Add(new JProperty("workstation_sn", querypayMaster.DeviceNo));//设备编码
                scanJson.Add(new JProperty("check_sn", querypayMaster.PayOrder)); //订单编号

                BodyJson.Add(new JProperty("head", headJson));
                BodyJson.Add(new JProperty("body", scanJson));

                jObject.Add(new JProperty("request", BodyJson));
                string jsonraw = jObject["request"].ToString(Newtonsoft.Json.Formatting.None);

                string signature = SQBPOSPayHelper.Sign(APICommonData.SQBPOSConfig.remark2.Trim(), jsonraw, "UTF-8");
                jObject.Add(new JProperty("signature", signature));
                string jsonStr = jObject.ToString(Newtonsoft.Json.Formatting.None);
                // Unlike the two payment calls, this log line omits the base address.
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS订单查询请求参数:{0}", CommBLL.DESHelper.AesEncrypt(jsonStr)));
                string json = SQBPOSPayHelper.httpPost(uri, jsonStr);
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS订单查询返回参数:{0}", json));
                Common.JsonFile<SQBPOSReturnPayMaster> fj = new Common.JsonFile<SQBPOSReturnPayMaster>();
                SQBPOSReturnPayMaster payreturn = new SQBPOSReturnPayMaster();
                return fj.GetInstanceByStr(json);
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("收钱吧轻POS订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply">请求实体</param>
        /// <returns>返回支付实体</returns>
        public static SQBPOSReturnPayMaster SQBPOSrefund(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // The refund reuses the common envelope and adds a tenders array that links back
                // to the original payment.
                string uri = PostUrl + "/api/lite-pos/v1/sales/refund";
                JObject BodyJson = new JObject();
                JObject headJson = new JObject();
                JObject refundJson = new JObject();
                JObject jObject = new JObject();

                #region  加json对象
                headJson.Add(new JProperty("appid", APICommonData.SQBPOSConfig.appid.Trim()));
                headJson.Add(new JProperty("sign_type", "SHA256"));
                headJson.Add(new JProperty("request_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                headJson.Add(new JProperty("version", "1.0"));

                // As in the payment calls, the request id is the current time to milliseconds.
                refundJson.Add(new JProperty("request_id", DateTime.Now.ToString("yyyyMMddhhmmssfff")));  // 订单号
                refundJson.Add(new JProperty("brand_code", APICommonData.SQBPOSConfig.payStoreNo.Trim()));  // 商戶號
                refundJson.Add(new JProperty("store_sn", APICommonData.SQBPOSStore_sn));
                refundJson.Add(new JProperty("workstation_sn", refundApply.DeviceNo));//设备编码
                // The refund's own order id fills both check_sn and the tender's transaction_sn
                // below.
                refundJson.Add(new JProperty("check_sn", refundApply.RefundOrderID)); //订单编号
                refundJson.Add(new JProperty("sales_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                // RefundAmt is parsed by TData.DataParse.GetDecimal before scaling. For example,
                // "5.00" gives 500, which this body and the tender below both send as -500.
                int amount = Convert.ToInt32(TData.DataParse.GetDecimal(refundApply.RefundAmt) * 100);
                refundJson.Add(new JProperty("amount", -amount));//交易金額
                refundJson.Add(new JProperty("currency", "156"));//幣種
                refundJson.Add(new JProperty("subject", "爱宝退款"));//商品
                refundJson.Add(new JProperty("operator", refundApply.LogIn));//經營者
                refundJson.Add(new JProperty("industry_code", "1"));//行业编码
                refundJson.Add(new JProperty("pos_info", "爱宝PC-收钱吧轻POS退款"));//经营者说明

                //退款方式
                JObject tenders = new JObject();
                // A single tender entry carries the same negated amount as the body. It points to
                // the original payment through ThirdOrderID.
                tenders.Add(new JProperty("transaction_sn", refundApply.RefundOrderID));//查询单号
                tenders.Add(new JProperty("amount", -amount));//退款金額
                tenders.Add(new JProperty("pay_status", "0"));//退款状态   0：成功 1：等待退款结果
                tenders.Add(new JProperty("create_time", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));//创建时间
                tenders.Add(new JProperty("original_tender_sn", refundApply.ThirdOrderID));//原支付单号
                // The tenders field is a JSON array even though only one entry is ever added.
                JArray tender = new JArray();
                tender.Add(tenders);

                refundJson.Add(new JProperty("tenders", tender));//退款方式

                BodyJson.Add(new JProperty("head", headJson));
                BodyJson.Add(new JProperty("body", refundJson));
                
                jObject.Add(new JProperty("request", BodyJson));
                string jsonraw = jObject["request"].ToString(Newtonsoft.Json.Formatting.None);

                // Signing happens only after the tenders array is attached, so the refund details
                // are covered by the signature.
                string signature = SQBPOSPayHelper.Sign(APICommonData.SQBPOSConfig.remark2.Trim(), jsonraw, "UTF-8");
                jObject.Add(new JProperty("signature", signature));
                string jsonStr = jObject.ToString(Newtonsoft.Json.Formatting.None);
                // As for the query, the request is logged encrypted and without the base address.
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS退款请求参数:{0}", CommBLL.DESHelper.AesEncrypt(jsonStr)));
                string json = SQBPOSPayHelper.httpPost(uri, jsonStr);
                TLog.Log.SaveLogOnlinePay(string.Format("收钱吧轻POS退款返回参数:{0}", json));
                Common.JsonFile<SQBPOSReturnPayMaster> fj = new Common.JsonFile<SQBPOSReturnPayMaster>();
                SQBPOSReturnPayMaster payreturn = new SQBPOSReturnPayMaster();
                return fj.GetInstanceByStr(json);
                #endregion
            }
            catch (Exception ex)
            {
                // Failures while parsing RefundAmt or posting both end here and return null.
                TLog.Log.SaveLogOnlinePay(String.Format("收钱吧轻POS退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
