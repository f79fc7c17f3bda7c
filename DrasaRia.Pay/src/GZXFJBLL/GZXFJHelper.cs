/*
 * Drives a serial-port device through one shared static SerialPort. OpenSerialPort creates the
 * port from a GZXFJSPMaster or reopens it, SendData writes raw command bytes, and ComReadCodeData
 * or ComReadCodeDataNew poll for replies. A read turns the received bytes into uppercase hex text
 * and looks for a packet that starts at a byte-aligned "5A3C". A packet counts as complete at 54
 * hex characters (27 bytes). SumVerification checks a packet that has been split into per-byte hex
 * strings. Every method except OpenSerialPort, SendData and CleanCmdCacheData uses SerialPort
 * without a null check, so OpenSerialPort must succeed before those methods are called.
 */
using DrasaRia.TLog;
using System;
using System.IO.Ports;
using System.Linq;

namespace DrasaRia.Pay.GZXFJBLL
{
    /// <summary>
    /// Every member is static, so all callers in the process share one port, one read lock and one
    /// partial-packet buffer (SpData).
    /// </summary>
    public class GZXFJHelper
    {
        /// <summary>
        /// Stays null until OpenSerialPort builds it, and is set back to null whenever opening
        /// fails.
        /// </summary>
        private static SerialPort SerialPort;

