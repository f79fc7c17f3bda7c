/*
 * Manages serial ports through one shared instance in two independent ways. Ports are kept by name
 * in a dictionary and opened, written, read and closed by name, or there is a single current port
 * in serialPort that OpenPortByNew replaces and the parameterless SendData and read methods use.
 * InitSerialPort builds the S_SP line settings that both open methods take. Reads do not wait:
 * each returns whatever bytes are already in the receive buffer, so a caller sends, lets the
 * device answer, then reads. Most failures are caught and become false, null or nothing, some of
 * them logged.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using DrasaRia.TLog;

namespace DrasaRia.Common
{
    /// <summary>
    /// 串口工具类
    /// </summary>
    public class SerialPortUtil
    {
        /// <summary>
        /// Created by the first GetInstance call; the private constructor makes GetInstance the
        /// only way to get an instance.
        /// </summary>
        private static SerialPortUtil instance;
        /// <summary>
        /// Entries are added by OpenSerialPort and never removed; CloseSerialPort only closes them.
        /// </summary>
        private Dictionary<string, SerialPort> dictSP = new Dictionary<string, SerialPort>();

        private SerialPortUtil() { }

        public static SerialPortUtil GetInstance()
        {
            if (instance == null)
                instance = new SerialPortUtil();
            return instance;
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="name">串口名称</param>
        /// <param name="spSetting">串口设置</param>
        public bool OpenSerialPort(string name, S_SP spSetting)
        {
            SerialPort sp;
            bool isOpen;
            if (!string.IsNullOrEmpty(name))
            {
                // A new port is registered before Open, so a failed open still leaves it in
                // dictSP, and the next call for that name takes the else branch and retries Open
                // on the same object.
                if (!dictSP.ContainsKey(name))
                {
                    sp = new SerialPort(name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                    // Mono's SerialPort doesn't implement the receive threshold; the port opens without it.
                    try { sp.ReceivedBytesThreshold = 2; } catch (NotImplementedException) { }
                    dictSP.Add(name, sp);
                    try
                    {
                        sp.Open();
                        isOpen = dictSP[name].IsOpen;
                    }
                    catch
                    {
                        isOpen = false;
                    }
                }
                else
                {
                    try
                    {
                        // For a known name, spSetting is ignored: the port keeps the settings it
                        // was created with and is reopened only if closed.
                        if (!dictSP[name].IsOpen)
                        {
                            dictSP[name].Open();
                        }
                        isOpen = dictSP[name].IsOpen;
                    }
                    catch
                    {
                        isOpen = false;
                    }
                }
            }
            else 
            {
                return false;
            }
            return isOpen;
        }

        /// <summary>
        /// Current port for the OpenPortByNew path; it is null until the first OpenPortByNew and
        /// again after ClosePortByNew.
        /// </summary>
        public SerialPort serialPort = null;
        /// <summary>
        /// 打开串口新
        /// </summary>
        /// <param name="name">串口名称</param>
        /// <param name="spSetting">串口设置</param>
        public bool OpenPortByNew(string name, S_SP spSetting)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // The previous port is closed and disposed before the new one is built, so this
                // path never holds more than one port, even when name changes.
                if (serialPort != null)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }

                    serialPort.Dispose();
                    serialPort = null;
                }

                serialPort = new SerialPort(name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                try
                {
                    serialPort.Open();
                    return serialPort.IsOpen;
                }
                catch (Exception error)
                {
                    // On failure serialPort still holds the unopened instance, which the next
                    // OpenPortByNew or ClosePortByNew disposes.
                    Log.SaveLogByElec(error.Message);
                    return false;
                }
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <param name="name">串口名称</param>
        public void CloseSerialPort(string name)
        {
            try
            {
                // An unknown name makes the indexer throw, which is swallowed; a closed port stays
                // in dictSP so OpenSerialPort can reopen it.
                if (!string.IsNullOrEmpty(name) && dictSP != null && dictSP.Count > 0 && dictSP[name].IsOpen)
                {
                    dictSP[name].Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 网络电表关闭串口
        /// </summary>
        public void ClosePortByNew()
        {
            if (serialPort != null)
            {
               try
                {
                    
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }

                    serialPort.Dispose();
                    serialPort = null;
                }
                catch (Exception error)
                {
                    Log.SaveLogByElec(error.Message);
                }
            }
        }

        /// <summary>
        /// 往串口发送string 类型的数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="data"></param>
        public void SendData(string name, string data)
        {
            try
            {
                // The string is encoded with the port's Encoding (ASCII by default for
                // SerialPort); an unknown name, a closed port or a write error is ignored
                // silently.
                dictSP[name].Write(data);
            }
            catch
            { }
        }

        public void SendData(string name, byte[] data)
        {
            try
            {
                // Same as the string overload but writes the raw bytes; all errors are ignored
                // silently.
                dictSP[name].Write(data, 0, data.Length);
            }
            catch
            { }
        }

        /// <summary>
        /// 电表发送指令(文档有注释)
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            try
            { 
                // Nothing is sent when no port is open on this path; write errors are logged.
                if(serialPort != null && serialPort.IsOpen)
                {
                    serialPort.Write(data, 0, data.Length);
                }
            }
            catch(Exception error)
            {
                Log.SaveLogByError(error.Message);
            }
        }

        /// <summary>
        /// 读取串口返回的数据
        /// </summary>
        public string ReadData(string name)
        {
            string s = null;
            try
            {
                // Reads only what BytesToRead reports at this moment, decoded with
                // Encoding.Default: "" if nothing has arrived, null if the port is closed, the
                // name is unknown or the read fails.
                if (dictSP[name].IsOpen)
                {
                    byte[] re_data = new byte[dictSP[name].BytesToRead];
                    dictSP[name].Read(re_data, 0, re_data.Length);

                    s = Encoding.Default.GetString(re_data);
                }
            }
            catch
            { }
            return s;
        }

        /// <summary>
        /// 读取POS设备串口返回的数据
        /// </summary>
        public string ReadData()
        {
            string s = null;
            try
            {
                // Same as ReadData(name) but on serialPort, with errors logged and null returned.
                if (serialPort != null && serialPort.IsOpen)
                {
                    byte[] re_data = new byte[serialPort.BytesToRead];
                    serialPort.Read(re_data, 0, re_data.Length);
                    s = Encoding.Default.GetString(re_data);
                }
            }
            catch(Exception exp)
            {
                Log.SaveLogByError(exp.Message);
            }
            return s;
        }

        /// <summary>
        /// 读取POS设备串口返回的数据
        /// </summary>
        public string ReadDataYT()
        {
            string s = null;
            try
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    // Bytes become two-digit uppercase hex separated by spaces, e.g. 0x0A and 0xFF
                    // give "0A FF"; an empty buffer gives "".
                    byte[] re_data = new byte[serialPort.BytesToRead];
                    serialPort.Read(re_data, 0, re_data.Length);
                    int dataLen = re_data.Count();

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < dataLen; i++)
                    {
                        string hexByte = Convert.ToString(re_data[i], 16).ToUpper();
                        if (string.IsNullOrEmpty(sb.ToString()))
                        {
                            sb.Append(hexByte.Length == 1 ? "0" + hexByte : hexByte);
                        }
                        else
                        {
                            sb.Append(hexByte.Length == 1 ? " 0" + hexByte : " " + hexByte);
                        }
                    }
                    s = sb.ToString();

                }
            }
            catch (Exception exp)
            {
                Log.SaveLogByError(exp.Message);
            }
            return s;
        }

        /// <summary>
        /// 结构体
        /// </summary>
        public struct S_SP
        {
            /// <summary>
            /// Passed to the SerialPort constructor in the order baud rate, parity, data bits, stop
            /// bits.
            /// </summary>
            public int baudrate;
            public Parity parity;
            public int dataBits;
            public StopBits stopBits;
        }

        /// <summary>
        /// 初始化串口结构体
        /// </summary>
        /// <param name="nBaudRate"></param>
        /// <param name="brandType"></param>
        /// <returns></returns>
        public S_SP InitSerialPort(int nBaudRate, ElecBrandType brandType)
        {
            S_SP s_sp;
            s_sp.baudrate = nBaudRate;
            // TLD and TLD1 get 7 data bits with even parity, every other brand 8 data bits with no
            // parity, and all use one stop bit.
            if (brandType == ElecBrandType.TLD || brandType == ElecBrandType.TLD1)
            {
                s_sp.parity = Parity.Even;
                s_sp.dataBits = 7;
            }
            else
            {
                s_sp.parity = Parity.None;
                s_sp.dataBits = 8;
            }

            s_sp.stopBits = StopBits.One;
            return s_sp;
        }

        /// <summary>
        /// 读取串口返回的数据(电表)
        /// </summary>
        /// <returns></returns>
        public string ReturnReadDataTLDIND231()
        {
            string readStr = null;
            try
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    // Same "0A FF" format as ReadDataYT through "X2", but an empty buffer returns
                    // null rather than "", since readStr starts as null.
                    byte[] re_data = new byte[serialPort.BytesToRead];

                    serialPort.Read(re_data, 0, re_data.Length);
                    for (int i = 0; i < re_data.Length; i++)
                    {
                        if (string.IsNullOrEmpty(readStr))
                            readStr += re_data[i].ToString("X2");
                        else
                            readStr += " " + re_data[i].ToString("X2");
                    }
                }
            }
            catch(Exception exp)
            {
                Log.SaveLogByError(exp.Message);
            }
            return readStr;
        }
    }
}
