/*
 * Turns hex text into bytes and joins two byte arrays end to end, as stateless static helpers.
 */
using System;
using Org.BouncyCastle.Utilities.Encoders;

namespace DrasaRia.Pay.YNNXBLL
{
    /// <summary>
    /// 十六进制与字节数组工具
    /// </summary>
    public class YNNXHexUtils
    {
        /// <summary>
        /// 十六进制字符串转字节数组(空串返回null)
        /// </summary>
        public static byte[] decode(string hex)
        {
            // Null or empty input returns null without calling the decoder, and surrounding
            // whitespace is trimmed before decoding.
            return string.IsNullOrEmpty(hex) ? null : Hex.Decode(hex.Trim());
        }

        /// <summary>
        /// 按顺序拼接两个字节数组
        /// </summary>
        public static byte[] Concatenate(byte[] a, byte[] b)
        {
            // The result is sized a.Length + b.Length. For example, 3 and 2 bytes give 5, with b
            // starting at index 3.
            byte[] result = new byte[a.Length + b.Length];
            Array.Copy(a, 0, result, 0, a.Length);
            Array.Copy(b, 0, result, a.Length, b.Length);
            return result;
        }
    }
}
