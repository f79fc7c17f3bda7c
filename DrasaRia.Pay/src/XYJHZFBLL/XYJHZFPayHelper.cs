/*
 * Supplies the HTTP transport and the request signing used by XYJHZFPayBLL. getParamSrc builds a
 * sorted key=value string. XYJHZFSgin signs it with an RSA private key given as Base64 text,
 * loaded either through BouncyCastle (PKCS#8) or through a hand-written DER parser (PKCS#1).
 * httpPostExtend then posts the JSON through the retrying HttpPostAsync. Both POST methods change
 * process-wide ServicePointManager settings, so they affect every other HTTP call in the process.
 * Failures are logged and come back as null or empty strings, except in the key loaders, which
 * rethrow.
 */
using Org.BouncyCastle.OpenSsl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using DrasaRia.TLog;
using System.Net;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Configuration;

namespace DrasaRia.Pay.XYJHZFBLL
{
    public class XYJHZFPayHelper
    {
        /// <summary>
        /// Read once at type initialization. If the YSRSA appSetting is missing, ToString() throws,
        /// and the class then cannot be used at all.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();

        /// <summary>
        /// Accepts a certificate only when SslPolicyErrors is None.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// HTTP POST方式请求数据
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            // A single-attempt synchronous counterpart of HttpPostAsync. Any failure is logged,
            // and the empty string held in content is returned. request is declared outside the
            // try so that finally can Abort it on every path.
            HttpWebRequest request = null;
            string content = string.Empty;

            try
            {
                //增加 SecurityProtocol 的设置 使用Tls1.2 来进行https资源的访问
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                //创建WebRequest对象
                request = WebRequest.Create(url) as HttpWebRequest;
                //添加头信息
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8"; //添加json格式
                request.ContentLength = data.Length;
                // Turning off Expect100Continue makes the body go out at once instead of waiting
                // for a 100-Continue reply from the server.
                request.ServicePoint.Expect100Continue = false;

                //注意：写请求数据需要在创建response之前，写完立刻Flush()，否则会超时，不知原因！
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                }

                //创建response对象
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Encoding encoding = Encoding.GetEncoding("UTF-8");

                    // 获取返回的数据
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        content = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return content;
        }

        #region 异步模式

        /// <summary>
        /// Returns null only if HttpPostAsync itself throws. HttpPostAsync catches its own errors,
        /// so a failed exchange normally arrives here as an empty string.
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                return await HttpPostAsync(url, data);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public async static Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;
            // The loop makes at most four attempts, numbered 1 to 4. A success leaves it through
            // the break, and otherwise i advances after each failure.
            int retries = 4, i = 1;

