using System;
using System.Linq;
using System.Text;

namespace DrasaRia.MainMenu
{
    public class RegYun
    {
        /// <summary>
        /// Output is always 32 characters, and the same MAC always gives the same number, so
        /// changing the salt or the steps invalidates existing machine numbers.
        /// </summary>
        public string GetMachineNumByMac(string strMac)
        {


            string strKey = "SALT_PREFIX" + strMac + "SALT_SUFFIX";

            strKey = DrasaRia.Common.Utils.ToMD5String(strKey);

            // Round-trips the hash through the system default code page; characters that code page
            // cannot represent would come back altered.
            byte[] bytes = Encoding.Default.GetBytes(strKey);
            string strKey2 = Encoding.Default.GetString(bytes);
            // A result longer than 32 is cut and keeps its original case; only shorter results are
            // uppercased and padded with '6'.
            if (strKey2.Length > 32)
            {
                return strKey2.Substring(0, 32);
            }

            return strKey2.ToUpper().PadRight(32, '6');
        }


        /// <summary>
        /// A null input hashes the key alone, because string concatenation treats null as empty.
        /// </summary>
        public string GetRegCodeByMac(string strMacData)
        {
            string key2 = "REG_KEY_PLACEHOLDER";

            string md5key = DrasaRia.Common.Utils.ToMD5String(strMacData + key2).ToLower();

            byte[] bytes = Encoding.Default.GetBytes(md5key);
            StringBuilder codestr = new StringBuilder();
            // Each byte is written as its decimal value, e.g. 'a' (97) adds "97", so the digit
            // string is longer than the hash.
            for (int i = 0; i < bytes.Length; i++)
            {
                int value = bytes[i];
                codestr.Append(value.ToString());
            }

            string sysStr = codestr.ToString();
            string regCode = string.Empty;
            // The code is always "H" plus 20 digits: short strings are padded with '8', longer
            // ones keep their first 10 and last 10 digits.
            if (codestr.Length < 20)
            {
                regCode = sysStr.PadRight(20, '8');
            }
            else
            {
                regCode = sysStr.Substring(0, 10) + sysStr.Substring(sysStr.Length - 10);
            }

            return "H" + regCode;
        }
    }
}
