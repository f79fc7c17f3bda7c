/*
 * Static regular-expression checks that classify input: digit-only strings, signed decimals,
 * mobile and landline numbers, email shape, characters in a CJK range, and punctuation or
 * whitespace. Each regex is built once in a static field and shared by every call. The object
 * overloads test the value's ToString() text. Null and empty input is handled differently from
 * method to method.
 */
using System.Text.RegularExpressions;


namespace DrasaRia.Common
{
    /// <summary>
    /// 验证输入数据是否有效
    /// </summary>
    public class Validation
    {
        static Regex RegNumber = new Regex("^[0-9]+$");        // 匹配正整数
        /// <summary>
        /// An optional leading minus, then digits, then an optional fraction: "-12.5" and "3"
        /// match, while ".5" and "1." do not.
        /// </summary>
        static Regex RegNumberic = new Regex(@"^(-?\d+)(\.\d+)?$");
        static Regex RegHaveChinese = new Regex(@"[一-龥]");
        static Regex RegEmail = new Regex(@"^(\w)+(\.\w+)*@(\w)+((\.\w+)+)$"); // 匹配EMAIL地址
        /// <summary>
        /// Exactly eleven digits with a leading 1, for example "13812345678"; no spaces, plus sign
        /// or country code.
        /// </summary>
        static Regex RegPhone = new Regex(@"^(1[0-9])\d{9}$"); //匹配手机号码

        /// <summary>
        /// Accepts either 6–8 digits with an optional 3–4 digit area code and hyphen, such as
        /// "010-12345678" or "1234567", or any string of exactly three characters.
        /// </summary>
        static Regex RegIsTelPhone = new Regex("^(\\d{3,4}-)?\\d{6,8}$|^.{3}$");//为了兼容厨打


        /// <summary>
        /// 判断邮箱格式
        /// </summary>
        /// <param name="inputData">传入字符串</param>
        /// <returns></returns>
        public static bool IsEmailFormat(string inputData)
        {
            return RegEmail.Match(inputData).Success;
        }
        /// <summary>
        /// 判断手机格式
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool IsMobileFormat(string inputData)
        {
            // Null or empty input returns false before the regex runs.
            if (string.IsNullOrEmpty(inputData)) return false;
            return RegPhone.Match(inputData).Success;
        }

        public static bool IsTelPhoneFormat(string inputData)
        {
            if (string.IsNullOrEmpty(inputData)) return false;
            return RegIsTelPhone.Match(inputData).Success;
        }
        /// <summary>
        /// 判断数字格式
        /// </summary>
        /// <param name="inputData">传入字符串</param>
        /// <returns></returns>
        public static bool IsNumberFormat(string inputData)
        {
            return RegNumber.Match(inputData).Success;
        }


        /// <summary>
        /// The object is converted with ToString, so a boxed int -5 becomes "-5" and matches; null
        /// gives false.
        /// </summary>
        public static bool IsNumberic(object obj)
        {
            bool res = false;

            if (obj != null)
            {
                if (RegNumberic.Match(obj.ToString()).Success)
                {
                    res = true;
                }
            }

            return res;
        }
        /// <summary>
        /// 包含中文
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool HasChinese(object obj)
        {
            bool res = false;

            if (obj != null)
            {
                // Succeeds if at least one character anywhere in the text falls in the range;
                // "abc中" is true.
                if (RegHaveChinese.Match(obj.ToString()).Success)
                {
                    res = true;
                }
            }

            return res;
        }
        /// <summary>
        /// Chosen over the object overload when the argument is typed as string; null or empty
        /// returns false.
        /// </summary>
        public static bool IsNumberic(string str)
        {
            string obj = str;
            bool res = false;

            if (!string.IsNullOrEmpty(obj))
            {
                if (RegNumberic.Match(obj.ToString()).Success)
                {
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// Matches one character from the listed ASCII and full-width punctuation, a space, or a
        /// newline, carriage return or tab; IsMatch is true if any of these appears anywhere in the
        /// string.
        /// </summary>
        static Regex RegIsSpecial = new Regex(@"[ _`~!@#$%^&*()+=|{}':;',\[\].<>/?~！@#￥%……&*（）——+|{}【】‘；：”“’。，、？]|\n|\r|\t");

        public static bool IsSpecialChar(string str)
        {
            return RegIsSpecial.IsMatch(str);
        }

    }
}
