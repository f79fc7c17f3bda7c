/*
 * Holds one static TCP socket that every SocketDataHandler uses, with helpers to open, close,
 * send, receive and count pending bytes on it. OpenPort replaces the socket on each call, so the
 * other methods always work on the most recent connection.
 */
using System;

namespace DrasaRia.Common
{
    public class SocketUtils
    {
        private static System.Net.Sockets.Socket socket;

        public static bool OpenPort(string host, int port)
        {
            try
            {
                // IPv4 TCP stream socket, created anew on each call.
                socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                // Receive calls wait at most 3000 ms.
                socket.ReceiveTimeout = 3000;
                // Starts the connect and waits up to 100 ms for it, then sleeps another 100 ms;
                // Connected is read after that, so a connection that takes longer reports false.
                socket.BeginConnect(host, port, null, null).AsyncWaitHandle.WaitOne(100, true);
                System.Threading.Thread.Sleep(100);
                return socket.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public static void ClosePort()
        {
            // Only a connected socket is shut down in both directions and closed.
            if (socket!= null && socket.Connected)
            {
                socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                socket.Close();
            }
        }

        /// <summary>
        /// 向连接发送数据
        /// </summary>
        /// <param name="data">发送的字节数据</param>
        /// <returns>1 发送异常，0 发送成功</returns>
        public static int SendData(byte[] data)
        {
            try
            {
                // Send errors, including a socket that was never created, give 1.
                socket.Send(data, data.Length, System.Net.Sockets.SocketFlags.None);
            }
            catch (Exception)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 返回当前缓存区内存在多少字节的数据
        /// </summary>
        /// <returns>当前缓存区字节数</returns>
        public static int GetBytesCount()
        {
            // Bytes received and waiting to be read.
            return socket.Available;
        }

        /// <summary>
        /// 读取连接数据
        /// </summary>
        /// <param name="buf">存放读取数据的字节数组</param>
        /// <param name="bytesCount">期望读取的字节数</param>
        /// <returns>实际读取的字节数</returns>
        public static int ReadByteData(ref byte[] buf, int bytesCount)
        {
            try
            {
                // Returns the number of bytes read, or 0 if the peer closed the connection;
                // timeouts are turned into -1 below.
                return socket.Receive(buf, bytesCount, System.Net.Sockets.SocketFlags.None);
            }
            catch (TimeoutException)
            {
                return -1;
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // A receive timeout is TimedOut on Windows and WouldBlock under Mono.
                if (ex.SocketErrorCode != System.Net.Sockets.SocketError.TimedOut && ex.SocketErrorCode != System.Net.Sockets.SocketError.WouldBlock)
                {
                    throw;
                }
                return -1;
            }
        }
    }
}
