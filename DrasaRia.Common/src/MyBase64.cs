using System;
using System.Text;

namespace DrasaRia.Common
{
    public static class MyBase64
    {
        /// <summary>
        /// Base64 of the text's UTF-8 bytes.
        /// </summary>
        public static string ToBase64(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }
    }
}
