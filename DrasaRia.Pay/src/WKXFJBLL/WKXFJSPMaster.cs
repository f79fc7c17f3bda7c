using System.IO.Ports;

namespace DrasaRia.Pay.WKXFJBLL
{
    /// <summary>
    /// Holds the serial settings passed to WKXFJHelper.OpenSerialPort; SetParams always uses 8 data
    /// bits, no parity and one stop bit.
    /// </summary>
    public class WKXFJSPMaster
    {
        /// <summary>
        /// 设置接收数据的端口名，默认为COM1
        /// </summary>
        public string name;

        /// <summary>
        /// 设置接收数据的波特率
        /// </summary>
        public int baudrate;

        /// <summary>
        /// 设置接收数据的数据位数
        /// </summary>
        public int dataBits;

        /// <summary>
        /// 设置接收数据的停止位数
        /// </summary>
        public StopBits stopBits;

        /// <summary>
        /// 设置接收数据的奇偶校验位
        /// </summary>
        public Parity parity;

        /// <summary>
        /// 数据读取超时时间
        /// </summary>
        public int readTimeout;
    }
}
