namespace DrasaRia.Common
{
    public class BytesConvertUtils
    {
        #region 类型转换

        /// <summary>
        /// 将一个U16位数据转换为高低字节数据
        /// </summary>
        /// <param name="inUint16"></param>
        /// <param name="byteH"></param>
        /// <param name="byteL"></param>
        public static void U162Bytes(ushort inUint16, out byte byteH, out byte byteL)
        {
            byteL = (byte)((inUint16 >> 8) & 0x00FF);
            byteH = (byte)((inUint16 << 8 & 0xFF00) >> 8);
        }

        /// <summary>
        /// 将高低字节合成一个U16
        /// </summary>
        /// <param name="byteH"></param>
        /// <param name="byteL"></param>
        /// <returns></returns>
        public static ushort Bytes2U16(byte byteH, byte byteL)
        {
            return (ushort)((0 | byteL) << 8 & 0xFF00 | (byteH));
        }

        /// <summary>
        /// 将U16高低位互换
        /// </summary>
        /// <param name="inUint16"></param>
        /// <returns></returns>
        public static ushort U16Reverse(ushort inUint16)
        {
            return (ushort)((inUint16 << 8 & 0xFF00) | (inUint16 >> 8 & 0x00FF));
        }
        #endregion
    }
}
