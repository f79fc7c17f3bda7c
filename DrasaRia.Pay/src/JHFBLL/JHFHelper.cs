using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text;
using System.Net.Security;
using Newtonsoft.Json;
using DrasaRia.TLog;

namespace DrasaRia.Pay.JHFBLL
{
    /// <summary>
    /// 返回码信息
    /// </summary>
    public class JHFCode
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public static readonly string JHFcode0 = "0";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus0 = "0";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus1 = "1";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus2 = "2";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus3 = "3";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus4 = "4";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus5 = "5";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus6 = "6";
        /// <summary>
        /// 交易状态
        /// </summary>
        public static readonly string JHFstatus7 = "7";
    }

    /// <summary>
    /// 聚好付支付辅助类
    /// </summary>
    public class JHFHelper
    {
        #region 验证https证书
        /// <summary>
        /// A server certificate is accepted only when no SSL policy error was reported: no chain
        /// error, no name mismatch and a certificate present.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest webReq = null;
            string rspStr = string.Empty;

            try
            {
                // The certificate callback set below is process-wide. It replaces any earlier
                // callback for every later HTTPS request in the AppDomain, not only this one.
                GC.Collect();
                //设置三个HTTP变量
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);

                //发送请求
                webReq = WebRequest.Create(url) as HttpWebRequest;

                // Each call opens a fresh connection instead of reusing a pooled one.
                webReq.KeepAlive = false;
                webReq.Method = "POST";
                webReq.ContentType = "application/json";
                // ContentLength has to be set before GetRequestStream and must equal the number of
                // bytes written, or the request fails.
                webReq.ContentLength = data.Length;

                //写入参数
                Stream stream = webReq.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();

                //接收响应
                HttpWebResponse webRep = (HttpWebResponse)webReq.GetResponse();

                //读取返回参数
                Encoding respenc = Encoding.GetEncoding("UTF-8");
                StreamReader streamrep = new StreamReader(webRep.GetResponseStream(), respenc);
                rspStr = streamrep.ReadToEnd();

                streamrep.Close();
                stream.Close();
                webRep.Close();

                return rspStr;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚好付支付发起POST请求失败,错误码:{0}", ex.ToString()));
                // On failure this returns an empty string, never null, and the error is only
                // logged. GetResponse throws WebException for HTTP error statuses, so these also
                // end here as "".
                return rspStr;
            }
            finally
            {
                // Runs on both paths; after a successful read it only releases the connection.
                if (null != webReq) webReq.Abort();
            }
        }
        #region 获取签名数据
        /// <summary>
        /// 获取签名数据
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            // Builds "k=v&k=v" with the keys sorted and the values trimmed. For example, {"b":"
            // 2","a":"1"} gives "a=1&b=2", and an empty dictionary gives "".
            try
            {
                string[] keys = paramsMap.Keys.ToArray();//从Dictionary.Keys里生成一个新的字符串数组
                // Ordinal comparison orders by character code, so uppercase keys sort before
                // lowercase ones and the result does not depend on the current culture.
                Array.Sort(keys, string.CompareOrdinal);

                StringBuilder SignText = new StringBuilder();
                foreach (string k in keys)
                {
                    string v = paramsMap[k].Trim();
                    SignText.Append(k + "=" + v + "&");
                }
                // Trimming '&' also strips any '&' at the end of the last value or the start of
                // the first key.
                return SignText.ToString().Trim(new char[] { '&' });
            }
            catch
            {
                // A null value makes Trim throw, and the method then returns null.
                return null;
            }
        }
        #endregion
        #region RSA签名
        /// <summary>
        /// RSA签名
        /// </summary>
        /// <param name="content"></param>
        /// <param name="privateKey"></param>
        /// <param name="input_charset"></param>
        /// <returns></returns>
        public static string sign(string content, string privateKey, string input_charset)
        {
            try
            {
                // input_charset must be a name Encoding.GetEncoding accepts; the bytes that get
                // signed depend on it.
                Encoding code = Encoding.GetEncoding(input_charset);
                byte[] Data = code.GetBytes(content);
                RSACryptoServiceProvider rsa = DecodePemPrivateKey(privateKey);
                SHA1 sh = new SHA1CryptoServiceProvider();
                // SignData with SHA1 produces a PKCS#1 v1.5 RSA-SHA1 signature. If the key fails
                // to parse, rsa is null, and the resulting exception also ends in a null return.
                byte[] signData = rsa.SignData(Data, sh);
                return Convert.ToBase64String(signData);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("聚好付支付签名失败,错误码:" + ex.Message);
                return null;
            }
        }
        #endregion
        #region 解析私钥
        /// <summary>
        /// 解析私钥
        /// </summary>
        /// <param name="pemstr"></param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodePemPrivateKey(String pemstr)
        {
            // pemstr must be the bare Base64 of the PKCS#8 DER, without header and footer lines.
            // Those lines make FromBase64String throw, and the exception is not caught in this
            // method.
            byte[] pkcs8privatekey = Convert.FromBase64String(pemstr);
            if (pkcs8privatekey != null)
                return DecodePrivateKeyInfo(pkcs8privatekey);
            else
                return null;
        }
        #endregion
        #region 转换私钥格式
        /// <summary>
        /// 转换私钥格式
        /// </summary>
        /// <param name="pkcs8"></param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            // Expected layout: SEQUENCE, INTEGER version, an algorithm SEQUENCE compared byte for
            // byte with SeqOID, then an OCTET STRING that wraps the PKCS#1 private key.
            byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            byte[] seq = new byte[15];

            // wrap Memory Stream with BinaryReader for easy reading
            MemoryStream mem = new MemoryStream(pkcs8);
            int lenstream = (int)mem.Length;
            BinaryReader binr = new BinaryReader(mem);
            byte bt = 0;
            ushort twobytes = 0;

            try
            {
                twobytes = binr.ReadUInt16();
                // Only long-form lengths (0x81 or 0x82) are accepted for the outer SEQUENCE. A
                // structure whose content is shorter than 128 bytes returns null.
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();	//advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();	//advance 2 bytes
                else
                    return null;

                bt = binr.ReadByte();
                if (bt != 0x02)
                    return null;

                // The version must be the bytes 01 00, an INTEGER of length 1 with value 0; read
                // little-endian, they give 0x0001.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0001)
                    return null;

                seq = binr.ReadBytes(15);		//read the Sequence OID
                if (!CompareBytearrays(seq, SeqOID))	//make sure Sequence for OID is correct
                    return null;

                bt = binr.ReadByte();
                if (bt != 0x04) //expect an Octet string 
                    return null;

                bt = binr.ReadByte();		//read next byte, or next 2 bytes is  0x81 or 0x82; otherwise bt is the byte count
                if (bt == 0x81)
                    binr.ReadByte();
                else
                    if (bt == 0x82)
                    binr.ReadUInt16();
                //------ at this stage, the remaining sequence should be the RSA private key

                byte[] rsaprivkey = binr.ReadBytes((int)(lenstream - mem.Position));
                RSACryptoServiceProvider rsacsp = DecodeRSAPrivateKey(rsaprivkey);
                return rsacsp;
            }

            catch (Exception)
            {
                // A truncated key makes BinaryReader throw EndOfStreamException, which ends here
                // as null.
                return null;
            }

            finally { binr.Close(); }
        }
        #endregion
        #region
        /// <summary>
        /// Returns false on a length mismatch before b is indexed. A null argument throws.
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
        #endregion
        #region 解析公钥
        /// <summary>
        /// 解析公钥
        /// </summary>
        /// <param name="publickey"></param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodeRSAPublicKey(byte[] publickey)
        {
            // encoded OID sequence for  PKCS #1 rsaEncryption szOID_RSA_RSA = "1.2.840.113549.1.1.1"
            byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            // Parses a DER SubjectPublicKeyInfo: outer SEQUENCE, algorithm SEQUENCE, BIT STRING,
            // then an inner SEQUENCE holding the modulus and the exponent. All of these must use
            // long-form lengths.
            byte[] seq = new byte[15];
            // ---------  Set up stream to read the asn.1 encoded SubjectPublicKeyInfo blob  ------
            MemoryStream mem = new MemoryStream(publickey);
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;

            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                seq = binr.ReadBytes(15);       //read the Sequence OID
                if (!CompareBytearrays(seq, SeqOID))    //make sure Sequence for OID is correct
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8103) //data read as little endian order (actual data order for Bit String is 03 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8203)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                // The first content byte of a BIT STRING counts its unused bits and must be 0
                // here.
                bt = binr.ReadByte();
                if (bt != 0x00)     //expect null byte next
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                byte lowbyte = 0x00;
                byte highbyte = 0x00;

                if (twobytes == 0x8102) //data read as little endian order (actual data order for Integer is 02 81)
                    lowbyte = binr.ReadByte();  // read next bytes which is bytes in modulus
                else if (twobytes == 0x8202)
                {
                    highbyte = binr.ReadByte(); //advance 2 bytes
                    lowbyte = binr.ReadByte();
                }
                else
                    return null;
                // Example: the length bytes 82 01 01 give highbyte 01 and lowbyte 01, so modint is
                // {01, 01, 00, 00} and modsize is 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };   //reverse byte order since asn.1 key uses big endian order
                int modsize = BitConverter.ToInt32(modint, 0);

                byte firstbyte = binr.ReadByte();
                binr.BaseStream.Seek(-1, SeekOrigin.Current);
                // DER adds a leading 00 when the top bit of the modulus is set. With 257 and that
                // leading 00, 256 bytes (2048 bits) are kept.
                if (firstbyte == 0x00)
                {	//if first byte (highest order) of modulus is zero, don't include it
                    binr.ReadByte();    //skip this null byte
                    modsize -= 1;   //reduce modulus buffer size by 1
                }

                byte[] modulus = binr.ReadBytes(modsize);   //read the modulus bytes

                if (binr.ReadByte() != 0x02)            //expect an Integer for the exponent data
                    return null;
                // The exponent length must be in short form, a single byte below 128.
                int expbytes = binr.ReadByte();        // should only need one byte for actual exponent data (for all useful values)
                byte[] exponent = binr.ReadBytes(expbytes);

                // ------- create RSACryptoServiceProvider instance and initialize with public key -----
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                RSAParameters RSAKeyInfo = new RSAParameters();
                RSAKeyInfo.Modulus = modulus;
                RSAKeyInfo.Exponent = exponent;
                RSA.ImportParameters(RSAKeyInfo);
                return RSA;
            }

            catch (Exception)
            {
                return null;
            }

            finally { binr.Close(); }

        }
        #endregion
        #region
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

                // The version INTEGER must be 02 01 00. The first two bytes read as 0x0102 and the
                // third must be 00, so only version 0 is accepted.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;


                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(binr);
                // The eight integers are read in the fixed PKCS#1 order: modulus, public exponent,
                // private exponent, p, q, dp, dq, coefficient. Reordering these reads assigns the
                // wrong values.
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

                // ------- create RSACryptoServiceProvider instance and initialize with public key -----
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
                // ImportParameters throws when component lengths do not fit the modulus size. That
                // exception returns null through the catch.
                RSA.ImportParameters(RSAparams);
                return RSA;
            }

            catch (Exception)
            {
                return null;
            }

            finally { binr.Close(); }
        }
        #endregion
        #region
        private static int GetIntegerSize(BinaryReader binr)
        {
            // Returns the content length of the next INTEGER without its leading zero bytes and
            // leaves the stream at the first non-zero content byte. It returns 0 when the tag is
            // not 0x02.
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)     //expect integer
                return 0;
            bt = binr.ReadByte();
            if (bt == 0x81)
                count = binr.ReadByte();	// data size in next byte
            else
            if (bt == 0x82)
            {
                highbyte = binr.ReadByte();	// data size in next 2 bytes
                lowbyte = binr.ReadByte();
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                // Example: 02 82 01 01 gives highbyte 01 and lowbyte 01, so count is 257.
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;		// we already have the data size
            }

            // Example: a count of 257 with one leading 00 becomes 256. If only zero bytes remain,
            // ReadByte reaches the end of the stream and throws, and the caller catches it.
            while (binr.ReadByte() == 0x00)
            {	//remove high order zeros in data
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);		//last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }
        #endregion
    }

}
