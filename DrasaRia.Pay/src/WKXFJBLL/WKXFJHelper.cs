/*
 * Wraps one process-wide SerialPort in static members that the payment code uses to talk to the
 * consumption terminal. OpenSerialPort builds and opens the port from a WKXFJSPMaster on first
 * use, and on later calls only reopens the existing object. SendData writes raw bytes,
 * ComReadCodeData drains whatever has arrived as uppercase hex, and CleanCmdCacheData discards
 * unread input. SumVerification takes a space-split hex reply and judges from its element count
 * and status whether a whole reply has arrived. Writing and reading need OpenSerialPort to have
 * set the port first.
 */
using System;
using System.IO.Ports;

namespace DrasaRia.Pay.WKXFJBLL
{
    public class WKXFJHelper
    {
        //---循环线程读取串口数据
        private static readonly object LockRead = new object();
        private static bool IsRead = false;//执行标识，防止循环读取

        /// <summary>
        /// Static, so every caller shares one port; the settings passed to OpenSerialPort only take
        /// effect when this is still null.
        /// </summary>
        public static SerialPort SerialPort;
        public static string SpData = "";

        #region 打开串口，配置默认参数------
        /// <summary>
        /// 打开串口，配置默认参数
        /// </summary>
        /// <param name="spSetting"></param>
        /// <returns></returns>
        public static bool OpenSerialPort(WKXFJSPMaster spSetting)
        {
            #region--

            // An empty port name returns false without touching any existing port.
            if (!string.IsNullOrEmpty(spSetting.name))
            {
                if (SerialPort == null)
                {
                    try
                    {
                        SerialPort = new SerialPort(spSetting.name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                        SerialPort.ReadTimeout = spSetting.readTimeout;
                        SerialPort.WriteTimeout = 1000;
                        SerialPort.Open();
                    }
                    catch (Exception ex)
                    {
                        TLog.Log.SaveLogOnlinePay(string.Format("微卡支付消费机打开串口失败,错误码:{0}", ex.ToString()));
                        // Resetting to null makes the next call try to construct the port again
                        // with fresh settings.
                        SerialPort = null;
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        // The existing object is reopened as it is, so changed settings in
                        // spSetting are ignored on this path.
                        if (!SerialPort.IsOpen)
                        {
                            SerialPort.Open();
                        }
                    }
                    catch (Exception ex)
                    {
                        TLog.Log.SaveLogOnlinePay(string.Format("微卡支付消费机打开串口失败,错误码:{0}", ex.ToString()));
                        SerialPort = null;
                        return false;
                    }
                }

            }
            else
            {
                return false;
            }
            // Reached only when a port exists; returns whether it is open now.
            return SerialPort.IsOpen;
            #endregion
        }

        #endregion

        #region 关闭串口-----
        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseSerialPort()
        {
            try
            {
                // A null SerialPort throws here and the exception is swallowed; after Dispose the
                // static field still points at the closed port.
                if (SerialPort.IsOpen)
                {
                    SerialPort.Close();
                    SerialPort.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 串口写数据-----
        /// <summary>
        /// 串口写数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int SendData(byte[] data)//串口写数据
        {
            try
            {
                // Write blocks up to the 1000 ms write timeout set at open; any exception,
                // including a missing port, is logged and reported as 1, success as 0.
                SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微卡支付消费机打开串口失败,错误码:{0}", ex.ToString()));
                return 1;
            }
            return 0;
        }

        #endregion

        #region 串口持续读取消费机的数据---
        /// <summary>
        /// 串口持续读取消费机的数据
        /// </summary>
        /// <returns></returns>
        public static string ComReadCodeData()
        {
            //确保只进入读取线程一次
            string replyHex = "";
            // The lock keeps two threads from splitting one batch of arrived bytes between them.
            lock (LockRead)
            {
                if (SerialPort.BytesToRead == 0)
                {
                    return "";
                }

                // Only bytes already buffered are requested, so Read returns without waiting on
                // ReadTimeout; a reply still in transit comes back on later calls.
                byte[] temp = new byte[SerialPort.BytesToRead];
                SerialPort.Read(temp, 0, temp.Length);
                string hexReply = null;
                for (int i = 0; i < temp.Length; i++)
                {
                    // Two uppercase hex characters per byte with no separators, so bytes 5A and 01
                    // give "5A01".
                    hexReply += temp[i].ToString("X2");
                }
                if (!string.IsNullOrEmpty(hexReply))
                {
                    replyHex = hexReply;
                }
                return replyHex;
            }

        }

        #endregion

        #region 校验数据是否的完整性（true 完整，false 数据不全）

        /// <summary>
        /// 校验数据是否的完整性（true 完整，false 数据不全）
        /// </summary>
        /// <param name="strArr"></param>
        /// <returns></returns>
        public static bool SumVerification(string[] strArr)
        {
            // Null, empty or fewer than 8 elements all count as incomplete.
            if (strArr != null && strArr.Length != 0)
            {
                if (strArr.Length >= 8)
                {
                    // Index 7 is the status: "01" fails at once, "00" must match its declared
                    // length, and any other status must be exactly 9 elements.
                    string statusCode = strArr[7];//返回码
                    //1、判断数据包返回码 01 数据包格式错误  返回码：00 成功
                    if (statusCode == "01")//数据包格式错误
                    {
                        return false;
                    }
                    if (statusCode == "00")//成功
                    {
                        // The length is big-endian across indexes 5 and 6, so "00","1E" gives 30
                        // data bytes and a full packet of 8 + 30 + 1 = 39 elements.
                        string strDataLen = strArr[5] + strArr[6];//数据包的长度
                        int dataLen = Convert.ToInt32(strDataLen, 16);//数据包的长度
                        //数据包的长度   = 0、1、2、3（0x5A + DataLen长度(2) + Command + Status 总共8） 、【数据包长度】、SUM字段个数（1）
                        int packageDataLen = 8 + dataLen + 1;
                        // Only the element count is compared; the trailing sum element is counted
                        // but its value is not checked against the data.
                        if (strArr.Length == packageDataLen)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        // This matches the full-packet formula with a data length of zero: 8 + 0 +
                        // 1 = 9.
                        if (strArr.Length == 9)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
            return false;
        }
        #endregion

        #region 清空串口接收缓冲区
        /// <summary>
        /// 清空串口接收缓冲区
        /// </summary>
        public static void CleanCmdCacheData()
        {
            // Without a port this does nothing; otherwise unread bytes are dropped, which
            // WritePriceCmd does before each command so old replies are not taken as new ones.
            if (SerialPort != null)
            {
                SerialPort.DiscardInBuffer();
            }
        }
        #endregion
    }
}
