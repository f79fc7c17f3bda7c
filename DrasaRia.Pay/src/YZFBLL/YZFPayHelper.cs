/*
 * Holds static helpers for a JSON gateway and keeps no state. getParamSrc builds a canonical
 * key=value string sorted by ordinal key order. RSASignCharSet signs text with an RSA private key
 * that DecodeRSAPrivateKey and GetIntegerSize read from Base64 DER. httpPost sends a byte body as
 * JSON and returns the reply text. getTimespan gives a millisecond timestamp, and XmlToPem
 * converts an XML-format private key to PEM text. Several methods log failures through
 * Log.SaveLogOnlinePay and return null or an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web.Configuration;


using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using System.Drawing.Imaging;


using System.Drawing.Drawing2D;



using System.Runtime.Serialization.Json;

using DrasaRia.TLog;
using System.Linq;

namespace DrasaRia.Pay.YZFBLL
{
    public class YZFPayHelper
    {
        /// <summary>
        /// 发起post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // The request is declared outside the try so that the finally block can abort it.
            HttpWebRequest webRequest = null;
            string responseStr = string.Empty;
            try
            {
                // A full garbage collection is forced before every request, and its cost is added
                // to each call.
                GC.Collect();
                webRequest = WebRequest.Create(url) as HttpWebRequest;
                // With KeepAlive off, the connection is closed after the response rather than
                // reused.
                webRequest.KeepAlive = false;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json;charset=utf-8";
                // ContentLength must equal the bytes written below; a null data array throws here
                // and ends with an empty return.
                webRequest.ContentLength = data.Length;

                Stream requestStream = webRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();

                // For non-success HTTP status codes GetResponse throws WebException, so error
                // bodies are never read and the result is an empty string.
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                // The reply is decoded as UTF-8 whatever charset the response declares.
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding);
                responseStr = streamReader.ReadToEnd();


                requestStream.Close();
                streamReader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // After a failure responseStr keeps its initial empty value.
                Log.SaveLogOnlinePay(string.Format("云支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }

            finally
            {
                // Abort runs on both paths and releases the request whether or not the streams
                // above were closed.
                webRequest?.Abort();
            }

            // An empty string can mean either a failure or a genuinely empty reply; callers cannot
            // tell them apart from the value.
            return responseStr;
        }






        /// <summary>
        /// Returns the string to be signed, or null if any value is null, because Trim throws and
        /// the catch returns null.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] Key = paramsMap.Keys.ToArray();
                // Ordinal order compares character codes, so uppercase keys sort before lowercase
                // ones, e.g. "Z" comes before "a".
                Array.Sort(Key, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (String k in Key)
                {
                    // Values are trimmed before testing, so a whitespace-only value counts as
                    // empty.
                    String v = paramsMap[k].Trim();
                    // Empty values are left out entirely, key included; e.g. {b:"2", a:"1", c:""}
                    // yields "a=1&b=2".
                    if (v != null && !string.IsNullOrEmpty(v))
                    {
                        sb.Append(k + "=" + v + "&");
                    }
                }
               

                // Trimming '&' removes the trailing separator; an empty map or all-empty values
                // yield an empty string.
                return sb.ToString().Trim(new char[] { '&' });
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }

           
        }

        /// <summary>
        /// Returns the current UTC time as a count of milliseconds from a fixed reference tick
        /// count.
        /// </summary>
        public static long getTimespan()
        {
            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();
            // A tick is 100 ns, so dividing by 10,000 turns ticks into milliseconds; the division
            // truncates any sub-millisecond remainder.
            return (now.Ticks - 621355968000000000L) / 10000L;
        }


        /// <summary>
        /// RSA签名
        /// </summary>
        /// <param name="data">待签名字符串</param>
        /// <param name="privateKeyPem">私钥字符串</param>
        /// <param name="charset">编码格式</param>
        /// <param name="keyFromFile">是否从文件中读取私钥</param>
        /// <returns></returns>
        public static string RSASignCharSet(string data, string privateKeyPem, string charset, bool keyFromFile, string signType)
        {
            // signatureBytes stays null unless SignData completes.
            byte[] signatureBytes = null;
            try
            {
                RSACryptoServiceProvider rsa = null;
                // When keyFromFile is true no key is loaded at all, so only an inline Base64 key
                // can produce a signature.
                if (!keyFromFile)
                {
                    rsa = DecodeRSAPrivateKey(privateKeyPem, signType);
                }


                byte[] dataBytes = null;
                // An empty or null charset falls back to UTF-8; otherwise the name must be one
                // that Encoding.GetEncoding knows, or it throws into the catch.
                if (string.IsNullOrEmpty(charset))
                {
                    dataBytes = Encoding.UTF8.GetBytes(data);
                }
                else
                {
                    dataBytes = Encoding.GetEncoding(charset).GetBytes(data);
                }

                // A null provider means the key text failed to decode or keyFromFile was true; it
                // is logged here and execution continues.
                if (rsa == null)
                {
                    Log.SaveLogOnlinePay("云支付数据信息加签失败,私钥格式错误，请检查RSA私钥配置");
                }

                // The match is exact and case-sensitive, so only "RSA2" selects SHA-256; "rsa2" or
                // any other value signs with SHA-1.
                if ("RSA2".Equals(signType))
                {
                    signatureBytes = rsa.SignData(dataBytes, "SHA256");
                }
                else
                {
                    signatureBytes = rsa.SignData(dataBytes, "SHA1");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("云支付数据信息加签失败,错误码:" + ex.ToString());
            }


            // The signature is returned as Base64; a 2048-bit key gives 256 signature bytes, which
            // become 344 characters.
            return Convert.ToBase64String(signatureBytes);
        }



        /// <summary>
        /// Parses a Base64-encoded DER PKCS#1 RSAPrivateKey (a SEQUENCE of a version and eight
        /// INTEGERs) into a provider, or returns null if the layout differs or any step throws.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(string strKey, string signType)
        {
            try
            {
                byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
                // The input must be bare Base64; PEM header lines contain '-', which makes
                // FromBase64String throw, so the catch returns null.
                MemoryStream mem = new MemoryStream(Convert.FromBase64String(strKey));
                using (mem)
                {
                    BinaryReader binr = new BinaryReader(mem);
                    using (binr)
                    {
                        ushort twobytes = 0;
                        int elems = 0;
                        // ReadUInt16 is little-endian, so 0x8130 is the byte pair 30 81: a
                        // SEQUENCE tag followed by one length byte.
                        twobytes = binr.ReadUInt16();
                        if (twobytes == 0x8130)
                        {
                            // The one-byte SEQUENCE length is skipped; the INTEGER lengths that
                            // follow are what the parser relies on.
                            binr.ReadByte();
                        }
                        else if (twobytes == 0x8230)
                        {
                            // 0x8230 means 30 82, so two length bytes are skipped.
                            binr.ReadInt16();
                        }
                        else
                        {
                            // Any other header, such as a short-form length, is rejected.
                            return null;
                        }
                        // The version must be an INTEGER of length one, read as bytes 02 01,
                        // followed by a zero value byte below.
                        twobytes = binr.ReadUInt16();
                        if (twobytes != 0x0102)
                        {
                            return null;
                        }
                        byte bt = binr.ReadByte();
                        if (bt != 0x00)
                        {
                            return null;
                        }

                        // The eight INTEGERs are read in the fixed PKCS#1 order: modulus, public
                        // exponent, private exponent, two primes, two prime exponents and the
                        // coefficient.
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

                        // The key container goes to the machine key store rather than the current
                        // user's profile.
                        cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;

                        // bits only sizes the provider at construction; ImportParameters below
                        // installs the decoded key, whose modulus decides the real size.
                        int bits = 1024;
                        if ("RSA2".Equals(signType))
                        {
                            bits = 2048;
                        }


                        RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(bits, cspParameters);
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
                }
            }
            catch (Exception ex)
            {
                // Bad Base64, a truncated stream or parameters rejected by ImportParameters all
                // end here with a null return.
                Log.SaveLogOnlinePay("云支付数据信息加签失败,步骤加签算法出错,错误码:" + ex.ToString());
                return null;
            }
        }
       

        /// <summary>
        /// Reads one DER INTEGER header and returns its value length, skipping leading zero bytes
        /// and leaving the stream at the first significant byte.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            // If the next byte is not the INTEGER tag the method returns 0, ReadBytes then yields
            // an empty array, and ImportParameters later fails.
            if (bt != 0x02)
            {
                return 0;
            }
            bt = binr.ReadByte();

            // 0x81 means the length is in the next single byte, e.g. 02 81 81 gives 129.
            if (bt == 0x81)
            {
                count = binr.ReadByte();
            }
            else
            if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The two length bytes are big-endian, so they are reversed into a little-endian
                // int; e.g. 01 01 gives 257, a 2048-bit modulus with its sign byte.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                // Below 0x80 the byte is itself the length.
                count = bt;
            }

            // DER puts a 0x00 in front of values whose high bit is set; each such byte is dropped
            // and counted off, e.g. 257 becomes 256, because RSAParameters expects unsigned
            // big-endian bytes.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            // The loop has consumed the first non-zero byte, so the stream steps back one byte to
            // leave it for ReadBytes.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }


        /// <summary>
        /// Converts a key in .NET XML format to PEM text with BouncyCastle; there is no try block,
        /// so malformed XML or a public-only key throws to the caller.
        /// </summary>
        public static String XmlToPem(String xmlPrivateKey)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(xmlPrivateKey);
            string pemContent = null;
            // Passing true exports the private components, which requires the XML to contain them.
            RSAParameters rp = provider.ExportParameters(true);
            // BigInteger with sign 1 reads each unsigned big-endian array as a positive number, so
            // a value with its high bit set is not read as negative.
            Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters keyPair = new Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters(
                new Org.BouncyCastle.Math.BigInteger(1, rp.Modulus),
                new Org.BouncyCastle.Math.BigInteger(1, rp.Exponent),
                new Org.BouncyCastle.Math.BigInteger(1, rp.D),
                new Org.BouncyCastle.Math.BigInteger(1, rp.P),
                new Org.BouncyCastle.Math.BigInteger(1, rp.Q),
                new Org.BouncyCastle.Math.BigInteger(1, rp.DP),
                new Org.BouncyCastle.Math.BigInteger(1, rp.DQ),
                new Org.BouncyCastle.Math.BigInteger(1, rp.InverseQ));
            using (TextWriter writer = new StringWriter())
            {
                Org.BouncyCastle.OpenSsl.PemWriter pemWriter = new Org.BouncyCastle.OpenSsl.PemWriter(writer);
                pemWriter.WriteObject(keyPair);
                // The PEM writer is flushed before the text is taken, so that no buffered output
                // is lost.
                pemWriter.Writer.Flush();
                pemContent = writer.ToString();
            }

            return pemContent;
        }


      
    }
}
