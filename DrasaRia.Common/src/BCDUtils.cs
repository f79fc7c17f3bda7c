/*
 * Converts between packed BCD numbers (uint with eight digits, ushort with four) and doubles or
 * decimal strings. Two private byte helpers do the per-byte work: BCD2IntStr turns one byte into
 * two digits, and IntStr2BCD turns two digits into one byte. The public methods split or assemble
 * the bytes high byte first, so the digit string reads in the same order as the number. Where a
 * digital argument appears, it sets the number of decimal places: the reading methods divide by
 * 10^digital and the writing methods multiply by it. No state is shared.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// Packed BCD helpers, with two decimal digits per byte and the high nibble first.
    /// </summary>
    public class BCDUtils
    {
        /// <summary>
        /// 将字节数据转换为字符串：BCD
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string BCD2IntStr(byte value)
        {
            // Nibbles above 9 are not rejected, so 0xAB gives 10*10+11 = 111, and the result is
            // then three characters long.
            int v = ((value & 0xF0) >> 4) * 10;

            v += value & 0x0F;

            return v.ToString("00");
        }

        /// <summary>
        /// 将字符串数据转换为字节数据BCD
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static byte IntStr2BCD(string value)
        {
            // Pads to two characters and keeps the last two, so "7" becomes "07" and "123" becomes
            // "23". A non-digit such as '.' or '-' makes Convert.ToByte throw.
            value = value.PadLeft(2, '0');
            value = value.Substring(value.Length - 2, 2);

            byte h = System.Convert.ToByte(value.Substring(0, 1));
            byte l = System.Convert.ToByte(value.Substring(1, 1));

            // Two digits such as "42" become 0x42, with the first digit in the high nibble.
            return (byte)((byte)((h << 4) & 0xF0) | (byte)(l & 0x0F));
        }

        /// <summary>
        /// U32位与Double类型数据转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digital"></param>
        /// <returns></returns>
        public static double U32BCD2Double(uint value, int digital)
        {
            System.Text.StringBuilder Value = new System.Text.StringBuilder();

            // The bytes are taken from most to least significant, so the appended digits keep the
            // order of the number.
            byte v1 = (byte)((value & 0xFF000000) >> 24);
            byte v2 = (byte)((value & 0x00FF0000) >> 16);
            byte v3 = (byte)((value & 0x0000FF00) >> 8);
            byte v4 = (byte)(value & 0x000000FF);

            //从高到低拼接数据
            Value.Append(BCD2IntStr(v1)).Append(BCD2IntStr(v2)).Append(BCD2IntStr(v3)).Append(BCD2IntStr(v4));

            // With digital 2, 0x00123456 gives "00123456", which parses to 123456, and 123456 /
            // 100 = 1234.56.
            int d = (int)System.Math.Pow(10, digital);

            return System.Convert.ToDouble(Value.ToString()) / d;
        }

        /// <summary>
        /// U32转换字符，字符返回都是8位，所以没有记录长度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string U32BCD2String(uint value)
        {

            System.Text.StringBuilder Value = new System.Text.StringBuilder();

            byte v1 = (byte)((value & 0xFF000000) >> 24);
            byte v2 = (byte)((value & 0x00FF0000) >> 16);
            byte v3 = (byte)((value & 0x0000FF00) >> 8);
            byte v4 = (byte)(value & 0x000000FF);

            //从高到低拼接数据
            Value.Append(BCD2IntStr(v1)).Append(BCD2IntStr(v2)).Append(BCD2IntStr(v3)).Append(BCD2IntStr(v4));

            // The result is eight characters when every nibble is 0 to 9, so 0x00001234 gives
            // "00001234".
            return Value.ToString();
        }

        /// <summary>
        /// 将Double型数据转成U32
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static uint U32Double2BCD(double value, int digital)
        {
            // Math.Round rounds a midpoint to even, so value 12.5 with digital 0 gives "12" and
            // not "13".
            string SValue = System.Math.Round(value * System.Math.Pow(10, digital)).ToString("0", System.Globalization.CultureInfo.InvariantCulture);

            if (SValue.Length < 8)
            {
                SValue = SValue.PadLeft(8, '0');
            }
            // Only the last eight digits are kept, so 123456789 becomes "23456789" and the leading
            // digit is lost.
            SValue = SValue.Substring(SValue.Length - 8, 8);

            return (uint)(IntStr2BCD(SValue.Substring(0, 2)) << 24 & 0xFF000000) |
                (uint)(IntStr2BCD(SValue.Substring(2, 2)) << 16 & 0x00FF0000) |
                (uint)(IntStr2BCD(SValue.Substring(4, 2)) << 8 & 0x0000FF00) |
                (uint)(IntStr2BCD(SValue.Substring(6, 2)) & 0x000000FF);
        }


        /// <summary>
        /// U32类型与字符串类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static uint U32String2BCD(string value, string s288 = "")
        {
            // A non-empty s288 skips BCD packing: value is parsed as a plain decimal number, and a
            // failed parse returns 0.
            if (!string.IsNullOrEmpty(s288))
            {
                uint t;
                uint.TryParse(value, out t);
                return t;
            }
            string SValue = value;

            // Padding and truncation work as in U32Double2BCD, so "1234" packs to 0x00001234, and
            // any non-digit character makes IntStr2BCD throw.
            if (SValue.Length < 8)
            {
                SValue = SValue.PadLeft(8, '0');
            }
            SValue = SValue.Substring(SValue.Length - 8, 8);

            return (uint)(IntStr2BCD(SValue.Substring(0, 2)) << 24 & 0xFF000000) |
                (uint)(IntStr2BCD(SValue.Substring(2, 2)) << 16 & 0x00FF0000) |
                (uint)(IntStr2BCD(SValue.Substring(4, 2)) << 8 & 0x0000FF00) |
                (uint)(IntStr2BCD(SValue.Substring(6, 2)) & 0x000000FF);
        }


        /// <summary>
        /// U16位与Double类型数据转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digital"></param>
        /// <returns></returns>
        public static double U162Double(ushort value, int digital)
        {
            // The value is read as plain binary, not BCD: 1234 with digital 2 gives 12.34.
            int d = (int)System.Math.Pow(10, digital);

            return System.Convert.ToDouble(value) / d;
        }

        /// <summary>
        /// U16位BCD与Double类型数据转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digital"></param>
        /// <returns></returns>
        public static double U16BCD2Double(ushort value, int digital)
        {
            System.Text.StringBuilder Value = new System.Text.StringBuilder();

            // 0x1234 yields bytes 0x12 and 0x34, which give "1234", and with digital 2 the result
            // is 12.34.
            byte v1 = (byte)((value & 0xFF00) >> 8);
            byte v2 = (byte)(value & 0x00FF);

            //拼接数据
            Value.Append(BCD2IntStr(v1)).Append(BCD2IntStr(v2));

            int d = (int)System.Math.Pow(10, digital);

            return System.Convert.ToDouble(Value.ToString()) / d;
        }

        /// <summary>
        /// 将Double型数据转成U16BCD
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ushort U16Double2BCD(double value, int digital)
        {
            // Rounding works as in U32Double2BCD, and then only four digits are kept, so 12345
            // becomes "2345".
            string SValue = System.Math.Round(value * System.Math.Pow(10, digital)).ToString("0", System.Globalization.CultureInfo.InvariantCulture);

            if (SValue.Length < 4)
            {
                SValue = SValue.PadLeft(4, '0');
            }
            SValue = SValue.Substring(SValue.Length - 4, 4);

            return (ushort)((IntStr2BCD(SValue.Substring(0, 2))) << 8 & 0xFF00 | IntStr2BCD(SValue.Substring(2, 2)));
        }
        /// <summary>
        /// 将字节转化为字符串BCD码,不进行转化，直接转换为字符长度2为，这个方法留着备用  
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string U16BCD2String(ushort value)
        {

            System.Text.StringBuilder Value = new System.Text.StringBuilder();

            byte v1 = (byte)((value & 0xFF00) >> 8);
            byte v2 = (byte)(value & 0x00FF);

            //拼接数据
            Value.Append(v1).Append(v2);
            return Value.ToString();
        }
    }
}
