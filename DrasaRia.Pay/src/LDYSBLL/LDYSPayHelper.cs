/*
 * Supplies the transport and cryptography for the LDYS payment calls: a JSON POST, a Unix
 * millisecond timestamp, the sorted parameter string, AES-CBC encryption and decryption with a
 * caller key, and SHA256withRSA signing from a base64 PKCS#1 private key. For signing, the key
 * text goes to DecodeRSAPrivateKey, which walks the DER bytes with GetIntegerSize and imports the
 * eight integers into an RSACryptoServiceProvider. On failure the public methods return an empty
 * string, or null from getParamSrc, instead of throwing, and all but getParamSrc log the
 * exception. ReturnLDYSPayEncryMaster models the encrypted reply envelope, and ReturnLDYSPayMaster
 * models the decrypted business fields.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.LDYSBLL
{
    /// <summary>
    /// 联动优势插件调用接口类
    /// </summary>
    public class LDYSPayHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;
            string backHTML = string.Empty;
            try
            {
                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                // Must match the number of bytes written next.
                req.ContentLength = data.Length;
                
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Flush();
                // GetResponse throws a WebException for 4xx and 5xx statuses, so an error status
                // ends in the catch and the method returns an empty string.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Encoding Encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(res.GetResponseStream(), Encoding);
                backHTML = streamReader.ReadToEnd();
                streamReader.Close();
                reqStream.Close();
                res.Close();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("联动优势支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Runs on success too, after the body has been read, and releases the request.
                    req.Abort();
                }
            }
            return backHTML;
        }
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            DateTime DateTimeWin = DateTime.Now;
            // Converted to UTC first so the result does not depend on the machine's time zone.
            DateTimeWin = DateTimeWin.ToUniversalTime();
            // 621355968000000000 is the tick count of the Unix epoch, and one tick is 100 ns, so
            // dividing by 10000 gives milliseconds since the epoch; a difference of 15,000,000
            // ticks yields 1500.
            return (DateTimeWin.Ticks - 621355968000000000) / 10000;
        }
        #region //加密算法
        /// <summary>
        /// 将Dictionary 按照 key值进行升序，然后进行name=value&name=value的拼接
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                String[] keys = paramsMap.Keys.ToArray();
                // The ordinal sort goes by character code, so uppercase keys precede lowercase
                // ones.
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder paramsSrc = new StringBuilder();
                foreach (String key in keys)
                {
                    string val = paramsMap[key].Trim();
                    paramsSrc.Append(key + "=" + val + "&");
                }
                // Drops the trailing separator, so {b:"2", a:"1"} becomes "a=1&b=2". A null value
                // or a null map lands in the catch, which returns null without logging.
                return paramsSrc.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// AES加密算法
        /// </summary>
        /// <param name="content"></param>
        /// <param name="aesKey"></param>
        /// <returns></returns>
        public static string AesEncrypt(string content, string aesKey)
        {
            try
            {
                #region 加密
                // The key is the UTF-8 bytes of aesKey, so its byte length must be 16, 24 or 32.
                // Any other length makes the key assignment throw, and the method returns an empty
                // string.
                byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(aesKey);
                // AesDecrypt uses the same fixed IV, so text encrypted here decrypts there with
                // the same key.
                byte[] aesiv = System.Text.Encoding.UTF8.GetBytes("1122334455667788");
                byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(content);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.IV = aesiv;
                rDel.Mode = CipherMode.CBC;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor(keyArray, aesiv);
                // PKCS7 padding always adds 1 to 16 bytes, so a 20-byte input becomes 32 bytes of
                // ciphertext before base64 encoding.
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                cTransform.Dispose();
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
                #endregion
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("联动优势AES加密失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }
        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="decryptStr"></param>
        /// <param name="aesKey"></param>
        /// <returns></returns>
        public static string AesDecrypt(string decryptStr, string aesKey)
        {
            try
            {
                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(aesKey);
                // The input must be base64 of whole 16-byte blocks. Bad base64, a wrong key or bad
                // padding throw, and the catch returns an empty string.
                byte[] toEncryptArray = Convert.FromBase64String(decryptStr);
                byte[] aesiv = System.Text.Encoding.UTF8.GetBytes("1122334455667788");
                RijndaelManaged rDel = new RijndaelManaged();

                rDel.Key = keyArray;
                rDel.IV = aesiv;
                rDel.Mode = CipherMode.CBC;
                rDel.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = rDel.CreateDecryptor(keyArray, aesiv);

                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                cTransform.Dispose();

                return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("联动优势AES解密失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }
        /// <summary>
        /// SHA256withRSA签名
        /// </summary>
        /// <param name="data"></param>
        /// <param name="privateKeyPem">pem格式文本，无换行符</param>
        /// <returns></returns>
        public static string RSASignCharSet(string data, string privateKeyPem)
        {
            try
            {
                // DecodeRSAPrivateKey returns null when the key bytes do not start as expected.
                // SignData on null then throws, and the catch returns an empty string.
                RSACryptoServiceProvider privateRsa = DecodeRSAPrivateKey(privateKeyPem);
                byte[] Data = Encoding.GetEncoding("UTF-8").GetBytes(data);
                // Hashes the UTF-8 bytes with SHA-256 and signs the digest with PKCS#1 v1.5
                // padding, the scheme RSACryptoServiceProvider uses.
                byte[] signData = privateRsa.SignData(Data, "SHA256");
                return Convert.ToBase64String(signData);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay("联动优势支付数据信息加签失败,错误码:" + ex.ToString());
                return string.Empty;
            }
        }
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(string strKey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;


            // --------- Set up stream to decode the asn.1 encoded RSA private key ------
            System.IO.BinaryReader binr = new BinaryReader(new MemoryStream(Convert.FromBase64String(strKey)));
            //------ all private key components are Integer sequences ----
            ushort twobytes = 0;
            int count = 0;

            try
            {
                // ReadUInt16 is little-endian, so 0x8130 matches bytes 30 81 (a SEQUENCE with a
                // one-byte length) and 0x8230 matches 30 82 (two length bytes). The length itself
                // is skipped, and any other start returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)
                    binr.ReadByte();
                else if (twobytes == 0x8230)
                    binr.ReadInt16();
                else
                    return null;

                // Expects bytes 02 01 00, an INTEGER of length one holding version 0; anything
                // else returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)
                    return null;
                byte bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;

                // The eight INTEGERs follow in PKCS#1 order: modulus, public exponent, private
                // exponent, the two primes, the two CRT exponents and the coefficient.
                count = GetIntegerSize(binr);
                MODULUS = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                E = binr.ReadBytes(count);

                count = GetIntegerSize(binr);
                D = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                P = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                Q = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                DP = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                DQ = binr.ReadBytes(count);
                count = GetIntegerSize(binr);
                IQ = binr.ReadBytes(count);
                CspParameters cspp = new CspParameters();
                // Keys are held in the machine key store rather than the user profile store.
                cspp.Flags = CspProviderFlags.UseMachineKeyStore;
                // The 2048 size is replaced by the size of the modulus imported below.
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(2048, cspp);
                RSAParameters RSAparams = new RSAParameters();

                RSAparams.Modulus = MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay("联动优势数据信息加签失败,加签算法出错,错误码:" + ex.ToString());
                return null;
            }
            finally
            {
                binr.Close();
            }
        }

        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            // Expects the INTEGER tag 02. Otherwise it returns 0, with the tag byte already
            // consumed.
            bt = binr.ReadByte();
            if (bt != 0x02)
                return 0;
            bt = binr.ReadByte();

            // 0x81 means one length byte follows and 0x82 means two big-endian bytes follow. Any
            // other value is itself the short-form length.
            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The bytes are reordered into little-endian for BitConverter, so bytes 01 00
                // become 0x0100, which is 256.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }

            // Leading zero bytes are skipped and not counted: 02 82 01 01 00 C3 gives 257, minus
            // one zero, so 256. This drops the DER sign padding from the value.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            // Steps back over the first non-zero byte read by the loop, so the caller's ReadBytes
            // starts on it.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }
        #endregion
    }
    /// <summary>
    /// 联动优势返回参数
    /// </summary>
    public class ReturnLDYSPayEncryMaster
    {
        /// <summary>
        /// 返回码,0000时为成功
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 业务数据(字符串,服务端通过平台私钥加密后，通过aes加密,经Base64编码后生成的字符串，商户端解密验签时需加aes密钥进行解密 )
        /// </summary>
        public string data { get; set; }
    }
    /// <summary>
    /// 业务明文返回参数
    /// </summary>
    public class ReturnLDYSPayMaster
    {
        /// <summary>
        /// 返回码(支付结果查询服务;当返回码不是“0000”时，只代表支付结果查询服务接口交互成功，不代表支付成功)
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 商家订单编号
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 订单状态（SUCCESS 支付成功
        /// FAIL 支付失败
        /// ERROR 支付异常（标记为异常状态的订单，需要进行结果查询或进行人工处理，确定最终支付状态）
        /// NOTPAY 未支付或支付中（用户未完成支付，或者因为一些原因环迅支付无法确认用户是否已经完成支付）
        /// CLOSED 订单已关闭）
        /// </summary>
        public string orderStatus { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        public string channelTransOrderNo { get; set; }
    }
}
