/*
 * Runs a payment on the consumption terminal through XFJHelper. XFJOpenPort reads the port name
 * and baud rate from APICommonData.G_ParmConfig into the shared sP settings and opens the port;
 * XFJPay or XFJPayNew then sends a request, blocks reading bytes until a full reply arrives,
 * decodes it and closes the port in finally. The pay methods do not open the port themselves, so
 * XFJOpenPort must be called before each of them. Both return 0 once a reply is decoded, whether
 * or not it reports success, 2 on a read timeout and 3 when the request cannot be sent.
 */
using DrasaRia.API;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace DrasaRia.Pay.XFJBLL
{
    public class XFJPayBLL
    {
        /// <summary>
        /// Shared settings written by SetParams and passed to XFJHelper.OpenSerialPort.
        /// </summary>
        public static XFJS_SPMaster sP;
        /// <summary>
        /// 设置串口参数
        /// </summary>
        /// <param name="comName"></param>
        /// <param name="baudRate"></param>
        /// <param name="readTimeout"></param>
        public static void SetParams(string comName, int baudRate, int readTimeout)
        {
            sP.name = comName;
            sP.baudrate = baudRate;
            // Data bits, parity and stop bits are fixed at 8, none and one; only port name, baud
            // rate and read timeout vary.
            sP.dataBits = 8;
            sP.parity = Parity.None;
            sP.stopBits = StopBits.One;
            sP.readTimeout = readTimeout;
        }


        /// <summary>
        /// 开启串口
        /// </summary>
        public static bool XFJOpenPort()
        {
            // A missing baud rate becomes "0"; a non-numeric one makes Convert.ToInt32 throw out
            // of XFJOpenPort. The 15000 ms read timeout bounds each single byte read, not the
            // whole reply.
            string strIBaudRate = ((APICommonData.G_ParmConfig.XFJBaudRate != null) && (!string.IsNullOrEmpty(APICommonData.G_ParmConfig.XFJBaudRate)) ? APICommonData.G_ParmConfig.XFJBaudRate : "0");
            SetParams(APICommonData.G_ParmConfig.XFJPort, Convert.ToInt32(strIBaudRate), 15000);
            return XFJHelper.OpenSerialPort(sP);
        }
        /// <summary>
        /// 开启消费终端
        /// </summary>
        /// <param name="payAmt">金额</param>
        /// <param name="orderId">订单后8位</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="amt">开启消费机返回金额</param>
        /// <param name="status">开始消费机支付是否成功</param>
        public static int XFJPay(double payAmt,string orderId,out string cardNo,out double amt,out bool status)
        {
            cardNo = string.Empty;
            amt = 0;
            status = false;
            byte[] buf = XFJHelper.EncodeReq(payAmt, orderId);


            int ret = 0;

            ret = XFJHelper.SendData(buf);
            if (ret != 0)
            {
                // Returning here skips the finally below, so the port is left open on a send
                // failure.
                return 3;
            }

            List<byte> resp = new List<byte>();
            
            try
            {
                // Bytes 0x01 and 0x02 are always kept, other bytes only once two bytes are
                // collected, and 0x0D ends the loop. E.g. 'x' 01 02 '0' 0A 0D keeps 01 02 30 0A 0D
                // and drops the leading 'x'.
                while (true)
                {
                    byte b = XFJHelper.ReadByte();
                    if (b != 0xFF)
                    {
                        if (b == XFJHelper.HEAD0 || b == XFJHelper.HEAD1)
                        {
                            resp.Add(b);
                        }
                        else
                        {
                            if (resp.Count >= 2)
                            {
                                resp.Add(b);
                                if (b == XFJHelper.TAIL1)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                string targetCardNo;
                double targetAmt;
                bool state;
                XFJHelper.DecodeResp(resp.ToArray(), out targetCardNo, out targetAmt, out state);
                cardNo = targetCardNo;
                amt = targetAmt;
                status = state;
                if (ret == 0)
                {
                    // This holds for either value of status, so the acknowledgement frame from
                    // EncodeSucceed is sent after every decoded reply; its send result is not
                    // checked.
                    if (status || !status)
                    {
                        byte[] up = XFJHelper.EncodeSucceed();
                        TLog.Log.SaveLogOnlinePay(String.Format("消费机发送成功标识指令:{0}", Encoding.Default.GetString(up)));
                        XFJHelper.SendData(up);
                    }
                }
            }
            catch (TimeoutException ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机发起支付失败,错误码:{0}", ex.ToString()));
                return 2;
            }
            finally
            {
                XFJHelper.CloseSerialPort();
            }

            return 0;
        }

        /// <summary>
        /// 开启消费终端
        /// </summary>
        /// <param name="payAmt">金额</param>
        /// <param name="payType">支付方式，0卡，其他二维码</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="amt">开启消费机返回金额</param>
        /// <param name="status">开始消费机支付是否成功</param>
        public static int XFJPayNew(double payAmt, string payType, out string cardNo, out double amt, out bool status)
        {
            cardNo = string.Empty;
            amt = 0;
            status = false;
            byte[] buf = XFJHelper.EncodeReq9680T(payAmt, payType);


            int ret = 0;

            ret = XFJHelper.SendData(buf);
            if (ret != 0)
            {
                return 3;
            }

            List<byte> resp = new List<byte>();
            byte b;
            string strReading = "";
            try
            {
                while (true)
                {
                    b = XFJHelper.ReadByte();
                    if (b != 0xFF)
                    {
                        // At each CR or LF the bytes so far become one line and the buffer
                        // restarts; the loop ends at the first line containing '{'. The terminator
                        // itself is then added to the new buffer, so a later line can start with
                        // CR or LF.
                        if (b == 0x0A || b == 0x0D)
                        {
                            strReading = Encoding.Default.GetString(resp.ToArray());
                            resp = new List<byte>();
                            if (strReading.Contains("{"))
                            {
                                break;
                            }
                        }
                        resp.Add(b);
                    }
                }
                string targetCardNo;
                double targetAmt;
                bool state;
                XFJHelper.DecodeRespNew(strReading, out targetCardNo, out targetAmt, out state);
                cardNo = targetCardNo;
                amt = targetAmt;
                status = state;
                if ((ret == 0) && (status))
                {
                    TLog.Log.SaveLogOnlinePay(String.Format("消费机发送成功"));
                }
            }
            catch (TimeoutException ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机发起支付失败,错误码:{0}", ex.ToString()));
                return 2;
            }
            finally
            {
                XFJHelper.CloseSerialPort();
            }

            return 0;
        }


        /// <summary>
        /// Sets the terminal amount to zero by opening the port itself and sending "sys paySet card
        /// 0\r\n"; the open result is not checked, so on a failed open SendData returns 1 and logs
        /// it.
        /// </summary>
        public static void XFJPayNewCleanAmt()
        {
            try
            {
                XFJOpenPort();
                XFJHelper.SendData(XFJHelper.EncodeReq9680T(0, "0"));
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机价格修改为0失败:{0}", ex.ToString()));
            }
            finally
            {
                XFJHelper.CloseSerialPort();
            }
        }

    }
}
