using System.IO.Ports;

namespace DrasaRia.Pay.GZXFJBLL
{
    /// <summary>
    /// Plain holder for the serial port settings; SetParams fills it and the shared static instance
    /// sP uses it.
    /// </summary>
    public class GZXFJSPMaster
    {
        /// <summary>
        /// 串口名称
        /// </summary>
        public string name;
        /// <summary>
        /// 波特率
        /// </summary>
        public int baudrate;
        /// <summary>
        /// 校验方式
        /// </summary>
        public Parity parity;
        /// <summary>
        /// 数据位
        /// </summary>
        public int dataBits;
        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits stopBits;
        /// <summary>
        /// 设置读取超时时间
        /// </summary>
        public int readTimeout;

    }
}
