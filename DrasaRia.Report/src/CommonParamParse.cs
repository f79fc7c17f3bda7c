using System;
using System.Collections.Generic;

namespace DrasaRia.Report
{
   /// <summary>
   /// Static helpers that return printer command byte arrays and split template lines into their
   /// #{key} placeholders.
   /// </summary>
   public class CommonParamParse
    {
        /// <summary>
        /// Carriage return plus line feed, the default end of a printed line.
        /// </summary>
        private readonly static byte[] TextCmd = new byte[] { 0x0D, 0x0A };//默认回车换行
        private readonly static byte[] TextAlignCmd = new byte[] { 27, 97, 0x00 };//对齐：左对齐(ESC a 0)、居中对齐 (ESC a 1）、右对齐 (ESC a 2)
        /*字符放大：
         * 放大 1 倍宽度:(ESC ! 00000100) = 4
         * 放大 1 倍高度:(ESC ! 00000010) = 2
         * 宽度、高度：放大1倍(ESC ! 00000110) = 6
         * 取消放大功能：ESC ! 01100110 = 54      
         */
        public readonly static byte[] TextWHBCmd = new byte[] { 27, 33, 0x00 };

        /// <summary>
        /// Gets the text initialize wh.
        /// </summary>
        /// <param name="printerMode">The printer mode.</param>
        /// <returns>初始化宽高参数</returns>
        public static byte[] GetTextInitWH(PrinterMode printerMode)
        {
            // The mode's command prefix is written to the shared static array, which GetTextWHByParam
            // and the public TextWHBCmd field read. Callers receive a copy of it.
            byte[] bteWH = TextWHBCmd;
            switch (printerMode)
            {
                // XY mode turns the command into 0x1D 0x21 n and GB mode into 0x1B 0x21 n. Any
                // other mode returns whatever bytes the shared array last held.
                case PrinterMode.XY:
                    bteWH[0] = 0x1d; bteWH[1] = 0x21; bteWH[2] = 0x00;
                    break;
                case PrinterMode.GB:
                    bteWH[0] = 0x1b; bteWH[1] = 0x21; bteWH[2] = 0x00;
                    break;
            }
            return (byte[])bteWH.Clone();
        }

        /// <summary>
        /// Gets the text initialize gap.
        /// </summary>
        /// <param name="printerMode">The printer mode.</param>
        /// <returns>初始化 行距参数</returns>
        public static byte[] GetTextInitGap(PrinterMode printerMode)
        {
            // The same two-byte sequence is returned for every printer mode.
            return new byte[] { 27, 50 };
        }

        public static byte[] GetTextGap(PrinterMode printerMode)
        {
            // ESC 3 n sets the line spacing. XY mode uses 0x6E and every other mode uses 0x69.
            byte[] bteGap = new byte[] { 27, 51, 0x69 };
            switch (printerMode)
            {
                case PrinterMode.XY:
                    bteGap = new byte[] { 27, 51, 0x6E };
                    break;
            }
            return bteGap;
        }

        public static byte[] GetPrinterByBeep(PrinterMode printerMode)
        {
            // RD mode gets ESC B with its own parameters. Every other mode gets ESC C.
            byte[] bteSound = new byte[] { 27, 67, 0x03, 0x01, 0x01 };
            switch (printerMode)
            {
                case PrinterMode.RD:
                    bteSound = new byte[] { 27, 66, 0x03, 0x01, 0x00 };
                    break;
            }
            return bteSound;
        }

        /// <summary>
        /// Gets the text wh.
        /// </summary>
        /// <param name="param">The parameter.</param>
        /// <returns>设置宽高参数</returns>
        public static byte[] GetTextWHByParam(byte param)
        {
            // Only the third byte is written. The first two keep whatever GetTextInitWH last set,
            // and the result is a copy of the shared static array.
            byte[] bteWH = (byte[])TextWHBCmd.Clone();
            bteWH[2] = param;
            return bteWH;
        }

        /// <summary>
        /// 左对齐设置
        /// </summary>
        /// <returns>左对齐</returns>
        public static byte[] GetTextAlignByLeft()
        {
            // The three alignment getters each return their own copy of one static array.
            byte[] bteAlign = (byte[])TextAlignCmd.Clone();
            bteAlign[2] = 0x00;
            return bteAlign;
        }
        /// <summary>
        /// 居中对齐设置
        /// </summary>
        /// <returns>居中对齐</returns>
        public static byte[] GetTextAlignByCenter()
        {
            byte[] bteAlign = (byte[])TextAlignCmd.Clone();
            bteAlign[2] = 0x01;
            return bteAlign;
        }
        /// <summary>
        /// 右对齐设置
        /// </summary>
        /// <returns>右对齐</returns>
        public static byte[] GetTextAlignByRight()
        {
            byte[] bteAlign = (byte[])TextAlignCmd.Clone();
            bteAlign[2] = 0x02;
            return bteAlign;
        }

