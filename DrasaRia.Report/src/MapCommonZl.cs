/*
 * Builds three-byte commands that set the text size of a printed line, plus a dashed separator
 * line. The first byte is chosen by PrinterMode, and the third comes from a per-mode lookup of the
 * font size. GetTextWH fills the size byte through GetTextByByte, which sends XY to XYZlSize, RD
 * to RDZlSize and every other mode to GBZlSize. GetInitTextWH builds the same three-byte shape but
 * leaves the size byte at 0. All methods are static and share no state.
 */
using DrasaRia.Device;

namespace DrasaRia.Report
{
    public class MapCommonZl
    {
        /// <summary>
        /// 获取设置每行文本的编码值
        /// </summary>
        /// <param name="enumPrinter"></param>
        /// <returns></returns>
        public static byte[] GetInitTextWH(PrinterMode enumPrinter)
        {
            // The size byte stays 0, and any mode other than GB or XY keeps the leading 0x1D. Here
            // GB gets 0x1B, whereas GetTextWH gives GB 0x1D.
            byte[] bCMD = new byte[3] { 0x1D, 0x21, 0 };
            if (enumPrinter == PrinterMode.GB)
            {
                bCMD[0] = 0x1B;
            }
            else if (enumPrinter == PrinterMode.XY)
            {
                bCMD[0] = 0x1D;
            }
            return bCMD;
        }


        /// <summary>
        /// 获取设置每行文本的编码值
        /// </summary>
        /// <param name="enumPrinter"></param>
        /// <param name="FontSize"></param>
        /// <returns></returns>
        public static byte[] GetTextWH(PrinterMode enumPrinter, int FontSize)
        {
            // The leading 0x1D is the default, so only RD ends up with 0x1B. Example: RD with size
            // 10 gives {0x1B, 0x21, 0x30}, and XY with size 10 gives {0x1D, 0x21, 0x11}.
            byte[] bCMD = new byte[3] { 0x1D, 0x21, 0 };
            if (enumPrinter == PrinterMode.GB)
            {
                bCMD[0] = 0x1D;
            }
            else if (enumPrinter == PrinterMode.XY)
            {
                bCMD[0] = 0x1D;
            }
            else if (enumPrinter == PrinterMode.RD)
            {
                bCMD[0] = 0x1B;
            }
            bCMD[2] = GetTextByByte(enumPrinter, FontSize);

            return bCMD;
        }

        /// <summary>
        /// 需要打印的字体高度大小取值
        /// </summary> 
        /// <param name="enumPrinter"></param>
        /// <param name="FontSize"></param>
        /// <returns></returns>
        public static byte GetTextByByte(PrinterMode enumPrinter, int FontSize)
        {
            // Any mode that is not XY or RD, including GB, falls through to the GB table.
            if (enumPrinter == PrinterMode.XY)
            {
                return XYZlSize(FontSize);
            }
            else if (enumPrinter == PrinterMode.RD)
            {
                return RDZlSize(FontSize);
            }
            else
            {
                return GBZlSize(FontSize);
            }
        }

        /// <summary>
        /// 芯燁指令对应的编码
        /// </summary>
        /// <param name="LineFontSize"></param>
        /// <returns></returns>
        private static byte XYZlSize(int LineFontSize)
        {
            // Sizes 7 to 14 map to fixed bytes, and every other size keeps the initial 0, the same
            // as size 7. The plain `if` checks for 8 and 12 start new chains, but a size can equal
            // only one value, so each size still gets one result. For example, 11 gives 0x8 and 20
            // gives 0.
            byte result = 0;
            if (LineFontSize == 7)
            {
                result = 0;
            }
            if (LineFontSize == 8)
            {
                result = 0x10;
            }
            else if (LineFontSize == 9)
            {
                result = 0x1;

            }
            else if (LineFontSize == 10)
            {
                result = 0x11;

            }
            else if (LineFontSize == 11)
            {
                result = 0x8;

            }
            if (LineFontSize == 12)
            {
                result = 0x18;

            }
            else if (LineFontSize == 13)
            {
                result = 0x9;
            }
            else if (LineFontSize == 14)
            {
                result = 0x19;
            }
            return result;
        }


        /// <summary>
        /// 光电及未知品牌打印机指令对应的编码
        /// </summary>
        /// <param name="LineFontSize"></param>
        /// <returns></returns>
        private static byte GBZlSize(int LineFontSize)
        {
            // This table follows the same pattern as the XY one with different bytes. For example,
            // 13 gives 0x13, 14 gives 0x23, and 15 or 6 gives 0.
            byte result = 0;
            if (LineFontSize == 7)
            {
                result = 0;
            }
            if (LineFontSize == 8)
            {
                result = 0x1;
            }
            else if (LineFontSize == 9)
            {
                result = 0x2;
            }
            else if (LineFontSize == 10)
            {
                result = 0x11;
            }
            else if (LineFontSize == 11)
            {
                result = 0x12;
            }
            if (LineFontSize == 12)
            {
                result = 0x3;
            }
            else if (LineFontSize == 13)
            {
                result = 0x13;
            }
            else if (LineFontSize == 14)
            {
                result = 0x23;
            }
            return result;
        }

        /// <summary>
        ///  RD指令对应的编码
        /// </summary>
        /// <param name="LineFontSize"></param>
        /// <returns></returns>
        private static byte RDZlSize(int LineFontSize)
        {
            // Unlike the XY and GB tables, any size of 14 or more gives 0x38, so 20 also yields
            // 0x38. Sizes below 7, or between listed values, give 0.
            byte result = 0;
            if (LineFontSize == 7)
            {
                result = 0;
            }
            if (LineFontSize == 8)
            {
                result = 0x20;
            }
            else if (LineFontSize == 9)
            {
                result = 0x10;
            }
            else if (LineFontSize == 10)
            {
                result = 0x30;
            }
            else if (LineFontSize == 11)
            {
                result = 0x8;
            }
            if (LineFontSize == 12)
            {
                result = 0x28;
            }
            else if (LineFontSize == 13)
            {
                result = 0x18;
            }
            else if (LineFontSize >= 14)
            {
                result = 0x38;
            }
            return result;
        }

        /// <summary>
        /// 获取虚线行
        /// </summary>
        /// <param name="nTotalChar">每行字符数</param>
        /// <returns></returns>
        public static string GetDottedLineStr(int nTotalChar)
        {
            // The loop uses integer division, so 32 gives 16 "- " pairs, which is 32 characters
            // plus "\n". An odd count such as 33 also gives 16 pairs, one character short, and 0
            // or a negative count returns just "\n". Each pass builds a new string by
            // concatenation.
            string strLine = string.Empty;
            for (int ii = 0; ii < nTotalChar / 2; ii++)
            {
                strLine += "- ";
            }
            strLine += "\n";
            return strLine;
        }
    }
}
