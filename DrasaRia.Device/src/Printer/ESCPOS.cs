/*
 * Static helpers for ESC/POS printer bytes. They write parameters into command templates the
 * caller supplies, and they estimate how wide a string prints. The patch methods change the array
 * they are given and return that same array.
 */
using System;

namespace DrasaRia.Device.Printer
{
    public static class ESCPOS
    {
        public static readonly Byte ESC = 0x1b;
        public static readonly Byte GS = 0x1d;

        /// <summary>
        /// ESC followed by 64 is the ESC/POS "initialize printer" sequence.
        /// </summary>
        public static readonly byte[] ESC_INIT = { ESC, 64 };

        /// <summary>
        /// Writes to indexes 2 to 4, so the template must hold at least five bytes, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public static byte[] SetOpenCashdraw(byte[] cmdCashDrawBase, byte mode, byte time1, byte time2)
        {
            cmdCashDrawBase[2] = mode;
            cmdCashDrawBase[3] = time1;
            cmdCashDrawBase[4] = time2;
            return cmdCashDrawBase;
        }

        /// <summary>
        /// Only index 2 is set, so the template needs at least three bytes.
        /// </summary>
        public static byte[] SetRollRows(byte[] cmdRollBase, byte rows)
        {
            cmdRollBase[2] = rows;
            return cmdRollBase;
        }

        /// <summary>
        /// 得到字符串的长度
        /// </summary>
        /// <param name="content">字符串</param>
        /// <param name="zoomMode">字符模式</param>
        /// <returns>字符长度</returns>
        public static int GetContentLength(string content, CMDZOOM zoomMode)
        {
            int nLen = 0;

            foreach (char c in content)
            {
                // Characters above 127 count as two columns. For example, "ab" plus one Chinese
                // character measures 4.
                if (c > 127)
                {
                    nLen += 2;
                }
                else
                {
                    nLen += 1;
                }
            }

            // 如果是倍宽，那字符长度加倍
            if ((zoomMode & CMDZOOM.DOUBLEWIDTH) == CMDZOOM.DOUBLEWIDTH)
            {
                nLen *= 2;
            }

            return nLen;
        }
    }
}