        /// <summary>
        /// Gets the list by key.
        /// </summary>
        /// <param name="strLineData">The string line data.</param>
        /// <returns>获取#{}中一行数据的list</returns>
        public static List<String> GetListByKey(string strLineData)
        {
            // Returns the keys between "#{" and "}" in left-to-right order. For "#{a}x#{b}" this
            // gives ["a","b"]. Null or empty input returns an empty list.
            List<string> lstKey = new List<string>();
            if (string.IsNullOrEmpty(strLineData)) return lstKey;
            string strKey = string.Empty;
            string strTmpData = strLineData;
            while (!string.IsNullOrEmpty(strTmpData) && strTmpData.Length > 0)
            {
                int j = strTmpData.IndexOf("#{");
                int k = strTmpData.IndexOf('}');
                // The scan stops at the first "}" that comes before the next "#{", so any
                // placeholders after such a brace are not returned.
                if (j >= 0 && k > 0 && k > j)
                {
                    strKey = strTmpData.Substring(j + 2, k - j - 2);
                    lstKey.Add(strKey);
                    // The length check is against the full original line, while k is an index into
                    // the remaining text.
                    if (strLineData.Length > (k + 1))
                        strTmpData = strTmpData.Substring(k + 1);
                    else
                        strTmpData = string.Empty;
                }
                else
                {
                    strTmpData = string.Empty;
                }
            }
            return lstKey;
        }

        //获取#{}中一行数据的list
        public static List<RptParamParse> GetListByDetailKey(string strLineData)
        {
            // Each placeholder may be followed by a column width such as "#{单价}35%", which becomes
            // Per = 35. A placeholder without a numeric percentage keeps Per = 100.
            List<RptParamParse> lstKey = new List<RptParamParse>();
            if (string.IsNullOrEmpty(strLineData)) return lstKey;
            string strKey = string.Empty;
            string strTmpData = strLineData;
            while (!string.IsNullOrEmpty(strTmpData) && strTmpData.Length > 0)
            {
                int j = strTmpData.IndexOf("#{");
                int k = strTmpData.IndexOf('}');
                int p = strTmpData.IndexOf('%');
                if (j >= 0 && k > 0 && k > j)
                {
                    RptParamParse rptParam = new RptParamParse();
                    rptParam.Per = 100;
                    strKey = strTmpData.Substring(j + 2, k - j - 2);
                    rptParam.Key = strKey;
                    // The percentage is only read when a '%' comes after the closing brace.
                    // Non-numeric text between them leaves Per at 100.
                    if (p > k)
                    {
                        string strNum = strTmpData.Substring(k + 1, p - k - 1);
                        if (Common.Utils.IsNum(strNum))
                        {
                            rptParam.Per = int.Parse(strNum);
                        }
                    }
                    lstKey.Add(rptParam);
                    // Scanning resumes after the '%' when there is one, otherwise after the "}".
                    if (strLineData.Length > (p + 1) && p != -1)
                        strTmpData = strTmpData.Substring(p + 1);
                    else if (strLineData.Length > (k + 1) && p == -1)
                        strTmpData = strTmpData.Substring(k + 1);
                    else
                        strTmpData = string.Empty;
                }
                else
                {
                    strTmpData = string.Empty;
                }
            }
            return lstKey;
        }

        /// <summary>
        /// 将前后列表中内容合并
        /// </summary>
        /// <param name="lstPrint"></param>
        /// <param name="lstLineByte"></param>
        /// <returns></returns>
        public static List<byte> GetPrintByteByArray(List<byte> lstPrint, List<byte[]> lstLineByte)
        {
            if (lstLineByte != null && lstLineByte.Count > 0)
            {
                foreach (byte[] byteArray in lstLineByte)
                {
                    lstPrint.AddRange(byteArray);
                }
            }
            return lstPrint;
        }

        //获取打印文字中控制字体大小
        public static RptParamFontWordKey GetPrintFontSize(string strLineData, PrinterMode printerMode)
        {
            // A leading "[n]" sets the font size for the line and is removed from TemplateData.
            // For "[14]#{店名}" this gives size 14 and the text "#{店名}".
            RptParamFontWordKey rptParam = new RptParamFontWordKey(printerMode);
            rptParam.TemplateData = strLineData;
            int tmp = 7;
            int n = strLineData.IndexOf("[");
            int m = strLineData.IndexOf(']');
            if (n >= 0 && m > 0 && m > n)
            {
                if (int.TryParse(strLineData.Substring(n + 1, m - n - 1), out tmp))
                    rptParam.LineFontSize = tmp;
                // When the bracket text is not a number, TryParse leaves tmp at 0, which also
                // falls into the reset to 9. Sizes above 20 or below 4 also become 9.
                if (tmp > 20 || tmp < 4)
                    rptParam.LineFontSize = 9;
                rptParam.TemplateData = strLineData.Substring(m + 1, strLineData.Length - m - 1);
            }
            return rptParam;
        }
    }
}
