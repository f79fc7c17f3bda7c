/*
 * Runs a TCP server that serves each client on its own background thread. It answers a text
 * protocol of '$' download commands and dataDML requests, and hands any other text to the upload
 * code. CreateServe binds and starts Listen. Listen accepts connections, records each in
 * clientConnectionItems by remote endpoint and starts Received for it. Received reads, dispatches
 * and replies until the client closes or fails, then removes its entry. ServeSend broadcasts to
 * every entry under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using DrasaRia.SysManage;
using System.Data;
using DrasaRia.Common;
using DrasaRia.TData;
using Newtonsoft.Json;

namespace DrasaRia.Sockets
{
    public class SocketServe 
    {
        /// <summary>
        /// Holds the last message received from any client; every Received thread overwrites it.
        /// </summary>
        public static string Servereceive;    
        /// <summary>
        /// Holds open client sockets keyed by "ip:port". Accept and receive threads change it
        /// concurrently, so every access locks the dictionary itself.
        /// </summary>
        private static Dictionary<string, Socket> clientConnectionItems = new System.Collections.Generic.Dictionary<string, Socket>();    
        /// <summary>
        /// Holds the most recently accepted client socket; Close acts only on this one.
        /// </summary>
        public static Socket G_socketWatch = null;
        public static string ConnectPoint;
        public static Thread thread;
        public static Thread r_thread;


        /// <summary>
        /// 创建服务端
        /// </summary>
        public static void CreateServe(string Ip, string Port)
        {           
            // The bind address comes from SocketCommon.GetIP(), not from the Ip argument. A
            // non-numeric Port or a bind failure is logged and no listener starts. ReuseAddress
            // lets the port be bound again right after a restart, and the backlog of 30 limits
            // connections waiting for Accept.
            try
            {
                //获取本机ip
                //服务器端开启监听
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); //实例化 socket
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                IPAddress ip = IPAddress.Parse(SocketCommon.GetIP().ToString()); //创建ip对象：根据传入的ip地址字符串，创建对应的ip对象
                IPEndPoint point = new IPEndPoint(ip, Convert.ToInt32(Port)); //创建网络节点对象包含ip和port

                socket.Bind(point); //将负责监听的套接字,绑定到唯一的ip和端口上
                socket.Listen(30); //设置监听队列长度
                Log.SaveLogBySocket(string.Format("主机通讯服务已开启成功,当前通讯的主机IP：{0}", ip));
                thread = new Thread(Listen); //创建监听线程
                thread.IsBackground = true;
                thread.Start(socket);
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("创建服务端失败,错误{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 监听
        /// </summary>        
        public static void Listen(object o)
        {
            var socket = o as Socket; //as的作用是将object转为Socket
            while (true)
            {
                try
                {

                    // Accept blocks until a client connects. The loop never ends, and an exception
                    // on one pass is dropped so the next pass waits again.
                    G_socketWatch = socket.Accept(); //接受一个连接。创建与新连接绑定的新套接字。（等待客户端连接，并创建新的负责和客户端通讯的套接字） Accept方法会阻断当前的线程

                    ConnectPoint = G_socketWatch.RemoteEndPoint.ToString();
                    Log.SaveLogBySocket(string.Format("客户端:[{0}]连接主机成功", ConnectPoint));
                    // Dictionary.Add throws on a key already present, and the catch then skips
                    // starting a receive thread for that socket.
                    lock (clientConnectionItems) clientConnectionItems.Add(ConnectPoint, G_socketWatch);
                    Thread r_thread = new Thread(Received); //创建接收数据线程
                    r_thread.IsBackground = true;
                    r_thread.Start(G_socketWatch);

                }
                catch (Exception ex)
                {

                }
            }

        }

        /// <summary>
        ///  接收数据线程，
        /// </summary>
        public static void Received(object o)
        {
            string defStrReceured = string.Empty;
            Socket socket = o as Socket; //as的作用是将object转为Socket
            string completePoint = null;
            string Servereceive = null;
            // Allocates a 15 MiB (15 × 1024 × 1024) buffer per connection. Each Receive result is
            // handled as one whole message, so text split across reads, or joined in one read, is
            // dispatched exactly as it arrived.
            byte[] buffer = new byte[15728640];
            try
            {
                while (true)//持续接受服务器端信息
                {
                        completePoint = socket.RemoteEndPoint.ToString(); //获取当前连接的完整的客户端网络节点信息 ip port //EndPoint抽象类，是网络节点；后两者是实例化后的
                        int i = socket.Receive(buffer);
                        // Receive returns 0 when the client has closed its side, so the entry is
                        // removed and the loop ends.
                        if (i == 0)
                        {
                            lock (clientConnectionItems) clientConnectionItems.Remove(completePoint);
                            socket.Close();
                            break;
                        }
                        Servereceive = Encoding.UTF8.GetString(buffer, 0, i);
                        SocketServe.Servereceive = Servereceive;
                        if (!string.IsNullOrEmpty(Servereceive))
                        {
                            // Branches are tried in order and most match with Contains, so the
                            // first match wins. '$OK' is 3 characters, so '$OK12' parses station
                            // 12 and is answered with '$Basis' data.
                            if (Servereceive.Contains("$OK"))
                            {
                                int locationStation = ConvertData.GetIntValue(Servereceive.Substring(3));
                                var resultSend = "$Basis" + SocketDownloadCommon.DownloadStrBasics(locationStation);
                                socket.Send(Encoding.UTF8.GetBytes(resultSend));
                            }
                            else if (Servereceive.Contains("$BasicsSucceed"))
                            {
                                // '$BasicsSucceed' is 14 characters, so '$BasicsSucceed12' asks
                                // for the item data of station 12.
                                int locationStation = ConvertData.GetIntValue(Servereceive.Substring(14));
                                var resultSend = "$Items" + SocketDownloadCommon.DownloadItem(locationStation);
                                socket.Send(Encoding.UTF8.GetBytes(resultSend));
                            }
                            else if (string.Compare(Servereceive, "$ItemSucceed", true) == 0)
                            {
                                // Unlike the other markers, '$ItemSucceed' must be the entire
                                // message, compared ignoring case.
                                var resultSend = "$Image" + SocketDownloadCommon.DownloadImageMessage();
                                socket.Send(Encoding.UTF8.GetBytes(resultSend));
                            }
                            else if (Servereceive.Contains("dataDML"))
                            {
                                try
                                {
                                    // Expects JSON with an integer dataDML cast to DataDML, plus
                                    // strSql and strTimes. A missing field or bad number is
                                    // logged, and the client gets no reply.
                                    var json = JObject.Parse(Servereceive);
                                    TransmissionData trans = new TransmissionData
                                    {
                                        dataDML = (DataDML)int.Parse(json["dataDML"].ToString()),
                                        strSql = json["strSql"].ToString(),
                                        strTimes = json["strTimes"].ToString()
                                    };
                                    var resultSend = SocketCommon.GetComInfo(trans);
                                    socket.Send(Encoding.UTF8.GetBytes(resultSend));
                                }
                                catch (Exception e)
                                {
                                    Log.SaveLogBySocket("服务端接收错误(dataDML):" + Servereceive);
                                    Log.SaveLogBySocket("服务端接收错误(dataDML):" + e.Message);
                                }

                            }
                            else if (Servereceive.Contains("$Newest"))
                            {
                                // '$Newest' is 7 characters; the text after it is passed on, and
                                // the reply carries the same prefix.
                                var resultSend = "$Newest" + SocketDownloadCommon.DownloadNewestJsonText(Servereceive.Substring(7));
                                socket.Send(Encoding.UTF8.GetBytes(resultSend));
                            }
                            else
                            {
                                // Any other text is treated as uploaded data.
                                SocketUploadingCommon.Upload(Servereceive);
                            }
                        }
              
                }

            }
            catch (Exception e)
            {
                // On any error, removes the client's entry and closes its socket, which ends this
                // thread.
                if (completePoint != null)
                {
                    lock (clientConnectionItems) clientConnectionItems.Remove(completePoint);
                }
                Log.SaveLogBySocket("服务端接收错误:" + e.Message);
                Log.SaveLogBySocket("服务端接收错误:" + Servereceive);
                Log.SaveLogBySocket("Client Count:" + clientConnectionItems.Count);
                Log.SaveLogBySocket("客户端[" + completePoint + "]已经中断连接" + "\r\n" + e.Message + "\r\n" + e.StackTrace + "\r\n");
                socket.Close();
            }
        }

        /// <summary>
        /// 服务端向客户端发送信息
        /// </summary>
        /// <param name="strText"></param>
        public static void ServeSend(string strText)
        {
            try
            {
                // Encodes once and sends the same bytes to each client under the lock. An
                // exception from one socket ends the loop and is dropped, so clients after it miss
                // this message.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(strText); //发送时，要把字符串转换为二进制流
                strText = string.Empty;
                lock (clientConnectionItems)
                {
                    foreach (Socket socket in SocketServe.clientConnectionItems.Values) //foreach对象必须是一个集合
                    {      
                        socket.Send(buffer); //通过与客户端通讯的套接字（socket）进行对客户端的发送
                    }
                }
            }
            catch (Exception ex)
            {

            }


        }
        /// <summary>
        /// 关闭socket
        /// </summary>
        public static void Close()
        {
            try
            {
                // Shuts down only the last accepted client; other entries in clientConnectionItems
                // and the listening socket stay open.
                if (G_socketWatch != null)
                {
                    G_socketWatch.Shutdown(SocketShutdown.Both);
                    G_socketWatch.Close();
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
