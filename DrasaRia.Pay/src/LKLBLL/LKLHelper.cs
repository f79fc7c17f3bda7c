/*
 * Supplies the shared plumbing for both payment clients: JSON POST requests, MD5 and RSA-SHA256
 * signing, and turning request objects into sorted key=value text. For the MD5 scheme, ObjectToMap
 * turns a request model into a map and getParamSrc joins that map into the text that gets hashed.
 * For the RSA scheme, GetAuthorizationHeader builds newline-joined text and Sign signs it. Sign's
 * key arrives as a Base64 string that DecodePemPrivateKey, DecodePrivateKeyInfo,
 * DecodeRSAPrivateKey and GetIntegerSize parse byte by byte into an RSACryptoServiceProvider.
 * Every method is static and the class holds no fields, so nothing is shared between calls.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using Org.BouncyCastle.Crypto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.LKLBLL
{
    public class LKLHelper
    {
        /// <summary>
        /// Posts data as a JSON body and returns the response text decoded as UTF-8. Any exception
        /// is logged and turns into null, so callers must be ready for a null result; this includes
        /// the WebException that GetResponse throws on an error status. The finally block aborts
        /// the request whether or not it succeeded.
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest webRequest = null;
            try
            {
                GC.Collect();
                webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.KeepAlive = false;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json";
                // ContentLength has to be set before GetRequestStream is called, and it has to
                // equal the number of bytes written below, or the request fails and ends in the
                // catch.
                webRequest.ContentLength = data.Length;

                System.IO.Stream outStream = webRequest.GetRequestStream();
                outStream.Write(data, 0, data.Length);
                outStream.Flush();

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                string retContent = string.Empty;
                //读取响应流
                Encoding responseEncoding = Encoding.GetEncoding("UTF-8");
                System.IO.StreamReader myStreamReader = new System.IO.StreamReader(webResponse.GetResponseStream(), responseEncoding);
                retContent = myStreamReader.ReadToEnd();

                myStreamReader.Close();
                outStream.Close();
                webResponse.Close();

                return retContent;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉支付发起POST请求失败,错误码:{0}",ex.ToString()));
                return null;
            }
            finally 
            {
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }
        }

        /// <summary>
        /// Sends the same request as the other overload but adds an Authorization header. A failure
        /// here returns an empty string rather than null, because retContent starts empty and is
        /// only replaced after a full read of the response.
        /// </summary>
        public static string httpPost(string url, byte[] data, string Authorization)
        {
            HttpWebRequest webRequest = null;
            string retContent = string.Empty;
            try
            {
                GC.Collect();
                webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.KeepAlive = false;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json";
                // The header value is sent exactly as passed, normally the string built by
                // GetAuthorizationHeader.
                webRequest.Headers.Add("Authorization", Authorization);
                webRequest.ContentLength = data.Length;

                System.IO.Stream outStream = webRequest.GetRequestStream();
                outStream.Write(data, 0, data.Length);
                outStream.Flush();

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                //读取响应流
                Encoding responseEncoding = Encoding.GetEncoding("UTF-8");
                System.IO.StreamReader myStreamReader = new System.IO.StreamReader(webResponse.GetResponseStream(), responseEncoding);
                retContent = myStreamReader.ReadToEnd();

                myStreamReader.Close();
                outStream.Close();
                webResponse.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }
            return retContent;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of str with MD5 and returns 32 hex characters. Each byte is
        /// written as two lowercase hex digits and the whole string is then upper-cased, so a hash
        /// byte of 0x0A contributes "0A".
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            MD5 mD5 = MD5.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            byte[] hashBytes = mD5.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                stringBuilder.Append(hashBytes[i].ToString("x2"));
            }
            return stringBuilder.ToString().ToUpper();
        }

        /// <summary>
        /// Builds the text that the MD5 signature is computed over: keys in ordinal order, each
        /// written as key=value with the value trimmed, joined by '|'. For {shopNo:" S1 ",
        /// amount:"000000000100"} the result is "amount=000000000100|shopNo=S1". An empty map gives
        /// an empty string. A null value throws inside the try and makes the method return null.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try 
            {
                string[] sortedKeys = paramsMap.Keys.ToArray<string>();
                // Ordinal comparison orders keys by character code regardless of culture, so "Z"
                // sorts before "a"; the signature depends on this exact order.
                Array.Sort(sortedKeys, new Comparison<string>(string.CompareOrdinal));
                StringBuilder stringBuilder = new StringBuilder();
                string[] keys = sortedKeys;
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = keys[i];
                    string value = paramsMap[key].Trim();
                    stringBuilder.Append(key + "=" + value + "|");
                }
                // Trim('|') drops the separator left after the last pair; it also removes any '|'
                // at the very start or end of the joined text.
                return stringBuilder.ToString().Trim('|');
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前UTC时间的Unix时间戳(秒)
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            // Subtracts the epoch's ticks from the current UTC ticks and divides by
            // TicksPerSecond. The integer division drops the fractional second, so with 10,000,000
            // ticks per second, 29,999,999 ticks past the epoch yields 2.
            DateTime dateTime = DateTime.Now;
            DateTime utcNow = DateTime.Now;
            utcNow = utcNow.ToUniversalTime();
            return (utcNow.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerSecond;
        }


        /// <summary>
        /// Reflects over obj's public instance properties and maps each name to its value's
        /// ToString(). Properties whose getter returns null are left out, so an unset field never
        /// enters the MD5 sign text. Any exception, such as a null obj or a getter that throws, is
        /// logged and yields null.
        /// </summary>
        public static Dictionary<string, string> ObjectToMap(object obj)
        {
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (var current in obj.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                {
                    System.Reflection.MethodInfo getMethod = current.GetGetMethod();
                    if (getMethod != null && getMethod.IsPublic && getMethod.Invoke(obj, new object[] { }) != null)
                    {
                        // Dictionary.Add throws on a repeated name, for example a property hidden
                        // with new in a derived type, and the catch then returns null for the
                        // whole map.
                        dictionary.Add(current.Name, getMethod.Invoke(obj, new object[] { }).ToString());
                    }
                }
                return dictionary;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉支付对象转换成MAP失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Builds the Authorization header value from the given parts plus a signature that Sign
        /// makes with SHA256 and RSA. If signing fails, Sign returns an empty string and the header
        /// is still built, with signature="".
        /// </summary>
        public static string GetAuthorizationHeader(string appId, string serialNo, string timeStamp, string nonceStr, string strBody, string privateKey)
        {
            // The signed text is appId, serialNo, timeStamp, the first 32 characters of nonceStr
            // and the body, each followed by a newline. The header below carries the full
            // nonceStr, so the two agree only when nonceStr is exactly 32 characters long, which
            // is what the callers pass. A shorter nonce makes Substring throw.
            string content = appId + "\n" + serialNo + "\n" + timeStamp + "\n" + nonceStr.Substring(0, 32) + "\n" + strBody + "\n";
            string signature = Sign(content, privateKey, "UTF-8");
            return string.Concat(new string[]
                {
                   "LKLAPI-SHA256withRSA appid=\"",
                    appId,
                    "\",serial_no=\"",
                    serialNo,
                    "\",timestamp=\"",
                    timeStamp,
                    "\",nonce_str=\"",
                    nonceStr,
                    "\",signature=\"",
                    signature,
                    "\""
                });
        }

        /// <summary>
        /// Encodes content with the named charset, parses privateKey into an RSA key, signs the
        /// bytes with a SHA256 digest and returns the signature in Base64. Any of these failures is
        /// logged and returns an empty string instead of throwing: an unknown charset, a malformed
        /// key, or a key the decoder rejects, which comes back null and throws on use.
        /// </summary>
        public static string Sign(string content, string privateKey, string input_charset)
        {
            try
            {
                byte[] bytes = Encoding.GetEncoding(input_charset).GetBytes(content);
                RSACryptoServiceProvider rSACryptoServiceProvider = LKLHelper.DecodePemPrivateKey(privateKey);
                SHA256 hash = new SHA256CryptoServiceProvider();
                return Convert.ToBase64String(rSACryptoServiceProvider.SignData(bytes, hash));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉支付数据加签失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// Expects the key as bare Base64 with no header or footer lines. FromBase64String throws
        /// on such extra text, and that exception reaches Sign's catch. The decoded bytes then go
        /// to DecodePrivateKeyInfo.
        /// </summary>
        private static RSACryptoServiceProvider DecodePemPrivateKey(string pemstr)
        {
            byte[] keyBytes = Convert.FromBase64String(pemstr);
            if (keyBytes == null)
            {
                return null;
            }
            return LKLHelper.DecodePrivateKeyInfo(keyBytes);
        }

        /// <summary>
        /// Walks the outer structure of the decoded key with a BinaryReader, checking fixed marker
        /// values and skipping length bytes, then hands the remaining bytes to DecodeRSAPrivateKey.
        /// Any value that differs from what is expected returns null. Reading past the end throws
        /// inside the try, which also yields null.
        /// </summary>
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            byte[] expectedAlgorithmId = new byte[]
		    {
			    48,
			    13,
			    6,
			    9,
			    42,
			    134,
			    72,
			    134,
			    247,
			    13,
			    1,
			    1,
			    1,
			    5,
			    0
		    };
            byte[] algorithmId = new byte[15];
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(pkcs8);
            int streamLength = (int)memoryStream.Length;
            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(memoryStream);
            RSACryptoServiceProvider result;
            try
            {
                byte b = 0;
                ushort header = 0;
                // ReadUInt16 is little-endian, so the first byte read becomes the low byte of the
                // value compared here. One accepted value is followed by a single extra byte and
                // the other by two, and both are read and discarded.
                header = binaryReader.ReadUInt16();
                if (header == 33072)
                {
                    binaryReader.ReadByte();
                }
                else
                {
                    if (header != 33328)
                    {
                        return null;
                    }
                    binaryReader.ReadInt16();
                }
                // The next byte must be 2 and the 16-bit value after it must be 1; otherwise the
                // key is rejected.
                b = binaryReader.ReadByte();
                if (b != 2)
                {
                    return null;
                }
                header = binaryReader.ReadUInt16();
                if (header != 1)
                {
                    return null;
                }
                // The next 15 bytes must equal the algorithm identifier held in expectedAlgorithmId, or the key
                // is rejected.
                algorithmId = binaryReader.ReadBytes(15);
                if (!LKLHelper.CompareBytearrays(algorithmId, expectedAlgorithmId))
                {
                    return null;
                }
                // After the identifier, the next byte must be 4. If the byte after that is 129,
                // one more byte is skipped; if it is 130, two are skipped; any other value means
                // nothing further is skipped.
                b = binaryReader.ReadByte();
                if (b != 4)
                {
                    return null;
                }
                b = binaryReader.ReadByte();
                if (b == 129)
                {
                    binaryReader.ReadByte();
                }
                else
                {
                    if (b == 130)
                    {
                        binaryReader.ReadUInt16();
                    }
                }
                // Everything from the current position to the end of the stream is taken as the
                // inner key.
                byte[] privkey = binaryReader.ReadBytes((int)(streamLength - memoryStream.Position));
                result = LKLHelper.DecodeRSAPrivateKey(privkey);
            }
            catch (Exception)
            {
                result = null;
            }
            finally
            {
                // The finally block also runs on each early return null above. Closing the reader
                // closes the MemoryStream beneath it.
                binaryReader.Close();
            }
            return result;
        }

        /// <summary>
        /// Reads the inner key in three steps. First comes the same leading header check as
        /// DecodePrivateKeyInfo, then a 16-bit value that must be 258 and a byte that must be 0.
        /// After that come eight integers that fill the RSAParameters fields. Any mismatch returns
        /// null; a read past the end, or ImportParameters rejecting inconsistent parts, is caught
        /// and also returns null.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(privkey));
            ushort twoBytes = 0;
            int integerSize = 0;
            RSACryptoServiceProvider rSACryptoServiceProvider;
            try
            {
                twoBytes = binaryReader.ReadUInt16();
                if (twoBytes == 33072)
                {
                    binaryReader.ReadByte();
                }
                else
                {
                    if (twoBytes != 33328)
                    {
                        return null;
                    }
                    binaryReader.ReadInt16();
                }
                twoBytes = binaryReader.ReadUInt16();
                if (twoBytes != 258)
                {
                    return null;
                }
                byte b = binaryReader.ReadByte();
                if (b != 0)
                {
                    return null;
                }
                // The eight reads must stay in this order, because each GetIntegerSize call
                // consumes the bytes in front of the next value; swapping two lines would, for
                // example, put P's bytes into Q.
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] modulus = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] exponent = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] d = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] p = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] q = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] dp = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] dq = binaryReader.ReadBytes(integerSize);
                integerSize = LKLHelper.GetIntegerSize(binaryReader);
                byte[] inverseQ = binaryReader.ReadBytes(integerSize);
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                RSAParameters parameters = new RSAParameters
                {
                    Modulus = modulus,
                    Exponent = exponent,
                    D = d,
                    P = p,
                    Q = q,
                    DP = dp,
                    DQ = dq,
                    InverseQ = inverseQ
                };
                rsa.ImportParameters(parameters);
                rSACryptoServiceProvider = rsa;
            }
            catch (Exception)
            {
                rSACryptoServiceProvider = null;
            }
            finally
            {
                binaryReader.Close();
            }
            return rSACryptoServiceProvider;
        }

        /// <summary>
        /// Reads the header in front of one integer and returns how many content bytes follow,
        /// leaving the reader on the first of them. If the first byte is not 2 it returns 0, and
        /// the reader has already moved one byte further on.
        /// </summary>
        private static int GetIntegerSize(System.IO.BinaryReader binr)
        {
            byte b = 0;
            byte lowByte = 0;
            byte highByte = 0;
            int size = 0;
            b = binr.ReadByte();
            if (b != 2)
            {
                return 0;
            }
            b = binr.ReadByte();
            // After 129 the size is the next byte. After 130 it is the next two bytes with the
            // first as the high byte, so 0x01 then 0x01 become {0x01, 0x01, 0, 0}, which reads
            // little-endian as 257. Any other value is itself the size.
            if (b == 129)
            {
                size = binr.ReadByte();
            }
            else
            {
                if (b == 130)
                {
                    highByte = binr.ReadByte();
                    lowByte = binr.ReadByte();
                    byte[] value = new byte[]
				    {
					    lowByte,
					    highByte,
					    0,
					    0
				    };
                    size = BitConverter.ToInt32(value, 0);
                }
                else
                {
                    size = b;
                }
            }
            // Leading zero bytes are consumed and subtracted from the size, so 129 bytes starting
            // with one 0x00 give a size of 128. The loop also reads the first nonzero byte, so the
            // Seek steps back one byte to leave it for the caller's ReadBytes.
            while (binr.ReadByte() == 0)
            {
                size--;
            }
            binr.BaseStream.Seek(-1L, System.IO.SeekOrigin.Current);
            return size;
        }

        /// <summary>
        /// Returns true only when both arrays have the same length and every byte matches the one
        /// at the same index in the other array; position moves in step with i.
        /// </summary>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            int position = 0;
            byte[] bytesOfA = a;
            for (int i = 0; i < bytesOfA.Length; i++)
            {
                byte byteOfA = bytesOfA[i];
                if (byteOfA != b[position])
                {
                    return false;
                }
                position++;
            }
            return true;
        }
    }
}
