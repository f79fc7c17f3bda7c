/*
 * Converts between byte arrays and strings.
 */
using System;
using System.Text;

namespace DrasaRia.Common
{
    public class StringUtils
    {
        public static String ByteToStringBuilder(byte[] src)
        {
            StringBuilder objBuilder = new StringBuilder();
            if (src == null || src.Length == 0)
            {
                return null;
            }
            for (int i = 0; i < src.Length; i++)
            {
                // Appends each byte's decimal value with no separator, so {1, 23} and {12, 3} both
                // give "123"; null or empty input returns null.
                objBuilder.Append(src[i] & 0XFF);
            }
            return objBuilder.ToString();
        }

        public static byte[] StringBuilderToByte(StringBuilder stringBuilder)
        {
            if (stringBuilder == null)
            {
                return null;
            }
            // Encodes with the system default code page; a null builder gives null.
            return Encoding.Default.GetBytes(stringBuilder.ToString());
        }
    }
}
