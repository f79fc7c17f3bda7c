/*
 * Static helpers that turn loosely typed values, such as grid cells, scale readings or typed text,
 * into numbers, booleans and dates. Each converter calls ToString on the input and tries a
 * culture-sensitive TryParse. The nullable forms return null when that fails, so callers can tell
 * a missing value from a real one, and the "Value" forms return 0, false or the current time
 * instead. One GetDecimal overload divides a raw scale reading by a power of ten. GetConvertDate
 * normalises free-form date text through a chain of fallbacks and writes a log entry through TLog
 * only when every attempt fails; no state is shared between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.TData;
using DrasaRia.TLog;



namespace DrasaRia.Common
{
    /**********************************************
     * 类名：ConvertData
     * 功能：数据类型转换处理
     ************：**************************************/
    public class ConvertData
    {

        /// <summary>
        /// Nullable two-place form: null or unparsable input gives null, so callers can tell it
        /// apart from zero. "12.345" gives 12.35 by banker's rounding? No: Math.Round uses to-even,
        /// so 12.345 gives 12.34.
        /// </summary>
        public static decimal? GetDecimal(object obj)
        {
            if (obj == null)
            { return new decimal?(); }
            decimal resultValue = 0.00M;
            // TryParse reads with the current culture, so the decimal and group separators
            // accepted depend on the machine's regional settings.
            if (decimal.TryParse(obj.ToString(), out resultValue))
            {
                return Math.Round(resultValue, 2);
            }
            else
            {
                return new decimal?();
            }
        }

        /// <summary>
        /// Non-null four-place form: null or bad input gives 0, which cannot be told apart from a
        /// real zero.
        /// </summary>
        public static decimal GetDecimalValue(object obj)
        {
            if (obj == null)
            { return 0.00M; }
            decimal resultValue = 0.00M;
            if (decimal.TryParse(obj.ToString(), out resultValue))
            {
                // Four places are kept, e.g. "1.23456" gives 1.2346, with the same
                // round-half-to-even rule as the two-place form.
                return Math.Round(resultValue, 4);
            }
            else
            {
                return 0.00M;
            }
        }
        /// <summary> 电子秤转换重量
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="nDigit">小数位精度 默认为2位，种别3位，体积4位
        /// </param>
        /// <returns></returns>
        public static decimal GetDecimal(object obj, int nDigit=2)
        {
            // A call with one argument binds to the one-parameter GetDecimal above, so this scale
            // form runs only when nDigit is passed explicitly; here null gives 0, not null.
            if (obj == null)
            { return 0.00M; }
            try
            {
                decimal unitSize = 100;
                // nDigit from 0 to 4 picks ten to that power as the divisor, and any other value
                // keeps 100. Example: a reading of 12345 gives 12.345 with nDigit 3, 123.45 with
                // nDigit 2, and also 123.45 with nDigit 7.
                if (nDigit == 0)
                    unitSize = 1;
                else if (nDigit == 1)
                    unitSize = 10;
                else if (nDigit == 2)
                    unitSize = 100;
                else if (nDigit == 3)
                    unitSize = 1000;
                else if (nDigit == 4)
                    unitSize = 10000;

                decimal tempValue = 0.000M;
                if (decimal.TryParse(obj.ToString(), out tempValue))
                {
                    // The quotient is not rounded to nDigit places, so a fractional reading such
                    // as 1234.5 with nDigit 2 gives 12.345.
                    decimal resultValue = tempValue / unitSize;
                    // Round-trips through text, which only matters for trailing zeros in the
                    // result's scale; the value stays the same.
                    resultValue= decimal.Parse(resultValue.ToString());

                    return resultValue;
                }
                else
                {
                    // Any non-numeric reading becomes 0, so a bad scale frame looks like an empty
                    // pan.
                    return 0.00M; //无法转换小数，直接显示2位小数0
                }
            }
            catch
            {
                // Any exception from the steps above is turned into 0, the same result as
                // unparsable input.
                return 0.00M;
            }
        }



        /// <summary>
        /// Parsing uses the current culture; null, decimals like "1.5", or values out of range give
        /// 0.
        /// </summary>
        public static int GetIntValue(object obj)
        {
            if (obj == null)
            { return 0; }
            int resultValue = 0;
            if (int.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Nullable counterpart of GetIntValue: the same parse, but null or unparsable input gives
        /// null instead of 0.
        /// </summary>
        public static int? GetInt(object obj)
        {
            if (obj == null)
            { return new int?(); }
            int resultValue = 0;
            if (int.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return new int?();
            }
        }

        /// <summary>
        /// Same null-or-parse pair for 64-bit values; text such as "3000000000" parses here but is
        /// out of range for the int versions.
        /// </summary>
        public static long? GetInt64(object obj)
        {
            if (obj == null)
            { return new long?(); }
            long resultValue = 0;
            if (long.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return new long?();
            }
        }

        public static long GetInt64Value(object obj)
        {
            if (obj == null)
            { return 0; }
            long resultValue = 0;
            if (long.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Empty or unparsable text falls back to the current time rather than failing, so bad
        /// input quietly becomes "now".
        /// </summary>
        public static DateTime GetDateTimeValue(string str)
        {
            if (string.IsNullOrEmpty(str))
            { return DateTime.Now; }
            DateTime resultValue;
            if (DateTime.TryParse(str, out resultValue))
            {
                return resultValue;
            }
            else
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Unlike GetDateTimeValue, null or unparsable input gives null instead of the current
        /// time, and any object is read through its ToString.
        /// </summary>
        public static DateTime? GetDateTime(object obj)
        {
            if (obj == null)
            { return new DateTime?(); }
            DateTime resultValue;
            if (DateTime.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return new DateTime?();
            }
        }

        /// <summary>
        /// Only accepts "True"/"False" in any case; "1", "0", "Y" give null.
        /// </summary>
        public static bool? GetBool(object obj)
        {
            if (obj == null)
            { return new bool?(); }
            bool resultValue;
            if (bool.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return new bool?();
            }
        }
        /// <summary>
        /// Same parse as GetBool, but null and unparsable input both give false, so "yes" or "1"
        /// read as false.
        /// </summary>
        public static bool GetBoolValue(object obj)
        {
            if (obj == null)
            { return false; }
            bool resultValue;
            if (bool.TryParse(obj.ToString(), out resultValue))
            {
                return resultValue;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 处理date时间的格式
        /// </summary>
        /// <param name="strStart"></param>
        /// <param name="newDate">参数作返回值</param>
        /// <returns></returns>
        public static bool GetConvertDate(string strStart, out string newDate)
        {
            // The first parse always uses strType, so a time is always appended; the later steps
            // use strType1 for date-only results and strType when a time is present.
            string strType = "yyyy-MM-dd HH:mm:ss";
            string strType1 = "yyyy-MM-dd";
            newDate = strStart;
            // Swaps each separator for "/" until none is left, one kind per pass; "-" is also
            // turned into "/", so a date like 2020-01-01 is read in its slash form.
            while (true)
            {
                // Every pass goes back to the "//" check, so doubled slashes made by a later swap
                // also collapse: "2020..01" becomes "2020//01" and then "2020/01". The full-width
                // colon becomes ":" so that the time part can parse.
                if (newDate.IndexOf("//") >= 0)
                {
                    newDate = newDate.Replace("//", "/");
                    continue;
                }
                if (newDate.IndexOf(".") >= 0)
                {
                    newDate = newDate.Replace(".", "/");
                    continue;
                }
                if (newDate.IndexOf("。") >= 0)
                {
                    newDate = newDate.Replace("。", "/");
                    continue;
                }
                if (newDate.IndexOf("-") >= 0)
                {
                    newDate = newDate.Replace("-", "/");
                    continue;
                }
                if (newDate.IndexOf("、") >= 0)
                {
                    newDate = newDate.Replace("、", "/");
                    continue;
                }
                if (newDate.IndexOf("|") >= 0)
                {
                    newDate = newDate.Replace("|", "/");
                    continue;
                }
                if (newDate.IndexOf("：") >= 0)
                {
                    newDate = newDate.Replace("：", ":");
                    continue;
                }
                break;
            }
            try
            {
                // Convert.ToDateTime reads with the current culture; if "2020.1.5" parses here,
                // the result is "2020-01-05 00:00:00", including the midnight time.
                newDate = Convert.ToDateTime(newDate).ToString(strType);
                return true;
            }
            catch
            {
                //尝试转换比如2020//01//01 14:14
                try
                {
                    // Falls back to splitting the date part: first it tries year first, then year
                    // last, e.g. "01/02/2020" becomes 2020-02-01.
                    var stArray = newDate.Split(' ');
                    if (stArray.Count() > 0)
                    {
                        // Only the text before the first space is split on "/", and the second
                        // space-separated piece is treated as the time; with fewer than three date
                        // parts this block is skipped and the digit layouts run.
                        var stArray2 = stArray[0].Split('/');
                        if (stArray2.Count() >= 3)
                        {
                            //先取开始的是年
                            try
                            {
                                // Year-first rebuild: parts are joined with "-", and a date-only
                                // input is returned without a time in strType1 form.
                                newDate = stArray2[0] + "-" + stArray2[1] + "-" + stArray2[2];
                                if (stArray.Count() > 1)
                                {
                                    newDate = newDate + " " + stArray[1];
                                    newDate = Convert.ToDateTime(newDate).ToString(strType);
                                }
                                else
                                {
                                    newDate = Convert.ToDateTime(newDate).ToString(strType1);
                                }
                                return true;
                            }
                            catch
                            {
                                //再取后是年
                                newDate = stArray2[2] + "-" + stArray2[1] + "-" + stArray2[0];
                                // If this year-last attempt also throws, the outer empty catch
                                // swallows it, and control reaches the digit layouts with newDate
                                // still holding the rebuilt text.
                                if (stArray.Count() > 1)
                                {
                                    newDate = newDate + " " + stArray[1];
                                    newDate = Convert.ToDateTime(newDate).ToString(strType);
                                }
                                else
                                {
                                    newDate = Convert.ToDateTime(newDate).ToString(strType1);
                                }
                                return true;
                            }
                        }
                    }
                }
                catch { }
            }

            // Last tries strip every separator, including ":", leaving bare digits for the fixed
            // layouts below; this works on the original strStart, not the cleaned newDate.
            while (true)
            {
                // Doubled slashes are removed here, but a single "/" and spaces are not, so only
                // text free of them can match the digit layouts; "2020.01.01" becomes "20200101".
                if (strStart.IndexOf("//") >= 0)
                {
                    strStart = strStart.Replace("//", "");
                    continue;
                }
                if (strStart.IndexOf(".") >= 0)
                {
                    strStart = strStart.Replace(".", "");
                    continue;
                }
                if (strStart.IndexOf("。") >= 0)
                {
                    strStart = strStart.Replace("。", "");
                    continue;
                }
                if (strStart.IndexOf("-") >= 0)
                {
                    strStart = strStart.Replace("-", "");
                    continue;
                }
                if (strStart.IndexOf("、") >= 0)
                {
                    strStart = strStart.Replace("、", "");
                    continue;
                }
                if (strStart.IndexOf("|") >= 0)
                {
                    strStart = strStart.Replace("|", "");
                    continue;
                }
                if (strStart.IndexOf("：") >= 0)
                {
                    strStart = strStart.Replace("：", "");
                    continue;
                }
                if (strStart.IndexOf(":") >= 0)
                {
                    strStart = strStart.Replace(":", "");
                    continue;
                }
                break;
            }
            try
            {
                // ParseExact must match the whole string, so any leftover characters make every
                // layout below fail.
                System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.CultureInfo("zh-CN", true).DateTimeFormat;
                // Layouts are tried from shortest to longest; eight digits match "yyyyMMdd" before
                // "ddMMyyyy", so 01022020 only parses in the day-first form.
                DateTime time = DateTime.ParseExact(strStart, "yyyyMMdd", dtFormat);
                newDate = time.ToString(strType1);
                return true;
            }
            catch
            {
                ;
            }
            try
            {
                System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.CultureInfo("zh-CN", true).DateTimeFormat;
                // Twelve digits carry hours and minutes: "202001011430" gives "2020-01-01
                // 14:30:00".
                DateTime time = DateTime.ParseExact(strStart, "yyyyMMddHHmm", dtFormat);
                newDate = time.ToString(strType);
                return true;
            }
            catch
            {
                ;
            }
            try
            {
                System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.CultureInfo("zh-CN", true).DateTimeFormat;
                DateTime time = DateTime.ParseExact(strStart, "yyyyMMddHHmmss", dtFormat);
                // Fourteen digits add seconds: "20200101143000" gives "2020-01-01 14:30:00".
                newDate = time.ToString(strType);
                return true;
            }
            catch
            {
                ;
            }

            try
            {
                System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.CultureInfo("zh-CN", true).DateTimeFormat;
                // Day-first is tried last, so it decides only inputs whose year-first reading is
                // invalid: "31122020" fails as year 3112, month 20, and gives "2020-12-31".
                DateTime time = DateTime.ParseExact(strStart, "ddMMyyyy", dtFormat);
                newDate = time.ToString(strType1);
                return true;
            }
            catch (Exception exp)
            {
                // Only the final failure is logged; earlier failed layouts stay silent.
                TLog.Log.SaveLogByError(string.Format("时间{0}转换出错:{1}", strStart, exp.Message));
                // On false, newDate holds the cleaned slash text or the rebuilt dash text from the
                // earlier steps, not the original input.
                return false;
            }
        }
    }
}
