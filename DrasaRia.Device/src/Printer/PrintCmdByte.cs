/*
 * Supplies fixed printer values: characters per line for three paper widths, a set of column
 * widths, and short raw command byte sequences for alignment, line spacing, paper cut and printer
 * initialization. Each method builds a new array on every call, so a caller may change or append
 * to the result without affecting later calls.
 */
using System;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 打印机指令
    /// </summary>
    public class PrintCmdByte
    {
        /// <summary>
        /// 58打印机字符数
        /// </summary>
        public static int FiftyEightNum
        {
            // A line on this paper holds 32 characters, against 42 and 48 for the two wider papers
            // below.
            get { return 32; }
        }

        /// <summary>
        /// 76打印机字符数
        /// </summary>
        public static int SeventySixNum
        {
            get { return 42; }
        }

        /// <summary>
        /// 80打印机字符数
        /// </summary>
        public static int EightytNum
        {
            get { return 48; }
        }

        /// <summary>
        /// 列宽字符数（各纸宽下的列宽，合计为一行字符数）
        /// </summary>
        public static int SevenNum { get { return 7; } }
        public static int EightNum { get { return 8; } }
        public static int NineNum { get { return 9; } }
        public static int TenNum { get { return 10; } }
        public static int ElevenNum { get { return 11; } }
        public static int TwelveNum { get { return 12; } }
        public static int FourteenNum { get { return 14; } }
        public static int FifteenNum { get { return 15; } }
        public static int SixteenNum { get { return 16; } }
        public static int EighteenNum { get { return 18; } }
        public static int TwentyNum { get { return 20; } }
        public static int TwentyOneNum { get { return 21; } }
        public static int TwentyfourNum { get { return 24; } }
        public static int TwentySevenNum { get { return 27; } }
        public static int ThirtyNum { get { return 30; } }

        /// <summary>
        /// 置左
        /// </summary>
        /// <returns></returns>
        public static byte[] CmdTextLeft()
        {
            // The three alignment commands share their first two bytes and differ only in the
            // last: 0 here, 1 for centre, 2 for right.
            byte[] arrCmd = new byte[] { 0x1b, 0x61, 0x00 };

            return arrCmd;
        }

        /// <summary>
        /// 置中
        /// </summary>
        /// <returns></returns>
        public static byte[] CmdTextMiddle()
        {
            byte[] arrCmd = new byte[] { 0x1b, 0x61, 0x01 };

            return arrCmd;
        }

        /// <summary>
        /// 置右
        /// </summary>
        /// <returns></returns>
        public static byte[] CmdTextRight()
        {
            byte[] arrCmd = new byte[] { 0x1b, 0x61, 0x02 };

            return arrCmd;
        }

        /// <summary>
        /// 行间距
        /// </summary>
        /// <param name="nPadding"></param>
        /// <returns></returns>
        public static byte[] CmdRowPadding(int nPadding)
        {

            // Convert.ToByte throws OverflowException for a value outside 0 to 255, so the caller
            // must keep nPadding in that range; 30 gives { 0x1b, 0x33, 30 } while 300 throws.
            byte[] arrCmd = new byte[] { 0x1b, 0x33, Convert.ToByte(nPadding) };

            return arrCmd;
        }

        /// <summary>
        /// 切纸指令
        /// </summary>
        /// <returns></returns>
        public static byte[] getCmdCutPaper()
        {
            // A fixed three-byte command with no parameter taken from the caller.
            byte[] arrCmd = new byte[] { 0x1d, 0x56, 0x00 };

            return arrCmd;
        }

        /// <summary>
        /// 初始化打印机
        /// </summary>
        /// <returns></returns>
        public static byte[] getCmdInitPrinter()
        {
            // Only two bytes, unlike the other commands here, which carry a third parameter byte.
            byte[] arrCmd = new byte[] { 0x1B, 0x40 };

            return arrCmd;
        }
    }
}
