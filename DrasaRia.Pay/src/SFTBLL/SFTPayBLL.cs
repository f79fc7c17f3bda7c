/*
 * Signs and sends payment, payment-query, refund and refund-query requests to the payment
 * gateway's HTTP API and turns the JSON replies into ReturnSFTPayMaster or ReturnSFTRefundMaster
 * objects. Each SFTPayBLL method starts from the shared fields of SFTCommon and adds its own
 * fields. It then signs the ordinal-sorted key=value string with the RSA private key held in
 * APICommonData.SFTConfig.remark2 and posts the JSON body to PostUrl plus a path. SFTPayHelper
 * does the posting with up to four attempts and loads the private key either from PKCS#1 DER bytes
 * it parses itself or from PKCS#8 through BouncyCastle. Each of the four SFTPayBLL calls logs its
 * request and reply and returns null instead of throwing when an exception occurs.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Crypto.Encodings;

namespace DrasaRia.Pay.SFTBLL
{
    /// <summary>
    /// 盛付通支付返回结果
    /// </summary>
    public class ReturnSFTPayMaster
    {
        /// <summary>
        /// Filled by parsing the gateway's reply in both SFTauthPay and SFTqueryOrder, so one type
        /// carries both the payment result and the order-query result.
        /// </summary>
        public string returnCode { get; set; }
        public string returnMsg { get; set; }
        public string resultCode { get; set; }
        public string errorCode { get; set; }
        public string errorCodeDes { get; set; }
        public string outTradeNo { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// 盛付通退款返回结果
    /// </summary>
    public class ReturnSFTRefundMaster
    {
        /// <summary>
        /// Filled from the reply of both SFTorderRefund and SFTqueryRefundOrder.
        /// </summary>
        public string returnCode { get; set; }
        public string returnMsg { get; set; }
        public string resultCode { get; set; }
        public string errorCode { get; set; }
        public string errorCodeDes { get; set; }
        public string refundStatus { get; set; }
    }
    /// <summary>
    /// 盛付通请求返回是否成功
    /// </summary>
    public class SFTCode
    {
        /// <summary>
        /// These are static readonly rather than const, so callers read the strings at run time
        /// instead of having them copied in at compile time.
        /// </summary>
        public static readonly string SFTCodeSUCCESS = "SUCCESS";
        public static readonly string SFTStaSUCCESS = "PAY_SUCCESS";
        public static readonly string SFTStaPAY_ING = "PAY_ING";
        public static readonly string SFTStaPAY_INIT = "PAY_INIT";
        public static readonly string SFTRefuSUCCESS = "REFUND_SUCCESS";
    }
    /// <summary>
    /// 盛付通支付
    /// </summary>
    public class SFTPayBLL
    {
        /// <summary>
        /// 支付地址
        /// </summary>
        public static string PostUrl = APICommonData.SFTConfig != null && APICommonData.SFTConfig.drasariaServiceNo != ""
                                   && !string.IsNullOrEmpty(APICommonData.SFTConfig.drasariaServiceNo)
                                       ? APICommonData.SFTConfig.drasariaServiceNo
                                       : "https://mchapi.shengpay.com";//支付地址
        /// <summary>
        /// 盛付通公共请求参数
        /// </summary>
        public static Dictionary<string, string> SFTCommon()
        {
            // A new dictionary is built on every call, so each request gets its own nonce and
            // callers can add fields without affecting other requests; the nonce is a GUID with
            // its dashes removed, 32 hex characters.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // mchId comes from SFTConfig.appid, while the subMchId sent by SFTauthPay comes from
            // SFTConfig.mchId.
            dic["mchId"] = APICommonData.SFTConfig.appid;
            dic["nonceStr"] = Guid.NewGuid().ToString().Replace("-", "").Trim();
            // RSA here matches what SFTSgin produces: a SHA1 signature made with the RSA private
            // key.
            dic["signType"] = "RSA";
            return dic;
        }
        /// <summary>
        /// 盛付通付款码支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSFTPayMaster SFTauthPay(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}/{1}", PostUrl, "pay/authPay");
                //请求参数
                Dictionary<string, string> sortedParams = new Dictionary<string, string>(SFTPayBLL.SFTCommon());
                // subMchId is only sent with the payment itself; the query, refund and
                // refund-query calls send mchId alone.
                sortedParams["subMchId"] = APICommonData.SFTConfig.mchId;
                sortedParams["outTradeNo"] = payMaster.PayOrdNo;
                // Expiry is one hour after the local machine clock, written as yyyyMMddHHmmss, so
                // a request made at 20:30:00 expires at 21:30:00.
                sortedParams["timeExpire"] = DateTime.Now.AddHours(1).ToString("yyyyMMddHHmmss");
                sortedParams["notifyUrl"] = "http://127.0.0.1";
                // The amount is sent in minor units: PayAmt times 100, and Convert.ToInt32 rounds
                // to the nearest whole number rather than truncating, so 12.34 becomes "1234".
                sortedParams["totalFee"] = Convert.ToInt32(payMaster.PayAmt * 100).ToString();
                sortedParams["authCode"] = payMaster.PayAuthNo;
                // Store code and device number are joined by a dash, so store "S01" with device
                // "D2" gives "S01-D2".
                sortedParams["body"] = payMaster.StoreCode + "-" + payMaster.DeviceNo;
                sortedParams["currency"] = "CNY";
                sortedParams["isNeedShare"] = APICommonData.SFTConfig.remark4;
                sortedParams["clientIp"] = payMaster.PayIP;
                // The signature covers every field added so far, so it must be computed last; a
                // field set after this line would be sent but not signed. Null or empty values are
                // left out of the signed string by getParamSrc but still appear in the JSON body.
                // If SFTSgin fails it logs and returns null, and the request still goes out with a
                // null sign.
                sortedParams.Add("sign", SFTPayHelper.SFTSgin(APICommonData.SFTConfig.remark2.Trim(), SFTPayHelper.getParamSrc(sortedParams)));
                string parms = JsonConvert.SerializeObject(sortedParams);
                // Only the request body goes through DESHelper.AesEncrypt before logging; the
                // reply is logged as received.
                Log.SaveLogOnlinePay(string.Format("盛付通支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(parms), url));
                var task = SFTPayHelper.httpPostExtend(url, Encoding.UTF8.GetBytes(parms));
                // Result blocks the calling thread until HttpPostAsync finishes all its attempts,
                // which takes over 20 seconds when every attempt fails. The string is null if an
                // exception escaped httpPostExtend and empty if all attempts failed.
                string str_returnSFTPayMaster = task.Result;
                Log.SaveLogOnlinePay(string.Format("盛付通支付返回参数:{0}", str_returnSFTPayMaster));
                return new JsonFile<ReturnSFTPayMaster>().GetInstanceByStr(str_returnSFTPayMaster);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通支付失败,错误描述:{0}", e.ToString()));
                // Any exception raised in the try block is logged and turned into null, so callers
                // must check for null before reading the result.
                return null;
            }
        }
        /// <summary>
        /// 盛付通支付订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnSFTPayMaster SFTqueryOrder(DrasaRia.Pay.CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format("{0}/{1}", PostUrl, "pay/queryOrder");
                Dictionary<string, string> sortedParams = new Dictionary<string, string>(SFTPayBLL.SFTCommon());
                // The order is identified only by outTradeNo, taken from PayOrder; no subMchId is
                // sent.
                sortedParams["outTradeNo"] = querypayMaster.PayOrder;
                sortedParams.Add("sign", SFTPayHelper.SFTSgin(APICommonData.SFTConfig.remark2.Trim(), SFTPayHelper.getParamSrc(sortedParams))); ;
                string parms = JsonConvert.SerializeObject(sortedParams);
                Log.SaveLogOnlinePay(string.Format("盛付通支付订单查询请求参数:{0}", DESHelper.AesEncrypt(parms)));
                var task = SFTPayHelper.httpPostExtend(url, Encoding.UTF8.GetBytes(parms));
                string str_returnSFTPayMaster = task.Result;
                Log.SaveLogOnlinePay(string.Format("盛付通支付订单查询返回参数:{0}", str_returnSFTPayMaster));
                return new JsonFile<ReturnSFTPayMaster>().GetInstanceByStr(str_returnSFTPayMaster);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通支付订单查询失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 盛付通支付申请退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnSFTRefundMaster SFTorderRefund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}/{1}", PostUrl, "refund/orderRefund");
                Dictionary<string, string> sortedParams = new Dictionary<string, string>(SFTPayBLL.SFTCommon());
                // The refund points at the payment through ThirdOrderID and is itself named by
                // RefundOrderID, the same value SFTqueryRefundOrder sends as outRefundNo to look
                // it up.
                sortedParams["outTradeNo"] = refundApply.ThirdOrderID;
                sortedParams["outRefundNo"] = refundApply.RefundOrderID;
                // RefundAmt goes through DataParse.GetDecimal before scaling by 100, and
                // Convert.ToInt32 rounds halves to even, so 0.125 becomes 12 and 5.5 becomes 550.
                sortedParams["refundFee"] = Convert.ToInt32(DataParse.GetDecimal(refundApply.RefundAmt) * 100).ToString();
                sortedParams["notifyUrl"] = "http://127.0.0.1";
                sortedParams.Add("sign", SFTPayHelper.SFTSgin(APICommonData.SFTConfig.remark2.Trim(), SFTPayHelper.getParamSrc(sortedParams)));
                string parms = JsonConvert.SerializeObject(sortedParams);
                Log.SaveLogOnlinePay(string.Format("盛付通支付申请退款请求参数:{0}", DESHelper.AesEncrypt(parms)));
                var task = SFTPayHelper.httpPostExtend(url, Encoding.UTF8.GetBytes(parms));
                string str_returnSFTRefundtMaster = task.Result;
                Log.SaveLogOnlinePay(string.Format("盛付通支付申请退款返回参数:{0}", str_returnSFTRefundtMaster));
                return new JsonFile<ReturnSFTRefundMaster>().GetInstanceByStr(str_returnSFTRefundtMaster);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通支付申请退款失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 盛付通支付退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnSFTRefundMaster SFTqueryRefundOrder(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}/{1}", PostUrl, "refund/queryRefundOrder");
                Dictionary<string, string> sortedParams = new Dictionary<string, string>(SFTPayBLL.SFTCommon());
                // A refund is looked up only by outRefundNo, so RefundOrderID must match the value
                // sent in SFTorderRefund.
                sortedParams["outRefundNo"] = refundApply.RefundOrderID;
                sortedParams.Add("sign", SFTPayHelper.SFTSgin(APICommonData.SFTConfig.remark2.Trim(), SFTPayHelper.getParamSrc(sortedParams)));
                string parms = JsonConvert.SerializeObject(sortedParams);
                Log.SaveLogOnlinePay(string.Format("盛付通支付退款查询请求参数:{0}", DESHelper.AesEncrypt(parms)));
                var task = SFTPayHelper.httpPostExtend(url, Encoding.UTF8.GetBytes(parms));
                string str_returnSFTRefundtMaster = task.Result;
                Log.SaveLogOnlinePay(string.Format("盛付通支付退款查询返回参数:{0}", str_returnSFTRefundtMaster));
                return new JsonFile<ReturnSFTRefundMaster>().GetInstanceByStr(str_returnSFTRefundtMaster);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通支付退款查询失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }
    }
    public class SFTPayHelper
    {
        /// <summary>
        /// 获取签名前的载体
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal sorting compares character codes and is case-sensitive, so uppercase
                // sorts before lowercase; the shared keys come out as mchId, nonceStr, outTradeNo,
                // signType, subMchId.
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (string key in keys)
                {
                    string value = paramsMap[key];
                    // Null or empty values are skipped, so {a:"1", b:"", c:"3"} gives "a=1&c=3".
                    if (!string.IsNullOrEmpty(value))
                    {
                        sb.Append(key + "=" + value + "&");
                    }
                }
                // Trim removes the separator left after the last pair; an empty dictionary gives
                // an empty string.
                return sb.ToString().Trim('&');
            }
            catch
            {
                // A null dictionary ends up here as null, which SFTSgin cannot turn into bytes, so
                // it logs and returns null as well.
                return null;
            }
        }
        #region POST
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static async Task<string> httpPostExtend(String url, byte[] data)
        {
            try
            {
                // Errors inside each attempt are already handled by HttpPostAsync; this catch only
                // sees exceptions that escape it, and turns them into null.
                return await HttpPostAsync(url, data);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通发起POST请求失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;
            // There are up to four attempts; the break after a successful read leaves the loop,
            // and lcHtml stays empty if every attempt fails.
            int retries = 4;
            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    // This setting applies to the whole process, not just this request, and is set
                    // again on every attempt.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    // With KeepAlive off, each attempt opens a fresh connection.
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    // ContentLength must equal the number of bytes written to the stream below.
                    request.ContentLength = data.Length;
                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }
                    // HttpWebRequest throws WebException for error status codes, so 4xx and 5xx
                    // replies are retried like network failures and their bodies are never
                    // returned.
                    WebResponse wr = await request.GetResponseAsync();
                    using (HttpWebResponse response = (HttpWebResponse)wr)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // Breaking inside the using blocks still disposes the reader and the
                            // response before the loop ends.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The 5-second wait follows every failure, including the fourth, so four
                    // failures add 20 seconds before the empty string is returned.
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay(string.Format("盛付通发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }
            return lcHtml;
        }
        #endregion
        #region 签名
        /// <summary>
        /// 计算签名
        /// </summary>
        /// <param name="privateKey"></param>
        /// <param name="plse"></param>
        /// <returns></returns>
        public static string SFTSgin(string privateKey, string plse)
        {
            try
            {
                // The format argument "RSA" is not "PKCS1", so the key text is read as Base64
                // PKCS#8 through BouncyCastle.
                RSACryptoServiceProvider rsa = LoadPrivateKey(privateKey, "RSA");
                byte[] data = Encoding.UTF8.GetBytes(plse);
                // RSACryptoServiceProvider signs the SHA1 hash with PKCS#1 v1.5 padding; the
                // Base64 form of the result goes into the sign field.
                byte[] signature = rsa.SignData(data, "SHA1");
                return Convert.ToBase64String(signature);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("盛付通支付加密失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 字节型转16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ByteToHexStr(byte[] bytes)
        {
            // Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff"; null or
            // empty input gives an empty string.
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("x2");
                }
            }
            return returnStr;
        }
        public static RSACryptoServiceProvider LoadPrivateKey(string privateKeyStr, string keyFormat)
        {
            string signType = "RSA";
            // signType only changes the key size chosen in the PKCS#1 path; key text longer than
            // 1024 characters is treated as a 2048-bit key.
            if (privateKeyStr.Length > 1024)
            {
                signType = "RSA2";
            }
            // Any format other than exactly "PKCS1" falls through to PKCS#8.
            if (keyFormat == "PKCS1")
            {
                return LoadPrivateKeyPKCS1(privateKeyStr, signType);
            }
            else
            {
                return LoadPrivateKeyPKCS8(privateKeyStr);
            }
        }
        #region 证书PKCS1转换
        #region 自定义转换
        /// <summary>
        /// 转换类
        /// </summary>
        /// <param name="privateKeyPemPkcs1"></param>
        /// <param name="signType"></param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKeyPKCS1(string privateKeyPemPkcs1, string signType)
        {
            try
            {
                // The key must be bare Base64 without PEM header lines, because
                // Convert.FromBase64String rejects the dashes in them.
                return DecodeRSAPrivateKey(Convert.FromBase64String(privateKeyPemPkcs1), signType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey, string signType)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
            BinaryReader binr = new BinaryReader(new MemoryStream(privkey));
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                // ReadUInt16 is little-endian, so 0x8130 means the bytes 30 81, a SEQUENCE whose
                // length fits in one following byte, which is skipped. 0x8230 means 30 82, a
                // two-byte length, also skipped. Any other start returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)
                    binr.ReadByte();
                else if (twobytes == 0x8230)
                    binr.ReadInt16();
                else return null;
                // The next bytes must be 02 01 00, an INTEGER of length one holding version 0;
                // anything else returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)
                    return null;
                if (binr.ReadByte() != 0x00)
                    return null;
                // The eight INTEGERs follow in PKCS#1 order: modulus, public exponent, private
                // exponent, the two primes, the two CRT exponents and the coefficient.
                elems = GetIntegerSize(binr);
                MODULUS = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                E = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                D = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                P = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                Q = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                DP = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                DQ = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                IQ = binr.ReadBytes(elems);

                CspParameters cspParameters = new CspParameters();
                // The key container is created in the machine key store instead of the current
                // user's store.
                cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
                // The constructor size follows signType, but ImportParameters below replaces the
                // key with the parsed values.
                int KeySize = 1024;
                if ("RSA2".Equals(signType))
                {
                    KeySize = 2048;
                }
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(KeySize, cspParameters);
                RSAParameters rSAParameters = new RSAParameters();
                rSAParameters.Modulus = MODULUS;
                rSAParameters.Exponent = E;
                rSAParameters.D = D;
                rSAParameters.P = P;
                rSAParameters.Q = Q;
                rSAParameters.DP = DP;
                rSAParameters.DQ = DQ;
                rSAParameters.InverseQ = IQ;
                RSA.ImportParameters(rSAParameters);
                return RSA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { binr.Close(); }
        }
        /// <summary>
        /// Reads one DER INTEGER header and returns the length of its value without leading zero
        /// bytes, leaving the stream at the first nonzero byte. If the tag is not 0x02, it returns
        /// 0 after consuming that byte, so the caller's ReadBytes(0) yields an empty array.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)
                return 0;
            bt = binr.ReadByte();
            // There are three length forms: 0x81 means one length byte follows, 0x82 means two
            // bytes in big-endian order, and any other value is the length itself.
            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The two bytes are placed low first, so BitConverter on a little-endian machine
                // yields high*256+low; 01 00 gives 256.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }
            // Leading 00 bytes, which DER adds when the top bit of the value is set, are dropped
            // from the count. The loop reads one nonzero byte too many, and the Seek steps back
            // over it. For 02 81 81 00 followed by a high-bit byte, the length 129 minus one zero
            // gives 128 bytes.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }
        #endregion
        #region 第三方工具转换 PKCS8
        /// <summary>
        /// 第三方工具支持
        /// </summary>
        /// <param name="privateKeyPemPkcs8"></param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKeyPKCS8(string privateKeyPemPkcs8)
        {
            try
            {
                // The key goes through the XML form because RSACryptoServiceProvider accepts it as
                // an RSAKeyValue document.
                string xmlrsa = RSAPrivateKeyJava2DotNet(privateKeyPemPkcs8);
                //导入密钥  
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(xmlrsa);
                return rsa;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// PKCS8 To XML RSA PRIVATE KEY
        /// </summary>
        /// <param name="privateKeyPemPkcs8"></param>
        /// <returns></returns>
        public static string RSAPrivateKeyJava2DotNet(string privateKeyPemPkcs8)
        {
            // PrivateKeyFactory reads the DER PKCS#8 structure; the cast throws if the key is not
            // an RSA key carrying CRT values.
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPemPkcs8));
            // RSACryptoServiceProvider needs fixed lengths. P, Q, DP, DQ and InverseQ are padded
            // to half the modulus size, (bits+15)/16 bytes, and D to the full size, (bits+7)/8;
            // for a 2048-bit modulus that is 128 and 256 bytes. The modulus and exponent are
            // written without padding.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                    Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.P)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.Q)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DP)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DQ)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.QInv)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 7) / 8, privateKeyParam.Exponent))
                );
        }
        #endregion
        #endregion
        #endregion
    }
}
