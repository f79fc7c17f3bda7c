/*
 * Implements pay-by-code, order query and refund as signed JSON posts to one endpoint, with
 * transCode telling it which operation is meant. Each method fills a string dictionary and builds
 * the sorted parameter string with KDBHelper.getParamSrc. It signs that string with priKey, adds
 * the result as sign, serializes the dictionary and posts it through KDBHelper.httpPost, then
 * parses the reply into ReturnPayMaster. Merchant id, channel code and both keys come from static
 * fields read from APICommonData.KDBConfig when the type initializes. Any exception is logged and
 * turned into a null result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.Pay.KDBBLL
{
    /// <summary>
    /// 开店宝支付
    /// </summary>
    public class KDBPayBLL
    {
        /// <summary>
        /// 开店宝被扫支付
        /// </summary>
        ///<param name="payMaster">被扫支付</param>
        public static ReturnPayMaster KDBMicropay(PayMaster payMaster)
        {
            try
            {
                // Amounts go out in integer cents. Convert.ToInt32 rounds half to even, so 12.34
                // becomes 1234 and 0.125 becomes 12; more than int.MaxValue cents throws and the
                // call returns null.
                int amt = Convert.ToInt32(payMaster.PayAmt * 100);
                Dictionary<string, string> req = new Dictionary<string, string>
                {
                    {"mercId",mercId.Trim()},//商户号
                    {"orderNo",payMaster.PayOrdNo.Trim()},//订单号
                };
                req.Add("orderDate", DateTime.Now.ToString("yyyyMMddHHmmss"));//订单时间
                req.Add("orderAmt", amt.ToString());//原始交易金额
                req.Add("channelCode", channelCode.Trim());//渠道商代码
                req.Add("transCode", "801001");//交易码
                req.Add("subject", "商品");//交易主体
                req.Add("ip", "203.0.113.24");//发起交易客户的互联网地址
                // The first 16 hex digits of a new GUID form a one-off key string. Encrypt takes
                // its DES key from the first 8 characters, and all 16 are sent RSA-encrypted in
                // qrEncKey.
                string strQrCode = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);//随机密钥
                string strDesPassword = KDBHelper.getQrCodePlaintextString(payMaster.PayAuthNo.Trim(), strQrCode);//DES加密付款码
                req.Add("qrCode", strDesPassword);
                // The key string is ASCII hex, so its GBK bytes equal its ASCII bytes; 16
                // characters Base64-encode to 24, and those 24 bytes are what RSAEncrypt encrypts
                // with pubKey.
                string encStr = Convert.ToBase64String(Encoding.GetEncoding("GBK").GetBytes(strQrCode));//Base64编码随机密钥
                string encodeStr = KDBHelper.RSAEncrypt(Encoding.GetEncoding("GBK").GetBytes(encStr), pubKey);//RSA加密随机密钥
                req.Add("qrEncKey", encodeStr);

                // Every field must be in the dictionary before this call, since only what it holds
                // now is signed; sign is added afterwards and so is not part of the signed string.
                string paramsrc = KDBHelper.getParamSrc(req);//参数按ASCII码升序连接
                string sign = KDBHelper.Sign(priKey, paramsrc);
                req.Add("sign", sign);

                string jsonData = JsonConvert.SerializeObject(req);
                // The request JSON passes through DESHelper.AesEncrypt before it is logged, while
                // the reply below is logged as received.
                Log.SaveLogOnlinePay(string.Format("开店宝支付被扫支付,请求参数:{0}", DESHelper.AesEncrypt(jsonData)));
                byte[] b = Encoding.UTF8.GetBytes(jsonData);
                string InputPW = KDBHelper.httpPost(PostURL, b);
                Log.SaveLogOnlinePay(string.Format("开店宝支付被扫支付,返回参数:{0}", InputPW));
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();
                JsonFile<ReturnPayMaster> returnPayMasterObject = new JsonFile<ReturnPayMaster>();
                returnPayMaster = returnPayMasterObject.GetInstanceByStr(InputPW);
                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 开店宝订单查询
        /// </summary>
        /// <param name="querypayMaster">查询参数</param>
        public static ReturnPayMaster KDBquery(QueryPayMaster querypayMaster)
        {
            try
            {
                Dictionary<string, string> req = new Dictionary<string, string>
                {
                    {"mercId",mercId.Trim()},//商户号
                    {"orderNo",querypayMaster.PayOrder.Trim()},//订单号
                };
                // orderDate carries the time of the query, not the original order's date.
                req.Add("orderDate", DateTime.Now.ToString("yyyyMMddHHmmss"));//订单时间
                req.Add("channelCode", channelCode.Trim());//渠道商代码
                req.Add("transCode", "801002");//交易码
                // A null PayChannelExent throws on Trim and the query returns null.
                req.Add("channel", querypayMaster.PayChannelExent.Trim());//微信alipay
                string paramsrc = KDBHelper.getParamSrc(req);//参数按ASCII码升序连接
                string sign = KDBHelper.Sign(priKey, paramsrc);
                req.Add("sign", sign);

                string jsonData = JsonConvert.SerializeObject(req);
                Log.SaveLogOnlinePay(string.Format("开店宝支付订单查询,请求参数:{0}", DESHelper.AesEncrypt(jsonData)));
                byte[] b = Encoding.UTF8.GetBytes(jsonData);
                string InputPW = KDBHelper.httpPost(PostURL, b);
                Log.SaveLogOnlinePay(string.Format("开店宝支付订单查询,返回参数:{0}", InputPW));
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();
                JsonFile<ReturnPayMaster> returnPayMasterObject = new JsonFile<ReturnPayMaster>();
                returnPayMaster = returnPayMasterObject.GetInstanceByStr(InputPW);
                return returnPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 开店宝退费交易
        /// </summary>
        /// <param name="refundApply">退费申请</param>
        public static ReturnPayMaster KDBrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt goes through Convert.ToDecimal, so it may arrive as text or a number,
                // then gets the same half-to-even rounding to cents as in KDBMicropay.
                int amt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                // Define3 is added as it stands while the other strings are trimmed; every value
                // must be non-null, because getParamSrc trims each one.
                Dictionary<string, string> req = new Dictionary<string, string>
                {
                    {"mercId",mercId.Trim()},//商户号
                    {"oldOrderNo",refundApply.ThirdOrderID.Trim()},//原订单号
                    {"oldSrefNo",refundApply.orderID.Trim()},//原平台参考号
                    {"channelCode", channelCode.Trim()},//渠道商代码
                    {"transCode","803001"},//交易码
                    {"oldOrderDate",refundApply.Define3},//原订单日期
                    {"refundAmt",amt.ToString()},//退费金额
                };
                req.Add("refundDate", DateTime.Now.ToString("yyyyMMddHHmmss"));//退款时间
                req.Add("channel", refundApply.Define1.Trim());
                req.Add("orderNo", refundApply.RefundOrderID.Trim());//交易订单号
                // With this request's keys, getParamSrc orders them channel, channelCode, mercId,
                // oldOrderDate, oldOrderNo, oldSrefNo, orderNo, refundAmt, refundDate, transCode.
                string paramsrc = KDBHelper.getParamSrc(req);//参数按ASCII码升序连接
                string sign = KDBHelper.Sign(priKey, paramsrc);
                req.Add("sign", sign);

                string jsonData = JsonConvert.SerializeObject(req);
                Log.SaveLogOnlinePay(string.Format("开店宝支付退货,请求参数:{0}", DESHelper.AesEncrypt(jsonData)));
                byte[] b = Encoding.UTF8.GetBytes(jsonData);
                string InputPW = KDBHelper.httpPost(PostURL, b);
                Log.SaveLogOnlinePay(string.Format("开店宝支付退货,返回参数:{0}", InputPW));
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();
                JsonFile<ReturnPayMaster> returnPayMasterObject = new JsonFile<ReturnPayMaster>();
                returnPayMaster = returnPayMasterObject.GetInstanceByStr(InputPW);
                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝退货失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// These fields initialize in textual order when the type initializes; if KDBConfig or any
        /// value read from it is null, Trim throws there and the class cannot be used.
        /// </summary>
        public static string mercId = APICommonData.KDBConfig.mchId.Trim(); //商户号
        

        public static string channelCode = APICommonData.KDBConfig.appid.Trim();//渠道代码
        /// <summary>
        /// pubKey holds the bare Base64 DER public key RSAEncrypt uses for qrEncKey.
        /// </summary>
        public static string pubKey = APICommonData.KDBConfig.remark1.Trim();
        /// <summary>
        /// priKey holds the bare Base64 PKCS#8 RSA private key Sign uses for every request in this
        /// class.
        /// </summary>
        public static string priKey = APICommonData.KDBConfig.remark2.Trim();

        //开店宝接口地址
        public static string PostURL = "http://203.0.113.178:6012";
    }


}
