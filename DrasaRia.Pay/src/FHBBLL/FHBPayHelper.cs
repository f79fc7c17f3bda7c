/*
 * Supports an RSA-signed JSON API. getParamSrc turns a parameter map into JSON built in ordinal
 * key order, and Sign produces a Base64 SHA-256 RSA signature of a string, using a private key
 * given as Base64 PKCS#8 text. httpPost then sends a body with that signature and a partner code
 * in headers. DecodePrivateKeyInfo unwraps the PrivateKeyInfo envelope, and DecodePrivateKey reads
 * the inner key fields into RSAParameters with the help of GetIntegerSize and FixShortageOfArray.
 * Parsing returns null on an unexpected byte; Sign catches all exceptions, so such a key ends as a
 * null signature.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.FHBBLL
{
    public class FHBPayHelper
    {
        public static String httpPost(String url, byte[] data, string sign, string partnerCode)
        {
            HttpWebRequest request = null;
            string rquestInfo = string.Empty;
            // Inside this block SecurityProtocol is set process-wide, so it also applies to every
            // other HttpWebRequest in the application.
            try
            {
                //解决安全协议问题（可用于所有协议解决）
                ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
                GC.Collect();
                request = (WebRequest.Create(url) as HttpWebRequest);
                request.KeepAlive = false;
                request.Method = "POST";
                // The signature travels in the sign, partnerCode and signType headers; the body is
                // sent exactly as given.
                request.ContentType = "application/json";
                request.Headers.Add("sign", sign);
                request.Headers.Add("partnerCode", partnerCode);
                request.Headers.Add("signType", "RSA");
                request.ContentLength = data.Length;
                //写入请求数据
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Flush();
                // The request stream is closed before the response is read.
                newStream.Close();
                //读取返回状态
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader stream = new StreamReader(response.GetResponseStream(), encoding);
                rquestInfo = stream.ReadToEnd();
                stream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付惠吧支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();//完成接口请求后释放资源
                }
            }
            // Empty when anything failed, including an HTTP error status, which makes GetResponse
            // throw WebException; the error is only logged.
            return rquestInfo;
        }

        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Keys are added to a new dictionary in ordinal order, and that dictionary is what
                // gets serialized. Unlike FBPayHelper.getParamSrc, empty values are kept.
                Dictionary<String, String> map = new Dictionary<String, string>();
                string[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);//按ASCII码的比较字符串
                StringBuilder prestr = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are trimmed; a null value throws here, and the method returns null.
                    string value = paramsMap[key].Trim();
                    map.Add(key, value);
                }
                // Example: {b:" 2", a:"1"} gives {"a":"1","b":"2"}.
                return JsonConvert.SerializeObject(map);
            }
            catch
            {
                return null;
            }
        }

        public static string Sign(string privateKey, string content, string charset = "UTF-8")
        {
            try
            {
                // A key that fails parsing yields null here, so SignData throws and the catch
                // returns null.
                RSACryptoServiceProvider rsa = DecodePrivateKeyInfo(privateKey);
                SHA256 shaM = new SHA256CryptoServiceProvider();
                // content is encoded with the given charset (UTF-8 by default), so a verifier must
                // hash the same bytes.
                byte[] data = Encoding.GetEncoding(charset).GetBytes(content);
                // With RSACryptoServiceProvider, SignData with a SHA256 object hashes the bytes
                // with SHA-256 and signs the hash with PKCS#1 v1.5 padding.
                byte[] signData = rsa.SignData(data, shaM);
                String result = Convert.ToBase64String(signData);
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("惠收米加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public static RSACryptoServiceProvider DecodePrivateKeyInfo(string privateKey)
        {
            if (string.IsNullOrEmpty(privateKey))
            {
                throw new Exception("传入私钥不能为空！");
            }
            // Invalid Base64 throws FormatException here, before the try, and the exception
            // reaches the caller.
            byte[] sequence = Convert.FromBase64String(privateKey);
            // Compared byte for byte against the 15-byte block read below.
            byte[] seqOID = new byte[]               //########## Encode: AlgorithmIdentifier  
            {
                //sequence + Length(13)  
                0x30, 0x0D,   
                //Type Object(0x06), Length(9)  
                0x06, 0x09,   
                //1.2.840.113549.1.1.1     ########## Encode: 1.2.840.113549.1.1.1  
                0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01,   
                //Type Null(0x05), Length(0x00)  
                0x05, 0x00   
            };
            byte[] seq = new byte[15];
            //-------  begin parse PrivateKeyInfo structure --------  
            MemoryStream ms = new MemoryStream(sequence);
            int mslen = (int)ms.Length;
            BinaryReader blankFilter = new BinaryReader(ms);
            //wrap Memory Stream with BinaryReader for easy reading  
            try
            {
                byte blankReaderVer = 0;
                // The first two bytes must match one of two accepted header forms: the first is
                // followed by one length byte and the second by two, and both are skipped because
                // the length is not used. Anything else returns null.
                ushort twoBytes = blankFilter.ReadUInt16();
                //data+offseet 
                if (twoBytes == 0x8130)
                {
                    blankFilter.ReadByte();
                }
                else if (twoBytes == 0x8230)
                {
                    blankFilter.ReadInt16();
                }
                else
                {
                    return null;
                }
                // The version must be the bytes 02 01 00: one 0x02 byte, then a little-endian
                // UInt16 of 0x0001, which is the bytes 01 00.
                blankReaderVer = blankFilter.ReadByte();
                //data+offset               ########## Version  
                if (blankReaderVer != 0x02)
                {
                    return null;
                }
                twoBytes = blankFilter.ReadUInt16();
                if (twoBytes != 0x0001)
                {
                    return null;
                }
                // Exactly 15 bytes are read, the length of seqOID, so only an exact match passes
                // the comparison.
                seq = blankFilter.ReadBytes(15);
                //判断私钥是不是 1.2.840.113549.1.1.1
                if (!CompareBytearrays(seq, seqOID))
                {
                    return null;
                }
                // 0x04 must follow, then a length. The one- and two-byte extended forms are
                // skipped; any other byte is itself the length and is simply consumed.
                blankReaderVer = blankFilter.ReadByte();
                if (blankReaderVer != 0x04)
                {
                    return null;
                }
                blankReaderVer = blankFilter.ReadByte();

                if (blankReaderVer == 0x81)
                {
                    blankFilter.ReadByte();
                }
                else if (blankReaderVer == 0x82)
                {
                    blankFilter.ReadUInt16();
                }
                //------ at this stage, the remaining sequence should be the RSA private key  
                byte[] remainingBytes = blankFilter.ReadBytes((int)(mslen - ms.Position));
                return DecodePrivateKey(remainingBytes);
            }
            catch (Exception ex)
            {
                // Reads past the end throw EndOfStreamException, which reaches the caller; the
                // reader is closed in finally in every case.
                throw ex;
            }
            finally { blankFilter.Close(); }
        }
        /// <summary>
        /// 解析.net rsa私钥
        /// </summary>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        private static RSACryptoServiceProvider DecodePrivateKey(byte[] privateKey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
            MemoryStream ms1 = new MemoryStream(privateKey);
            BinaryReader binr1 = new BinaryReader(ms1);
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                // The inner key must again start with one of the two accepted header forms, and
                // its length bytes are skipped.
                twobytes = binr1.ReadUInt16();
                if (twobytes == 0x8130)
                {
                    binr1.ReadByte();
                }
                else if (twobytes == 0x8230)
                {
                    binr1.ReadInt16();
                }
                else
                {
                    return null;
                }
                // UInt16 0x0102 is the bytes 02 01; the 00 that follows completes the same
                // three-byte version as in the outer structure.
                twobytes = binr1.ReadUInt16();
                if (twobytes != 0x0102)
                {
                    return null;
                }
                if (binr1.ReadByte() != 0x00)
                {
                    return null;
                }
                // The integers are read in a fixed order: modulus, public exponent, D, P, Q, DP,
                // DQ, InverseQ. GetIntegerSize strips leading zero bytes, so each field holds only
                // the significant big-endian bytes.
                elems = GetIntegerSize(binr1);
                MODULUS = binr1.ReadBytes(elems);
                elems = GetIntegerSize(binr1);
                E = binr1.ReadBytes(elems);
                elems = GetIntegerSize(binr1);
                // D is padded to the modulus length and the other five private fields to half of
                // it, with zeros on the left. For a 1024-bit key the modulus is 128 bytes, so D is
                // padded to 128 and P to 64.
                D = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length);
                elems = GetIntegerSize(binr1);
                P = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length / 2);
                elems = GetIntegerSize(binr1);
                Q = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length / 2);
                elems = GetIntegerSize(binr1);
                DP = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length / 2);
                elems = GetIntegerSize(binr1);
                DQ = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length / 2);
                elems = GetIntegerSize(binr1);
                IQ = FixShortageOfArray(binr1.ReadBytes(elems), MODULUS.Length / 2);

                CspParameters CspParameters = new CspParameters();
                // UseMachineKeyStore keeps the provider's key container in the machine store
                // instead of the user profile.
                CspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
                // The 1024 size only creates the provider; ImportParameters replaces the key with
                // the parsed one, whose size follows the modulus.
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024, CspParameters);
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
                throw ex;
            }
            finally { binr1.Close(); }
        }

        /// <summary>
        /// 计算Helper.
        /// </summary>
        /// <param name="binr">The binr.</param>
        /// <returns></returns>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            // A field that does not start with 0x02 yields 0, and the caller then reads zero bytes
            // for that field.
            bt = binr.ReadByte();
            // expect integer  
            if (bt != 0x02)
            {
                return 0;
            }
            bt = binr.ReadByte();

            // 0x81 means the next byte is the length and 0x82 means the next two bytes, high byte
            // first; any other byte is itself the length.
            if (bt == 0x81)
            {
                count = binr.ReadByte();
            }
            else if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                // data size in next 2 bytes  
                lowbyte = binr.ReadByte();
                // The two bytes go low first into a four-byte array for little-endian
                // BitConverter; a high byte of 0x01 and a low byte of 0x00 give 256.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                // we already have the data size  
                count = bt;
            }

            // Each leading zero byte is consumed and subtracted from count; a length of 129 with
            // one leading zero leaves 128 value bytes.
            while (binr.ReadByte() == 0x00)
            {
                // remove high order zeros in data  
                count -= 1;
            }
            // The loop always reads one non-zero byte too many, so the stream steps back one byte
            // and leaves it for ReadBytes.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            // last ReadByte wasn't a removed zero, so back up a byte  
            return count;
        }

        /// <summary>
        /// 数组整合
        /// </summary>
        /// <param name="needFixArray">The need fix array.</param>
        /// <param name="lenth">The lenth.</param>
        /// <returns></returns>
        private static byte[] FixShortageOfArray(byte[] needFixArray, int lenth)
        {
            if (needFixArray.Length == lenth)
            {
                return needFixArray;
            }
            var fixedArray = new byte[lenth];
            // Copies the value to the end of the new array, leaving zeros in front; 63 bytes
            // padded to 64 start at offset 1. An array longer than lenth gives a negative offset,
            // and BlockCopy throws.
            Buffer.BlockCopy(needFixArray, 0, fixedArray, fixedArray.Length - needFixArray.Length, needFixArray.Length);
            return fixedArray;
        }

        /// <summary>
        /// 比较数组是否相等
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            //相同判断  
            if (a.Length != b.Length)
                return false;
            // Compares byte by byte after the length check; a null argument throws.
            int i = 0;
            foreach (byte c in a)
            {
                if (c != b[i])
                {
                    return false;
                }
                i++;
            }
            return true;
        }
    }
}
