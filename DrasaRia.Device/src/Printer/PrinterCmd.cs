/*
 * Sends raw bytes to a Windows printer by name and builds text-based label commands. SendCmd,
 * SendCmdData and SendCmdDataImg each open the printer, start a RAW document and page, write, then
 * end the page and document and close the printer, nesting each step under the success of the one
 * before. SendCmd writes one of two static command arrays that SetOpenCashdraw and SetRollRows
 * change in place, so those setters must run first for their values to be sent, and the change
 * lasts for the whole process. The label builders each return one command line as bytes ending in
 * CR LF, to be joined and sent in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;

using System.Windows.Forms;

using DrasaRia.TLog;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 调用的打印指令
    /// </summary>
    public class PrinterCmd
    {
        /// <summary>
        /// Maps codes 7 through 15 to text pairs of the form n*m, e.g. 13 gives "3*2"; any other
        /// key is absent, so an indexer lookup with it throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<int, string> DictCmdFontSize = new Dictionary<int, string>()
        {
            {  7, "1*1" },
            {  8, "2*1" },
            {  9, "1*2" },
            { 10, "2*2" },
            { 11, "3*1" },
            { 12, "1*3" },
            { 13, "3*2" },
            { 14, "2*3" },
            { 15, "3*3" }

        };

        #region Win32API打印

        /// <summary>
        /// Shared by all callers: SetRollRows overwrites the last byte and SendCmd sends whatever
        /// value is there at call time.
        /// </summary>
        static byte[] cmdRoll = { 0x1b, 0x64, 0x00 };

        /// <summary>
        /// 发送CMD命令
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="cmdType"></param>
        /// <returns></returns>
        public static bool SendCmd(string printerName, CMDTYPE cmdType = CMDTYPE.OPENCASHDRAW)
        {
            int printedIndex = 0;
            IntPtr pUnmanagedBytes = new IntPtr(0);
            Win32API.DOCINFOA documentInfo = new Win32API.DOCINFOA();
            bool returnValue = false;

            documentInfo.pDocName = "TASK";
            // RAW asks the spooler to pass the bytes to the printer as they are instead of
            // rendering them.
            documentInfo.pDataType = "RAW";

            // Each step runs only after the previous one succeeded, and each successful open or
            // start is matched by its end or close call, so a failure at any level still releases
            // what was opened; returnValue stays false unless the write ran and succeeded.
            if (Win32API.OpenPrinter(printerName, out pUnmanagedBytes, IntPtr.Zero))
            {
                if (Win32API.StartDocPrinter(pUnmanagedBytes, 1, documentInfo))
                {
                    if (Win32API.StartPagePrinter(pUnmanagedBytes))
                    {
                        // A cmdType other than OPENCASHDRAW or ROLL writes nothing but still
                        // starts and ends a page, and the method returns false.
                        if (cmdType == CMDTYPE.OPENCASHDRAW)
                        {
                            returnValue = Win32API.WritePrinter(pUnmanagedBytes, cmdOpenCashdraw, cmdOpenCashdraw.Length, out printedIndex);
                        }
                        else if (cmdType == CMDTYPE.ROLL)
                        {
                            returnValue = Win32API.WritePrinter(pUnmanagedBytes, cmdRoll, cmdRoll.Length, out printedIndex);
                        }
                        Win32API.EndPagePrinter(pUnmanagedBytes);
                    }
                    Win32API.EndDocPrinter(pUnmanagedBytes);
                }
                Win32API.ClosePrinter(pUnmanagedBytes);
            }

            return returnValue;
        }
        #region 开钱箱
        /// <summary>
        /// Five-byte default command that SetOpenCashdraw overwrites in place and SendCmd writes
        /// for OPENCASHDRAW.
        /// </summary>
        static byte[] cmdOpenCashdraw = { 0x1b, 0x70, 0x00, 0x80, 0x80 };
        /// <summary>
        /// 设置开钱箱指令
        /// </summary>
        /// <param name="newCmd"></param>
        public static void SetOpenCashdraw(string newCmd)
        {
            try
            {
                // Expects comma-separated decimal byte values; outer commas are trimmed and empty
                // items are skipped, so ",27,112,0,,128,128," writes 27, 112, 0, 128 and 128 into
                // positions 0 to 4.
                string[] strArrCmd = newCmd.Trim(',').Split(',');
                int k = 0;
                foreach (string solitCmd in strArrCmd)
                {
                    if (!string.IsNullOrEmpty(solitCmd))
                    {
                        // Values overwrite the array from index 0, so fewer than five items leave
                        // the old trailing bytes in place; a sixth item, a non-number or a value
                        // above 255 throws, is caught and logged below, and the bytes already
                        // written stay.
                        cmdOpenCashdraw[k++] = Convert.ToByte(solitCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("钱箱指令出错:" + ex.Message);
            }
        }
        #endregion

        #region 走纸
        /// <summary>
        /// 设置打印走纸行数
        /// </summary>
        /// <param name="rows"></param>
        public static void SetRollRows(int rows)
        {
            // A rows value outside 0 to 255 makes Convert.ToByte throw OverflowException before
            // the array is touched; 3 makes the command { 0x1b, 0x64, 3 }.
            cmdRoll[2] = Convert.ToByte(rows);
        }
        #endregion

        /// <summary>
        /// 发送打印数据
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="byteData"></param>
        /// <returns></returns>
        public static bool SendCmdData(string printerName, byte[] byteData)
        {
            int printedIndex = 0;
            IntPtr pUnmanagedBytes = new IntPtr(0);
            Win32API.DOCINFOA documentInfo = new Win32API.DOCINFOA();
            bool returnValue = false;

            documentInfo.pDocName = "TASK";
            documentInfo.pDataType = "RAW";

            // Same open, start, write, end and close nesting as SendCmd, with the caller's whole
            // buffer written in one call; the result is true only if that write succeeded.
            if (Win32API.OpenPrinter(printerName, out pUnmanagedBytes, IntPtr.Zero))
            {
                if (Win32API.StartDocPrinter(pUnmanagedBytes, 1, documentInfo))
                {
                    if (Win32API.StartPagePrinter(pUnmanagedBytes))
                    {
                        returnValue = Win32API.WritePrinter(pUnmanagedBytes, byteData, byteData.Length, out printedIndex);
                        Win32API.EndPagePrinter(pUnmanagedBytes);
                    }
                    Win32API.EndDocPrinter(pUnmanagedBytes);
                }
                Win32API.ClosePrinter(pUnmanagedBytes);
            }

            return returnValue;
        }

        public static bool SendCmdDataImg(string printerName, byte[] pclData)
        {
            try
            {
                int printedIndex = 0;
                IntPtr hPrinter = new IntPtr(0);
                Win32API.DOCINFOA documentInfo = new Win32API.DOCINFOA();
                bool returnValue = false;

                documentInfo.pDocName = "TASK";
                documentInfo.pDataType = "RAW";

                if (Win32API.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                {
                    if (Win32API.StartDocPrinter(hPrinter, 1, documentInfo))
                    {
                        if (Win32API.StartPagePrinter(hPrinter))
                        {
                            // Set before the loop so that an empty buffer on a started page
                            // returns true; any failed write turns it false.
                            returnValue = true;
                            // 分块发送数据
                            int chunkSize = 8192; // 块大小
                            try
                            {
                                for (int i = 0; i < pclData.Length; i += chunkSize)
                                {
                                    // The last piece takes whatever remains, e.g. 20000 bytes go
                                    // as 8192, 8192 and 3616.
                                    int currentChunkSize = Math.Min(chunkSize, pclData.Length - i);
                                    // Each write call here takes an array and a length with no
                                    // offset, so each piece is copied into its own array starting
                                    // at index 0.
                                    byte[] chunk = new byte[currentChunkSize];
                                    Array.Copy(pclData, i, chunk, 0, currentChunkSize);

                                    // The loop stops at the first failed write, and the remaining
                                    // bytes are not sent.
                                    if (!Win32API.WritePrinter(hPrinter, chunk, chunk.Length, out printedIndex))
                                    {
                                        returnValue = false;
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                                // An exception while writing marks failure but still lets the
                                // page, document and printer be ended and closed below.
                                returnValue = false;
                            }

                            Win32API.EndPagePrinter(hPrinter);
                        }
                        Win32API.EndDocPrinter(hPrinter);
                    }
                    Win32API.ClosePrinter(hPrinter);
                }

                // Returns true only when the page was started and every write succeeded.
                return returnValue;
            }
            catch
            {
            }
            // Reached only when an exception escapes the outer block, e.g. from opening or ending,
            // which is swallowed and reported as false.
            return false;
        }

        /// <summary>
        /// 设置标签大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static List<byte> SetTagSize(float width, float height)
        {
            List<byte> lstByteTagSize = new List<byte>();
            // string.Format fills the template, Encoding.Default turns it to bytes and CR LF ends
            // the line; SetTagSize(40, 30) gives SIZE 40 mm,30 mm then 0x0D 0x0A. Floats are
            // formatted with the current culture's number format.
            lstByteTagSize.AddRange(Encoding.Default.GetBytes(string.Format(TagSize, width, height)));
            lstByteTagSize.AddRange(TagEndCmd);
            return lstByteTagSize;
        }

        /// <summary>
        /// 设置标签间隙
        /// </summary>
        /// <param name="gap"></param>
        /// <returns></returns>
        public static List<byte> SetTagGap(float gap)
        {
            List<byte> lstByteTagGap = new List<byte>();
            // SetTagGap(2) gives GAP 2 mm followed by CR LF.
            lstByteTagGap.AddRange(Encoding.Default.GetBytes(string.Format(TagGap,gap)));
            lstByteTagGap.AddRange(TagEndCmd);
            return lstByteTagGap;
        }

        /// <summary>
        /// 设置打印方向
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static List<byte> SetDirection(int direction)
        {
            List<byte> lstByteTagDirection = new List<byte>();
            // The second value is fixed at 0; SetDirection(1) gives DIRECTION 1,0.
            lstByteTagDirection.AddRange(Encoding.Default.GetBytes(string.Format(TagDirection,direction)));
            lstByteTagDirection.AddRange(TagEndCmd);
            return lstByteTagDirection;
        }

        /// <summary>
        /// 清除打印缓存
        /// </summary>
        /// <returns></returns>
        public static List<byte> SetCLS()
        {
            List<byte> lstByteTagCLS = new List<byte>();
            // With no arguments string.Format returns the template unchanged, giving CLS.
            lstByteTagCLS.AddRange(Encoding.Default.GetBytes(string.Format(TagCLS)));
            lstByteTagCLS.AddRange(TagEndCmd);
            return lstByteTagCLS;
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="rotation"></param>
        /// <param name="xzoom"></param>
        /// <param name="yzoom"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<byte> SetTagText(int x,int y,int rotation,int xzoom,int yzoom,string content)
        {
            List<byte> lstByteTagText = new List<byte>();
           // TEXT {0},{1},\"TSS24.BF2\",{2},{3},{4},\"{5}\"
            lstByteTagText.AddRange(Encoding.Default.GetBytes(string.Format(TagText,x,y,rotation,xzoom,yzoom,content)));
            lstByteTagText.AddRange(TagEndCmd);
            return lstByteTagText;
        }

        /// <summary>
        /// 设置条码
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="codeType"></param>
        /// <param name="height"></param>
        /// <param name="read"></param>
        /// <param name="rotation"></param>
        /// <param name="narrow"></param>
        /// <param name="wide"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<byte> SetTagBarcode(int x, int y, string codeType, int height, int read, int rotation, int narrow, int wide, string content)
        {
            List<byte> lstByteTagBarcode = new List<byte>();
          //  BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"
            lstByteTagBarcode.AddRange(Encoding.Default.GetBytes(string.Format(TagBarcode, x, y, codeType, height, read, rotation, narrow, wide, content)));
            lstByteTagBarcode.AddRange(TagEndCmd);
            return lstByteTagBarcode;
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="strImage"></param>
        /// <returns></returns>
        public static List<byte> SetTagBitmap(int x, int y, int width, int height, byte[] strImage)
        {
            List<byte> lstByteTagBitmap = new List<byte>();
            // The header ends with a comma, so the image bytes follow it directly on the same line
            // without encoding, and CR LF is added only after them.
            lstByteTagBitmap.AddRange(Encoding.Default.GetBytes(string.Format(TagBitmap, x, y, width, height)));
            lstByteTagBitmap.AddRange(strImage);
            lstByteTagBitmap.AddRange(TagEndCmd);
            return lstByteTagBitmap;
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<byte> SetTagPrint(int num)
        {
            List<byte> lstByteTagPrint = new List<byte>();
            // The second count is fixed at 1; SetTagPrint(3) gives PRINT 3,1.
            lstByteTagPrint.AddRange(Encoding.Default.GetBytes(string.Format(TagPrint, num)));
            lstByteTagPrint.AddRange(TagEndCmd);
            return lstByteTagPrint;
        }

        /// <summary>
        /// 设置code值
        /// </summary>
        /// <returns></returns>
        public static List<byte> SetCodePage()
        {
            List<byte> lstByteTagCodePage = new List<byte>();
            // Fixed command text with no parameters, ended with CR LF like the others.
            lstByteTagCodePage.AddRange(Encoding.Default.GetBytes("CODEPAGE 936"));
            lstByteTagCodePage.AddRange(TagEndCmd);
            return lstByteTagCodePage;
        }

        public static List<byte> SetByteByString(string str)
        {
            List<byte> lstByteTag = new List<byte>();
            // Sends any command line not covered by the builders above, with the same encoding and
            // terminator.
            lstByteTag.AddRange(Encoding.Default.GetBytes(str));
            lstByteTag.AddRange(TagEndCmd);
            return lstByteTag;
        }

        #endregion

        #region 标签指令
        /// <summary>
        /// 标签指令结尾
        /// </summary>
        static readonly byte[] TagEndCmd = new byte[] { 0x0D, 0x0A };
        static readonly string TagSize = "SIZE {0} mm,{1} mm";
        static readonly string TagGap = "GAP {0} mm";
        static readonly string TagDirection = "DIRECTION {0},0";
        static readonly string TagCLS = "CLS";
        static readonly string TagText = "TEXT {0},{1},\"TSS24.BF2\",{2},{3},{4},\"{5}\"";
        static readonly string TagBarcode = "BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"";
        static readonly string TagBitmap = "BITMAP {0},{1},{2},{3},0,";
        static readonly string TagPrint = "PRINT {0},1";

        /// <summary>
        /// 条码Dot
        /// </summary>
        public static int BarBaseDot = DrasaRia.TData.DataParse.GetInt(Common.INIFile.GetInstance().IniReadValue("POS", Common.INIType.PrintTagCodeBaseDot.ToString()));
        #endregion
    }
}
