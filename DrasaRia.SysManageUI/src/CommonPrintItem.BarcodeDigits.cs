/*
 * Computes an EAN-13 check digit for a 12-digit string and fits strings to a fixed width; the two
 * static helpers do not depend on each other.
 */
namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 各种条码算法及条码类型
    /// </summary>
    public partial class CommonPrintItem
    {
        static string getENA13Code(string Numbers12bit)
        {
            int result = 0;

            int cacheOdd = 0; //奇数数字
            int cacheEven = 0; //偶数数字

            // Digits at indexes 0,2..10 are summed as they are and their right neighbours are
            // weighted by 3; e.g. 400638133393 gives 20+23*3=89, remainder 9, check digit 1.
            for (int i = 0; i < 11; i += 2)
            {
                cacheOdd += int.Parse(Numbers12bit[i].ToString());
                cacheEven += int.Parse(Numbers12bit[i + 1].ToString());
            }

            result = cacheOdd + cacheEven * 3;
            // Takes the sum mod 10; a zero remainder must give check digit 0, not 10.
            result = result - (result / 10 * 10);
            if (result == 0)
            {
                return Numbers12bit + 0;

            }
            else
            {
                int checkcode = (10 - result);
                return Numbers12bit + checkcode;
            }
        }
        public static string GetLengthString(string src, int len)
        {
            if (src.Length == len)
            {
                return src;
            }
            else if (src.Length < len)
            {
                return "".PadLeft(len - src.Length, '0') + src;
            }
            else
            {
                // Longer input keeps its rightmost len characters, e.g. "12345" with len 3 gives
                // "345".
                return src.Substring(src.Length - len, len);
            }
        }
    }
}
