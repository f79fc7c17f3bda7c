/*
 * Helpers for the process supervisor: one picks a TCP port with no active local listener, and the
 * other reports whether a TCP connection to a host and port succeeds.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace DrasaRia.API
{
    public class AiTools
    {
        /// <summary>
        /// 获得一个随机端口
        /// </summary>
        /// <returns></returns>
        public static int GetRandomPort()
        {
            Random r = new Random();

            // Next's upper bound is exclusive, so ports run from 10000 to 44999. The active
            // listener list is read again on each retry.
            int randomPort = r.Next(10000, 45000);

            while ((from p in IPGlobalProperties.GetIPGlobalProperties()
                    .GetActiveTcpListeners()
                    where p.Port == randomPort
                    select p).Any())
            {
                randomPort = r.Next(10000, 45000);
            }

            return randomPort;
        }

        /// <summary>
        /// 检查端口是否被占用
        /// </summary>
        /// <param name="hostUri">hostname 或 IP地址 ，如 "127.0.0.1"</param>
        /// <param name="portNumber">端口 如：8080</param>
        /// <returns></returns>
        public static bool PingHost(string hostUri, int portNumber)
        {
            try
            {
                // Any exception, such as a refused or timed-out connection or an unresolvable
                // host, yields false. On success the client is disposed at once, so the probe only
                // opens and closes a connection.
                using (var client = new System.Net.Sockets.TcpClient(hostUri, portNumber))
                    return true;
            }
            catch (Exception) { return false; }
        }
    }
}
