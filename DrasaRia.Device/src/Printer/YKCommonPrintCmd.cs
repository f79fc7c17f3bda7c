/*
 * Sends one receipt or label item per call to the printer through the YkPosDll native calls.
 * Receipt items (mode "1") are aligned line by line, and label items are placed at their template
 * X/Y in dots with the page-mode position calls. Callers send the content items first, then an end
 * item: for labels it prints the page and returns to standard mode, and for both it cuts.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 打印机连接方式（YkOpenDevice 的端口参数）
    /// </summary>
    public enum PrintTypeEnum
    {
        LPT = 11,
        NET = 12,
        COM = 13,
    }

    /// <summary>
    /// YKPrintLabelComData 的打印内容类型
    /// </summary>
    public enum PrintContentEnum
    {
        PrintTypeEnd = 0,
        PrintTypeText = 1,
        PrintTypeBarcode = 2,
        PrintTypeLogo = 3,
    }

    /// <summary>
    /// 盈科(YkPosdll)指令打印：小票（mode "1"）逐行打印，标签在页模式下按模板 X/Y 定位打印
    /// </summary>
    public class YKCommonPrintCmd
    {
        /// <summary>
        /// 打印机点数(203dpi)与模板屏幕坐标的比例，同 Printer.DoPrintByPositionCmd
        /// </summary>
        private const int dotRate = 2;

        /// <summary>
        /// 拷贝打印机打印标签YK 的dll文件
        /// </summary>
        public static void CopyLabelPrintYKDllFile()
        {
            CommonLablePrint.CopyLabelPrintYKDllFile();
        }

        /// <summary>
        /// 发送一项打印内容。type 见 PrintContentEnum：0 结束（标签先打印页面，再走纸切纸），
        /// 1 文本，2 条码，3 图片logo。不打印的项（IsPrint 非 1）跳过
        /// </summary>
        public static int YKPrintLabelComData(int type, TicketContent tc, string mode = "0")
        {
            // Any mode other than "1", including the default "0", is handled as a label.
            bool isTicket = mode == "1";
            if (type == (int)PrintContentEnum.PrintTypeEnd)
            {
                if (!isTicket)
                {
                    YkPosDll.YkPrnAndBackToStd();
                }
                return YkPosDll.YkCutPaper(0, 0);
            }
            // The end item is handled before this check, so it needs no content and tc may be null
            // for it.
            if (tc == null)
            {
                return -1;
            }
            // Logos skip the IsPrint and Content check below, because PrintLogo applies its own
            // conditions.
            if (type == (int)PrintContentEnum.PrintTypeLogo)
            {
                return PrintLogo(tc);
            }
            if (tc.IsPrint != 1 || string.IsNullOrEmpty(tc.Content))
            {
                return 0;
            }
            if (isTicket)
            {
                YkPosDll.YkSetAlign(tc.TextAlign);
            }
            else
            {
                // The cast drops the fraction before doubling, so an X of 37.6 becomes 74 dots.
                int x = (int)tc.X * dotRate;
                int y = (int)tc.Y * dotRate;
                // Each position is sent as a low byte and a high byte, so x = 300 is sent as 44
                // and 1.
                YkPosDll.YkSetAbsPrnPos(x % 256, x / 256);
                YkPosDll.YkSetAbsVertPosInPM(y % 256, y / 256);
            }
            if (type == (int)PrintContentEnum.PrintTypeBarcode)
            {
                // 高度按毫米（8点/毫米），未设置时 60；CODE128（m=73）B 字符集
                YkPosDll.YkSetBarCodeHeight((tc.HeightPercent == 0 ? 60 : tc.HeightPercent) * dotRate / 8f);
                // The length includes the two-character "{B" prefix, so "123" is sent with n = 5.
                return YkPosDll.YkPrintBarCode(73, tc.Content.Length + 2, "{B" + tc.Content);
            }
            // Size and bold are set again for every text item, so no setting carries over from the
            // previous item.
            YkPosDll.YkSetCharSize(tc.YkHSize, tc.YkVSize);
            YkPosDll.YkSetEmphasized(tc.IsBold);
            return YkPosDll.YkPrintStr(tc.Content);
        }

        /// <summary>
        /// 打印 Img\PrintImage 下以模板名命名的图片（居中），转为 bmp 后交给动态库
        /// </summary>
        private static int PrintLogo(TicketContent tc)
        {
            // A TOPLOGO or BOTTOMLOGO item still prints when its setting is on, even if IsPrint is
            // not 1.
            bool isOn = tc.IsPrint == 1 || (tc.Name == "TOPLOGO" && CommonParam.GetInstance().TicketLogo)
                || (tc.Name == "BOTTOMLOGO" && CommonParam.GetInstance().TicketFooterLogo);
            string imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + tc.Name;
            if (!isOn || tc.Content == "请上传图片" || !File.Exists(imgPath))
            {
                return 0;
            }
            string bmpPath = imgPath + ".bmp";
            // The bmp copy is overwritten on each call, and the Bitmap is disposed before the
            // native call reads the file.
            using (Bitmap bmp = new Bitmap(imgPath))
            {
                bmp.Save(bmpPath, ImageFormat.Bmp);
            }
            YkPosDll.YkSetAlign(1);
            return YkPosDll.YkPrintRasterBmp(new StringBuilder(bmpPath));
        }
    }
}
