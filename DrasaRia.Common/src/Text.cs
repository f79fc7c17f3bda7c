/*
 * Copies Content to and from the Str byte array of PackDef.STR_INFO using the system default ANSI
 * encoding.
 */
using System;
using System.Text;

namespace DrasaRia.Common
{
    public class Text
    {
        /// <summary>
        /// 文本转结构体
        /// </summary>
        public PackDef.STR_INFO Convert2Struct()
        {
            PackDef.STR_INFO st_str = new PackDef.STR_INFO();
            byte[] bt_str = new byte[32];
            // Encoded text over 32 bytes makes Array.Copy throw; shorter text leaves zero padding.
            Array.Copy(Encoding.Default.GetBytes(this.Content), bt_str, Encoding.Default.GetBytes(this.Content).Length);
            st_str.Str = bt_str;
            return st_str;
        }

        public void Convert2Class(ref PackDef.STR_INFO tXT_INFO)
        {
            // Every NUL is removed, including the padding that Convert2Struct adds.
            Content = Encoding.Default.GetString(tXT_INFO.Str).Replace("\0", "");
        }

        public string Content;

    }
}
