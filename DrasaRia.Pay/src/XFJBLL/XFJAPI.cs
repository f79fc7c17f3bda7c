/*
 * Holds serial-port settings in a struct and lists error codes for serial exchanges.
 */
using System.IO.Ports;
using DrasaRia.TLog;

namespace DrasaRia.Pay.XFJBLL
{
    #region 结构体
    /// <summary>
    /// The trailing comments give usual values, but nothing here applies them: a default instance
    /// has a null name and zero numbers.
    /// </summary>
    public struct XFJS_SPMaster
    {
        public string name;             //串口名字
        public int baudrate;            //波特率
        public Parity parity;           //奇偶 Parity.None
        public int dataBits;            //数据位 8        
        public StopBits stopBits;       //停止位 StopBits.One
        public int readTimeout;         //超时  500
    }
    #endregion

    public enum XFJError
    {
        NONE = 0,
        PORTERR = 1,
        TIMEOUT = 2,
        SENDERR = 3,
        DATAERR = 4
        
    }
}
