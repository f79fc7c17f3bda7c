/*
 * Keeps one process-wide serial port in a static field and offers static helpers to open, close,
 * write, read and count pending bytes on it. OpenSerialPort creates the port on first use with the
 * given settings and fixed timeouts. Later calls only reopen that same object, so settings passed
 * later are ignored.
 */
using System;
using System.IO.Ports;

namespace DrasaRia.Common
{
    public class SerialPortForAb
    {
        /// <summary>
        /// Shared by every caller; it is null until the first open, and it is cleared again only
        /// when creating or opening a new port fails.
        /// </summary>
        private static SerialPort SerialPort;

        /// <summary>
        /// Settings bundle for OpenSerialPort; only name is checked there.
        /// </summary>
        public struct S_SP
        {
            public string name;
            public int baudrate;
            public Parity parity;
            public int dataBits;
            public StopBits stopBits;
        }

        /// <summary>
        /// 获取系统当前启用的有效COM端口
        /// </summary>
        /// <returns>端口名称String数组</returns>
        public static string[] GetExistSerialPort()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="spSetting">串口设置</param>
        /// <returns>true 开启成功 false 开启失败</returns>
        public static bool OpenSerialPort(S_SP spSetting)
        {
            if (!string.IsNullOrEmpty(spSetting.name))
            {
                if (SerialPort == null)
                {
                    try
                    {
                        SerialPort = new SerialPort(spSetting.name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                        // Reads wait up to 5000 ms and writes up to 1000 ms before the port throws
                        // a timeout.
                        SerialPort.ReadTimeout = 5000;
                        SerialPort.WriteTimeout = 1000;
                        SerialPort.Open();
                    }
                    catch (Exception)
                    {
                        // A failed create or open disposes the port and clears the field, so the
                        // next call starts again from scratch.
                        SerialPort?.Dispose();
                        SerialPort = null;
                        return false;
                    }
                }
                else
                {
                    // Reopen path: exceptions from Open are not caught here.
                    if (!SerialPort.IsOpen)
                    {
                        SerialPort.Open();
                    }
                }
            }
            else
            {
                return false;
            }

            return SerialPort.IsOpen;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseSerialPort()
        {
            // Closes the port but keeps the object, so a later OpenSerialPort reopens it with its
            // original settings.
            if (SerialPort != null && SerialPort.IsOpen)
            {
                SerialPort.Close();
            }
        }

        /// <summary>
        /// 向串口发送数据
        /// </summary>
        /// <param name="data">发送的字节数据</param>
        /// <returns>1 发送异常，0 发送成功</returns>
        public static int SendData(byte[] data)
        {
            try
            {
                // Write failures are reported as 1, including the case where no port was ever
                // created.
                SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 读取串口数据
        /// </summary>
        /// <param name="buf">存放读取数据的字节数组</param>
        /// <param name="bytesCount">期望读取的字节数</param>
        /// <returns>实际读取的字节数</returns>
        public static int ReadByteData(ref byte[] buf, int bytesCount)
        {
            // A closed port gives -1; otherwise Read returns between 1 and bytesCount bytes, or
            // throws TimeoutException after ReadTimeout.
            if (SerialPort.IsOpen)
            {
                return SerialPort.Read(buf, 0, bytesCount);
            }

            return -1;
        }
        
        /// <summary>
        /// 返回当前缓存区内存在多少字节的数据
        /// </summary>
        /// <returns>当前缓存区字节数</returns>
        public static int GetExistsBytes()
        {
            // Bytes already received and not yet read.
            return SerialPort.BytesToRead;
        }
    }
}