        /// <summary>
        /// 打开消费取串口
        /// </summary>
        public static bool OpenSerialPort(GZXFJSPMaster spSetting)
        {
            // A null or empty port name returns false before any port object is created.
            if (!string.IsNullOrEmpty(spSetting.name))
            {
                // Only the first call, or the first call after a failed open, builds the port from
                // spSetting. Later calls reuse the existing object and only reopen it, so changed
                // settings are ignored while the object exists.
                if (SerialPort == null)
                {
                    try
                    {
                        SerialPort = new SerialPort(spSetting.name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                        SerialPort.ReadTimeout = spSetting.readTimeout;
                        // The write timeout is fixed at 1000 ms whatever spSetting holds, while
                        // the read timeout comes from spSetting.
                        SerialPort.WriteTimeout = 1000;
                        SerialPort.Open();
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogOnlinePay(string.Format("戈子科技消费机打开串口失败,错误码:{0}", ex.ToString()));
                        // Dropping the instance on failure makes the next call construct a fresh
                        // port with the settings it is given.
                        SerialPort = null;
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        if (!SerialPort.IsOpen)
                        {
                            SerialPort.Open();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogOnlinePay(string.Format("戈子科技消费机打开串口失败,错误码:{0}", ex.ToString()));
                        // A failed reopen also discards the object, so the next call rebuilds it
                        // from spSetting.
                        SerialPort = null;
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            // Reached only with a non-null port, so the result is the port's actual open state
            // after the attempt.
            return SerialPort.IsOpen;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseSerialPort()
        {
            // Requires OpenSerialPort to have created the port, because SerialPort is dereferenced
            // here without a null check.
            if (SerialPort.IsOpen)
            {
                SerialPort.Close();
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public static int SendData(byte[] data)
        {
            // Returns 0 on success and 1 on any exception, such as a timeout after the 1000 ms
            // write limit or a port that was never created. The exception is logged, not rethrown.
            try
            {
                SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("戈子科技消费机打开串口失败,错误码:{0}", ex.ToString()));
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 订单取密
        /// </summary>
        public static string SpData = "";

        /// <summary>
        /// Serializes the two read methods, so concurrent pollers never split one batch of received
        /// bytes between them.
        /// </summary>
        private static readonly object LockRead = new object();
        private static bool IsRead = false;
        /// <summary>
        /// 获取串口返回数据
        /// </summary>  
        public static string ComReadCodeData()
        {
            // The result is empty when nothing is waiting or no complete packet is available yet.
            // Otherwise it is uppercase hex, two characters per byte, starting at the "5A3C"
            // marker.
            string readData = "";
            lock (LockRead)
            {
                // Returns at once without blocking, so callers have to poll repeatedly until a
                // packet appears.
                if (SerialPort.BytesToRead == 0)//无数据时直接返回
                {
                    return "";
                }
                // Sizes the buffer to the bytes already received, so the read takes exactly what
                // is waiting.
                byte[] tempReadBuffer = new byte[SerialPort.BytesToRead];
                SerialPort.Read(tempReadBuffer, 0, tempReadBuffer.Length);
                string ReadStrTemp = null;
                for (int i = 0; i < tempReadBuffer.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits. For example, bytes 0x5A 0x3C
                    // 0x01 give "5A3C01". Concatenating onto the initial null behaves like
                    // starting from an empty string.
                    ReadStrTemp += tempReadBuffer[i].ToString("X2");
                }
                if (!string.IsNullOrEmpty(ReadStrTemp))
                {
                    // 54 hex characters is 27 bytes, the minimum packet length. The start marker
                    // is searched in the hex text only at even offsets, so it stays aligned to
                    // byte boundaries.
                    if (IndexOfAligned(ReadStrTemp, "5A3C") >= 0 && ReadStrTemp.Length >= 54)//证明这次包含了完整的数据包，不用等到第二次数据，用这次接收到的是最新的数据,放弃上次接收到的完整或者分包的数据
                    {
                        // Anything received before the start marker is dropped.
                        int startIndex = IndexOfAligned(ReadStrTemp, "5A3C");
                        ReadStrTemp = ReadStrTemp.Substring(startIndex);
                        // If no aligned "DB" follows the marker, readData stays empty. This batch
                        // is then neither returned nor added to SpData, and the input buffer is
                        // left as it is.
                        if (LastIndexOfAligned(ReadStrTemp, "DB") >= 0)
                        {
                            // Cut at the last byte-aligned "DB" in the hex text, keeping the two marker
                            // characters.
                            ReadStrTemp = ReadStrTemp.Substring(0, LastIndexOfAligned(ReadStrTemp, "DB") + 2);
                            readData = ReadStrTemp;
                            Log.SaveLogByBusiness("完整数据包串口返回:" + ReadStrTemp);
                            // Throws away bytes that arrived after the read, so the next poll
                            // starts with fresh data.
                            SerialPort.DiscardInBuffer();
                        }

                    }
                    else
                    {
                        // A batch that has no marker, or is shorter than 27 bytes, is added to
                        // SpData so that a packet split across reads can be rebuilt. For example,
                        // a 20-byte read (40 characters) followed by a 10-byte read (20
                        // characters) gives 60 characters, which passes the check for 54.
                        SpData += ReadStrTemp;
                        string spPackData = "";
                        // Every appended chunk has even length, so byte alignment holds across all
                        // of SpData. The earliest aligned marker in it is used.
                        if (IndexOfAligned(SpData, "5A3C") >= 0)
                        {
                            int startIndex = IndexOfAligned(SpData, "5A3C");
                            spPackData = SpData.Substring(startIndex);
                            Log.SaveLogByBusiness("分包串口返回:" + ReadStrTemp);
                            // Unlike the single-read branch, the text is not trimmed at a "DB".
                            // Everything from the marker onward is returned.
                            if (spPackData.Length >= 54)
                            {
                                readData = spPackData;
                                SerialPort.DiscardInBuffer();
                            }
                        }
                    }
                }
                return readData;
            }
        }
        /// <summary>
        ///获取串口返回数据
        /// </summary>
        /// <returns></returns>
        public static string ComReadCodeDataNew()
        {
            // Uses the same conversion and framing as ComReadCodeData, but never touches SpData. A
            // batch that is not a full marked packet is returned right away as raw hex.
            string readData = "";
            lock (LockRead)
            {
                if (SerialPort.BytesToRead == 0)//无数据时直接返回
                {
                    return "";
                }
                byte[] tempReadBuffer = new byte[SerialPort.BytesToRead];
                SerialPort.Read(tempReadBuffer, 0, tempReadBuffer.Length);
                string ReadStrTemp = null;
                for (int i = 0; i < tempReadBuffer.Length; i++)
                {
                    ReadStrTemp += tempReadBuffer[i].ToString("X2");
                }
                if (!string.IsNullOrEmpty(ReadStrTemp))
                {
                    if (IndexOfAligned(ReadStrTemp, "5A3C") >= 0 && ReadStrTemp.Length >= 54)//证明这次包含了完整的数据包，不用等到第二次数据，用这次接收到的是最新的数据,放弃上次接收到的完整或者分包的数据
                    {
                        int startIndex = IndexOfAligned(ReadStrTemp, "5A3C");
                        ReadStrTemp = ReadStrTemp.Substring(startIndex);
                        // If no aligned "DB" is found, the result is empty even though a marker
                        // and enough data were present.
                        if (LastIndexOfAligned(ReadStrTemp, "DB") >= 0)
                        {
                            ReadStrTemp = ReadStrTemp.Substring(0, LastIndexOfAligned(ReadStrTemp, "DB") + 2);
                            readData = ReadStrTemp;
                            Log.SaveLogByBusiness("数据超时后获取串口完整数据包串口返回:" + ReadStrTemp);
                            SerialPort.DiscardInBuffer();
                        }
                    }
                    else
                    {
                        Log.SaveLogByBusiness("数据超时后获取分包串口返回:" + ReadStrTemp);
                        // Short or marker-less data is passed back unchanged, so the caller may
                        // receive a fragment instead of a full packet.
                        readData = ReadStrTemp;
                    }
                }
                return readData;
            }
        }

        /// <summary>
        /// 验证位验证
        /// </summary>
        public static bool SumVerification(string[] strArr)
        {
            // Each element must be one byte written as two hex digits, because "0x" is prepended
            // and the text is parsed as base 16. The array needs at least 25 elements, since
            // positions 3 through 24 are summed. The expected checksum is the second-to-last
            // element, and shorter arrays throw.
            if (strArr != null && strArr.Length > 0)
            {
                byte[] bRec = new byte[2];
                bRec[0] = Convert.ToByte("0x" + strArr[strArr.Length - 2], 16);
                int X = 0;
                for (int i = 3; i <= 24; i++)
                {
                    X = X + Convert.ToByte("0x" + strArr[i], 16);
                }
                // Keeps the low byte of the sum. For example, a sum of 0x1A5 (421) gives 421 % 256
                // = 165 = 0xA5, which must equal the checksum element.
                bRec[1] = Convert.ToByte((X % 256) & 0xFF);
                if (bRec[0] == bRec[1])
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 清除缓存数据
        /// </summary>
        public static void CleanCmdCacheData()
        {
            // Does nothing when no port has been created. Otherwise it drops all unread received
            // bytes.
            if (SerialPort != null)
            {
                SerialPort.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Works like IndexOf, but tests only even offsets, so a match in hex text always starts on
        /// a byte boundary. For example, in "15A3C0" the "5A3C" at offset 1 straddles bytes 0x15
        /// and 0xA3, so it is skipped and the result is -1.
        /// </summary>
        internal static int IndexOfAligned(string s, string value)
        {
            for (int i = 0; i + value.Length <= s.Length; i += 2)
            {
                if (string.CompareOrdinal(s, i, value, 0, value.Length) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Scans backward from the last even offset where value fits. For example, with s of length
        /// 9 and value "DB", the start 9 - 2 = 7 is odd, so 6 is tried first. The result is -1 when
        /// value is absent or longer than s.
        /// </summary>
        private static int LastIndexOfAligned(string s, string value)
        {
            int i = s.Length - value.Length;
            if (i % 2 != 0)
            {
                i--;
            }
            for (; i >= 0; i -= 2)
            {
                if (string.CompareOrdinal(s, i, value, 0, value.Length) == 0)
                {
                    return i;
                }
            }
            return -1;
        }



    }
}
