/*
 * Holds a TCP endpoint and its socket; the port defaults to 9999 and the timeout to 1000.
 */
using System.Net.Sockets;
using System.Threading;

namespace DrasaRia.Device.IntellectSetting
{
    public class IntellectDiscern
    {
        public string Ip;
        public int Port = 9999;
        public Socket TcpScoketData;
        public int Timeout = 1000;
    }
}
