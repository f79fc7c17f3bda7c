/*
 * Runs a TCP server that card terminals connect to, and keeps the most recent connection for
 * outgoing commands. CreateServe binds and starts a background Listen thread. Listen accepts
 * connections in an endless loop, stores each new one in G_socketWatch and starts a background
 * Received thread for it. Received decodes incoming bytes with SKYKTSerialPortBLL.DecodeRecvData
 * and stores the result in dictReturen, and ServeSend writes to whatever socket G_socketWatch
 * holds. All of this state is static and shared between these threads.
 */
using DrasaRia.TLog;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using DrasaRia.API;

namespace DrasaRia.Pay.SocketYKTPay
{
    public class SKYKTPayBLL
    {
        #region 一卡通相关属性
        /// <summary>
        /// 服务端网络通讯参数
        /// </summary>
        public static Socket G_socketWatch = null;
        /// <summary>
        /// 连接点
        /// </summary>
        public static string ConnectPoint;
        /// <summary>
        /// 连接线程
        /// </summary>
        public static Thread thread;
        /// <summary>
        /// 接收指令线程
        /// </summary>
        public static Thread r_thread;
        /// <summary>
        /// 一卡通返回字典值
        /// </summary>
        public static Dictionary<string, string> dictReturen = new Dictionary<string, string>();
        #endregion

        #region 一卡通服务端与通讯相关操作
        #region 建立服务端，进行网络通讯
        /// <summary>
        /// 开启一卡通服务端
        /// </summary>
        /// <param name="Ip"></param>
        /// <param name="Port"></param>
        public static void CreateServe(string Ip, string Port)
        {
            try
            {
                Socket serveSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // ReuseAddress lets the port be bound again soon after an earlier listener on it
                // has closed.
                serveSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                IPAddress ie = IPAddress.Parse(Ip);
                IPEndPoint point = new IPEndPoint(ie, Convert.ToInt32(Port));
                serveSocket.Bind(point);
                // The backlog allows 30 pending connections. Parse, Bind and Listen errors land in
                // the catch, which only logs them, so the caller gets no failure signal.
                serveSocket.Listen(30);
                Log.SaveLogOnlinePay(string.Format("创建一卡通服务端成功,当前通讯的主机IP：{0}", ie));
                thread = new Thread(Listen);
                thread.IsBackground = true;
                thread.Start(serveSocket);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("创建一卡通服务端失败,错误码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 监听的客户端链接
        /// </summary>
        /// <param name="o"></param>
        public static void Listen(object o)
        {
            var serverSocket = o as Socket;
            while (true)
            {
                try
                {
                    // Each accept replaces G_socketWatch, so ServeSend then targets the newest
                    // client. Earlier clients keep their Received threads but no longer receive
                    // commands.
                    G_socketWatch = serverSocket.Accept();
                    ConnectPoint = G_socketWatch.RemoteEndPoint.ToString();
                    Log.SaveLogOnlinePay(string.Format("客户端:[{0}]连接主机成功", ConnectPoint));
                    if (r_thread != null)
                    {
                        Thread.Sleep(1);
                    }
                    r_thread = new Thread(Received);
                    r_thread.IsBackground = true;
                    r_thread.Start(G_socketWatch);
                }
                catch (Exception ex)
                {
                    Log.SaveLogOnlinePay(string.Format("一卡通客户端链接服务端失败,错误码:{0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// 接受客户端返回数据
        /// </summary>
        /// <param name="o"></param>
        public static void Received(object o)
        {
            var serverSocket = o as Socket;
            try
            {
                while (true)
                {
                    Thread.Sleep(1);
                    // An Available of 0 alone cannot tell an idle socket from a closed one. Poll
                    // reporting readable while nothing is available means the peer has shut down.
                    int availableByte = serverSocket.Available;
                    if (availableByte == 0)
                    {
                        if (serverSocket.Poll(0, SelectMode.SelectRead) && serverSocket.Available == 0)
                        {
                            Log.SaveLogOnlinePay(string.Format("客户端[{0}]已经中断连接", serverSocket.RemoteEndPoint));
                            serverSocket.Close();//关闭系统连接
                            break;
                        }
                        continue;
                    }
                    // All bytes available at this moment are read into one buffer and decoded as
                    // one frame.
                    byte[] earlyByte = new byte[availableByte];
                    serverSocket.Receive(earlyByte);//接受客户端返回信息
                    if (dictReturen != null && dictReturen.Count > 0)
                    {
                        dictReturen.Clear();
                    }
                    // The shared field is replaced by a new dictionary after every decode, so
                    // readers on other threads see only the latest result.
                    dictReturen = SKYKTSerialPortBLL.DecodeRecvData(earlyByte);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"客户端[{0}]已经中断连接{3}{1}{3}{2}{3}", serverSocket.RemoteEndPoint, ex.Message, ex.StackTrace, "\r\n"));
                serverSocket.Close();//关闭系统连接
            }
        }

        /// <summary>
        /// 服务端消息下发
        /// </summary>
        /// <param name="byteText"></param>
        /// <returns></returns>
        public static bool ServeSend(byte[] byteText)
        {
            try
            {
                // A null G_socketWatch before any client connects, a closed socket and a null
                // buffer all throw here, and each of these cases returns false.
                G_socketWatch.Send(byteText);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