            while (i <= retries)
            {
                try
                {
                    //在这里对证书进行验证
                    if (string.Compare(SginType, "1", true) == 0)
                    {
                        // This sets a global callback, so once installed it stays in force for
                        // every HTTPS request in the process, not just this one.
                        System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
                    }

                    //增加 SecurityProtocol 的设置 使用Tls1.2 来进行https资源的访问
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    //添加头信息
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    request.ContentLength = data.Length;

                    // A new HttpWebRequest is created on each attempt, because a request object
                    // cannot be sent twice.
                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }
                    using (HttpWebResponse response = (HttpWebResponse)(await request.GetResponseAsync()))
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // The break runs inside the using blocks, so the reader and response
                            // are still disposed before the loop exits.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The wait comes before the log entry and also follows the fourth failure.
                    // Four failures therefore cost about 20 seconds of delay on top of the request
                    // time.
                    await Task.Delay(5000);//5秒钟重链一次
                    Log.SaveLogOnlinePay(string.Format("金燕e付发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
                i++;
            }
            // Stays empty when all four attempts failed.
            return lcHtml;
        }

        #endregion

        #region 加密验

        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Keys are sorted with ordinal comparison, so the order follows character codes
                // and ignores culture. For example, {"title":"S-1","app_id":"A","amount":" 100 "}
                // gives "amount=100&app_id=A&title=S-1".
                string[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, String.CompareOrdinal);

                //按照key=value进行拼接并用&符号分开
                StringBuilder result = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are trimmed before joining, so the signature covers the trimmed text,
                    // while the JSON body still carries the untrimmed value. A null value throws
                    // here, and the method then returns null.
                    string srcKeyValue = paramsMap[key].Trim();

                    result.Append(key + "=" + srcKeyValue + "&");
                }
                // Trim('&') removes the final separator. It removes every '&' at either end of the
                // whole string, so a last value ending in '&' also loses it. An empty dictionary
                // gives "".
                return result.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// SignType=SHA256withRSA
        /// </summary>
        /// <param name="privateKey"></param>
        /// <param name="plse"></param>
        /// <returns></returns>
        public static string XYJHZFSgin(string privateKey, string plse)
        {
            // The key format is passed as "RSA", so this path always goes through
            // LoadPrivateKeyPKCS8. SignData with "SHA256" on RSACryptoServiceProvider produces a
            // PKCS#1 v1.5 signature, which is returned as lowercase hex; a 2048-bit key gives 512
            // characters. Any failure is logged and returns null, and that null is then added as
            // the signature.
            try
            {
                //加载商户私钥
                RSACryptoServiceProvider privateKeyRsaProvider = LoadPrivateKey(privateKey, "RSA");

                //将需要签名的字符串转化为 byte[]
                byte[] dataBytes = Encoding.UTF8.GetBytes(plse);

                //SHA256  签名
                byte[] signatureBytes = privateKeyRsaProvider.SignData(dataBytes, "SHA256");

                //返回小写十六进制字符串
                return ByteToHexStr(signatureBytes);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付加密失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff". A null or
        /// empty array gives "".
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    /* x2：域说明符，以十六进制格式且长度为两位显示,不够补0；X2：以十六进制格式且长度为两位显示并用大写字母来显示，不够补0；
                     * C2：本地货币格式,2位普通数字转换为x格式;
                     * D20：数字格式，表示数字共20位，以数字前补0的形式补齐*/
                    returnStr += bytes[i].ToString("x2");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// 载入私钥
        /// </summary>
        public static RSACryptoServiceProvider LoadPrivateKey(string privateKeyStr, string keyFormat)
        {
            string SignType = "RSA";
            // The length of the Base64 text decides the key size, not the decoded key. A value
            // over 1024 characters is treated as "RSA2", and that only affects the PKCS#1 path.
            if (privateKeyStr.Length > 1024)
            {
                SignType = "RSA2";
            }
            // Only the exact string "PKCS1" selects the DER parser, and any other value, including
            // "RSA", takes the PKCS#8 path.
            if (keyFormat == "PKCS1")
            {
                return LoadPrivateKeyPKCS1(privateKeyStr, SignType);
            }
            else
            {
                return LoadPrivateKeyPKCS8(privateKeyStr);
            }
        }

        public static RSACryptoServiceProvider LoadPrivateKeyPKCS1(string privateKeyPemPkcs1, string signType)
        {
            try
            {
                // The input must be bare Base64 without PEM header lines. Otherwise
                // FromBase64String throws FormatException, which is rethrown.
                byte[] privateKeyPkcs1 = Convert.FromBase64String(privateKeyPemPkcs1);
                return DecodeRSAPrivateKey(privateKeyPkcs1, signType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parses a DER-encoded PKCS#1 RSAPrivateKey: a SEQUENCE holding a version 0 and then eight
        /// INTEGERs. It returns null when the SEQUENCE header or the version does not match, and it
        /// rethrows read errors. The reader is closed in every case.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey, string signType)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

            // ---------  Set up stream to read the ASN.1 encoded RSAPrivateKey blob  ------
            MemoryStream mem = new MemoryStream(privkey);
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                // BinaryReader reads little-endian, so the bytes 30 81 arrive as 0x8130 and are
                // followed by one length byte to skip. The bytes 30 82 arrive as 0x8230 and are
                // followed by two. A short-form SEQUENCE length (30 xx) is not accepted and
                // returns null.
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                // The bytes 02 01 (an INTEGER of length 1) arrive as 0x0102, and the following 00
                // is the version value 0.
                if (twobytes != 0x0102) //version number
                    return null;
                byte bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;

                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(binr);
                // The INTEGERs must come in PKCS#1 order: modulus, public exponent, private
                // exponent, prime1, prime2, exponent1, exponent2 and coefficient. Each one is read
                // with its leading zero bytes removed.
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

                // ------- create RSACryptoServiceProvider instance and initialize with private key -----
                CspParameters CspParameters = new CspParameters();
                // UseMachineKeyStore puts the provider's key container in the machine store rather
                // than in the current user's profile.
                CspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
                // The constructor size is 1024 unless signType is "RSA2". ImportParameters below
                // then installs the decoded key.
                int KeySize = 1024;
                if ("RSA2".Equals(signType))
                {
                    KeySize = 2048;
                }
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(KeySize, CspParameters);
                RSAParameters RSAkeyInfo = new RSAParameters();
                RSAkeyInfo.Modulus = MODULUS;
                RSAkeyInfo.Exponent = E;
                RSAkeyInfo.D = D;
                RSAkeyInfo.P = P;
                RSAkeyInfo.Q = Q;
                RSAkeyInfo.DP = DP;
                RSAkeyInfo.DQ = DQ;
                RSAkeyInfo.InverseQ = IQ;
                RSA.ImportParameters(RSAkeyInfo);
                return RSA;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                binr.Close();
            }
        }

        /// <summary>
        /// Returns the length of the next DER INTEGER and leaves the reader at its first
        /// significant byte. If the tag is not 0x02, it returns 0 after consuming that one byte.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)     //expect integer
                return 0;
            bt = binr.ReadByte();

            // Handles three length forms: 0x81 means the length is in the next byte, 0x82 means it
            // is in the next two bytes (big-endian), and any other value is the length itself. For
            // example, 02 03 01 00 01 gives 3.
            if (bt == 0x81)
                count = binr.ReadByte();    // data size in next byte
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte(); // data size in next 2 bytes
                lowbyte = binr.ReadByte();
                // The two length bytes are reordered into a little-endian Int32. For 02 82 01 01
                // the length is 0x0101, which is 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt; // we already have the data size
            }

            // Each leading 0x00 is consumed and taken off the count. For example, 02 82 01 01 00
            // C5 … gives 256, because the sign-padding zero is dropped.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            // The loop has already read the first non-zero byte, so stepping back one byte leaves
            // it for the caller's ReadBytes.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);       //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

        /// <summary>
        /// 载入私钥Pkcs8
        /// </summary>
        /// <param name="privateKeyPemPkcs8"></param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKeyPKCS8(string privateKeyPemPkcs8)
        {
            try
            {
                string privateKeyXml = RSAPrivateKeyJava2DotNet(privateKeyPemPkcs8);

                // The provider starts with its own generated key, and FromXmlString then replaces
                // it with the converted private key.
                RSACryptoServiceProvider privateKeyRsaProvider = new RSACryptoServiceProvider();
                privateKeyRsaProvider.FromXmlString(privateKeyXml);
                return privateKeyRsaProvider;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>  
        /// 把java生成的私钥转化为.net RSA可用的XML格式  
        /// </summary>  
        /// <param name="privateKeyPemPkcs8"></param>  
        /// <returns></returns>  
        public static string RSAPrivateKeyJava2DotNet(string privateKeyPemPkcs8)
        {
            // The Base64 text is decoded to PKCS#8 DER and parsed by BouncyCastle. The cast throws
            // InvalidCastException unless the key is an RSA key with CRT parameters.
            Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters privateKey = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPemPkcs8));

            // .NET's RSA import expects fixed field lengths. P, Q, DP, DQ and InverseQ are padded
            // to half the modulus length, and D to the full modulus length. For a 2048-bit
            // modulus, (2048+15)/16 gives 128 bytes and (2048+7)/8 gives 256 bytes, so a value
            // that happens to be numerically shorter still keeps its full width.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                   Convert.ToBase64String(privateKey.Modulus.ToByteArrayUnsigned()),
                   Convert.ToBase64String(privateKey.PublicExponent.ToByteArrayUnsigned()),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 15) / 16, privateKey.P)),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 15) / 16, privateKey.Q)),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 15) / 16, privateKey.DP)),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 15) / 16, privateKey.DQ)),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 15) / 16, privateKey.QInv)),
                   Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKey.Modulus.BitLength + 7) / 8, privateKey.Exponent)));
        }
        #endregion
    }
}
