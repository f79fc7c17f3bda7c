/*
 * Runs a payment on the serial terminal. SetParams fills the shared port settings, and XFJOpenPort
 * reads the port name and baud rate from configuration and opens the port. XFJPayNew then sends a
 * payment frame for the amount, polls for the reply and decodes it into a status and a message.
 * XFJPayNewCleanAmt reopens the port and sends an amount frame marked as a non-payment request.
 * XFJPayNew reports its outcome as a YKTLAYCode string: 01 for success, 99 when no reply was read
 * and 00 otherwise.
 */
using DrasaRia.TLog;
using DrasaRia.API;
using System;

namespace DrasaRia.Pay.YKTLAYXFJ
{
    /// <summary>
    /// 脸爱云消费机支付BLL类层
    /// </summary>
    public class YKTLAYPayBLL
    {
        /// <summary>
        /// Settings shared by every call; SetParams overwrites them before each open.
        /// </summary>
        public static XFJSPMaster sP = new XFJSPMaster();

        #region 设置串口参数
        /// <summary>
        /// 设置串口参数
        /// </summary>
        /// <param name="comName">串口号</param>
        /// <param name="baudRate">波特率</param>
        public static void SetParams(string comName, int baudRate, int readTimeout)
        {
            sP.name = comName;
            sP.baudrate = baudRate;
            // Data bits, parity and stop bits are fixed at 8, none and one; only the name, baud
            // rate and read timeout vary.
            sP.dataBits = 8;
            sP.parity = System.IO.Ports.Parity.None;
            sP.stopBits = System.IO.Ports.StopBits.One;
            sP.readTimeout = readTimeout;
        }
        #endregion

        /// <summary>
        /// 脸爱云消费机打开串口
        /// </summary>
        /// <returns>是否成功</returns>
        public static bool XFJOpenPort()
        {
            // A missing baud rate becomes "0"; a non-numeric value makes Convert.ToInt32 throw out
            // of XFJOpenPort.
            string baudRate = (APICommonData.G_ParmConfig.XFJBaudRate != null && !string.IsNullOrEmpty(APICommonData.G_ParmConfig.XFJBaudRate))
                ? APICommonData.G_ParmConfig.XFJBaudRate : "0";
            // The read timeout is fixed at 15000 ms; because OpenSerialPort reuses an existing
            // port, new settings take effect only on the first successful open.
            SetParams(DrasaRia.API.APICommonData.G_ParmConfig.XFJPort, Convert.ToInt32(baudRate), 15000);
            return YKTLAYHelper.OpenSerialPort(sP);
        }

        /// <summary>
        /// Polling flag read by XFJPayNew: the receive loop runs only while it is true, and
        /// XFJPayNew sets it false once it finishes waiting.
        /// </summary>
        public static bool isRead = false;
        /// <summary>
        /// 脸爱云设备支付
        /// </summary>
        /// <param name="payAmt">支付价格</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="status">支付状态</param>
        /// <param name="Meg">返回支付信息</param>
        /// <returns>返回码</returns>
        public static string XFJPayNew(double payAmt, out string cardNo, out double amt, out bool status, out string Meg)
        {
            cardNo = string.Empty;
            amt = 0;
            status = false;
            Meg = "";
            //对请求进行编码

            byte[] pszPackage = YKTLAYHelper.EncodeReq(payAmt, true);
            int nRlt = 0;
            // SendData returns 0 on success; any failure returns 00 without waiting for a reply.
            nRlt = YKTLAYHelper.SendData(pszPackage);
            if (nRlt != 0)
            {
                return YKTLAYCode.YKTxfjCode00;
            }
            //发送成功，等待接收数据
            string RcvStr = "";
            // Fragments left from an earlier exchange are discarded, so they cannot be joined to
            // this reply.
            YKTLAYHelper.SpData = "";
            try
            {
                // Polls DataReceived_Simple in a tight loop with no sleep until it returns a
                // non-empty frame; if isRead is false on entry, no read is attempted and the call
                // returns 99.
                while (isRead)
                {
                    string result = YKTLAYHelper.DataReceived_Simple();
                    if (!string.IsNullOrEmpty(result))
                    {
                        RcvStr = result;
                        isRead = false;
                        break;
                    }
                }
                isRead = false;  
                // No frame was read, so 99 signals that no reply was obtained.
                if (string.IsNullOrEmpty(RcvStr))
                {
                    return YKTLAYCode.YKTxfjCode99;
                }
                //解析响应
                YKTLAYHelper.DecodeRespNew(RcvStr, out status, out Meg);

                // nRlt is always 0 here because a send failure returned earlier, so the outcome
                // rests on status; Meg and status keep the values DecodeRespNew set even when 00
                // is returned.
                if (nRlt == 0 & status)
                {
                    Log.SaveLogOnlinePay(string.Format("消费机发送成功"));
                    return YKTLAYCode.YKTxfjCode01;
                    
                }

            }
            catch (System.TimeoutException ex)
            {
                // Only TimeoutException is caught; other exceptions reach the caller.
                Log.SaveLogOnlinePay(string.Format("消费机发起支付失败,错误码:{0}", ex.ToString()));
                return YKTLAYCode.YKTxfjCode00;
            }
            return YKTLAYCode.YKTxfjCode00;
        }

        /// <summary>
        /// 脸爱云消费机支付完成_银联聚合支付价格设为0
        /// </summary>
        /// <param name="payAmt"></param>
        public static void XFJPayNewCleanAmt(double payAmt)
        {
            try
            {
                // Opening first lets this run without a prior XFJPayNew; any exception from
                // opening or sending is logged and swallowed.
                XFJOpenPort();
                // IsPay false marks the amount field with B2 instead of A2.
                YKTLAYHelper.SendData(YKTLAYHelper.EncodeReq(payAmt, false));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("消费机价格修改为0失败:{0}", ex.ToString()));
            }
        }
    }
}
