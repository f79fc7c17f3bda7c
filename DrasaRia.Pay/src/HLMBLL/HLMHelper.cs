/*
 * Posts signed JSON to the gateway and produces the RSA signature that JSON carries. Sign turns a
 * Base64 PKCS#8 key into an RSACryptoServiceProvider through hand-written DER readers:
 * DecodePemPrivateKey decodes the Base64, DecodePrivateKeyInfo walks the PKCS#8 wrapper, and
 * DecodeRSAPrivateKey reads the key integers with help from GetIntegerSize and CompareBytearrays.
 * Each reader logs and returns null when a byte doesn't match or an exception occurs, so a bad key
 * ends as an empty signature. httpPost likewise logs errors and returns an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Net;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using System.IO.Compression;
using Org.BouncyCastle.Security;
using DrasaRia.TLog;

namespace DrasaRia.Pay.HLMBLL
{
    public class HLMHelper
    {
        /// <summary>
        /// HLM统一发送POST请求
        /// </summary>
        /// <param name="url">
        /// url
        /// </param>
        /// <param name="data">
        /// 请求数据
        /// </param>
        /// <returns>
        /// 返回参数
        /// </returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            string responseText = string.Empty;
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this assignment makes
                // TLS 1.2 the only enabled protocol for every HttpWebRequest the process creates
                // afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                //创建请求对象  
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Headers.Add("product_id", "MCS");     //消息所属产品号
                httpWebRequest.Headers.Add("format", "JSON");        //消息格式
                httpWebRequest.Headers.Add("charset", "UTF-8");      //字符集
                httpWebRequest.Headers.Add("version", "1.0.0");      //版本号
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;
                //发送请求
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();

                // GetResponse throws a WebException for error HTTP statuses as well as for network
                // failures. Both land in the catch, so the caller only sees an empty string and
                // the log holds the cause.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                //获取响应内容
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader resStreamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                responseText = resStreamReader.ReadToEnd();

                resStreamReader.Close();
                requestStream.Close();
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on every path, including after a successful read. On the exception
                // path it cancels a request whose streams the Close calls above never reached.
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }

            return responseText;
        }

        /// <summary>
        /// RSA签名
        /// </summary>
        /// <param name="content">
        /// 加密内容
        /// </param>
        /// <param name="privateKey">
        /// 私匙
        /// </param>
        /// <param name="input_charset">
        /// 编码
        /// </param>
        /// <returns></returns>
        public static string Sign(string content, string privateKey, string input_charset)
        {
            // Signs the bytes of the exact content string with SHA-256 using the PKCS#1 v1.5
            // scheme of RSACryptoServiceProvider.SignData, then Base64-encodes the result.
            // HLMPayBLL labels this RSA2 in its envelope.
            try
            {
                byte[] Data = Encoding.GetEncoding(input_charset).GetBytes(content);
                // DecodePemPrivateKey returns null instead of throwing on a malformed key. That
                // failure then surfaces as a NullReferenceException from SignData, which the catch
                // turns into an empty string.
                RSACryptoServiceProvider key = DecodePemPrivateKey(privateKey);
                SHA256 myHash = new SHA256CryptoServiceProvider();
                return Convert.ToBase64String(key.SignData(Data, myHash));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米支付数据加签失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 解析字符串私匙
        /// </summary>
        /// <param name="pemstr">
        /// 字符串私匙
        /// </param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodePemPrivateKey(String pemstr)
        {
            byte[] pkcs8privatekey;
            try
            {
                // The key must be bare Base64 of the DER bytes, with no BEGIN/END lines. Header
                // text makes FromBase64String throw, which is logged and gives null.
                pkcs8privatekey = Convert.FromBase64String(pemstr);
                if (pkcs8privatekey != null)
                    return DecodePrivateKeyInfo(pkcs8privatekey);
                else
                    return null;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米支付数据加签失败1,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 解析BT
        /// </summary>
        /// <param name="pkcs8">
        /// BT私匙
        /// </param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            byte[] seq = new byte[15];

            // ---- 从内存stream创建二进制读取对象
            MemoryStream mem = new MemoryStream(pkcs8);
            int lenstream = (int)mem.Length;
            BinaryReader binr = new BinaryReader(mem);

            byte bt = 0;
            ushort twobytes = 0;

            try
            {
                // 读取Sequence,SEQUENCE
                twobytes = binr.ReadUInt16();
                // BinaryReader reads little-endian, so the bytes 30 82 come back as 0x8230: an
                // outer SEQUENCE whose length takes two more bytes, which ReadInt16 skips. The
                // bytes 30 81 give 0x8130 and one length byte. A short-form length, meaning under
                // 128 bytes, is rejected.
                if (twobytes == 0x8130)
                    binr.ReadByte();        
                else if (twobytes == 0x8230)
                    binr.ReadInt16();       
                else
                    return null;

                // 读取V3版本信息INTEGER
                bt = binr.ReadByte();
                // The version field must be tag 0x02 followed by the bytes 01 00, which ReadUInt16
                // returns as 0x0001: length one, value zero.
                if (bt != 0x02)
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0001)
                    return null;

                // 读取私匙算法
                seq = binr.ReadBytes(15);
                // ReadBytes returns fewer than 15 bytes at the end of the stream, and
                // CompareBytearrays then rejects the result on length before comparing any
                // contents.
                if (!CompareBytearrays(seq, SeqOID))    
                    return null;

                // 读取私匙主体
                bt = binr.ReadByte();
                // The RSA key itself sits inside a DER OCTET STRING, tag 0x04.
                if (bt != 0x04)         
                    return null;

                // 取其长度
                bt = binr.ReadByte();
                // The same DER length forms apply here: 0x81 skips one length byte and 0x82 skips
                // two. Any other value is a short-form length that has already been consumed.
                if (bt == 0x81)
                    binr.ReadByte();        
                else if (bt == 0x82)
                    binr.ReadUInt16();      

                // The bytes from the current position to the end of the buffer go to
                // DecodeRSAPrivateKey, which reads only as far as its eight integers.
                return DecodeRSAPrivateKey(binr.ReadBytes((int)(lenstream - mem.Position)));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米支付数据加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                binr.Close();
            }
        }

        /// <summary>
        /// BT流解密
        /// </summary>
        /// <param name="privkey">
        /// BT流
        /// </param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
            int twobytes = 0;
            int elems = 0;

            BinaryReader binr = new BinaryReader(new MemoryStream(privkey));

            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)         
                    binr.ReadByte();
                else if (twobytes == 0x8230)
                    binr.ReadInt16();
                else
                    return null;
                // 0x0102 is the byte pair 02 01 read little-endian: an INTEGER of length one,
                // whose single value byte must then be 0x00.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)       
                    return null;
                byte bt = binr.ReadByte();
                if (bt != 0x00)              
                    return null;

                // The eight INTEGERs are read in fixed order: modulus, public exponent, private
                // exponent, the two primes, the two CRT exponents and the coefficient. Before each
                // read, GetIntegerSize leaves the stream on the first significant byte and returns
                // how many bytes to take.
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

                // Any exception from ImportParameters, such as parameters that do not form a
                // usable key, is logged by the catch and gives null.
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
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米支付数据加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                binr.Close();
            }
        }

        /// <summary>
        /// 获取私匙位数
        /// </summary>
        /// <param name="binr"></param>
        /// <returns></returns>
        private static int GetIntegerSize(BinaryReader binr)
        {
            // Reads one DER INTEGER header and returns the length of its value without leading
            // zero bytes, leaving the stream at the first non-zero value byte. A tag other than
            // 0x02 returns 0 with only the tag consumed.
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;

            bt = binr.ReadByte();
            if (bt != 0x02)    
                return 0;
            bt = binr.ReadByte();

            // 0x81 means one length byte follows. 0x82 means two bytes in big-endian order,
            // swapped into a little-endian array for BitConverter on a little-endian machine: for
            // example, 82 01 01 gives {01,01,00,00}, which is 257. Any other value is the length
            // itself.
            if (bt == 0x81)         
                count = binr.ReadByte(); 
            else if (bt == 0x82)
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

            // Leading 0x00 padding bytes are dropped and subtracted from the count. The loop also
            // consumes the first non-zero byte, so the Seek steps back onto it. For example,
            // length 257 with one leading zero returns 256.
            while (binr.ReadByte() == 0x00)
            { 
                count--;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);

            return count;
        }

        /// <summary>
        /// 对比私匙
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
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

    }
}
