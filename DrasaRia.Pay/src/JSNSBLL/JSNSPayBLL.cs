/*
 * Runs scan-to-pay, order-query and refund calls against one bank endpoint, and all three go
 * through the same steps. First, an XML CCPay message with a fresh UUID and the Head from CommHead
 * is Base64-encoded into a JSON object together with a nonce and a millisecond timestamp. That
 * JSON is signed with JSNSHelper.Sign and encrypted by EncryptEcbPadding under a new 16-character
 * key, and the key itself is encrypted by EncryptSM2 with the configured PEM public key. The
 * cipher text, wrapped key and signature are posted as JSON; the reply's cipherText is decrypted
 * with the same key and deserialized. Merchant values come from the APICommonData singleton's
 * JSNSConfig, and every failure is logged and returned as null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace DrasaRia.Pay.JSNSBLL
{
    public class JSNSPayBLL
    {
        /// <summary>
        /// Serves as the single URL for all three operations; the operation is named inside the XML
        /// by the MOCReq id, not by the address.
        /// </summary>
        public static string PostURL = "https://epay.szrcb.com/at/pay";

        /// <summary>
        /// 通讯公共头
        /// </summary>
        /// <returns></returns>
        public static string CommHead(string strPayTime, string strPayOrdNo)
        {
            // Builds the Head shared by all three requests. The caller supplies the transaction
            // time and the order number. Merchant number, merchant name, store number and store
            // name are read from JSNSConfig, with mchId and payStoreNo trimmed and remark3 and
            // remark4 used as stored. string.Format inserts every value without escaping.
            return string.Format("<Head>" +
                                 "<Version>1.0.0</Version>" + //版本
                                 "<SignType>SM2</SignType>" + //加密算法（SM2）
                                 "<AccessType>C</AccessType>" + //接⼊⽅式（固定为C）
                                 "<TrxDtTm>{0}</TrxDtTm>" + //商⼾请求交易时间（精确到毫秒）
                                 "<OrdrId>{1}</OrdrId>" + //商⼾系统内部的订单号
                                 "<MrchntNo>{2}</MrchntNo>" + //渠道商户号
                                 "<MrchntNm>{3}</MrchntNm>" + //渠道商户名称
                                 "<SubMerNo>{4}</SubMerNo>" + //子商户门店号
                                 "<SubMerName>{5}</SubMerName>" + //子商户门店名称
                                 "</Head>",
                              strPayTime,
                              strPayOrdNo,
                              APICommonData.GetInstance().JSNSConfig.mchId.Trim(),
                              APICommonData.GetInstance().JSNSConfig.remark3,
                              APICommonData.GetInstance().JSNSConfig.payStoreNo.Trim(),
                              APICommonData.GetInstance().JSNSConfig.remark4);
        }

        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static JSNSPayMaster JSNSMcpReq(CommBLL.PayMaster payMaster)
        {
            try
            {
                // Builds the MCPReq message. PayAmt fills TrxAmt, UnDiscountAmt and the Price of
                // the single detail line, and DiscountAmt is fixed at 0, so for a PayAmt of 1250
                // all three fields read 1250. PayAuthNo carries the authorization code from the
                // scan, the signKey config value fills TerNo, and InternetIP fills Ip.
                string strMessage = string.Format("<CCPay>" +
                                                   "<Message id=\"{0}\">" +
                                                       "<MOCReq id=\"MCPReq\">" +
                                                           "{1}" +
                                                           "<Body>" +
                                                               "<TrxAmt>{2}</TrxAmt>" +
                                                               "<DiscountAmt>0</DiscountAmt>" +
                                                               "<UnDiscountAmt>{3}</UnDiscountAmt>" + //不参与折扣的金额 单位：分
                                                               "<OrderSubject>shpiong</OrderSubject>" +
                                                               "<OrdrDesc>shoping</OrdrDesc>" +
                                                               "<OrderDetail>" +
                                                               "<Detail>" +
                                                                   "<Id>999999999</Id>" +
                                                                   "<Name>测试商品</Name>" +
                                                                   "<Quantity>1</Quantity>" +
                                                                   "<Price>{4}</Price>" +
                                                               "</Detail>" +
                                                               "</OrderDetail>" +
                                                               "<AuthCode>{5}</AuthCode>" + //扫码支付时的授权号
                                                               "<TerminalInfo>" + //终端信息描述IP客户端IP地址为必上送字段
                                                                   "<TerNo>{6}</TerNo>" +
                                                                   "<Ip>{7}</Ip>" +
                                                               "</TerminalInfo>" + "" +
                                                           "</Body>" +
                                                       "</MOCReq>" +
                                                   "</Message>" +
                                               "</CCPay>",
                                              Guid.NewGuid().ToString().Replace("-", ""), //交易唯一标识UUID
                                              CommHead(payMaster.Paytime, payMaster.PayOrdNo), //公共头
                                              payMaster.PayAmt,//支付金额 单位：分 
                                              payMaster.PayAmt,
                                              payMaster.PayAmt,
                                              payMaster.PayAuthNo,//支付授权码  
                                              APICommonData.GetInstance().JSNSConfig.signKey,//终端号 
                                              payMaster.InternetIP);

                // Base64-encodes the whole XML so that it travels as one JSON string value.
                string messageBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(strMessage));

                // {"message":"","nonceStr":"", "timestamp":""}
                string timestamp = JSNSHelper.getTimespan().ToString();
                // Uses a fresh GUID without dashes, giving a 32-hex-character nonce for each
                // request.
                string nonceStr = Guid.NewGuid().ToString().Replace("-", "");
                JObject jObject = new JObject()
                {
                    ["message"] = messageBase64,
                    ["nonceStr"] = nonceStr,
                    ["timestamp"] = timestamp
                };

                // Serializes without indentation; this exact string is both signed and encrypted,
                // so the signed bytes and the encrypted bytes are identical.
                string balance = jObject.ToString(Formatting.None);
                // 签名
                string signature = JSNSHelper.Sign(Encoding.UTF8.GetBytes(balance), APICommonData.GetInstance().JSNSConfig.remark2.Trim());

                // AES-128密钥
                string seckeystr = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);

                // AES-128-ECB加密
                string ciphertext = JSNSHelper.EncryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Encoding.UTF8.GetBytes(balance));

                // 公钥加密AES-128密钥
                string cipherkey = JSNSHelper.EncryptSM2(Encoding.UTF8.GetBytes(seckeystr), JSNSHelper.GetPublicKeyFromPem(APICommonData.GetInstance().JSNSConfig.remark1.Trim()));

                //{"cipherText":"","cipherKey":"","signature":""}
                JObject result = new JObject()
                {
                    ["cipherText"] = ciphertext,
                    ["cipherKey"] = cipherkey,
                    ["signature"] = signature
                };

                // The per-call key above is the first 16 characters of a dashless GUID, which
                // UTF-8 encodes as 16 bytes, a 128-bit key. It leaves the process only inside
                // cipherKey and is kept to decrypt the reply below.
                string content = result.ToString(Formatting.None);
                // Logs the request only in the form returned by DESHelper.AesEncrypt, while the
                // raw reply and the decrypted reply are logged as received.
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行被扫支付,请求参数:{0}", DESHelper.AesEncrypt(content)));
                //开始发送请求
                string htmlStr = JSNSHelper.httpPostExtend(PostURL, Encoding.UTF8.GetBytes(content)).Result;
                // The preceding .Result blocks this thread until the POST task completes;
                // GetInstanceByStr then parses the raw reply into the envelope that carries
                // cipherText.
                JSNSReturnPayMaster objRefundResult = new JsonFile<JSNSReturnPayMaster>().GetInstanceByStr(htmlStr);
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行被扫支付,返回参数:{0}", htmlStr));
                // Returns null for a missing envelope or a blank cipherText, just as for an
                // exception, so a null result does not say which step failed.
                if (objRefundResult != null && !string.IsNullOrWhiteSpace(objRefundResult.cipherText))
                {
                    // Decrypts the reply with the seckeystr generated in this call, the same key
                    // sent as cipherKey, after Base64-decoding cipherText.
                    string decryptStr = JSNSHelper.DecryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Convert.FromBase64String(objRefundResult.cipherText));
                    Log.SaveLogOnlinePay(string.Format("江苏农商行被扫支付,解密返回数据:{0}", decryptStr));
                    return new JsonFile<JSNSPayMaster>().DeserializeToObject(decryptStr);
                }
                else 
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from building, signing, encrypting, posting or decrypting,
                // including invalid Base64 in cipherText, and logs them before returning null.
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行被扫支付,返回失败:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static JSNSQueryMaster JSNSSoqReq(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                //生成当前时间
                DateTime dtime = DateTime.Now;
                // Builds the SOQReq message, which asks for the state of PayOrder, the merchant
                // order number, with NotifyFlag fixed to N. The Head time is the 14-digit
                // yyyyMMddHHmmss form, and OrdrId is DeviceNo followed by the 17-digit
                // yyyyMMddHHmmssfff stamp. Both come from the single dtime reading so that they
                // agree, which makes OrdrId distinct per device only down to the millisecond.
                string strMessage = string.Format("<CCPay>" +
                                                   "<Message id=\"{0}\">" +
                                                       "<MOCReq id=\"SOQReq\">" +
                                                           "{1}" +
                                                           "<Body>" +
                                                               "<MerOrderNo>{2}</MerOrderNo>" +
                                                               "<NotifyFlag>N</NotifyFlag>" +
                                                           "</Body>" +
                                                       "</MOCReq>" +
                                                   "</Message>" +
                                               "</CCPay>",
                                              Guid.NewGuid().ToString().Replace("-", ""),//交易唯一标识UUID
                                              CommHead(dtime.ToString("yyyyMMddHHmmss"), querypayMaster.DeviceNo + dtime.ToString("yyyyMMddHHmmssfff")),//公共头
                                              querypayMaster.PayOrder //商户订单号
                                              );

                string messageBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(strMessage));

                // {"message":"","nonceStr":"", "timestamp":""}
                string timestamp = JSNSHelper.getTimespan().ToString();
                string nonceStr = Guid.NewGuid().ToString().Replace("-", "");
                JObject jObject = new JObject()
                {
                    ["message"] = messageBase64,
                    ["nonceStr"] = nonceStr,
                    ["timestamp"] = timestamp
                };

                // From here on the steps match JSNSMcpReq, apart from the log text and the result
                // type, so any change to signing or encryption has to be repeated in all three
                // methods.
                string balance = jObject.ToString(Formatting.None);
                // 签名
                string signature = JSNSHelper.Sign(Encoding.UTF8.GetBytes(balance), APICommonData.GetInstance().JSNSConfig.remark2.Trim());

                // AES-128密钥
                string seckeystr = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);

                // AES-128-ECB加密
                string ciphertext = JSNSHelper.EncryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Encoding.UTF8.GetBytes(balance));

                // 公钥加密AES-128密钥
                string cipherkey = JSNSHelper.EncryptSM2(Encoding.UTF8.GetBytes(seckeystr), JSNSHelper.GetPublicKeyFromPem(APICommonData.GetInstance().JSNSConfig.remark1.Trim()));

                //{"cipherText":"","cipherKey":"","signature":""}
                JObject result = new JObject()
                {
                    ["cipherText"] = ciphertext,
                    ["cipherKey"] = cipherkey,
                    ["signature"] = signature
                };

                string content = result.ToString(Formatting.None);
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商订单查询,请求参数:{0}", DESHelper.AesEncrypt(content)));
                //开始发送请求
                string htmlStr = JSNSHelper.httpPostExtend(PostURL, Encoding.UTF8.GetBytes(content)).Result;
                JSNSReturnPayMaster objRefundResult = new JsonFile<JSNSReturnPayMaster>().GetInstanceByStr(htmlStr);
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商订单查询,返回参数:{0}", htmlStr));
                // Returns null for a missing envelope or a blank cipherText, as in the payment
                // call.
                if (objRefundResult != null && !string.IsNullOrWhiteSpace(objRefundResult.cipherText))
                {
                    string decryptStr = JSNSHelper.DecryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Convert.FromBase64String(objRefundResult.cipherText));
                    Log.SaveLogOnlinePay(string.Format("江苏农商订单查询,解密返回数据:{0}", decryptStr));
                    // Reads the decrypted JSON as JSNSQueryMaster.
                    return new JsonFile<JSNSQueryMaster>().DeserializeToObject(decryptStr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行订单查询,返回失败:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static JSNSRefundMaster JSNSSORReq(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // Builds the SORReq message, which refunds RefundAmt in CNY against OriTrxId,
                // filled with the ThirdOrderID of the original payment. The Head uses
                // RefundOrderID as OrdrId and takes its time from a separate DateTime.Now call in
                // yyyyMMddHHmmss form.
                string strMessage = string.Format("<CCPay>" +
                                                   "<Message id=\"{0}\">" +
                                                       "<MOCReq id=\"SORReq\">" +
                                                           "{1}" +
                                                           "<Body>" +
                                                               "<OriTrxId>{2}</OriTrxId>" +
                                                               "<RfdTrxAmt>{3}</RfdTrxAmt>" +
                                                               "<TrxCcyCd>CNY</TrxCcyCd>" +
                                                           "</Body>" +
                                                       "</MOCReq>" +
                                                   "</Message>" +
                                               "</CCPay>",
                                              Guid.NewGuid().ToString().Replace("-", ""),//交易唯一标识UUID
                                              CommHead(DateTime.Now.ToString("yyyyMMddHHmmss"), refundApply.RefundOrderID),//公共头
                                              refundApply.ThirdOrderID,//原支付订单交易序列号
                                              refundApply.RefundAmt //订单退款金额
                                              );

                string messageBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(strMessage));

                // {"message":"","nonceStr":"", "timestamp":""}
                string timestamp = JSNSHelper.getTimespan().ToString();
                string nonceStr = Guid.NewGuid().ToString().Replace("-", "");
                JObject jObject = new JObject()
                {
                    ["message"] = messageBase64,
                    ["nonceStr"] = nonceStr,
                    ["timestamp"] = timestamp
                };

                // Continues with the same signing and encryption steps as the other two calls.
                string balance = jObject.ToString(Formatting.None);
                // 签名
                string signature = JSNSHelper.Sign(Encoding.UTF8.GetBytes(balance), APICommonData.GetInstance().JSNSConfig.remark2.Trim());

                // AES-128密钥
                string seckeystr = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);

                // AES-128-ECB加密
                string ciphertext = JSNSHelper.EncryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Encoding.UTF8.GetBytes(balance));

                // 公钥加密AES-128密钥
                string cipherkey = JSNSHelper.EncryptSM2(Encoding.UTF8.GetBytes(seckeystr), JSNSHelper.GetPublicKeyFromPem(APICommonData.GetInstance().JSNSConfig.remark1.Trim()));

                //{"cipherText":"","cipherKey":"","signature":""}
                JObject result = new JObject()
                {
                    ["cipherText"] = ciphertext,
                    ["cipherKey"] = cipherkey,
                    ["signature"] = signature
                };

                string content = result.ToString(Formatting.None);
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行订单退款,请求参数:{0}", DESHelper.AesEncrypt(content)));
                //开始发送请求
                string htmlStr = JSNSHelper.httpPostExtend(PostURL, Encoding.UTF8.GetBytes(content)).Result;
                JSNSReturnPayMaster objRefundResult = new JsonFile<JSNSReturnPayMaster>().GetInstanceByStr(htmlStr);
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行订单退款,返回参数:{0}", htmlStr));
                if (objRefundResult != null && !string.IsNullOrWhiteSpace(objRefundResult.cipherText))
                {
                    // Decrypts the reply with this call's key and reads it as JSNSRefundMaster.
                    string decryptStr = JSNSHelper.DecryptEcbPadding(Encoding.UTF8.GetBytes(seckeystr), Convert.FromBase64String(objRefundResult.cipherText));
                    Log.SaveLogOnlinePay(string.Format("江苏农商行订单退款,解密返回数据:{0}", decryptStr));
                    return new JsonFile<JSNSRefundMaster>().DeserializeToObject(decryptStr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Logs and returns null, so the caller gets no exception for a failed refund.
                TLog.Log.SaveLogOnlinePay(string.Format("江苏农商行订单退款,返回失败:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
