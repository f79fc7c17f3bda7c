/*
 * Wraps five calls to an aggregated payment gateway: reporting a terminal device, barcode payment,
 * order query, refund and refund query. Each public static method in NXYJHPayBLL follows the same
 * path. It fills request fields from the shared NXYJHConfig settings and its arguments, adds a
 * random nonce, signs the field string with the configured key and serializes the request to JSON.
 * It then logs the request through DESHelper.AesEncrypt, POSTs it as UTF-8 to PostUrl plus an
 * endpoint path, logs the raw reply and parses it into NXYJHReturnPayMaster<T>. Any exception is
 * logged and turned into a null return, so callers must check for null before reading return_code.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using CCB_B2CPay_Util;
using System.Data;

namespace DrasaRia.Pay.NXYJHZF
{
    /// <summary>
    /// All members are static, so no instance is needed; the methods share no state besides PostUrl
    /// and the static configuration held in APICommonData.
    /// </summary>
    public class NXYJHPayBLL
    {
        /// <summary>
        /// 农信银聚合设备上报
        /// </summary>
        /// <param name="device_no">设备号</param>
        /// <param name="terminal_id">终端号</param>
        /// <returns></returns>
        public static NXYJHReturnPayMaster<NXYJHTerminalInData> NXYJHAcquire(string device_no, string terminal_id)
        {
            try
            {
                // The terminal call is the only one under the v1.0 path; the other four go to v2.0
                // endpoints under the same PostUrl.
                var postUrl = string.Format("{0}/v1.0/terminalInfo/acquire", PostUrl);

                Dictionary<string, string> dataDic = new Dictionary<string, string>();
                // Each configuration value is trimmed before use; if any of these properties is
                // null, Trim throws NullReferenceException, which the catch below turns into a
                // null result.
                dataDic.Add("isv_no", DrasaRia.API.APICommonData.NXYJHConfig.appid.Trim());
                dataDic.Add("bank_mer_no", DrasaRia.API.APICommonData.NXYJHConfig.mchId.Trim());
                dataDic.Add("bank_shop_no", DrasaRia.API.APICommonData.NXYJHConfig.payStoreNo.Trim());
                dataDic.Add("manufacturer", DrasaRia.API.APICommonData.NXYJHConfig.remark4.Trim());
                // operation_id and terminal_type are fixed literals; the same terminal_type
                // literal is sent inside terminal_info when paying.
                dataDic.Add("operation_id", "00");
                dataDic.Add("device_no", device_no);
                dataDic.Add("terminal_id", terminal_id);
                dataDic.Add("terminal_type", "11");
                dataDic.Add("bank_org_no", DrasaRia.API.APICommonData.NXYJHConfig.remark3.Trim());
                // A fresh GUID with its hyphens removed gives a 32-character hex nonce, so each
                // request carries a different nonce_str.
                dataDic.Add("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());

                // The sign source covers every field added so far, followed by "&key=" and the
                // secret signKey; "sign" is added only afterwards, so the signature never covers
                // itself. This call alone uses MD5Encrypt instead of Sign and sends no sign_type.
                string signSrc = string.Format("{0}&key={1}", NXYJHHelper.getParamSrc(dataDic), DrasaRia.API.APICommonData.NXYJHConfig.signKey.Trim());
                string sign = NXYJHHelper.MD5Encrypt(signSrc);
                dataDic.Add("sign", sign);

                var data = JsonConvert.SerializeObject(dataDic);
                // Only the AesEncrypt form of the request is written to the log, while the reply
                // below is logged exactly as received.
                Log.SaveLogOnlinePay(string.Format("农信银聚合终端设备上报请求参数:{0}", DESHelper.AesEncrypt(data)));

                // POST的数据必须是utf-8格式
                byte[] byteArray = Encoding.UTF8.GetBytes(data);

                // 交互
                string result = NXYJHHelper.httpPost(postUrl, byteArray);
                Log.SaveLogOnlinePay(string.Format("农信银聚合终端设备上报返回参数:{0}", result));

                // The reply JSON is turned into the typed envelope through JsonFile; for this call
                // the terminal details arrive in data as NXYJHTerminalInData.
                JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>> resultObj = new JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>>();
                NXYJHReturnPayMaster<NXYJHTerminalInData> resultMaster = new NXYJHReturnPayMaster<NXYJHTerminalInData>();
                resultMaster = resultObj.GetInstanceByStr(result);

                return resultMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合终端设备上报失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        
        /// <summary>
        /// 农信银聚合支付付款
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static NXYJHReturnPayMaster<NXYJHData> NXYJHOpenMicroPay(PayMaster payMaster)
        {
            try
            {
                // The amount is sent as integer hundredths: PayAmt 12.34 becomes 1234 and is sent
                // as "1234". Convert.ToInt32 rounds any leftover fraction to the nearest integer,
                // with halves going to the even value. It throws OverflowException past
                // Int32.MaxValue, which ends in a null result.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                var postUrl = string.Format("{0}/v2.0/openMicroPay" , PostUrl);
                NXYJHPayRequestMaster request = new NXYJHPayRequestMaster();
                request.isv_no = DrasaRia.API.APICommonData.NXYJHConfig.appid.Trim();
                request.bank_code = DrasaRia.API.APICommonData.NXYJHConfig.sysServiceProviderId.Trim();
                request.bank_mer_no = DrasaRia.API.APICommonData.NXYJHConfig.mchId.Trim();
                request.bank_shop_no = DrasaRia.API.APICommonData.NXYJHConfig.payStoreNo.Trim();
                // Order number, channel code and customer auth code are copied from PayMaster
                // unchanged.
                request.mer_order_no = payMaster.PayOrdNo;
                request.amount = amount.ToString();
                request.pay_source = payMaster.PayChannel;
                request.auth_code = payMaster.PayAuthNo;
                // notify_url is a literal in code rather than a configuration value, and it is
                // part of the signed string, so changing it changes the signature input.
                request.notify_url = "http://pay-notify.example:34762/notifyV2";
                request.bank_org_no = DrasaRia.API.APICommonData.NXYJHConfig.remark3.Trim();
                // Device number and terminal id come from static fields in APICommonData, not from
                // the method arguments.
                request.device_no = DrasaRia.API.APICommonData.NXYJHDevice_Id;// 设备号
                request.subject = "shopping";
                request.nonce_str = System.Guid.NewGuid().ToString().Replace("-", "").Trim();
                request.sign_type = "RSA";

                // InternetIP from PayMaster is sent as the terminal IP.
                terminal_infoMaster terminalInfo = new terminal_infoMaster
                {
                    terminal_id = DrasaRia.API.APICommonData.NXYJHTerm_ID,//终端号
                    terminal_ip = payMaster.InternetIP,
                    terminal_type = "11",
                };

                request.terminal_info = terminalInfo;
                // terminal_info is serialized on its own because the signed string embeds its JSON
                // text. Newtonsoft writes the properties in declaration order (terminal_id,
                // terminal_type, terminal_ip), so reordering or renaming the properties of
                // terminal_infoMaster changes what is signed.
                var terminalInfoJson = JsonConvert.SerializeObject(terminalInfo);

                // Keys are written by hand in ascending alphabetical order, each as key=value
                // joined by "&", with "&key=" and signKey at the end. Any field added to
                // NXYJHPayRequestMaster must also be added here in its sorted place, because this
                // string is not built by getParamSrc.
                string signSrc = string.Format("amount={0}&auth_code={1}&bank_code={2}&bank_mer_no={3}&bank_org_no={4}&bank_shop_no={5}&device_no={6}&isv_no={7}&mer_order_no={8}&nonce_str={9}&notify_url={10}&pay_source={11}&sign_type={12}&subject={13}&terminal_info={14}&key={15}", request.amount, request.auth_code, request.bank_code, request.bank_mer_no, request.bank_org_no, request.bank_shop_no, request.device_no, request.isv_no, request.mer_order_no, request.nonce_str, request.notify_url, request.pay_source, request.sign_type, request.subject, terminalInfoJson, DrasaRia.API.APICommonData.NXYJHConfig.signKey.Trim());
                // Sign receives the remark2 configuration value, the source string and the "UTF-8"
                // encoding name. Its result is stored in request.sign before serialization so that
                // it travels in the JSON body.
                string sign = NXYJHHelper.Sign(DrasaRia.API.APICommonData.NXYJHConfig.remark2.Trim(), signSrc, "UTF-8");
                request.sign = sign;

                // The body carries terminal_info as a nested JSON object, while the signed text
                // held it as a serialized string.
                var data = JsonConvert.SerializeObject(request);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(data), postUrl));

                // POST的数据必须是utf-8格式
                byte[] byteArray = Encoding.UTF8.GetBytes(data);

                // 交互
                string result = NXYJHHelper.httpPost(postUrl, byteArray);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付被扫支付返回参数:{0}", result));

                JsonFile<NXYJHReturnPayMaster<NXYJHData>> resultObj = new JsonFile<NXYJHReturnPayMaster<NXYJHData>>();
                NXYJHReturnPayMaster<NXYJHData> resultMaster = new NXYJHReturnPayMaster<NXYJHData>();
                resultMaster = resultObj.GetInstanceByStr(result);

                return resultMaster;
                
            }
            catch (Exception ex)
            {
                // Returning null here also covers network failures and conversion errors, so a
                // null gives no sign of whether the gateway received the payment.
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 农信银聚合支付订单查询
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static NXYJHReturnPayMaster<NXYJHData> NXYJOpenQuery(QueryPayMaster queryPayMaster)
        {
            try
            {
                var postUrl = string.Format("{0}/v2.0/openQuery", PostUrl);

                // A dictionary is used here so that getParamSrc can build the sign source from its
                // entries; "sign" is added only after signing, as in the other calls.
                Dictionary<string, string> request =new Dictionary<string, string>();
                request.Add("isv_no", DrasaRia.API.APICommonData.NXYJHConfig.appid.Trim());
                request.Add("bank_code", DrasaRia.API.APICommonData.NXYJHConfig.sysServiceProviderId.Trim());
                request.Add("bank_mer_no", DrasaRia.API.APICommonData.NXYJHConfig.mchId.Trim());
                request.Add("bank_shop_no", DrasaRia.API.APICommonData.NXYJHConfig.payStoreNo.Trim());
                // The order is identified only by mer_order_no, taken from PayOrder; no amount or
                // device fields are sent.
                request.Add("mer_order_no", queryPayMaster.PayOrder);
                request.Add("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                request.Add("sign_type", "RSA");

                // Unlike the payment call, the sign source for this call is built by getParamSrc
                // and then passed to Sign with the remark2 value.
                string signSrc = string.Format("{0}&key={1}", NXYJHHelper.getParamSrc(request), DrasaRia.API.APICommonData.NXYJHConfig.signKey.Trim());
                string sign = NXYJHHelper.Sign(DrasaRia.API.APICommonData.NXYJHConfig.remark2.Trim(), signSrc, "UTF-8");
                request.Add("sign", sign);

                var data = JsonConvert.SerializeObject(request);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付订单查询请求参数:{0}", DESHelper.AesEncrypt(data)));

                // POST的数据必须是utf-8格式
                byte[] byteArray = Encoding.UTF8.GetBytes(data);

                // 交互
                string result = NXYJHHelper.httpPost(postUrl, byteArray);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付订单查询返回参数:{0}", result));

                // Query replies share the NXYJHData payload type with the payment call, so
                // order_state is read the same way for both.
                JsonFile<NXYJHReturnPayMaster<NXYJHData>> resultObj = new JsonFile<NXYJHReturnPayMaster<NXYJHData>>();
                NXYJHReturnPayMaster<NXYJHData> resultMaster = new NXYJHReturnPayMaster<NXYJHData>();
                resultMaster = resultObj.GetInstanceByStr(result);

                return resultMaster;
                
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 农信银聚合支付退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static NXYJHReturnPayMaster<NXYJHReturnData> NXYJOpenRefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt is converted to decimal before scaling, so "5.5" becomes 550
                // hundredths. A value that cannot be converted or overflows Int32 throws, and the
                // catch returns null.
                int amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                var postUrl = string.Format("{0}/v2.0/openRefund", PostUrl);

                Dictionary<string, string> request = new Dictionary<string, string>();
                request.Add("isv_no", DrasaRia.API.APICommonData.NXYJHConfig.appid.Trim());
                request.Add("bank_code", DrasaRia.API.APICommonData.NXYJHConfig.sysServiceProviderId.Trim());
                request.Add("bank_mer_no", DrasaRia.API.APICommonData.NXYJHConfig.mchId.Trim());
                request.Add("bank_shop_no", DrasaRia.API.APICommonData.NXYJHConfig.payStoreNo.Trim());
                // The refund points at the original payment through ThirdOrderID as mer_order_no
                // and carries its own RefundOrderID as mer_refund_no; refund_code is the fixed
                // literal "1".
                request.Add("mer_order_no", refundApply.ThirdOrderID);
                request.Add("mer_refund_no", refundApply.RefundOrderID);
                request.Add("amount", amount.ToString());
                request.Add("refund_code", "1");
                request.Add("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                request.Add("sign_type", "RSA");

                string signSrc = string.Format("{0}&key={1}", NXYJHHelper.getParamSrc(request), DrasaRia.API.APICommonData.NXYJHConfig.signKey.Trim());
                string sign = NXYJHHelper.Sign(DrasaRia.API.APICommonData.NXYJHConfig.remark2.Trim(), signSrc, "UTF-8");
                request.Add("sign", sign);

                var data = JsonConvert.SerializeObject(request);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款请求参数:{0}", DESHelper.AesEncrypt(data)));

                // POST的数据必须是utf-8格式
                byte[] byteArray = Encoding.UTF8.GetBytes(data);

                // 交互
                string result = NXYJHHelper.httpPost(postUrl, byteArray);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款返回参数:{0}", result));

                JsonFile<NXYJHReturnPayMaster<NXYJHReturnData>> resultObj = new JsonFile<NXYJHReturnPayMaster<NXYJHReturnData>>();
                NXYJHReturnPayMaster<NXYJHReturnData> resultMaster = new NXYJHReturnPayMaster<NXYJHReturnData>();
                resultMaster = resultObj.GetInstanceByStr(result);

                return resultMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 农信银聚合支付退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static NXYJHReturnPayMaster<NXYJHReturnData> NXYJOpenRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                // This call finds the refund only by mer_refund_no, taken from RefundOrderID; no
                // order number or amount is sent.
                var postUrl = string.Format("{0}/v2.0/openRefundQuery", PostUrl);

                Dictionary<string, string> request = new Dictionary<string, string>();
                request.Add("isv_no", DrasaRia.API.APICommonData.NXYJHConfig.appid.Trim());
                request.Add("bank_code", DrasaRia.API.APICommonData.NXYJHConfig.sysServiceProviderId.Trim());
                request.Add("bank_mer_no", DrasaRia.API.APICommonData.NXYJHConfig.mchId.Trim());
                request.Add("bank_shop_no", DrasaRia.API.APICommonData.NXYJHConfig.payStoreNo.Trim());
                request.Add("mer_refund_no", refundApply.RefundOrderID);
                request.Add("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                request.Add("sign_type", "RSA");

                // The signing steps match the refund request, so both rely on the same signKey and
                // remark2 configuration values.
                string signSrc = string.Format("{0}&key={1}", NXYJHHelper.getParamSrc(request), DrasaRia.API.APICommonData.NXYJHConfig.signKey.Trim());
                string sign = NXYJHHelper.Sign(DrasaRia.API.APICommonData.NXYJHConfig.remark2.Trim(), signSrc, "UTF-8");
                request.Add("sign", sign);

                var data = JsonConvert.SerializeObject(request);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款查询请求参数:{0}", DESHelper.AesEncrypt(data)));

                // POST的数据必须是utf-8格式
                byte[] byteArray = Encoding.UTF8.GetBytes(data);

                // 交互
                string result = NXYJHHelper.httpPost(postUrl, byteArray);
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款查询返回参数:{0}", result));

                // Refund query replies use the same NXYJHReturnData payload as the refund call
                // itself.
                JsonFile<NXYJHReturnPayMaster<NXYJHReturnData>> resultObj = new JsonFile<NXYJHReturnPayMaster<NXYJHReturnData>>();
                NXYJHReturnPayMaster<NXYJHReturnData> resultMaster = new NXYJHReturnPayMaster<NXYJHReturnData>();
                resultMaster = resultObj.GetInstanceByStr(result);

                return resultMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// This is the base address for all five calls. It is a public, non-readonly static field,
        /// so assigning it at run time redirects every request that follows.
        /// </summary>
        public static string PostUrl = "https://up.chinanums.com/openpayapi";

    }

    #region 支付请求接口数据集
    /// <summary>
    /// Request body for openMicroPay. It has no JSON attributes, so the property names are used as
    /// the wire names, and its signature string is built field by field in NXYJHOpenMicroPay.
    /// </summary>
    public class NXYJHPayRequestMaster
    {
        /// <summary>
        /// 农信银聚合应用ID
        /// </summary>
        public string isv_no { get; set; }
        /// <summary>
        /// 机构识别码,农信银侧分配的系统服务商编号
        /// </summary>
        public string bank_code { get; set; }
        /// <summary>
        /// 银行商户号/收单商户号
        /// </summary>
        public string bank_mer_no { get; set; }
        /// <summary>
        /// 银行门店号/收单商户门店号
        /// </summary>
        public string bank_shop_no { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        public string mer_order_no { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public string amount { get; set; }
        /// <summary>
        /// 支付渠道标识:16-聚合支付宝支付;17-聚合微信支付;29-农信云闪付支付
        /// </summary>
        public string pay_source { get; set; }
        /// <summary>
        /// 支付授权码
        /// </summary>
        public string auth_code { get; set; }
        /// <summary>
        /// 异步通知URL
        /// </summary>
        public string notify_url { get; set; }
        /// <summary>
        /// 机构编码,农信银侧分配的系统机构号
        /// </summary>
        public string bank_org_no { get; set; }
        /// <summary>
        /// 商户机具设备号
        /// </summary>
        public string device_no { get; set; }
        /// <summary>
        /// 商品名称/描述
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 随机字符串
        /// </summary>
        public string nonce_str { get; set; }
        /// <summary>
        /// 签名加密类型，固定设置为RSA
        /// </summary>
        public string sign_type { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 终端信息
        /// </summary>
        public terminal_infoMaster terminal_info { get; set; }
    }
    #endregion

    #region 返回类数据集
    /// <summary>
    /// This envelope is shared by all five replies; only the type of data differs between calls,
    /// and the JSON field names map directly onto these property names.
    /// </summary>
    public class NXYJHReturnPayMaster<T>
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string return_code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string return_msg { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string err_code { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string err_msg { get; set; }
        /// <summary>
        /// 返回结果
        /// </summary>
        public T data { get; set; }
    }

    /// <summary>
    /// Payload read from both the payment reply and the order query reply.
    /// </summary>
    public class NXYJHData
    {
        /// <summary>
        /// 订单状态
        /// </summary>
        public string order_state { get; set; }
        /// <summary>
        /// 支付成功的商户订单号
        /// </summary>
        public string mer_order_no { get; set; }
        /// <summary>
        /// 支付成功的支付渠道单号
        /// </summary>
        public string source_order_no { get; set; }
    }

    /// <summary>
    /// Payload read from both the refund reply and the refund query reply.
    /// </summary>
    public class NXYJHReturnData
    {
        /// <summary>
        /// 退款状态
        /// </summary>
        public string refund_state { get; set; }
        /// <summary>
        /// 支付成功的商户订单号
        /// </summary>
        public string mer_order_no { get; set; }
        /// <summary>
        /// 支付成功的系统处理流水
        /// </summary>
        public string order_no { get; set; }
    }

    /// <summary>
    /// 终端信息
    /// </summary>
    public class NXYJHTerminalInData
    {
        /// <summary>
        /// 终端编号
        /// </summary>
        public string device_id { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminal_id { get; set; }
        /// <summary>
        /// 设备序列号/SN号
        /// </summary>
        public string serial_num { get; set; }
    }

    /// <summary>
    /// 终端信息
    /// </summary>
    public class terminal_infoMaster
    {
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminal_id { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string terminal_type { get; set; }
        /// <summary>
        /// 终端IP
        /// </summary>
        public string terminal_ip { get; set; }
    }

    #endregion
}
