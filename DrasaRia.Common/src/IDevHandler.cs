/*
 * Contract for a device handled as raw bytes through open, send, count, read and close calls.
 */
namespace DrasaRia.Common
{
    public interface IDevHandler
    {
        int OpenPort();
        int SendData(byte[] data);
        int GetEnableReadBytesCount();
        /// <summary>
        /// buf is passed by ref, so an implementation may replace the caller's array.
        /// </summary>
        int GetByteData(ref byte[] buf, int bytesCount);
        void Close();
    }
}
