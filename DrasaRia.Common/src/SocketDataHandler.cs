/*
 * Adapts the static SocketUtils connection to the IDevHandler interface, so a DataPackage can
 * drive a TCP link the same way as a serial one.
 */
namespace DrasaRia.Common
{
    public class SocketDataHandler : IDevHandler
    {
        private string host;

        public SocketDataHandler(string host)
        {
            this.host = host;
        }

        /// <summary>
        /// Shared by all instances and read at each OpenPort call, so changing it affects the next
        /// connection made by any handler.
        /// </summary>
        public static int port { get; set; } = 4001;

        public void Close()
        {
            SocketUtils.ClosePort();
        }

        public int GetByteData(ref byte[] buf, int bytesCount)
        {
            return SocketUtils.ReadByteData(ref buf, bytesCount);
        }

        /// <summary>
        /// 返回当前缓存区内存在多少字节的数据
        /// </summary>
        /// <returns>当前缓存区字节数</returns>
        public int GetEnableReadBytesCount()
        {
            return SocketUtils.GetBytesCount();
        }

        /// <summary>
        /// Maps the connect result to 0 for success and 1 for failure.
        /// </summary>
        public int OpenPort()
        {
            if (SocketUtils.OpenPort(host, port))
            {
                    return 0;
            }
            return 1;
        }

        public int SendData(byte[] data)
        {
            return SocketUtils.SendData(data);
        }
    }
}
