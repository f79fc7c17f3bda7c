/*
 * Sends raw print bytes to a network printer over TCP. SocketPrinter is a shared instance holding
 * one CPrinter configuration, replaced when a different address is requested; IpPrint opens a new
 * connection to that address on the configured port, sends the bytes through IPcmdPrint, then
 * disconnects and discards the socket, so no connection is kept between calls. Close shuts down
 * any sockets still held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.TLog;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 网络打印配置
    /// </summary>
    public class CPrinter
    {
        /// <summary>
        /// 打印机ID
        /// </summary>
        public string Id;
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 驱动器名称
        /// </summary>
        public string DriverName;
        /// <summary>
        /// 接口类型
        /// </summary>
        public string Interface;
        /// <summary>
        /// 打印机型号
        /// </summary>
        public string Model;
        /// <summary>
        /// 打印机IP
        /// </summary>
        public string Ip;
        /// <summary>
        /// 打印机端口
        /// </summary>
        public int Port = 9100;
        /// <summary>
        /// 扫描端口
        /// </summary>
        public int SProt = 4000;
        /// <summary>
        /// 打印机超时时间
        /// </summary>
        public int Timeout = 5000;
        /// <summary>
        /// 状态状态
        /// </summary>
        public int Status;
        /// <summary>
        /// 打印套接字
        /// </summary>
        public Socket TcpScoketData;
        /// <summary>
        /// 扫描套接字
        /// </summary>
        public Socket TcpSocketScan;

    }

    public class SocketPrinter
    {
        private static SocketPrinter instace;
        private IPEndPoint dIPEndPoint;
        /// <summary>
        /// Kept between calls and reused while the same address is requested, along with its port
        /// and timeout.
        /// </summary>
        private CPrinter cPrinter { get; set; }

        public static SocketPrinter GetInstace()
        {
            // Created on first call and returned to every later caller.
            if (instace == null)
            {
                instace = new SocketPrinter();
            }
            return instace;
        }

        public void Close()
        {
            try
            {
                // Each socket is shut down, disconnected and its reference cleared; an exception
                // from the first skips the second and is only logged.
                if (cPrinter != null)
                {
                    if (cPrinter.TcpSocketScan != null)
                    {
                        cPrinter.TcpSocketScan.Shutdown(SocketShutdown.Both);
                        cPrinter.TcpSocketScan.Disconnect(true);
                        cPrinter.TcpSocketScan = null;
                    }
                    if (cPrinter.TcpScoketData != null)
                    {
                        cPrinter.TcpScoketData.Shutdown(SocketShutdown.Both);
                        cPrinter.TcpScoketData.Disconnect(true);
                        cPrinter.TcpScoketData = null;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByError("IP指令打印关闭出错："+ex.Message);
            }
        }

        /// <summary>
        /// IP纸打印
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="lstData"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool IpPrint(string strIp,List<byte> lstData,out string strMsg)
        {
            strMsg = "";
            // An empty address returns false with an empty message and leaves the stored
            // configuration untouched.
            if (string.IsNullOrEmpty(strIp))
            {
                return false;
            }
            
            if (cPrinter == null)
            {
                cPrinter = new CPrinter() { Ip = strIp };
            }
            else if (!string.IsNullOrEmpty(cPrinter.Ip) && !cPrinter.Ip.Equals(strIp))
            {
                cPrinter = new CPrinter() { Ip = strIp };
            }
            string ip = cPrinter.Ip;
            int port = cPrinter.Port;

            try
            {
                // Text that is not an IP address makes IPAddress.Parse throw FormatException,
                // reported through the catch below as false with the message.
                IPAddress ips = IPAddress.Parse(ip);
                dIPEndPoint = new IPEndPoint(ips, port);

                if (cPrinter.TcpScoketData == null)
                {
                    // A socket is created only when none is held; ReceiveTimeout takes the
                    // configured value in milliseconds.
                    cPrinter.TcpScoketData = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    cPrinter.TcpScoketData.ReceiveTimeout = cPrinter.Timeout;
                }
                
                cPrinter.TcpScoketData.Connect(dIPEndPoint);

                List<byte[]> data = new List<byte[]>();
                // The whole list becomes one array and is sent as a single item.
                data.Add(lstData.ToArray());
                // IPcmdPrint reports send failures only in its message, so IpPrint checks that
                // message for its result.
                strMsg = IPcmdPrint(data);
                // Disconnect, close and clear after each job, so the next call creates a fresh
                // socket and connection.
                cPrinter.TcpScoketData.Disconnect(false);
                cPrinter.TcpScoketData.Close();
                cPrinter.TcpScoketData = null;
            }
            catch (Exception ex)
            {
                strMsg = "IP指令打印打开出错："+ex.Message;
                Log.SaveLogByError(strMsg);
                // On failure the socket is closed and cleared, so the next call opens a new one.
                if (cPrinter.TcpScoketData != null)
                {
                    cPrinter.TcpScoketData.Close();
                    cPrinter.TcpScoketData = null;
                }
                return false;
            }
            // Success is decided by matching the exact text returned by IPcmdPrint, so the two
            // strings must stay identical.
            return strMsg == "发送数据成功";
        }

        /// <summary>
        /// IP方式打印
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string IPcmdPrint(List<byte[]> data)
        {
            if (cPrinter.TcpScoketData == null)
            {
                return "打开端口错误";
            }
            try
            {
                // Items are sent in list order; any exception stops the loop and is returned as
                // message text instead of being thrown.
                foreach (byte[] item in data)
                {
                    cPrinter.TcpScoketData.Send(item);
                }
                return "发送数据成功";
            }
            catch (Exception ex)
            {
                return "发送数据错误: " + ex.Message;
            }
        }

    }
}
