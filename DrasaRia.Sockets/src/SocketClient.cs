/*
 * Keeps one static TCP connection to a server and runs a background thread that reads messages and
 * routes each one by the marker text it contains. The markers are $UploadSucceed, $Newest,
 * dataDML, $Basis, $Items and $Image, and each goes to an upload, download or event handler.
 * CreteClient must run first because it creates socketSend and starts the receive thread.
 * Connection rebuilds a dropped link to a fixed loopback endpoint, at most once a minute, using
 * the shared dt timestamp. ClientSent records the last text it sent in ClientSends so that an
 * upload acknowledgement can be matched to it. Close sets the closing flag and shuts the socket
 * down.
 */
using DrasaRia.TLog;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DrasaRia.Sockets
{
    public class SocketClient
    {
        /// <summary>
        /// Time of the last reconnect attempt, or of the last check that found the link up;
        /// Connection compares against it to allow at most one retry per minute.
        /// </summary>
        public static DateTime dt = DateTime.Now;
        public static string Clientreceive;
        public static string ClientSends;//客户端发送信息
        /// <summary>
        /// Receive buffer of 1024*15360 bytes (15 MiB), used only by the receive thread; the bytes
        /// from each Receive call are decoded on their own.
        /// </summary>
        static byte[] buffer = new byte[1024 * 15360];
        public static Socket socketSend;
        public static Thread c_thread;
        /// <summary>
        /// Volatile so the receive thread sees the value that Close sets on another thread.
        /// </summary>
        static volatile bool closing;

        /// <summary>
        ///接收数据客户端
        /// </summary>
        public static event TransmissionDataEventHandler TransDataHandler;

        /// <summary>
        /// 创建客户端
        /// </summary>
        public static void CreteClient(string Ip, string Port)
        {
            try
            {
                // A malformed address or a non-numeric port throws here, and the catch only logs
                // it, so no receive thread is started.
                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(Ip), Convert.ToInt32(Port));//把ip和端口转化为IPEndPoint实例
                closing = false;
                //创建一个Socket
                socketSend = new Socket(AddressFamily.InterNetwork, SocketType.Stream,ProtocolType.Tcp);
                socketSend.Connect(ipe);//连接到服务器

                //开启一个线程连接，必须的，否则主线程卡死
                c_thread = new Thread(Received);
                // A background thread does not keep the process alive after the main thread exits.
                c_thread.IsBackground = true;
                c_thread.Start();
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("创建客户端失败ip:{0},错误{1}", Ip,ex.ToString())); 
            }
        }
        /// <summary>
        /// 客户端不停的接收服务端发过来的消息.
        /// </summary>
        public static void Received()
        {
            // Exits when Close sets closing, or through the break when the server ends the
            // connection.
            while (!closing)
            {
                try
                {
                    if (!socketSend.Connected)
                    {
                        Connection();
                    }
                    // Blocks until data arrives; a return of 0 means the peer closed the
                    // connection.
                    int receSocket = socketSend.Receive(buffer);
                    if (receSocket == 0)
                    {
                        break;
                    }
                    Clientreceive = Encoding.UTF8.GetString(buffer, 0, receSocket);
                    // The markers are tested in this order with Contains, so a message holding two
                    // markers goes to the first one that matches.
                    if (!string.IsNullOrEmpty(Clientreceive))
                    {
                        if (Clientreceive.Contains("$UploadSucceed"))
                        {
                            // 14 is the length of "$UploadSucceed", so clientRec is the echoed
                            // transaction number; it is compared case-insensitively with the
                            // 14-character timestamp that SocketUploading puts at the front of the
                            // sent text.
                            string clientRec = Clientreceive.Substring(14);
                            string clientSend = ClientSends.Substring(0, 14);
                            if (string.Compare(clientRec, clientSend, true)==0)
                            {
                                SocketUploadingCommon.UpdateUploadIsSyn(ClientSends);
                            }
                        }
                        else if (Clientreceive.Contains("$Newest"))
                        {
                            // Each Substring length equals its marker's length (7 for "$Newest", 6
                            // for "$Basis", "$Items" and "$Image"), so the payload is cut
                            // correctly only when the marker starts the message.
                            SocketDownloadCommon.DownloadNewest(Clientreceive.Substring(7));
                        }
                        else if (Clientreceive.Contains("dataDML"))
                        {
                            if (TransDataHandler != null)
                            {
                                // Subscribers get the whole decoded text, with the dataDML marker
                                // included.
                                TransDataHandler(Clientreceive);
                            }
                        }
                        else if (Clientreceive.Contains("$Basis"))
                        {
                            SocketDownloadCommon.DownloadBasics(Clientreceive.Substring(6));
                        }
                        else if (Clientreceive.Contains("$Items"))
                        {
                            SocketDownloadCommon.DownloadItems(Clientreceive.Substring(6));
                        }
                        else if (Clientreceive.Contains("$Image"))
                        {
                            SocketDownloadCommon.DownloadImage(Clientreceive.Substring(6));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged only while the socket is connected; while disconnected
                    // they are dropped and the loop tries again through Connection.
                    if (socketSend.Connected)
                    {
                        Log.SaveLogBySocket(string.Format("客户端向服务端下载数据失败,错误{0}",ex.ToString()));
                    }
                }
            }
        }
        public static void Connection()
        {
            try
            {
                if (!socketSend.Connected)
                {
                    // Any earlier attempt returns without doing anything, so the link is retried
                    // at most once per minute.
                    if ((DateTime.Now - dt).TotalMinutes >= 1)
                    {
                        dt = DateTime.Now;

                        socketSend.Close();
                        socketSend = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        IPEndPoint ipe = new IPEndPoint(IPAddress.Parse("127.0.0.1"), Convert.ToInt32(10006));//把ip和端口转化为IPEndPoint实例
                        socketSend.Connect(ipe);//连接到服务器
                        Log.SaveLogBySocket(string.Format("客户端断线重连成功,主机IP：{0}", "127.0.0.1"));
                    }
                }
                else
                {
                    // Keeping dt current while connected means a later drop is first retried about
                    // a minute after the link was last seen up.
                    dt = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("客户端断线重连失败,主机IP：{0},错误{1}", "127.0.0.1",ex.ToString()));
            }
        }

       /// <summary>
       /// 发送信息
       /// </summary>
       /// <param name="strText"></param>
        public static void ClientSent(string strText)
        {
            try
            {
                if (!string.IsNullOrEmpty(strText))
                {
                    // Recorded before Send so that Received can match the acknowledgement; it is
                    // kept even if Send then throws.
                    ClientSends = strText;
                    var data = strText;
                    byte[] bytesend = Encoding.UTF8.GetBytes(data);
                    socketSend.Send(bytesend, bytesend.Length, SocketFlags.None);
                }
            }
            catch (Exception ex)
            {
                // Send failures are only logged, and the caller gets no signal.
                Log.SaveLogBySocket(string.Format("客户端向服务端发送信息失败,错误{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 关闭客户端
        /// </summary>
        public static void Close()
        {
            // Set before the socket is closed, so the exception this causes in Receive ends the
            // loop instead of starting a reconnect.
            closing = true;
            try
            {
                if (socketSend != null)
                {
                    socketSend.Shutdown(SocketShutdown.Both);
                    socketSend.Close();
                }
            }
            catch { }
        }
    }
}
