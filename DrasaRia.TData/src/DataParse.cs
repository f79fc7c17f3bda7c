/*
 * Static conversion helpers that turn loosely typed values into decimals, integers, dates, bytes
 * or half-width text. Most of them go through ToString and return 0, an empty string or
 * DateTime.Now on null or unparseable input instead of throwing. Object2Bytes has no such
 * fallback.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace DrasaRia.TData
{
   public class DataParse
   {
        /// <summary>
        /// 按指定位数取舍小数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="nNum"></param>
        /// <returns></returns>
        public static decimal GetDecimal(object obj, int nNum)
        {
            // Null gives 0, and so does text that is not a decimal in the current culture.
            if (obj == null)
            {
                return (decimal)0.00;
            }
            try
            {
                decimal c = (decimal)0.00;
                // decimal.Round uses banker's rounding: with nNum 2, 2.345 becomes 2.34 and 2.355
                // becomes 2.36. An nNum outside 0 to 28 throws and is caught, giving 0.
                if (decimal.TryParse(obj.ToString(), out c))
                    return decimal.Round(c, nNum);
                return (decimal)0.00;
            }
            catch
            {
                return (decimal)0.00;
            }

        }

        /// <summary>
        /// 获取保留小数位数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="nDigit"></param>
        /// <returns></returns>
        public static decimal GetDecimalByDigit(object obj,int nDigit=2)
        {
            if (obj == null)
            {
                return (decimal)0.00;
            }
            try
            {
                // Only 0 to 3 digits are honoured; any other nDigit is treated as 2.
                int nPowerFigure = 100;
                if (nDigit==0)
                {
                    nPowerFigure = 1;
                }
                else if (nDigit==1)
                {
                    nPowerFigure = 10;
                }
                else if (nDigit == 2)
                {
                    nPowerFigure = 100;
                }
                else if (nDigit == 3)
                {
                    nPowerFigure = 1000;
                }
                else
                {
                    nPowerFigure = 100;
                }

                decimal c = (decimal)0.000;
                // Floor truncates toward negative infinity instead of rounding: with two digits,
                // 1.239 gives 1.23 and -1.231 gives -1.24. A value too large to multiply
                // overflows, and the catch returns 0.
                if (decimal.TryParse(obj.ToString(), out c))
                    return Math.Floor(c * nPowerFigure) / nPowerFigure;
                return (decimal)0.00;
            }
            catch
            {
                return (decimal)0.00;
            }

        }
        /// <summary>
        /// 按指定位数格式化小数，默认保留2位
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public static decimal GetDecimal(object obj, params int[] qtynumber)
        {
            if (obj == null)
            {
                return (decimal)0.00;
            }
            try
            {
                decimal result;
                // A call with a single int binds to the GetDecimal(object, int) overload instead,
                // so this branch is reached with an explicit array or with two or more ints, of
                // which only the first counts.
                if (qtynumber!=null&& qtynumber.Count()>0)
                {
                    int numbers = qtynumber[0];

                    decimal tmpresult = decimal.Parse(obj.ToString());
                    // The value is formatted with N and that many digits, which adds group
                    // separators, then read back by decimal.Parse, which accepts them; Math.Round
                    // afterwards leaves the already rounded value unchanged. Unparseable input or
                    // a negative digit count throws and gives 0.
                    result = Math.Round(decimal.Parse(tmpresult.ToString("N" + numbers)), numbers);
                }
                else
                {
                    decimal c = (decimal)0.00;
                    // With no digits the default is two places, using banker's rounding.
                    if (decimal.TryParse(obj.ToString(), out c))
                        return Math.Round(c, 2);
                    result = (decimal)0.00;
                }


                return result;
            }
            catch
            {
                decimal result = (decimal)0.00;
                return result;
            }

        }

        /// <summary>
        /// 取得 int
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int GetInt(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            int nNum = 0;
            // Text with a decimal point, such as 12.5, does not parse and gives 0; GetIntExend
            // gives 12 for the same text.
            if (int.TryParse(obj.ToString(), out nNum))
            {
                return nNum;
            }
            return 0;
        }

        /// <summary>
        /// 取得 ticks  
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static long GetInt64(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            long nNum = 0;
            // Same rules as GetInt, over the long range.
            if (long.TryParse(obj.ToString(), out nNum))
            {
                return nNum;
            }
            return 0;
        }
        /// <summary>
        /// 取得 int(取小数点前的值)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int GetIntExend(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return 0;
                }
                // Only the text before the first dot is parsed: -3.9 gives -3, while .5 leaves an
                // empty string and so gives 0.
                string stra = obj.ToString().Split(new char[] { '.' })[0];
                int nNum = 0;
                if (int.TryParse(stra.ToString(), out nNum))
                {
                    return nNum;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 取得DateTime
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Null, empty and unparseable text all give the current time, so a caller cannot
                // tell a failed parse from a real value.
                return DateTime.Now;
            }
            DateTime dt;
            if (DateTime.TryParse(str, out dt))
            {
                return dt;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// datatable2bytes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static byte[] Object2Bytes(object obj)
        {
            // BinaryFormatter needs obj's type to be serializable; any failure reaches the caller,
            // since nothing here catches it.
            BinaryFormatter bin = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bin.Serialize(ms, obj);
            byte[] ms1 = ms.ToArray();
            ms.Dispose();
            return ms1;
        }

        /// <summary>
        /// 转半角的函数(DBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>半角字符串</returns>
        /// <remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string ToDBC(string input)
        {
            try
            {
                char[] c = input.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    if (c[i] == 12288)
                    {
                        c[i] = (char)32;
                        continue;
                    }
                    // Full-width forms 65281 to 65374 map onto 33 to 126, so full-width A (65313)
                    // becomes A (65). A null input throws inside the try and returns an empty
                    // string.
                    if (c[i] > 65280 && c[i] < 65375)
                        c[i] = (char)(c[i] - 65248);
                }
                return new string(c);
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 转半角的函数(DBC case)---排除全角符号
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>半角字符串</returns>
        public static string ToDBCExecd(string input)
        {
            try
            {
                char[] c = input.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    // Only the full-width space is converted; all other full-width characters are
                    // kept. A null input gives an empty string.
                    if (c[i] == 12288)
                    {
                        c[i] = (char)32;
                        continue;
                    }
                }
                return new string(c);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
