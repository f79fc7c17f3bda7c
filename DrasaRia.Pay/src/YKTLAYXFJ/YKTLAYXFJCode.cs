/*
 * Defines the serial settings record that YKTLAYPayBLL passes to YKTLAYHelper.OpenSerialPort, and
 * the table of two-digit status codes carried in the third byte of the terminal's reply.
 */
using System.IO.Ports;

namespace DrasaRia.Pay.YKTLAYXFJ
{
    #region 消费机串口配置
    /// <summary>
    /// Plain fields filled by SetParams; readTimeout is in milliseconds, as SerialPort.ReadTimeout
    /// expects.
    /// </summary>
    public class XFJSPMaster
    {
        public string name;
        public int baudrate;
        public Parity parity;
        public int dataBits;
        public StopBits stopBits;
        public int readTimeout;
    }
    #endregion

    /// <summary>
    /// 脸爱云消费机代码表
    /// </summary> 
    public class YKTLAYCode
    {
        /// <summary>
        /// Codes are compared as text with the hex digits read from the reply, so 10 means the byte
        /// 0x10, not decimal ten.
        /// </summary>
        public static readonly string YKTxfjCode00 = "00";
        /// <summary>
        /// 01 is the only code that DecodeRespNew and XFJPayNew treat as success; 00 is also what
        /// XFJPayNew returns on a send failure or an unsuccessful reply.
        /// </summary>
        public static readonly string YKTxfjCode01 = "01";
        public static readonly string YKTxfjCode08 = "08";
        public static readonly string YKTxfjCode09 = "09";
        public static readonly string YKTxfjCode10 = "10";
        public static readonly string YKTxfjCode11 = "11";
        public static readonly string YKTxfjCode13 = "13";
        public static readonly string YKTxfjCode16 = "16";
        public static readonly string YKTxfjCode17 = "17";
        public static readonly string YKTxfjCode19 = "19";
        public static readonly string YKTxfjCode24 = "24";
        public static readonly string YKTxfjCode25 = "25";
        public static readonly string YKTxfjCode26 = "26";
        public static readonly string YKTxfjCode27 = "27";
        public static readonly string YKTxfjCode28 = "28";
        public static readonly string YKTxfjCode29 = "29";
        public static readonly string YKTxfjCode30 = "30";
        public static readonly string YKTxfjCode31 = "31";
        public static readonly string YKTxfjCode32 = "32";
        public static readonly string YKTxfjCode33 = "33";
        public static readonly string YKTxfjCode40 = "40";
        public static readonly string YKTxfjCode44 = "44";
        public static readonly string YKTxfjCode45 = "45";
        public static readonly string YKTxfjCode47 = "47";
        /// <summary>
        /// XFJPayNew returns 99 only when no frame was read; a reply carrying this status still
        /// ends as 00.
        /// </summary>
        public static readonly string YKTxfjCode99 = "99";
    }
}
