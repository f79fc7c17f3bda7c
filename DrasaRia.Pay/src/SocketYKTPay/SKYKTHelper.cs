/*
 * Converts values to and from the byte layouts of the card terminal's socket frames. Integers
 * become big-endian 16-bit pairs, digit strings become packed BCD, and amounts become 4-byte
 * big-endian counts of cents. ChkContent computes the frame's XOR check byte, skipping the
 * two-byte header that SKYKTConst.START defines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrasaRia.Pay.SocketYKTPay
{
    /// <summary>
    /// 一卡通的数据帧转化
    /// </summary>
    public class SKYKTHelper
    {
        /// <summary>
        /// 整数转换为字节码（二个字节）
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        public static byte[] Int2Bytes(int intValue)
        {
            byte[] b = new byte[2];

            // Only the low 16 bits are kept, and the high byte goes first. E.g. 300 becomes {0x01,
            // 0x2C}, and 65537 becomes {0x00, 0x01}.
            short shortValue = (short)(intValue & 0xFFFF);
            b[0] = (byte)((shortValue & 0xFF00) >> 8);
            b[1] = (byte)(shortValue & 0xFF);

            return b;
        }

        /// <summary>
        /// 两个字节码转换为整数
        /// </summary>
        /// <param name="bH"></param>
        /// <param name="bL"></param>
        /// <returns></returns>
        public static int Bytes2Int(byte bH, byte bL)
        {
            int value = 0;
            // This reverses Int2Bytes, with the first byte high. The result is always within
            // 0–65535 and never negative.
            value |= (bH & 0xFF) << 8;
            value |= (bL & 0xFF);

            return value;
        }

        /// <summary>
        /// 数字字符转化为BCD[注意]：不足补前导0
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="bytesLen"></param>
        /// <returns></returns>
        public static byte[] String2BCD(string strValue, int bytesLen)
        {
            int strLen = bytesLen * 2;
            // The string is padded to two digits per byte and then cut to its rightmost digits.
            // E.g. "12345" with bytesLen 2 becomes "2345", giving {0x23, 0x45}, and "7" gives
            // {0x00, 0x07}.
            string tempvalue = strValue.PadLeft(strLen, '0');
            tempvalue = tempvalue.Substring(tempvalue.Length - strLen, strLen);
            byte[] bytes = new byte[bytesLen];
            for (int i = 0; i < bytesLen; i++)
            {
                bytes[i] = IntStr2BCD(tempvalue.Substring(i * 2, 2));
            }
            return bytes;
        }

        /// <summary>
        /// 数字字符补前导0后转化为UTF8字节
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="bytesLen"></param>
        /// <returns></returns>
        public static byte[] String2BCDExcend(string strValue, int bytesLen)
        {
            int strLen = bytesLen * 2;
            string tempvalue = strValue.PadLeft(strLen, '0');
            // Unlike String2BCD, digits are not packed and nothing is cut. The result is one ASCII
            // byte per character, so it is 2×bytesLen bytes long only when the input fits.
            return Encoding.UTF8.GetBytes(tempvalue);
        }

        /// <summary>
        /// BCD转换为字符串
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string BCD2String(byte[] buffer)
        {
            StringBuilder strb = new StringBuilder();
            foreach (byte b in buffer)
            {
                // Each byte contributes its two nibbles as digits, so a buffer of n bytes of valid
                // BCD yields 2n characters, e.g. {0x23, 0x45} gives "2345".
                strb.Append(BCD2IntStr(b));
            }
            return strb.ToString();
        }


        /// <summary>
        /// 整形数字字符转化为BCD
        /// </summary>
        /// <returns></returns>
        private static byte IntStr2BCD(string value)
        {
            value = value.PadLeft(2, '0');
            value = value.Substring(value.Length - 2, 2);

            //十位 
            byte lowByte = Convert.ToByte(value.Substring(0, 1), 16);
            //个位                
            byte highByte = Convert.ToByte(value.Substring(1, 1), 16);
            // The first character goes into the upper nibble and the second into the lower, e.g.
            // "45" gives 0x45. Characters are parsed as hex digits, so a non-hex character throws.
            return (byte)((byte)((lowByte << 4) & 0xF0) | (byte)(highByte & 0x0F));
        }

        /// <summary>
        /// BCD字符转化为字符
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string BCD2IntStr(byte b)
        {
            byte lowByte = (byte)(b & 0x0F);
            byte highByte = (byte)((b & 0xF0) >> 4);

            StringBuilder sb = new StringBuilder();
            // The high nibble is written first, so 0x07 prints "07" and the leading zero is kept.
            sb.Append(Convert.ToInt32(highByte.ToString(), 16)).Append(Convert.ToInt32(lowByte.ToString(), 16));
            return sb.ToString();
        }

        /// <summary>
        /// Double转Byte字节串,注意三位小数转二位小数时候的精度问题
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public static byte[] Double2Bytes(double dValue)
        {
            int maxLen = 8;
            // The amount is rounded to two decimals, scaled to cents and kept to its last 8
            // digits, e.g. 12.5 becomes "00001250". An amount of one million or more loses its
            // leading digits.
            string dValueStr = Convert.ToString(Math.Round(dValue, 2) * 100).PadLeft(maxLen, '0');
            uint value = Convert.ToUInt32(dValueStr.Substring(dValueStr.Length - maxLen, maxLen));
            // The cent count is written big-endian over four bytes, e.g. 1250 becomes {0x00, 0x00,
            // 0x04, 0xE2}.
            return new byte[] { (byte)((value & 0xFF000000) >> 24), (byte)((value & 0x00FF0000) >> 16), (byte)((value & 0x0000FF00) >> 8), (byte)(value & 0x000000FF) };
        }

        /// <summary>
        /// 字节悠转Double
        /// </summary>
        /// <param name="amtBytes"></param>
        /// <returns></returns>
        public static double Bytes2Double(byte[] amtBytes)
        {
            uint value = 0;
            // This reads exactly the first four bytes, high byte first, so a shorter array throws.
            // {0x00, 0x00, 0x04, 0xE2} gives 1250 cents, which is 12.5.
            value |= ((uint)amtBytes[0] << 24) & 0xFF000000;
            value |= ((uint)amtBytes[1] << 16) & 0x00FF0000;
            value |= ((uint)amtBytes[2] << 8) & 0x0000FF00;
            value |= (uint)(amtBytes[3] & 0x000000FF);

            return Math.Round(Convert.ToDouble(value) / 100.00, 2);
        }

        /// <summary>
        /// 异或^运算,不含前两个字节的帧头
        /// </summary>
        /// <returns></returns>
        public static byte ChkContent(List<byte> vs)
        {
            byte xor = 0x00;
            // Starting at index 2 skips the frame header. E.g. {0xAA, 0xAA, 0x01, 0x03} gives
            // 0x02, and a list of two bytes or fewer gives 0x00.
            for (int x = 2, count = vs.Count; x < count; x++)
            {
                xor ^= vs[x];
            }
            return xor;
        }
    }
}
