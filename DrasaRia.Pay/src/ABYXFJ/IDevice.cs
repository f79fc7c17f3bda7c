/*
 * Internal transport contract: open and close the port, write bytes, count buffered bytes and read
 * them.
 */
namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 消费机设备接口
    /// </summary>
    internal interface IDevice
    {
        bool OpenPort();

        void Close();

        bool SendData(byte[] data);

        bool GetByteData(ref byte[] buf, int bytesCount);

        int GetEnableReadBytesCount();
    }
}
