/*
 * Provides transport and signing for the 随行付 calls. getParamSrc builds the text to sign from a
 * key-value map, and sign turns it into an RSA signature over SHA-1 using a base64 PKCS#8 private
 * key. httpPost or SXFRestSharp then sends the JSON body. Loading the key runs
 * DecodePemPrivateKey, then DecodePrivateKeyInfo to unwrap PKCS#8, then DecodeRSAPrivateKey, which
 * reads the integers through GetIntegerSize. The decoders return null on an unexpected byte or a
 * read error instead of throwing, and both senders log failures and return an empty string.
 */
using DrasaRia.TLog;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrasaRia.Pay.SXFBLL
{
    public class SXFHelper
    {
        /// <summary>
        /// Accepts a server certificate only when the TLS handshake reports no policy errors;
        /// httpPost installs it as the global callback.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Sends data as a JSON POST and returns the response body decoded as UTF-8. If any step
        /// throws, it logs the exception and returns an empty string; a null data array ends up
        /// there too.
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            String result = string.Empty;

            try
            {
                //请求前进行GC，防止GC事件时造成网络传输线程阻断
                GC.Collect();
                // These two assignments change ServicePointManager for the whole process, so every
                // later HTTPS request made through it uses this callback and allows TLS 1.0, 1.1
                // and 1.2.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                // HTTP/1.0 together with KeepAlive false means each call opens its own connection.
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                // Timeout bounds the wait for GetRequestStream and GetResponse, while
                // ReadWriteTimeout bounds each stream read or write. Both are 45 seconds.
                httpWebRequest.Timeout = 45 * 1000;
                //读写时超时停止接收响应
                httpWebRequest.ReadWriteTimeout = 45 * 1000;
                //不保持连接
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                // ContentLength must equal the number of bytes written below.
                httpWebRequest.ContentLength = data.Length;
                // 发送请求
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();
                //接收响应
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                //接收响应数据
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                result = streamReader.ReadToEnd();
                // If any call before these throws, these closes are skipped and only the Abort in
                // finally runs.
                stream.Close();
                streamReader.Close();
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    // Abort runs on every path, including after a successful read.
                    httpWebRequest.Abort();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the text to sign. Keys are sorted in ordinal order and values are trimmed. Pairs
        /// whose value is null or empty after trimming are dropped, and the rest are joined as
        /// key=value with '&amp;'. Example: {b:" 2 ", a:"1", c:""} gives "a=1&amp;b=2". Returns
        /// null after logging if anything throws.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                //将Map的key排序  
                String[] keysperate = paramsMap.Keys.ToArray<String>();
                // CompareOrdinal compares character codes, so case matters: reqData sorts before
                // reqId because 'D' is below 'I'.
                Array.Sort(keysperate, string.CompareOrdinal);
                //排序后按顺序拼接字符串  
                StringBuilder buf = new StringBuilder();
                foreach (String key in keysperate)
                {
                    String value = paramsMap[key] == null ? null : paramsMap[key].Trim();
                    if (value != null && !String.IsNullOrEmpty(value))
                    {
                        buf.Append(key + "=" + value + "&");
                    }
                }
                // Trimming '&' from both ends removes the separator after the last pair, and also
                // strips any '&' at the very end of the last value.
                String src = buf.ToString().Trim(new char[] { '&' });
                return src;

            }
            catch (Exception ex)
            {
                // When this returns null, sign then throws on the null content inside the caller's
                // try.
                Log.SaveLogOnlinePay(string.Format("随行付支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 用RSA签名支付数据
        /// </summary>
        /// <param name="content"></param>
        /// <param name="privateKey"></param>
        /// <param name="input_charset"></param>
        /// <returns></returns>
        public static string sign(string content, string privateKey, string input_charset)
        {
            // Signs with RSACryptoServiceProvider's PKCS#1 v1.5 padding over a SHA-1 digest and
            // returns the signature as base64. If the key decodes to null, SignData is called on
            // null and throws, so no signature is returned.
            byte[] Data = Encoding.GetEncoding(input_charset).GetBytes(content);
            RSACryptoServiceProvider rsa = DecodePemPrivateKey(privateKey);
            SHA1 sh = new SHA1CryptoServiceProvider();
            byte[] signData = rsa.SignData(Data, sh);

            return Convert.ToBase64String(signData);
        }

        /// <summary>
        /// Expects bare base64 of a PKCS#8 blob with no header or footer lines, since
        /// Convert.FromBase64String throws on other text.
        /// </summary>
        private static RSACryptoServiceProvider DecodePemPrivateKey(String pemstr)
        {
            byte[] pkcs8privatekey = Convert.FromBase64String(pemstr);
            if (pkcs8privatekey != null)
            {
                RSACryptoServiceProvider rsa = DecodePrivateKeyInfo(pkcs8privatekey);
                return rsa;
            }
            else
                return null;
        }


        //--------   Decode the private key	 ------------------
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            // Reads the PKCS#8 wrapper in order: the outer SEQUENCE header, a version that must be
            // 0, a 15-byte block that must equal SeqOID byte for byte, then an OCTET STRING
            // header. The key inside goes to DecodeRSAPrivateKey, and any mismatch returns null.
            byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            byte[] seq = new byte[15];

            // ---------  Set up stream to read the asn.1 encoded PrivateKeyInfo blob  ------
            MemoryStream mem = new MemoryStream(pkcs8);
            // Total length, used later to take everything after the OCTET STRING header as the
            // inner key.
            int lenstream = (int)mem.Length;
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            Byte bt = 0;
            ushort twobytes = 0;

            try
            {

                // Only the long-form lengths 0x81 and 0x82 are accepted for the outer SEQUENCE, so
                // a blob shorter than 128 bytes returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;


                //------  Read AlgorithmIdentifier ------------
                seq = binr.ReadBytes(15);       //read the Sequence OID
                if (!CompareBytearrays(seq, SeqOID))    //make sure Sequence for OID is correct
                    return null;

                bt = binr.ReadByte();
                if (bt != 0x04) //expect an Octet string 
                    return null;
                // A short-form length byte is read but not used, because the inner key's length is
                // taken from the stream instead.
                bt = binr.ReadByte();        //read next byte, or next 2 bytes is  0x81 or 0x82; otherwise bt is the byte count
                if (bt == 0x81)
                    binr.ReadByte();
                else
                    if (bt == 0x82)
                    binr.ReadUInt16();
                //------ at this stage, the remaining sequence should be the RSA private key

                byte[] rsaprivkey = binr.ReadBytes((int)(lenstream - mem.Position));
                // The inner key is every byte from the current position to the end of the blob.
                RSACryptoServiceProvider rsacsp = DecodeRSAPrivateKey(rsaprivkey);
                return rsacsp;
            }

            catch (Exception)
            {
                // ReadByte and ReadUInt16 throw at end of stream, and that ends up here as null.
                return null;
            }

            finally { binr.Close(); }

        }

        /// <summary>
        /// Byte-for-byte equality. A short blob makes ReadBytes return fewer than 15 bytes, and the
        /// length check rejects it.
        /// </summary>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            int i = 0;
            foreach (byte c in a)
            {
                if (c != b[i])
                    return false;
                i++;
            }
            return true;
        }

        /// <summary>
        /// Decodes a PKCS#1 RSAPrivateKey: SEQUENCE header, version 0, then eight INTEGERs in fixed
        /// order (modulus, public exponent, private exponent, P, Q, DP, DQ, InverseQ). The order
        /// cannot change, because each read moves the same reader forward.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            MemoryStream mem = new MemoryStream(privkey);
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;


                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(binr);
                // GetIntegerSize has already consumed the leading zero bytes, so each array starts
                // at its first non-zero byte, in the big-endian form RSAParameters takes.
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
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                RSAParameters RSAparams = new RSAParameters();
                RSAparams.Modulus = MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                // ImportParameters throws CryptographicException when the component lengths don't
                // fit together, and the catch below turns that into null.
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception)
            {
                return null;
            }
            finally { binr.Close(); }
        }

        /// <summary>
        /// Reads one DER INTEGER header, consumes leading 0x00 bytes and returns how many content
        /// bytes remain to read. A length byte below 0x80 is the length itself, 0x81 means one
        /// length byte follows, and 0x82 means two big-endian length bytes follow. Example: 02 81
        /// 81 00 C3 gives count 129, drops the 00 and returns 128 with the reader on C3. A tag
        /// other than 0x02 returns 0.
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

            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The length bytes go in low-first for BitConverter on little-endian machines, so
                // high 0x01 and low 0x02 give 258.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;     //we already have the data size
            }

            // Each consumed zero lowers count by one, so the returned size covers only the
            // unsigned value bytes.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);       //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

        /// <summary>
        /// Sends the same request through RestSharp: it POSTs requesJson as the raw JSON body and
        /// returns the response Content whatever the status code. Exceptions are logged and give an
        /// empty string.
        /// </summary>
        public static string SXFRestSharp(string url, string requesJson)
        {
            try
            {
                var client = new RestClient(url);
                // The timeout is in milliseconds, so 50 seconds, a little longer than httpPost's
                // 45.
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json; charset=UTF-8");
                request.AddParameter("application/json", requesJson, ParameterType.RequestBody);
                string json = client.Execute(request).Content;
                return json;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)支付发起RestSharp请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }
    }
}
