/*
 * Static validators for text entered by the user: width-limited truncation, and decimal and
 * non-negative integer checks against a range, with error messages built from resource strings
 * that take min and max as arguments.
 */
using System;
using System.Text.RegularExpressions;

namespace DrasaRia.Common
{
    /// <summary>
    /// 正则表达式帮助类
    /// </summary>
    public class RegexUtils
    {
        /// <summary>
        /// 获取制定长度的字符串
        /// </summary>
        /// <param name="str">传入字符串</param>
        /// <param name="charLength">指定长度</param>
        /// <returns>截取后的字符串</returns>
        public static string SubString(string str, int charLength)
        {
            if (str == null || str == "")
            {
                return "";
            }
            char[] ch = str.ToCharArray();
            int iLength = str.Length;//str的长度 
            int countchar = 0;
            string result = "";
            for (int i = 0; i < iLength; i++)
            {
                // Characters with a code above 255 count as two width units, all others as one;
                // copying stops before the first character that would pass charLength. With "ab"
                // followed by two CJK characters and charLength 3, the count reaches 4 at the
                // third character, so "ab" is returned.
                if (Convert.ToInt32(ch[i]) > 255)
                {
                    countchar = countchar + 2;
                }
                else
                {
                    countchar++;
                }
                if (countchar > charLength)
                {
                    break;
                }
                result += ch[i].ToString();
            }
            return result;

        }


        /// <summary>
        /// 验证数字，获取有效数据，按指定小数位数四舍五入
        /// </summary>
        /// <param name="str">传入字符</param>
        /// <param name="max">最大值</param>
        /// <param name="min">最小值</param>
        /// <returns>有效字符串</returns>
        public static string SubNumber(out string msg, string str, int max, int min, int scale)
        {
            msg = "";
            if (str == null || str == "" || !isNumber(str))
            {
                msg = string.Format(Properties.Resources.MSG_DOUBLE_ERROR, min, max);
                return "";
            }
            decimal dBool = Convert.ToDecimal(str);
            if (dBool < min || dBool > max)
            {
                msg = string.Format(Properties.Resources.MSG_DOUBLE_ERROR, min, max);
                return "";
            }
            // Bounds are inclusive. With scale above 0 the result is the rounded number's text, so
            // "2.345" with scale 2 gives "2.35" (midpoint away from zero); with scale 0 or less
            // the input text is returned as typed, including any leading zeros.
            if (scale > 0)
                return Math.Round(dBool, scale, MidpointRounding.AwayFromZero).ToString();

            return str;
        }


        /// <summary>
        /// 校验整数
        /// </summary>
        public static bool IsInt(out string msg, string str, int max, int min)
        {
            msg = "";
            // The pattern admits only unsigned digit strings, so a negative min never lets a
            // negative value through.
            if (str == null || str == "" || !IsInt(str))
            {
                msg = string.Format(Properties.Resources.MSG_INTEGER_SCOPE_ERROR, min, max);
                return false;
            }
            decimal dBool = Convert.ToDecimal(str);
            if (dBool < min || dBool > max)
            {
                msg = string.Format(Properties.Resources.MSG_INTEGER_SCOPE_ERROR, min, max);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验整数
        /// </summary>
        public static bool IsInt(string str)
        {
            if (str == null || str == "")
            {
                return false;
            }
            String check = "^[0-9]+$";

            Regex r = new Regex(check);

            return r.IsMatch(str);
        }

        /// <summary>
        ///  数字验证
        /// </summary>
        /// <param name="str">验证字符</param>
        /// <returns>是否合法</returns>
        public static bool isNumber(string str)
        {
            if (str == null || str == "")
            {
                return false;
            }
            // Accepts an optional leading minus and an optional fraction with at least one digit
            // after the point; "1.", ".5" and "+1" are rejected.
            String check = "^-?[0-9]+(\\.[0-9]+)?$";

            Regex r = new Regex(check);

            return r.IsMatch(str);
        }
    }
}
