/*
 * Provides the HTTP transport, the string to be signed and the RSA signature used by SMPayBLL.
 * httpPost sends a UTF-8 JSON body and returns the reply text. getParamSrc builds the sorted
 * key=value string, and Sign produces a Base64 RSA signature over its SHA-256 hash. Sign decodes
 * its key string by hand: DecodePemPrivateKey Base64-decodes it, DecodePrivateKeyInfo walks the
 * outer DER wrapper, and DecodeRSAPrivateKey reads eight integers, each sized by GetIntegerSize.
 * httpPost, getParamSrc and Sign catch their exceptions and return null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using DrasaRia.Common;
using System.Data;
using DrasaRia.TLog;

namespace DrasaRia.Pay.SMBLL
{
    public class SMPayHelper
    {
        #region 公共方法
        /// <summary>
        /// POST接口
        /// </summary>
        /// <param name="url"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static string httpPost(string url, string body)
        {
            HttpWebRequest request = null;
            try
            {
                // This sets the process-wide protocol list before each call. It therefore affects
                // every other ServicePointManager-based request in the process as well.
                ServicePointManager.SecurityProtocol= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                GC.Collect();
                // 创建POST请求体
                byte[] buffer = new UTF8Encoding().GetBytes(body);

                // The cast yields null for a URL that is not HTTP. The property access below then
                // throws, and the catch turns that into a null return.
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json";
                request.ContentLength = buffer.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(buffer, 0, buffer.Length);
                requestStream.Flush();
                requestStream.Close();

                // GetResponse throws WebException for error statuses and timeouts, so only a
                // successful reply returns content. Any failure is logged and gives null.
                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                string content = string.Empty;
                Encoding ContentEncoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(resp.GetResponseStream(), ContentEncoding);
                content = reader.ReadToEnd();
                reader.Close();
                resp.Close();
                return content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format($"三明BMP支付发起POST请求失败,错误码:{ex.ToString()}"));
                return null;
            }
            finally
            {
                // Abort runs on both paths. On success the reply has already been read and closed
                // by this point.
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// 拼接交易参数
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Keys are sorted by ordinal comparison, so uppercase letters sort before
                // lowercase and the order does not depend on culture. For example, {"b":"2","a":"
                // 1 "} gives "a=1&b=2".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (var k in keys)
                {
                    // Values are trimmed before joining. A null value throws
                    // NullReferenceException here, which makes the method return null.
                    var v = paramsMap[k].Trim();
                    sb.Append(k + "=" + v + "&");
                }
                // Trim('&') removes the trailing separator left by the loop. An empty dictionary
                // gives an empty string.
                return sb.ToString().Trim('&');
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 数据签名
        /// </summary>
        /// <param name="content"></param>
        /// <param name="privateKey"></param>
        /// <param name="input_charset"></param>
        /// <returns></returns>
        public static string Sign(string content, string privateKey, string input_charset)
        {
            try
            {
                // input_charset must be a name that Encoding.GetEncoding recognizes; SMPayBLL
                // passes UTF-8.
                byte[] data = Encoding.GetEncoding(input_charset).GetBytes(content);
                // A null key from a failed decode makes SignData throw, and that ends in the
                // empty-string return.
                RSACryptoServiceProvider rsa = DecodePemPrivateKey(privateKey);
                SHA256 sh = new SHA256CryptoServiceProvider();
                // SignData with a SHA256 object hashes the bytes with SHA-256 and signs the hash
                // using PKCS#1 v1.5 padding.
                return Convert.ToBase64String(rsa.SignData(data, sh));
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        private static RSACryptoServiceProvider DecodePemPrivateKey(string pemstr)
        {
            // The input must be bare Base64. Header lines such as BEGIN/END contain characters
            // FromBase64String rejects, so it throws FormatException, which Sign catches.
            var pkcs8 = Convert.FromBase64String(pemstr);
            if (pkcs8 != null)
                return DecodePrivateKeyInfo(pkcs8);

            return null;
        }

        /// <summary>
        /// Reads the outer DER structure field by field and returns null on the first byte that
        /// does not match. The outer length must be written in one or two extra bytes, marked 0x81
        /// or 0x82. A key whose outer length fits the short form therefore returns null.
        /// </summary>
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            byte[] seqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            byte[] seq = new byte[15];

            var mem = new MemoryStream(pkcs8);
            var lenstream = (int)mem.Length;
            var binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)  //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x02)
                    return null;
                // The version must be encoded as 02 01 00. The 0x02 tag was just read, and the
                // next two bytes, 01 00, read little-endian, give 0x0001.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0001)
                    return null;
                // The 15 bytes after the version must equal seqOID byte for byte; any other
                // sequence returns null.
                seq = binr.ReadBytes(15);       //read the Sequence OID
                if (!CompareBytearrays(seq, seqOID))    //make sure Sequence for OID is correct
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x04) //expect an Octet string
                    return null;
                // The octet string's length bytes are skipped rather than used. Everything from
                // here to the end of the array is taken as the inner key.
                bt = binr.ReadByte();       //read next byte, or next 2 bytes is 0x81 or 0x82; otherwise bt is lentgh
                if (bt == 0x81)
                    binr.ReadByte();
                else
                    if (bt == 0x82)
                    binr.ReadUInt16();
                //------ at this stage, the remaining sequence should be the RSA private key

                byte[] rsaPrivateKey = binr.ReadBytes((int)(lenstream - mem.Position));
                RSACryptoServiceProvider rsacsp = DecodeRSAPrivateKey(rsaPrivateKey);
                return rsacsp;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally { binr.Close(); }

        }

        /// <summary>
        /// Expects the inner key as a SEQUENCE holding version 0, followed by eight INTEGERs in a
        /// fixed order: modulus, public exponent, private exponent, P, Q, DP, DQ and InverseQ.
        /// Reading them in any other order would assign the bytes to the wrong parameters.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            var mem = new MemoryStream(privkey);
            var binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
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

                // Bytes 02 01, read little-endian, give 0x0102. That is an INTEGER tag with length
                // 1, whose single value byte must then be 0x00.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    return null;
                byte bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;

                //------  all private key components are Integer sequences ----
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

                // ------- create RSACryptoServiceProvider instance and initialize with private key -----
                var RSA = new RSACryptoServiceProvider();
                RSAParameters RSAparams = new RSAParameters()
                {
                    Modulus = MODULUS,
                    Exponent = E,
                    D = D,
                    P = P,
                    Q = Q,
                    DP = DP,
                    DQ = DQ,
                    InverseQ = IQ
                };
                // ImportParameters throws CryptographicException when the parts do not fit
                // together, and the catch turns that into null.
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally { binr.Close(); }
        }

        /// <summary>
        /// Reads an INTEGER tag and its length, then skips leading zero bytes so the caller reads
        /// only the significant bytes. It returns 0 when the tag is not 0x02, and the caller's
        /// ReadBytes(0) then yields an empty array.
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
                count = binr.ReadByte();    // data size in next byte
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte(); // data size in next 2 bytes
                lowbyte = binr.ReadByte();
                // The two length bytes are big-endian in the data, so they are placed low byte
                // first into a little-endian int. For example, 0x82 0x01 0x01 gives 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt; // we already have the data size
            }

            // Each leading 0x00 is consumed and subtracted from the count. A 257-byte modulus that
            // starts with 00 therefore gives 256.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            // The loop stops only after reading the first non-zero byte. The stream steps back one
            // byte so the caller's ReadBytes starts on that byte.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);   //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

        /// <summary>
        /// Returns true only when the lengths are equal and the bytes match at every position.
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
        /// 解析response
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="signedContent"></param>
        /// <returns></returns>
        public static T DecodeDataContent<T>(string signedContent)
        {
            // Parsing is handed to JsonFile<T>.GetInstanceByStr. Nothing here catches exceptions
            // from it, so any it throws reach the SMPayBLL caller.
            var jsonFile = new JsonFile<T>();
            return jsonFile.GetInstanceByStr(signedContent);
        }
        #endregion

    }
}
