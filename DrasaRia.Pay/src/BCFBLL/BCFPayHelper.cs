/*
 * Supports the gateway calls with a JSON POST helper, a sorted key=value builder and RSA-SHA256
 * signing. Sign decodes a Base64 PKCS#8 private key by hand: DecodePrivateKeyInfo walks the outer
 * DER structure to the embedded key bytes. DecodeRSAPrivateKey then reads its eight integers in
 * order with GetIntegerSize and loads them into an RSACryptoServiceProvider. Parse steps return
 * null on an unexpected tag or any read error, which makes Sign catch the resulting exception and
 * return an empty signature. The YSRSA app setting, read once into a static field, decides whether
 * httpPost first sets process-wide TLS and certificate-check options.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace DrasaRia.Pay.BCFBLL
{
    public class BCFPayHelper
    {
        //为1时启用TLS安全协议  配置文件没配置时默认为0
        public static string SginType = (System.Configuration.ConfigurationManager.AppSettings["YSRSA"] ?? "0").ToString();

        #region 公共方法
        /// <summary>
        /// Accepts a server certificate only when the platform reported no SSL policy errors.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>  
        /// post请求访问  
        /// </summary>  
        /// <param name="url">请求URL</param>  
        /// <param name="data">请求参数</param>  
        /// <returns></returns>  
        public static string httpPost(string url, byte[] data)
        {
            string respone = string.Empty;
            HttpWebRequest httpRequest = null;
            try
            {
                // Case-insensitive match on "1"; with any other value the process-wide
                // ServicePointManager settings are left as they are.
                if (string.Compare(SginType, "1", true) == 0)
                {
                    // These are static settings, so once set they apply to every later
                    // HttpWebRequest in the process, not just this call.
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                httpRequest = WebRequest.Create(url) as HttpWebRequest;
                httpRequest.KeepAlive = false;
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = data.Length;
                Stream myRequestStream = httpRequest.GetRequestStream();
                myRequestStream.Write(data, 0, data.Length);
                myRequestStream.Flush();
                // Non-success HTTP statuses throw WebException; the error body is not read and the
                // caller receives an empty string.
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), encoding);
                respone = reader.ReadToEnd();
                myRequestStream.Close();
                reader.Close();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"1必城付发起POST请求失败,错误码:{ex.ToString()}");
            }
            finally
            {
                if (httpRequest != null)
                {
                    /*关闭连接和流*/
                    httpRequest.Abort();
                }
            }
            return respone;
        }


        //对键值对的Key按ASCII排序
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keysArr = paramsMap.Keys.ToArray();
                // An ordinal sort compares UTF-16 code units, so uppercase keys come before
                // lowercase ones: "B" sorts ahead of "a".
                Array.Sort(keysArr, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (string key in keysArr)
                {
                    // A null value makes Trim throw, so the method then returns null; values that
                    // trim to empty are left out.
                    string value = paramsMap[key].Trim();
                    if ((null != value) && !"".Equals(value))
                    {
                        sb.Append(key + "=" + value + "&");
                    }
                }
                // Trim('&') drops the trailing separator, so {b:"2", a:"1"} gives "a=1&b=2".
                return sb.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付业务请求数据按ASCII码排序失败,错误码:{ex.ToString()}");
                return null;
            }
        }

        //数据加签工具
        public static string Sign(string content, string privateKey, string input_charset)
        {
            try
            {
                // The content is encoded in the named charset and the signature is RSA over a
                // SHA-256 digest, Base64-encoded; a bad key or charset is logged and gives an
                // empty string.
                byte[] Data = Encoding.GetEncoding(input_charset).GetBytes(content);
                RSACryptoServiceProvider rsa = DecodePemPrivateKey(privateKey);
                SHA256 sh = new SHA256CryptoServiceProvider();
                return Convert.ToBase64String(rsa.SignData(Data, sh));
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付数据加签失败,错误码:{ex.ToString()}");
                return string.Empty;
            }

        }
        #endregion

        #region RSA
        /**
         * PEM 转RSACryptoServiceProvider
         * @param pemstr
         * @return
         * @throws Exception
         */
        private static RSACryptoServiceProvider DecodePemPrivateKey(String pemstr)
        {
            // pemstr must be the bare Base64 body without header or footer lines, since
            // FromBase64String throws on those; FromBase64String never returns null, so the check
            // below always passes.
            byte[] pkcs8 = Convert.FromBase64String(pemstr);
            if (pkcs8 != null)
                return DecodePrivateKeyInfo(pkcs8);
            return null;
        }

        /*OpenSSL生成的PKCS#8私钥文件 DecodePrivateKeyInfo*/
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            // These 15 bytes must follow the version field exactly, and CompareBytearrays compares
            // them as a whole.
            byte[] SeqOID = new byte[] { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            byte[] seq = new byte[15];

            MemoryStream mem = new MemoryStream(pkcs8);
            int lenstream = (int)mem.Length;
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading 
            byte bt = 0;
            ushort twobytes = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                // 0x8130 and 0x8230 mean the outer length takes one or two extra bytes, which are
                // skipped; a short-form length under 128 bytes is rejected.
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                // 0x0102 read little-endian is the bytes 02 01, an INTEGER of length 1, whose
                // value byte is checked to be 0 next.
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;
                //-------  all private key components are Integer sequences ----
                seq = binr.ReadBytes(15);       //read the Sequence OID sequence for OpenSSL private key
                if (!CompareBytearrays(seq, SeqOID))    //make sure Sequence for OpenSSL key is correct
                    return null;

                bt = binr.ReadByte();   //expect an Octet string 
                if (bt != 0x04)     //if it is not an octet string, throw an error
                    return null;

                // 0x81 and 0x82 skip one or two length bytes and a short form is just consumed;
                // the length itself is not used, since the rest of the stream is taken as the key.
                bt = binr.ReadByte();       //read next byte, which is a length byte
                if (bt == 0x81)
                    binr.ReadByte();
                else if (bt == 0x82)
                    binr.ReadUInt16();
                // Everything left in the stream after the current position is treated as the inner
                // key.
                byte[] rsaprivkey = binr.ReadBytes((int)(lenstream - mem.Position));
                return DecodeRSAPrivateKey(rsaprivkey);
            }
            catch
            {
                // A read past the end of the data also ends here with null.
                return null;
            }
            finally
            {
                binr.Close();
            }
        }
        /**
        * RSA私钥格式转换(PKCS8->PKCS1)
        * */
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            MemoryStream mem = new MemoryStream(privkey);
            BinaryReader binr = new BinaryReader(mem);  //wrap Memory Stream with BinaryReader for easy reading
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                // The inner key passes the same header checks as DecodePrivateKeyInfo, so an inner
                // key whose total length is under 128 bytes is rejected too.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)     //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();        //advance 1 byte 
                else if (twobytes == 0x8230)
                    binr.ReadInt16();       //advance 2 bytes 
                else
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)     //version number
                    return null;
                byte bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;
                // The eight integers must appear in this order: modulus, public exponent, private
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

                // ImportParameters throws on inconsistent lengths or values, and the catch then
                // returns null.
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                RSAParameters gg = new RSAParameters();
                //set RSA
                gg.Modulus = MODULUS;
                gg.Exponent = E;
                gg.D = D;
                gg.P = P;
                gg.Q = Q;
                gg.DP = DP;
                gg.DQ = DQ;
                gg.InverseQ = IQ;
                RSA.ImportParameters(gg);
                return RSA;
            }
            catch
            {
                return null;
            }
            finally
            {
                binr.Close();
            }
        }

        /*--------- GetIntegerSize---------
        *-Description-Returns the bit size  of Integer value from stream---
        ----------------------------------*/
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            // A tag other than INTEGER gives size 0, so the caller reads an empty array for that
            // field.
            if (bt != 0x02)     //expect integer
                return 0;
            bt = binr.ReadByte();
            // With 0x81 the length is the next byte. With 0x82 it is the next two bytes in
            // big-endian order, rebuilt little-endian for ToInt32, so 01 00 gives 256. Otherwise
            // the byte itself is the length.
            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }
            // Leading zero bytes are dropped from the count, so a 129-byte integer starting with
            // 00 yields 128; the loop also consumes the first nonzero byte, which the Seek(-1)
            // steps back to.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }

        /*--------- CompareBytearrays ---------
        *  -Description-Compares two arrays------
        -------------------------------------*/
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            // Compares byte by byte and returns false on the first difference; a null array
            // throws.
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
    }
}
