using System.IO.Ports;

namespace DrasaRia.Common
{
    /// <summary>
    /// 底层与下位机的通信 是对动态链接库的封装
    /// </summary>
    public class SerialportDataHanlder : IDevHandler
    {
        string portName;
        int baudRate;
        /// <summary>
        /// 新建对象时初始化对象 
        /// </summary>
        /// <param name="comName">串口号</param>
        /// <param name="baudRate">波特率</param>
        public SerialportDataHanlder(string comName, int baudRate)
        {
            portName = comName;
            this.baudRate = baudRate;
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {
            SerialPortForAb.CloseSerialPort();
        }

        /// <summary>
        /// 获取缓冲区中数据 
        /// </summary>
        /// <param name="buf">数组,将获取的数据放入数组</param>
        /// <param name="bytesCount">获取的字节数</param>
        /// <returns>返回读取数据的个数</returns>
        public int GetByteData(ref byte[] buf, int bytesCount)
        {
            // Reads up to bytesCount bytes into buf and returns how many were read.
            return SerialPortForAb.ReadByteData(ref buf, bytesCount);
        }

        /// <summary>
        /// 获取缓存的总数据个数
        /// </summary>
        public int GetEnableReadBytesCount()
        {
            return SerialPortForAb.GetExistsBytes();
        }


        /// <summary>
        /// 初始化一个串口通道
        /// </summary>
        /// <returns>成功返回0 否则返回1</returns>
        public int OpenPort()
        {
            SerialPortForAb.S_SP sp;
            sp.name = portName;
            sp.baudrate = baudRate;
            // Opens the port as 8 data bits, no parity, one stop bit.
            sp.dataBits = 8;
            sp.parity = Parity.None;
            sp.stopBits = StopBits.One;
            if (SerialPortForAb.OpenSerialPort(sp))
                return 0;
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 向缓冲区输出数据。
        /// </summary>
        /// <param name="data">待输出的数组。</param>
        /// <returns>成功 返回0 否则返回相关错误码</returns>
        public int SendData(byte[] data)
        {
            // Any non-zero result becomes 3, the value SendData2Dev checks to abort before
            // reading.
            if (SerialPortForAb.SendData(data) != 0)
                return 3;
            return 0;
        }
    }
}
