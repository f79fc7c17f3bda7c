/*
 * Converts a function-code text between a string and the fixed-size STR_INFO record sent to the
 * device.
 */
using System;
using System.Linq;
using System.Text;

namespace DrasaRia.Common
{
    public class Special
    {
        public string Content;

        public PackDef.STR_INFO Convert2Struct()
        {
            PackDef.STR_INFO sTXT = new PackDef.STR_INFO();
            byte[] conBuf = new byte[32];
            // Encodes with the system default code page and copies into a zero-filled 32-byte
            // field, cutting off longer text.
            byte[] contentBytes = Encoding.Default.GetBytes(Content);
            Array.Copy(contentBytes, conBuf, Math.Min(contentBytes.Length, conBuf.Length));
            sTXT.Str = conBuf;
            return sTXT;
        }

        public void Convert2Class(ref PackDef.STR_INFO cHR_INFO)
        {
            // Decodes with the same code page and removes every NUL, including the padding.
            Content = Encoding.Default.GetString(cHR_INFO.Str).Replace("\0", "");
        }
    }
}
