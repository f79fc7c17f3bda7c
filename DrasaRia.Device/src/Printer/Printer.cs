/*
 * Prints receipts and labels in three ways: as GDI+ pages through a PrintDocument, as raw command
 * bytes sent to a Windows print queue, and as monochrome bitmaps written to a file and passed to a
 * directly attached device through YkPosDll. A single shared instance holds the current job in
 * fields. DoPrint and DoPrintByPosition store the ticket data and layout settings, reset curIndex,
 * attach a PrintPage handler and call Print. The handlers then draw from those fields and use
 * curIndex to resume on the next page. Barcodes and QR codes come from ZXing or DrasaRiaBarcode
 * and are trimmed of white margins and scaled to the printer resolution before drawing. Smaller
 * helpers list printers, start the spooler service, read the online state through WMI, and
 * convert, rotate or scale bitmaps.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using ZXing;
using ZXing.Common;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Linq;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// All per-job settings are instance fields rather than method arguments, because the PrintPage
    /// handlers only receive the sender and event args. Starting a new job therefore overwrites the
    /// settings of any job still drawing on the shared instance.
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// Document of the current job. DoPrint and DoPrintByPosition set it, and its PrintPage
        /// event is wired to one of the two handlers below.
        /// </summary>
        private PrintDocument _printDocument;
        /// <summary>
        /// Receipt drawn by drawTicket; its Content list is laid out top to bottom in list order.
        /// </summary>
        private Ticket _ticket;
        /// <summary>
        /// Labels for the positional modes. drawTicketByPosition draws their ContentPrinter items
        /// and uses curIndex to pick the next ticket.
        /// </summary>
        private List<Ticket> _tickets;

        private string _fontType;
        private int _rowSpace;
        /// <summary>
        /// Optional invoice source. When it is set and InvoiceUrl is not empty, drawTicket adds a
        /// QR image and a caption after the receipt content.
        /// </summary>
        private PrintInvoiceMaster _printInvoiceURL;
        /// <summary>
        /// Blank rows fed after a receipt; drawTicket counts each one as 10 page units below the
        /// last content.
        /// </summary>
        private int _footerBlankRow = 0;

        /// <summary>
        /// Resume point shared across PrintPage calls. In drawTicket it indexes _ticket.Content
        /// (the item that did not fit); in drawTicketByPosition it indexes _tickets (the next
        /// label). Both entry methods reset it to 0.
        /// </summary>
        private int curIndex = 0;

        private float _pixelWidth;
        private float _pixelHeight;
        /// <summary>
        /// Added to every text rectangle in drawTicketByPosition. DoPrintByPosition sets both to 0,
        /// so template coordinates are used as they stand.
        /// </summary>
        private float _pixelLeftMargin;
        private float _pixelTopMargin;
        /// <summary>
        /// When true, drawBarcodeImage also writes the barcode content as text: centered under the
        /// bars, or turned beside them when the barcode is rotated.
        /// </summary>
        private Boolean _showLabel;
        /// <summary>
        /// Symbology that drawBarcodeImage casts straight to a ZXing BarcodeFormat for 13-character
        /// content. The two YK label methods assign CODE_128 here, and that value stays for later
        /// jobs until DoPrintByPosition sets it again.
        /// </summary>
        private BARCODETYPE _bARCODETYPE;

        /// <summary>
        /// Lazily created shared instance returned by GetInstance.
        /// </summary>
        static Printer instance;

        /// <summary>
        /// Column layout for the positional modes, copied from DoPrintByPosition. It gives labels
        /// across, the gap between columns, and the label width and height. All are whole
        /// millimetres, multiplied by 10 into tenths of a millimetre before PrinterUnitConvert
        /// turns them into hundredths of an inch.
        /// </summary>
        private int columnNumber;
        private int columnClearanc;
        /// <summary>
        /// True selects column mode (one label per page when columnNumber is 1 or less); false
        /// selects the sheet grid mode with template and INI offsets.
        /// </summary>
        private bool isPrintType;
        /// <summary>
        /// Set from the first optional qtynumber value. The value 1 makes column mode copy the
        /// first label across the row and end the job after that page.
        /// </summary>
        private int isTest;
        private int lableWidth;
        private int lableHeight;
        /// <summary>
        /// Last bar position written by convertMatrix2Bitmap1. drawBarcodeImage reads it afterwards
        /// to place the rotated caption, so the bars must be drawn before the caption.
        /// </summary>
        private int CodeX;
        private int CodeY;

        private IList<Action<Graphics>> _printActions = new List<Action<Graphics>>();
        /// <summary>
        /// Template name chosen on screen. "T1", "T2" and "T99" switch the grid mode to their own
        /// INI keys; any other value keeps the default keys.
        /// </summary>
        private string CurSelectTagTemplate = "";

        /// <summary>
        /// Creates the instance on the first call and returns the same object on every later call.
        /// drawTicket also calls through it, so helpers run on this shared object.
        /// </summary>
        public static Printer GetInstance()
        {
            if (instance == null)
            {
                instance = new Printer();
            }
            return instance;
        }

        /// <summary>
        /// Returns installed printer names in the order PrinterSettings gives them. A failure with
        /// the exact message text tested below triggers a spooler restart and a second enumeration
        /// into the same list. Any other failure is shown in a message box, and the names collected
        /// before the error are returned.
        /// </summary>
        public List<String> GetPrinter()
        {
            List<String> printers = new List<String>();

            try
            {
                foreach (String sPrinterName in PrinterSettings.InstalledPrinters)
                {
                    printers.Add(sPrinterName);
                }
            }
            catch (Exception ex)
            {
                // Exact string comparison, so only this precise message text takes the restart
                // path; any other wording goes to the message box branch.
                if (ex.Message == "RPC 服务器不可用。")
                {
                    // The callback captures printers, so the names it adds after starting the
                    // spooler end up in the list returned after ShowDialog closes the form.
                    Form frm = new FrmWaiting((obj, args) =>
                    {
                        Log.SaveLogByBusiness("开始启动Print Spooler服务.");
                        OpenSpoolerCmd();
                        Log.SaveLogByBusiness("启动Print Spooler服务结束.");
                        foreach (String sPrinterName in PrinterSettings.InstalledPrinters)
                        {
                            printers.Add(sPrinterName);
                        }
                    }, 60, "正在重启RPC服务,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(ex.Message);
                }
            }
            return printers;
        }

        /// <summary>
        /// 开启打印服务
        /// </summary>
        public void OpenSpoolerCmd()
        {
            // Errors from the check or from starting the process are logged and swallowed, so
            // callers cannot tell whether the service came up.
            try
            {
                // The service is started only when Utils.GetServerIsRun reports that spoolsv is
                // not running; otherwise the method returns at once.
                bool spoolerStart = Utils.GetServerIsRun("spoolsv");
                if (!spoolerStart)
                {
                    // cmd.exe runs hidden with redirected streams, so commands can be typed into
                    // its standard input without showing a window.
                    Process p = new Process();
                    //设置要启动的应用程序
                    p.StartInfo.FileName = "cmd.exe";
                    //是否使用操作系统shell启动
                    p.StartInfo.UseShellExecute = false;
                    // 接受来自调用程序的输入信息
                    p.StartInfo.RedirectStandardInput = true;
                    //输出信息
                    p.StartInfo.RedirectStandardOutput = true;
                    // 输出错误
                    p.StartInfo.RedirectStandardError = true;
                    //不显示程序窗口
                    p.StartInfo.CreateNoWindow = true;
                    //启动程序
                    p.Start();
                    // sc start asks the service manager to start the Spooler service; exit then
                    // ends the shell. The output is redirected but never read.
                    p.StandardInput.WriteLine("sc start Spooler");
                    p.StandardInput.WriteLine("exit");
                    // Blocks the calling thread for 5000 ms to give the service time to start
                    // before the caller enumerates printers again.
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged.
                Log.SaveLogByError("启动Spooler服务出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 单据打印
        /// </summary>
        public string DoPrint(PrintDocument printDocument, Ticket ticket, string fontType, int rowSpace, int footerBlankRow, PrintInvoiceMaster PrintInvoiceURL = null)
        {
            // Returns null on success, the fixed empty-data text when ticket is null, or the
            // exception message when printing throws.
            string errorMessage = null;
            if (ticket == null)
            {
                Log.SaveLogByError("打印数据为空！");
                errorMessage = "打印数据为空！";
                return errorMessage;
            }
            // The PrintPage handler reads these fields rather than parameters, so they must all be
            // set before Print is called.
            this._printDocument = printDocument;
            this._ticket = ticket;
            this._fontType = fontType;
            this._rowSpace = rowSpace;
            this._footerBlankRow = footerBlankRow;
            this._printInvoiceURL = PrintInvoiceURL;

            try
            {
                // Restarts pagination at the first content item. drawTicket stores here the item
                // at which a page ran out.
                curIndex = 0;
                // StandardPrintController spools the pages without the progress dialog that
                // PrintControllerWithStatusDialog would show.
                this._printDocument.PrintController = new StandardPrintController();
                // Removing before adding keeps exactly one subscription when the same
                // PrintDocument is reused; removing a handler that was never attached does
                // nothing.
                this._printDocument.PrintPage -= new PrintPageEventHandler(_printDocument_PrintPage);
                this._printDocument.PrintPage += new PrintPageEventHandler(_printDocument_PrintPage);
                // Print raises PrintPage synchronously once per page until the handler leaves
                // HasMorePages false, so all pages have been handed to the spooler when this
                // returns.
                this._printDocument.Print();
            }
            catch (Exception ex)
            {

                Log.SaveLogByError("打印数据出错:" + ex.Message);
                errorMessage = ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// 定位打印
        /// </summary>
        public string DoPrintByPosition(PrintDocument printDocument, List<Ticket> tickets, string fontType, float pixelWidth, float pixelHeight, BARCODETYPE bARCODETYPE, Boolean showLabel, int columnNumbers, int columnClearances, bool isPrintTypes, int lableWidths, int lableHeights, string selectedTag, params int[] qtynumber)
        {
            // isTest is cleared before qtynumber is read, so a call without the optional argument
            // prints normally even after a test run.
            isTest = 0;
            columnNumber = columnNumbers;
            columnClearanc = columnClearances;
            isPrintType = isPrintTypes;
            lableWidth = lableWidths;
            lableHeight = lableHeights;
            CurSelectTagTemplate = selectedTag;
            // Only the first optional value is used; 1 switches on the test copy in column mode,
            // and any other value prints normally.
            if (qtynumber.Length > 0)
            {
                var ty = qtynumber[0];
                isTest = ty;
            }
            string errorMessage = null;
            if (tickets == null)
            {
                Log.SaveLogByError("打印数据为空！");
                errorMessage = "打印数据为空！";
                return errorMessage;
            }
            // The layout fields above are written even when tickets is null and the method returns
            // early; the document fields are set only past that check.
            this._printDocument = printDocument;
            this._tickets = tickets;
            this._fontType = fontType;
            try
            {
                curIndex = 0;
                _pixelWidth = pixelWidth;
                _pixelHeight = pixelHeight;
                // Zero margins mean each item is drawn exactly at the X and Y stored in its
                // template.
                _pixelLeftMargin = 0;
                _pixelTopMargin = 0;
                _bARCODETYPE = bARCODETYPE;
                _showLabel = showLabel;
                this._printDocument.PrintController = new StandardPrintController();
                // Same single-subscription pattern as DoPrint, but with the positional handler.
                this._printDocument.PrintPage -= new PrintPageEventHandler(_printDocument_PrintPageByPosition);
                this._printDocument.PrintPage += new PrintPageEventHandler(_printDocument_PrintPageByPosition);
                this._printDocument.Print();
            }
            catch (Exception ex)
            {

                Log.SaveLogByError("打印数据出错:" + ex.Message);
                errorMessage = ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Sends raw command bytes for labels to the named printer through the Win32 print spooler.
        /// Each ticket becomes size, gap, optional code page, direction and clear commands, then
        /// one text or barcode command per printed item, then a print command for printNum copies.
        /// All tickets go into one spooler document and page. Returns 1, 2 or 3 when opening the
        /// printer, starting the document or starting the page fails, and 0 otherwise.
        /// </summary>
        public int DoPrintByPositionCmd(string printerName, List<Ticket> tickets, int width, int height, int gap, int direction,
            BARCODETYPE bARCODETYPE, Boolean showLabel, int printNum, string printBrand, params string[] printZhiLing)
        {
            // Command buffer for one ticket at a time; it is emptied after each WritePrinter call.
            List<byte> bytes = new List<byte>();
            //打印标签的list
            int ticketListCount = tickets.Count;
            //待打印的标签模板
            int ticketContentCount = 0;
            // Positions and heights below are in printer dots, after scaling template values by
            // the dpi ratios.
            int rLeft = 0;
            int rTop = 0;
            int tcHeigth = 0;
            int fontSize = 0;
            int scaleX;
            int scaleY;
            //打印机(203dpi)与屏幕的比例
            int dpiRateX = 2;
            int dpiRateY = 2;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // Integer truncation of printer DPI over screen DPI. A 96 DPI screen gives 203/96
                // ≈ 2.11, truncated to 2, so a template X of 50 becomes 100 dots. At 144 DPI the
                // ratio is 1.
                dpiRateX = (int)(203f / g.DpiX);
                dpiRateY = (int)(203f / g.DpiY);
            }
            // A gap of 0 is replaced by 3 before the gap command is built.
            gap = gap == 0 ? 3 : gap;
            // Narrow bar width in dots, 2 when PrinterCmd.BarBaseDot is unset (0). The wide bar is
            // this value times the per-symbology rate from DrasaRiaBarcode.WideNarrowRate, so
            // barcodeName must be a key of that table.
            int t_BarBaseDotPX = PrinterCmd.BarBaseDot == 0 ? 2 : PrinterCmd.BarBaseDot;
            // Symbology name used in the barcode command and also as the key into WideNarrowRate
            // below.
            string barcodeName = DrasaRiaBarcode.GetInstance().GetBarcodeName(bARCODETYPE);
            String ticketStr = string.Empty;
            int dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            // The RAW data type passes the bytes to the printer as they are, without driver
            // rendering.
            Win32API.DOCINFOA di = new Win32API.DOCINFOA()
            {
                pDocName = "TASK",
                pDataType = "RAW"
            };

            // The printer is opened by name with default settings; an unknown name fails here and
            // returns 1.
            if (!Win32API.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                return 1;
            }
            if (!Win32API.StartDocPrinter(hPrinter, 1, di))
            {
                return 2;
            }
            if (!Win32API.StartPagePrinter(hPrinter))
            {
                return 3;
            }
            // Each ticket is a complete label program: setup, clear, content, print.
            for (int i = 0; i < ticketListCount; i++)
            {
                //设置标签大小
                bytes.AddRange(PrinterCmd.SetTagSize(width, height));
                bytes.AddRange(PrinterCmd.SetTagGap(gap));

                // The code page command is added only when printBrand is "0".
                if (printBrand == "0")
                {
                    //设置打印code页
                    bytes.AddRange(PrinterCmd.SetCodePage());
                }

                //设置方向
                bytes.AddRange(PrinterCmd.SetDirection(direction));
                bytes.AddRange(PrinterCmd.SetByteByString("SET GAP 2"));
                //清除标签缓存内容
                bytes.AddRange(PrinterCmd.SetCLS());
                //设置标签内容
                ticketContentCount = tickets[i].Content.Count;
                // Only items with IsPrint 1 produce commands; any other value skips the item
                // entirely.
                for (int j = 0; j < ticketContentCount; j++)
                {
                    if (tickets[i].Content[j].IsPrint == 1)
                    {
                        TICKETCONTENTTYPE ticketContentType = tickets[i].Content[j].Type;

                        rLeft = (int)(tickets[i].Content[j].X) * dpiRateX;
                        // Three dots are added to every Y. For example, Y 20 at ratio 2 gives 43.
                        rTop = (int)(tickets[i].Content[j].Y) * dpiRateY + 3;
                        ticketStr = tickets[i].Content[j].Content;
                        // Scaled height, used only as the barcode height.
                        tcHeigth = tickets[i].Content[j].HeightPercent * dpiRateY;
                        if (ticketContentType == TICKETCONTENTTYPE.Text)
                        {

                            fontSize = tickets[i].Content[j].FontSize;
                            // FontSize selects an "x*y" pair from DictCmdFontSize; for example,
                            // "2*3" gives scaleX 2 and scaleY 3. Sizes not in the table print at 1
                            // by 1.
                            if (PrinterCmd.DictCmdFontSize.ContainsKey(fontSize))
                            {
                                string[] scalesStr = PrinterCmd.DictCmdFontSize[fontSize].Split('*');
                                scaleX = Convert.ToInt32(scalesStr[0]);
                                scaleY = Convert.ToInt32(scalesStr[1]);
                            }
                            else
                            {
                                scaleX = 1;
                                scaleY = 1;
                            }
                            // Unscaled HeightPercent, used as the dot offset of the second line
                            // when text is split.
                            int lineHeight = tickets[i].Content[j].HeightPercent;

                            //重量、价格、日期可分两行打印
                            string fieldName = tickets[i].Content[j].Name;
                            // WEIGHT, PRICE, EXPIREDDATE and PRODUCTDATE may print on two lines
                            // only when the first printZhiLing value is "1"; every other field, or
                            // any other setting, prints one line.
                            if ((fieldName == "WEIGHT" && printZhiLing.Length > 0 && !string.IsNullOrEmpty(printZhiLing[0]) && printZhiLing[0] == "1") || ((fieldName == "PRICE") && printZhiLing.Length > 0 && !string.IsNullOrEmpty(printZhiLing[0]) && printZhiLing[0] == "1") ||
                                ((fieldName == "EXPIREDDATE") && printZhiLing.Length > 0 && !string.IsNullOrEmpty(printZhiLing[0]) && printZhiLing[0] == "1") || (fieldName == "PRODUCTDATE") && printZhiLing.Length > 0 && !string.IsNullOrEmpty(printZhiLing[0]) && printZhiLing[0] == "1")
                            {
                                // The text is cut at '&'. For example, "12.50&kg" prints "12.50"
                                // at rTop and "kg" lineHeight dots lower; only the first two parts
                                // are sent.
                                if (ticketStr.Contains("&"))
                                {
                                    var newTicketStr = ticketStr.Split('&');

                                    bytes.AddRange(PrinterCmd.SetTagText(rLeft, rTop, 0, scaleX, scaleY, newTicketStr[0]));
                                    bytes.AddRange(PrinterCmd.SetTagText(rLeft, rTop + lineHeight, 0, scaleX, scaleY, newTicketStr[1]));
                                }
                                else
                                {
                                    bytes.AddRange(PrinterCmd.SetTagText(rLeft, rTop, 0, scaleX, scaleY, ticketStr));
                                }
                            }
                            else
                            {
                                bytes.AddRange(PrinterCmd.SetTagText(rLeft, rTop, 0, scaleX, scaleY, ticketStr));
                            }

                        }
                        // 条码打印       
                        else if (ticketContentType == TICKETCONTENTTYPE.Barcode)
                        {
                            string docType = tickets[i].Content[j].DocType;
                            // Rotation 90 is used only when IsWrap is 1 and DocType contains
                            // "L100". When IsWrap is 1, DocType must not be null, or Contains
                            // throws.
                            int lineBarCo = tickets[i].Content[j].IsWrap == 1 && docType.Contains("L100") ? 90 : 0;

                            // With showLabel, the bar height loses 17 dots for the readable line
                            // and the readable flag is 1. The narrow bar is t_BarBaseDotPX dots
                            // and the wide bar is rate times narrow; for example, a rate of 3 with
                            // 2 dots gives 6.
                            bytes.AddRange(PrinterCmd.SetTagBarcode(rLeft, rTop, barcodeName, showLabel == true ? (tcHeigth - 17) : tcHeigth, showLabel == true ? 1 : 0, lineBarCo, t_BarBaseDotPX, DrasaRiaBarcode.WideNarrowRate[barcodeName] * t_BarBaseDotPX, ticketStr));
                        }
                    }
                }
                // 输出打印结果
                bytes.AddRange(PrinterCmd.SetTagPrint(printNum));

                //每循环打印一次则清空，否则输出乱码
                byte[] cmds = bytes.ToArray();
                bytes.Clear();
                // One WritePrinter call per ticket, carrying only that ticket's bytes.
                Win32API.WritePrinter(hPrinter, cmds, cmds.Length, out dwWritten);
            }
            // Page, document and handle are closed in this order once all tickets are written.
            Win32API.EndPagePrinter(hPrinter);
            Win32API.EndDocPrinter(hPrinter);
            Win32API.ClosePrinter(hPrinter);
            return 0;
        }

        /// <summary>
        /// 读取打印机状态
        /// </summary>
        /// <param name="strPrintName">打印机名称</param>
        /// <returns>联机:true;脱机:false</returns>
        public bool GetPrintStatus(string strPrintName)
        {
            // Starts as false, so no matching printer, WorkOffline true, or a WMI error all report
            // the printer as offline.
            bool boolPrintStatus = false;
            StringBuilder status = new StringBuilder();
            // The name goes inside a quoted WQL string, so backslashes are doubled and single
            // quotes escaped. For example, \\srv\lbl becomes \\\\srv\\lbl. A null name is queried
            // as an empty name.
            string printName = (strPrintName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            try
            {
                // The query selects printers whose Name equals printName; WMI compares the escaped
                // text as written in the string.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT * from Win32_Printer WHERE Name = '{0}'", printName)))
                {
                    using (ManagementObjectCollection Collection = searcher.Get())
                    {
                        try
                        {
                            foreach (ManagementObject printer in Collection)
                            {
                                foreach (PropertyData property in printer.Properties)
                                {
                                    // Both comparisons ignore case. Only a WorkOffline value of
                                    // "false" sets the result, so if several printers match, any
                                    // one that is online makes the answer true.
                                    if (string.Compare(property.Name, "WorkOffline", true) == 0
                                            && string.Compare(property.Value.ToString(), "false", true) == 0)
                                    {
                                        boolPrintStatus = true;
                                    }
                                }
                            }
                        }
                        catch (ManagementException ex)
                        {
                            // WMI failures while reading results are logged, and the result stays
                            // as it was at that point.
                            Log.SaveLogByError("打印状态:" + ex.Message);
                        }
                    }
                }
            }
            catch (NotImplementedException ex)
            {
                // No WMI here (Mono): the printer counts as online when the print system has it.
                Log.SaveLogByError("打印状态:" + ex.Message);
                // Contains here uses default string equality, so strPrintName must match an
                // installed name exactly, including case.
                boolPrintStatus = PrinterSettings.InstalledPrinters.Cast<string>().Contains(strPrintName);
            }
            return boolPrintStatus;
        }

        /// <summary>
        /// Forwards the document's own printer settings, so the layout uses that printer's page and
        /// printable area.
        /// </summary>
        private void _printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            drawTicket(pd.PrinterSettings, e);
        }

        /// <summary>
        /// Positional pages: placement and page-break rules are all in drawTicketByPosition.
        /// </summary>
        private void _printDocument_PrintPageByPosition(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;


            drawTicketByPosition(pd.PrinterSettings, e);
        }

        /// <summary>
        /// 按行打印小票内容
        /// </summary>
        private void drawTicket(PrinterSettings ps, PrintPageEventArgs e)
        {
            // Lays out _ticket.Content from curIndex. A cursor (tempX, tempY) moves right within a
            // row and down by beforeHeight, the height of the previous row. Locals start again on
            // every page, so each page begins at the top. tempType records whether the last item
            // was text (0), a line (1) or a logo (2).
            int isLineHead = 0;
            int tempIsLineHead = 0;
            int tempType = 0;
            // PrintableArea is in hundredths of an inch, so all layout below uses that unit unless
            // the points branch applies.
            float paperWidth = ps.DefaultPageSettings.PrintableArea.Width;//打印纸宽度
            float paperHeight = ps.DefaultPageSettings.PrintableArea.Height;
            if (paperHeight == 0)
            {
                // Mono leaves PrintableArea empty, and its libgdiplus lays text out in points
                // whatever the page unit: draw in points, on the paper's size in points.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // The 0.72 factor turns hundredths of an inch into points. For example, a paper
                // 315 wide becomes 226.8 points.
                paperWidth = ps.DefaultPageSettings.PaperSize.Width * 0.72f;
                paperHeight = ps.DefaultPageSettings.PaperSize.Height * 0.72f;
            }
            float curContentWidth = paperWidth;//当前内容物宽度
            float tempX = 0;
            float tempY = 0;
            // Height cap for logos: 200 on paper wider than 250, otherwise 150.
            int paperWidthLowMode = paperWidth > 250 ? 200 : 150;
            Font font;

            float height = 0;
            float beforeHeight = 0;
            int beforeIsLineHead = 0;
            int tempWidthLowMode = 0;
            // Dotted pen, 0.5 wide, used for Line items across the full paper width.
            Pen lingPen = new Pen(System.Drawing.Color.Black, (float)0.5);
            lingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Starts at curIndex, so a page continues with the item that did not fit on the
            // previous page.
            for (int i = curIndex; i < _ticket.Content.Count; i++)
            {
                //获取打印内容
                string strTag = _ticket.Content[i].Name;
                int isPrint = _ticket.Content[i].IsPrint;

                if (_ticket.Content[i].Type == TICKETCONTENTTYPE.Text)
                {
                    // FixedMode 2 items and items whose IsPrint is not 1 are skipped. An empty
                    // text draws nothing, but still updates beforeIsLineHead and tempType.
                    if (_ticket.Content[i].FixedMode != 2 && isPrint == 1)
                    {
                        var curTag = _ticket.Content[i].Content;
                        if (!String.IsNullOrEmpty(curTag))
                        {
                            int fontSize = _ticket.Content[i].FontSize;
                            int termStyle = _ticket.Content[i].TextAlign;
                            // Column width as a share of paper width; for example, WidthPercent 50
                            // on 280-wide paper gives 140.
                            curContentWidth = _ticket.Content[i].WidthPercent * paperWidth / 100;
                            int tempIsWrap = _ticket.Content[i].IsWrap;
                            int isEditWrap = _ticket.Content[i].IsEditWrap;
                            isLineHead = _ticket.Content[i].IsLineHead;
                            font = new Font(_fontType, fontSize);
                            // Reserved row height; for example, font height 15 with rowSpace 3
                            // gives 18.
                            height = font.Height + _rowSpace;
                            // tempIsLineHead becomes 1 only when wrap editing and wrapping are
                            // both on and the measured text is wider than its column. It makes the
                            // reserved height double below.
                            if (isEditWrap == 1)
                            {

                                if (tempIsWrap == 1)
                                {
                                    if (e.Graphics.MeasureString(curTag, font).Width > curContentWidth)
                                    {
                                        tempIsLineHead = 1;
                                    }
                                    else
                                    {
                                        tempIsLineHead = 0;
                                    }
                                }
                                else if (tempIsWrap == 0)
                                {
                                    tempIsLineHead = 0;
                                }
                            }
                            else
                            {
                                tempIsLineHead = 0;
                            }
                            if (isLineHead == 1)
                            {
                                tempX = 0;
                                // A row head returns to the left edge and moves down by the
                                // previous row's height plus rowSpace.
                                tempY += beforeHeight + _rowSpace;//总行数累计

                                // For text that will wrap, beforeHeight takes this item's height
                                // and height doubles it (18 becomes 36), so the page check below
                                // reserves two lines.
                                if (tempIsWrap == 1 && tempIsLineHead != 0)
                                {
                                    beforeHeight = height;
                                    height += beforeHeight;

                                }
                            }
                            else if (isLineHead == 0 && beforeIsLineHead == 1 && tempWidthLowMode == 100)//当前行非换行，上一行换行且占满整行
                            {
                                // A non-head item following a full-width (100 percent) head item
                                // starts a new row, since that row has no room left.
                                tempX = 0;
                                tempY += beforeHeight;
                            }

                            StringFormat stringFormat = new StringFormat();
                            stringFormat.Alignment = (StringAlignment)termStyle;
                            // NoWrap is set only when wrap editing is on and wrapping is off;
                            // otherwise DrawString may wrap inside the rectangle.
                            if (tempIsWrap == 0 && isEditWrap == 1)
                            {
                                stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                            }

                            if (!string.IsNullOrEmpty(_ticket.Content[i].Content))
                            {
                                if (isLineHead == 1)//换行时x坐标回到行首
                                {
                                    tempX = 0;
                                    // The page check runs only at row heads. For example, tempY
                                    // 1050, height 36 and rowSpace 3 reach 1083, which exceeds a
                                    // paperHeight of 1080, so the page breaks.
                                    if (tempY + height - _rowSpace > paperHeight)
                                    {
                                        // A marker line is drawn in the space that did not fit.
                                        // curIndex keeps this item, and the next page starts with
                                        // it at the top.
                                        e.Graphics.DrawString("===下一页===", font, Brushes.Black,
                                            new RectangleF(tempX, tempY, curContentWidth, height), stringFormat);
                                        e.HasMorePages = true;
                                        curIndex = i;
                                        return;
                                    }
                                    else
                                    {
                                        e.HasMorePages = false;
                                    }
                                }

                                // drawAutoHeighString draws the text, wrapping it when needed, and
                                // replaces height with the height actually drawn.
                                GetInstance().drawAutoHeighString(curTag, font, tempX, tempY, curContentWidth, out height, e.Graphics, stringFormat);
                                tempX += curContentWidth;

                                tempWidthLowMode = _ticket.Content[i].WidthPercent;
                                // Within a row, beforeHeight keeps the tallest item; for example,
                                // heights 18 then 36 leave 36. A head item, or text after a line
                                // or logo, resets it to this item's height.
                                if (tempType == 0 && isLineHead == 0)
                                {
                                    if (height >= beforeHeight)
                                    {
                                        beforeHeight = height;
                                    }
                                }
                                else
                                {
                                    beforeHeight = height;
                                }
                            }
                        }

                        beforeIsLineHead = isLineHead;
                        tempType = 0;
                    }
                }
                else if (_ticket.Content[i].Type == TICKETCONTENTTYPE.Line)
                {
                    tempX = 0;
                    // A Line item always starts at the left edge below the previous row and spans
                    // the full paper width. It then counts as 4 units high.
                    tempY += beforeHeight;
                    e.Graphics.DrawLine(lingPen, (float)tempX, (float)tempY, (float)(tempX + paperWidth), (float)tempY);

                    beforeHeight = 4;
                    tempType = 1;
                }
                else if (_ticket.Content[i].Type == TICKETCONTENTTYPE.Logo)
                {
                    // A logo prints unless its content is the upload placeholder text. TOPLOGO and
                    // BOTTOMLOGO also print when the TicketLogo and TicketFooterLogo switches are
                    // on, and any logo with IsPrint 1 prints.
                    if ((String.IsNullOrEmpty(_ticket.Content[i].Content) || _ticket.Content[i].Content != "请上传图片") && (((strTag.Contains("TOPLOGO") && DrasaRia.Common.CommonParam.GetInstance().TicketLogo || (strTag.Contains("BOTTOMLOGO") && DrasaRia.Common.CommonParam.GetInstance().TicketFooterLogo) || isPrint == 1))))
                    {
                        tempX = 0;
                        // The file name is the item's Name under Img\PrintImage in the startup
                        // folder. An absent file draws nothing but still sets tempType to 2.
                        string imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + strTag;
                        System.Drawing.Image logoImg = null;
                        if (System.IO.File.Exists(imgPath))
                        {
                            if (DrasaRia.Common.CommonParam.GetInstance().OpenBinaryPrint == "1")
                            {
                                // A BinaryValue that parses to 0 falls back to a threshold of 200.
                                int valueData = DataParse.GetInt(DrasaRia.Common.CommonParam.GetInstance().BinaryValue) == 0 ? 200 : DataParse.GetInt(DrasaRia.Common.CommonParam.GetInstance().BinaryValue);
                                logoImg = ConvertToBinary(imgPath, valueData);

                                // This cap is replaced by the scaled logoHeight after drawing, so
                                // it only matters until then.
                                height = logoImg.Height > paperWidthLowMode ? paperWidthLowMode : logoImg.Height;
                                if (beforeHeight != 0)
                                    tempY += beforeHeight + _rowSpace;
                                int logoWidth = 0;
                                int logoHeight = 0;
                                // Logos over 300 in either side shrink to fit both the paper width
                                // and the height cap. For example, 600×300 on 280-wide paper with
                                // cap 200 gives min(0.467, 0.667) = 0.467, so 280×140.
                                if (logoImg.Width > 300 || logoImg.Height > 300)
                                {
                                    float scalingRatio = Math.Min(paperWidth / logoImg.Width, (float)paperWidthLowMode / logoImg.Height);
                                    logoWidth = (int)(logoImg.Width * scalingRatio);
                                    logoHeight = (int)(logoImg.Height * scalingRatio);


                                }
                                else
                                {
                                    logoWidth = logoImg.Width;
                                    logoHeight = logoImg.Height;
                                }
                                // Centered only when narrower than the paper. A logo exactly as
                                // wide as the paper stays at x 0.
                                if (paperWidth - logoWidth > 0)
                                    tempX = (paperWidth - logoWidth) / 2;

                                e.Graphics.DrawImage(logoImg, tempX, tempY, logoWidth, logoHeight);
                                height = logoHeight;
                                // The next item is placed one rowSpace below the logo, plus the
                                // rowSpace added at its own step.
                                beforeHeight = height + _rowSpace;
                                logoImg.Dispose();
                            }
                            else
                            {

                                // Without binary mode, the image is stretched to the full paper
                                // width at its own height, capped as above.
                                logoImg = System.Drawing.Image.FromFile(imgPath);
                                height = logoImg.Height > paperWidthLowMode ? paperWidthLowMode : logoImg.Height;
                                if (beforeHeight != 0)
                                {
                                    tempY += beforeHeight + _rowSpace;
                                }
                                e.Graphics.DrawImage(logoImg, tempX, tempY, paperWidth, height);
                                beforeHeight = height + _rowSpace;
                                logoImg.Dispose();
                            }
                        }
                        tempType = 2;
                    }
                }
                else if (_ticket.Content[i].Type == TICKETCONTENTTYPE.Barcode)
                {
                    if (!string.IsNullOrEmpty(_ticket.Content[i].Content) && isPrint == 1)
                    {
                        tempX = 0;
                        System.Drawing.Image barcodeImg = null;
                        int barCodeWidth = Convert.ToInt32(_ticket.Content[i].WidthPercent * paperWidth / 100);
                        int barCodeHeight = _ticket.Content[i].HeightPercent == 0 ? 0 : Convert.ToInt32(_ticket.Content[i].HeightPercent * paperHeight / 100);

                        // The two placeholder captions are replaced on the ticket itself by a
                        // fixed numeric string, so a sample barcode can be encoded; the change
                        // remains after printing.
                        if (_ticket.Content[i].Content == "销售单条码")
                        {
                            _ticket.Content[i].Content = "0000000000001";
                        }
                        if (_ticket.Content[i].Content == "订单条码")
                        {
                            _ticket.Content[i].Content = "0000000000001";
                        }
                        // The generated image is then stretched to full paper width at its own
                        // pixel height.
                        barcodeImg = DrasaRiaBarcode.GetInstance().Get3DBarcode(_ticket.Content[i].Content, 189, 30, true);
                        height = barcodeImg.Height;
                        if (beforeHeight != 0)
                        {
                            tempY += beforeHeight + _rowSpace;
                        }
                        e.Graphics.DrawImage(barcodeImg, tempX, tempY, paperWidth, height);

                        beforeHeight = height;
                    }
                }
                else if (_ticket.Content[i].Type == TICKETCONTENTTYPE.Qrcode && isPrint == 1)
                {
                    // A QR code is drawn 80 by 80 at X 54 below the previous item, and
                    // beforeHeight takes its height for whatever follows.
                    if (beforeHeight != 0)
                    {
                        tempY += beforeHeight + _rowSpace;
                    }
                    string contentStr = _ticket.Content[i].Content;
                    tempY += drawQRCodeImage(contentStr, 54, DataParse.GetInt(tempY), 80, 80, e.Graphics, out beforeHeight);
                }
            }

            // The invoice QR is added after all content on the page that finishes the loop.
            if (this._printInvoiceURL != null && !String.IsNullOrEmpty(this._printInvoiceURL.InvoiceUrl))
            {

                tempY += beforeHeight;


                // A 150×140 QR of InvoiceUrl, also saved as a bmp named after Salesid. The caption
                // is drawn 135 units below the QR's top.
                System.Drawing.Image imageOpen = GetSalesPayBitmapPath(this._printInvoiceURL.Salesid, 150, 140, this._printInvoiceURL.InvoiceUrl);


                e.Graphics.DrawImage(imageOpen, 10f, tempY);

                font = new Font("宋体", 10f, FontStyle.Bold);

                e.Graphics.DrawString("使用微信扫码即可开票", font, Brushes.Black, 20f, tempY + 135f);

                // Ends the job here, so the invoice block is always on the last page.
                e.HasMorePages = false;
                imageOpen.Dispose();
            }

            if (this._footerBlankRow > 0)
            {
                float labelRows = 10;


                // Feeds extra paper by drawing a single dot far below the content. For example, 3
                // blank rows place it 30 units down in a 30-high box.
                float drawWidth = _footerBlankRow * labelRows;

                e.Graphics.DrawString(".    ", new Font("宋体", 7), Brushes.Black,
                    new RectangleF(tempX, tempY + drawWidth, paperWidth, drawWidth));
            }

        }

        /// <summary>
        /// Reads an image file, thresholds it to pure black and white in a new 32-bit bitmap, and
        /// marks that bitmap as 300 DPI. Any exception returns null.
        /// </summary>
        private Bitmap ConvertToBinary(string imagePath, int threshold = 200)
        {
            try
            {
                // 读取原始图像
                Bitmap original = new Bitmap(imagePath);

                // 创建新的灰度图像
                Bitmap grayscale = new Bitmap(original.Width, original.Height);

                BitmapData originalData = original.LockBits(
                    new Rectangle(0, 0, original.Width, original.Height),
                    ImageLockMode.ReadOnly,
                    PixelFormat.Format32bppArgb);

                BitmapData grayscaleData = grayscale.LockBits(
                    new Rectangle(0, 0, grayscale.Width, grayscale.Height),
                    ImageLockMode.WriteOnly,
                    PixelFormat.Format32bppArgb);

                IntPtr originalPtr = originalData.Scan0;
                IntPtr grayscalePtr = grayscaleData.Scan0;

                byte[] originalBytes = new byte[originalData.Stride * originalData.Height];
                byte[] grayscaleBytes = new byte[grayscaleData.Stride * grayscaleData.Height];

                Marshal.Copy(originalPtr, originalBytes, 0, originalBytes.Length);

                // 将彩色图像转换为黑白图像
                for (int y = 0; y < original.Height; y++)
                {
                    for (int x = 0; x < original.Width; x++)
                    {
                        // Both bitmaps have the same width and 32bpp format, so their strides
                        // match and one index serves both buffers.
                        int index = y * originalData.Stride + x * 4;

                        byte blue = originalBytes[index];
                        byte green = originalBytes[index + 1];
                        byte red = originalBytes[index + 2];

                        // 使用亮度值进行灰度转换
                        int grayscaleValue = (int)(red * 0.3 + green * 0.59 + blue * 0.11);

                        // 将像素值设置为0（黑色）或255（白色）

                        byte binaryValue = (byte)(grayscaleValue > threshold ? 255 : 0);

                        // Only gray above the threshold becomes white. For example, RGB
                        // 200,200,200 gives 60+118+22 = 200, which is black at the default
                        // threshold.
                        grayscaleBytes[index] = binaryValue;      // Blue
                        grayscaleBytes[index + 1] = binaryValue;  // Green
                        grayscaleBytes[index + 2] = binaryValue;  // Red
                        // Alpha is forced to 255, so transparent areas of the source become opaque
                        // black or white depending on their color bytes.
                        grayscaleBytes[index + 3] = 255;         // Alpha
                    }
                }

                Marshal.Copy(grayscaleBytes, 0, grayscalePtr, grayscaleBytes.Length);

                original.UnlockBits(originalData);
                grayscale.UnlockBits(grayscaleData);

                // Only the resolution metadata changes; drawTicket draws the result at an explicit
                // size.
                grayscale.SetResolution(300f, 300f);

                return grayscale;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 根据位置打印，不按行打印
        /// </summary>
        private void drawTicketByPosition(PrinterSettings ps, PrintPageEventArgs e)
        {
            // Draws labels from _tickets in one of three modes. Column mode (isPrintType with more
            // than one column) places labels side by side. Grid mode (isPrintType false) fills a
            // sheet using template and INI offsets. The rest prints one label per page. Each mode
            // sets HasMorePages and advances curIndex so the next PrintPage call continues with
            // the next ticket.
            int isLineHead = 0;
            int fontSize = 0;
            int termStyle = 0;
            int tempIsWrap = 0;
            int isPrint = 0;
            int pX = 0;
            int pY = 0;
            string strTag;
            string tmpStr;
            float tempX = 0;
            float tempY = 0;
            float tempHeight1 = 0;
            float tempHeight2 = 0;
            Font font;

            float beforeHeight1 = 0;
            float tempHeight = 0;
            int beforeIsLineHead = 0;
            int beforeIsFixedLine = 0;
            int tempWidthLowMode = 0;
            int pWidth;
            int pHeight;
            int tempX1 = 0;
            if (ps.DefaultPageSettings.PrintableArea.Height == 0)
            {
                // Mono leaves PrintableArea empty, and its libgdiplus places rectangle text in points
                // but clips it in the page unit: draw in points, scaled to the hundredths of an inch
                // the label positions are in. Mono's page Graphics keeps the last page's transform:
                // reset it, so each page is drawn at the same size.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ResetTransform();
                // With this scale, positions given in hundredths of an inch land at the same place
                // as on Windows; for example, 100 becomes 72 points.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }

            //特殊打印机类型
            if (this.isPrintType == true && this.columnNumber > 1)
            {
                for (int p = curIndex; p < _tickets.Count;)//行
                {
                    //第一行与相邻行的左边距
                    tempX1 = PrinterUnitConvert.Convert(((((lableWidth) * 10) * (p % columnNumber)) + (columnClearanc * 10) * (p % columnNumber)), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                    // (p + 1) % columnNumber is 1 for the first column. With 3 columns, tickets 0,
                    // 3 and 6 take the else branch without an offset, and the others use tempX1.
                    if ((p + 1) % columnNumber != 1)
                    {
                        //开始打印标签
                        for (int i = 0; i < _tickets[p].ContentPrinter.Count; i++)//内容
                        {
                            TicketContent content = _tickets[p].ContentPrinter[i];
                            strTag = content.Name;
                            isPrint = content.IsPrint;
                            pWidth = content.WidthPercent;
                            pHeight = content.HeightPercent;
                            // The column offset is added to every X. For example, column 1 of 40
                            // mm labels with 2 mm clearance is 420 tenths of a millimetre, about
                            // 165 hundredths of an inch.
                            pX = (int)content.X + tempX1;//pX X坐标（文本，图片，二维码，条码）
                            pY = (int)content.Y;//pY Y坐标

                            // Items with empty content are skipped, except those named TOPLOGO or
                            // BOTTOMLOGO, which draw from their image files.
                            if (!string.IsNullOrEmpty(content.Content) || (strTag == "TOPLOGO" || strTag == "BOTTOMLOGO"))//判断内容是否存在，图片与二维码条码
                            {
                                //为文本打印时
                                if (content.Type == TICKETCONTENTTYPE.Text)
                                {
                                    if (content.FixedMode != 2 && isPrint == 1)
                                    {
                                        tmpStr = content.Content;
                                        if (!String.IsNullOrEmpty(tmpStr))
                                        {
                                            fontSize = content.FontSize;
                                            termStyle = content.TextAlign;
                                            tempHeight1 = pWidth;
                                            tempIsWrap = content.IsWrap;
                                            isLineHead = content.IsLineHead;
                                            if (content.IsBold == 1)
                                            {
                                                font = new Font(_fontType, fontSize, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                font = new Font(_fontType, fontSize);
                                            }
                                            tempHeight2 = font.Height;

                                            // tempX, tempY and tempHeight track a flow cursor
                                            // between items; the text itself is drawn at pX and pY
                                            // from the template.
                                            if (isLineHead == 1)
                                            {
                                                tempX = 0;
                                                tempY += tempHeight;
                                            }
                                            else if (isLineHead == 0 && beforeIsLineHead == 1)
                                            {
                                                if (beforeIsFixedLine == 0)
                                                {
                                                    tempX = 0;
                                                    tempHeight1 += beforeHeight1;
                                                    tempY += tempHeight;
                                                }
                                                else if (beforeIsFixedLine == 1 && tempWidthLowMode == 100)
                                                {
                                                    tempX = 0;
                                                    tempY += tempHeight;
                                                }
                                            }


                                            StringFormat stringFormat2 = new StringFormat();
                                            stringFormat2.Alignment = (StringAlignment)termStyle;
                                            // Text is centered vertically in its box, and
                                            // horizontally by TextAlign cast to StringAlignment (0
                                            // near, 1 center, 2 far).
                                            stringFormat2.LineAlignment = StringAlignment.Center;
                                            if (tempIsWrap == 0)
                                            {
                                                stringFormat2.FormatFlags = StringFormatFlags.NoWrap;
                                            }


                                            if (isPrint == 1 && !string.IsNullOrEmpty(content.Content))
                                            {
                                                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                                                // Width 0 becomes 100 and height 0 the font height,
                                                // so a box of unset size still shows one line.
                                                e.Graphics.DrawString(tmpStr, font, Brushes.Black,
                                                    new RectangleF(pX + _pixelLeftMargin,
                                                    pY + _pixelTopMargin, pWidth == 0 ? 100 : pWidth, (int)(pHeight == 0 ? tempHeight2 : pHeight)), stringFormat2);
                                                //X向量累加
                                                tempX += tempHeight1;
                                                tempHeight = (int)(pHeight == 0 ? tempHeight2 : pHeight);
                                                beforeHeight1 = tempHeight1;
                                                tempWidthLowMode = pWidth;
                                            }
                                        }
                                        beforeIsFixedLine = isPrint;
                                        beforeIsLineHead = isLineHead;
                                    }
                                }
                                //为条码时打印
                                else if (content.Type == TICKETCONTENTTYPE.Barcode)
                                {
                                    if (isPrint == 1)//条码，isPrint为1打印
                                    {
                                        // Barcodes with no size in the template are drawn 130×60.
                                        pWidth = pWidth == 0 ? 130 : pWidth;
                                        pHeight = pHeight == 0 ? 60 : pHeight;
                                        tmpStr = content.Content;
                                        //IsWrap为1时条码旋转90度
                                        string tempIswrap1 = content.IsWrap == 1 ? "90" : "0";
                                        tempY = drawBarcodeImage(tmpStr, pX, pY, pWidth, pHeight, _bARCODETYPE, e.Graphics, tempIswrap1, out tempHeight);
                                    }

                                }
                                //为二维码时打印
                                else if (content.Type == TICKETCONTENTTYPE.Qrcode && isPrint == 1)
                                {
                                    tmpStr = content.Content;
                                    tempY = drawQRCodeImage(tmpStr, pX, pY, pWidth, pHeight, e.Graphics, out tempHeight);

                                }
                                else if (content.Type == TICKETCONTENTTYPE.Logo)
                                {
                                    if (String.IsNullOrEmpty(content.Content) || content.Content != "请上传图片")
                                    {
                                        if (isPrint == 1)
                                        {
                                            // Logos use their template position plus the column
                                            // offset; an X of 0 is moved to 2. The file name is
                                            // DocType, an underscore, then Name.
                                            tempX = (int)(content.X) + tempX1;
                                            tempY = (int)(content.Y);
                                            if (tempX == 0)
                                            {
                                                tempX = 2;
                                            }
                                            pWidth = content.WidthPercent;
                                            pHeight = content.HeightPercent;
                                            string tempFilename = Application.StartupPath + "\\Img\\PrintImage\\" + content.DocType + "_" + strTag;
                                            System.Drawing.Image img = null;
                                            if (File.Exists(tempFilename))
                                            {
                                                img = System.Drawing.Image.FromFile(tempFilename);
                                                e.Graphics.DrawImage(img, tempX, tempY, pWidth, pHeight);
                                                tempHeight = tempHeight2 + _rowSpace;
                                                img.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The last ticket ends the job right after it is drawn.
                        if (curIndex == _tickets.Count - 1)
                        {
                            e.HasMorePages = false;
                            return;
                        }
                        p = p + 1;
                        curIndex = p;
                        // With 2 columns, after ticket 1 p becomes 2, which is at least 2 and
                        // divisible by 2, so a new page starts. Otherwise the loop places the next
                        // ticket on this same page.
                        if ((curIndex) == _tickets.Count && _tickets.Count > columnNumber || p >= columnNumber && (p % columnNumber) == 0)
                        {
                            e.HasMorePages = true;
                            return;
                        }
                        else { e.HasMorePages = false; }
                    }
                    else
                    {
                        //开始打印标签
                        for (int i = 0; i < _tickets[p].ContentPrinter.Count; i++)//内容
                        {
                            TicketContent content = _tickets[p].ContentPrinter[i];
                            strTag = content.Name;
                            isPrint = content.IsPrint;
                            pWidth = content.WidthPercent;
                            pHeight = content.HeightPercent;
                            // First-column tickets use the template X without a column offset.
                            pX = (int)content.X;//pX X坐标（文本，图片，二维码，条码）
                            pY = (int)content.Y;//pY Y坐标

                            if (!string.IsNullOrEmpty(content.Content) || (strTag == "TOPLOGO" || strTag == "BOTTOMLOGO"))//判断内容是否存在，图片与二维码条码
                            {
                                //为文本打印时
                                if (content.Type == TICKETCONTENTTYPE.Text)
                                {
                                    if (content.FixedMode != 2 && isPrint == 1)
                                    {
                                        tmpStr = content.Content;
                                        if (!String.IsNullOrEmpty(tmpStr))
                                        {
                                            fontSize = content.FontSize;
                                            termStyle = content.TextAlign;
                                            tempHeight1 = pWidth;
                                            tempIsWrap = content.IsWrap;
                                            isLineHead = content.IsLineHead;
                                            if (content.IsBold == 1)
                                            {
                                                font = new Font(_fontType, fontSize, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                font = new Font(_fontType, fontSize);
                                            }
                                            tempHeight2 = font.Height;

                                            if (isLineHead == 1)
                                            {
                                                tempX = 0;
                                                tempY += tempHeight;
                                            }
                                            else if (isLineHead == 0 && beforeIsLineHead == 1)
                                            {
                                                if (beforeIsFixedLine == 0)
                                                {
                                                    tempX = 0;
                                                    tempHeight1 += beforeHeight1;
                                                    tempY += tempHeight;
                                                }
                                                else if (beforeIsFixedLine == 1 && tempWidthLowMode == 100)
                                                {
                                                    tempX = 0;
                                                    tempY += tempHeight;
                                                }
                                            }


                                            StringFormat stringFormat2 = new StringFormat();
                                            stringFormat2.Alignment = (StringAlignment)termStyle;
                                            stringFormat2.LineAlignment = StringAlignment.Center;
                                            if (tempIsWrap == 0)
                                            {
                                                stringFormat2.FormatFlags = StringFormatFlags.NoWrap;
                                            }


                                            if (isPrint == 1 && !string.IsNullOrEmpty(content.Content))
                                            {
                                                e.Graphics.DrawString(tmpStr, font, Brushes.Black,
                                                    new RectangleF(pX + _pixelLeftMargin,
                                                    pY + _pixelTopMargin, pWidth == 0 ? 100 : pWidth, (int)(pHeight == 0 ? tempHeight2 : pHeight)), stringFormat2);
                                                //X向量累加
                                                tempX += tempHeight1;
                                                tempHeight = (int)(pHeight == 0 ? tempHeight2 : pHeight);
                                                beforeHeight1 = tempHeight1;
                                                tempWidthLowMode = pWidth;
                                            }
                                        }
                                        beforeIsFixedLine = isPrint;
                                        beforeIsLineHead = isLineHead;
                                    }
                                }
                                //为条码时打印
                                else if (content.Type == TICKETCONTENTTYPE.Barcode)
                                {
                                    if (isPrint == 1)//条码，isPrint为1打印
                                    {
                                        pWidth = pWidth == 0 ? 130 : pWidth;
                                        pHeight = pHeight == 0 ? 60 : pHeight;
                                        tmpStr = content.Content;
                                        //IsWrap为1时条码旋转90度
                                        string tempIswrap1 = content.IsWrap == 1 ? "90" : "0";
                                        tempY = drawBarcodeImage(tmpStr, pX, pY, pWidth, pHeight, _bARCODETYPE, e.Graphics, tempIswrap1, out tempHeight);
                                    }

                                }
                                //为二维码时打印
                                else if (content.Type == TICKETCONTENTTYPE.Qrcode && isPrint == 1)
                                {
                                    tmpStr = content.Content;
                                    tempY = drawQRCodeImage(tmpStr, pX, pY, pWidth, pHeight, e.Graphics, out tempHeight);

                                }
                                else if (content.Type == TICKETCONTENTTYPE.Logo)
                                {
                                    if (String.IsNullOrEmpty(content.Content) || content.Content != "请上传图片")
                                    {
                                        if (isPrint == 1)
                                        {
                                            tempX = (int)(content.X);
                                            tempY = (int)(content.Y);
                                            if (tempX == 0)
                                            {
                                                tempX = 2;
                                            }
                                            pWidth = content.WidthPercent;
                                            pHeight = content.HeightPercent;
                                            string tempFilename = Application.StartupPath + "\\Img\\PrintImage\\" + content.DocType + "_" + strTag;
                                            System.Drawing.Image img = null;
                                            if (File.Exists(tempFilename))
                                            {
                                                img = System.Drawing.Image.FromFile(tempFilename);
                                                e.Graphics.DrawImage(img, tempX, tempY, pWidth, pHeight);
                                                tempHeight = tempHeight2 + _rowSpace;
                                                img.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // In test mode with several columns, the first ticket is drawn again in
                        // each remaining column, and the job ends after this page.
                        if (isTest == 1 && columnNumber > 1)
                        {
                            //测试打印时将第一个标签复制到同一行的其余列
                            p = 0;
                            for (int k = 0; k < columnNumber - 1; k++)
                            {
                                int lable_width = lableWidth;
                                // Column k+1 is shifted by k+1 label widths plus clearances; for
                                // example, with 40 mm labels and 2 mm clearance, column 2 is about
                                // 331 hundredths of an inch.
                                int columnOffset = PrinterUnitConvert.Convert(((((lable_width) * 10) * (k + 1)) + (columnClearanc * 10) * (k + 1)), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);

                                //开始打印标签
                                for (int i = 0; i < _tickets[p].Content.Count; i++)//内容
                                {
                                    TicketContent content = _tickets[p].ContentPrinter[i];
                                    strTag = content.Name;
                                    isPrint = content.IsPrint;
                                    pWidth = content.WidthPercent;
                                    pHeight = content.HeightPercent;
                                    pX = (int)content.X + columnOffset;//pX X坐标（文本，图片，二维码，条码）
                                    pY = (int)content.Y;//pY Y坐标

                                    if (content.Type == TICKETCONTENTTYPE.Text)
                                    {
                                        if (content.FixedMode != 2 && isPrint == 1)
                                        {
                                            tmpStr = content.Content;
                                            if (!String.IsNullOrEmpty(tmpStr))
                                            {
                                                fontSize = content.FontSize;
                                                termStyle = content.TextAlign;
                                                tempHeight1 = pWidth;
                                                tempIsWrap = content.IsWrap;
                                                isLineHead = content.IsLineHead;
                                                if (content.IsBold == 1)
                                                {
                                                    font = new Font(_fontType, fontSize, FontStyle.Bold);
                                                }
                                                else
                                                {
                                                    font = new Font(_fontType, fontSize);
                                                }
                                                tempHeight2 = font.Height;

                                                if (isLineHead == 1)
                                                {
                                                    tempX = 0;
                                                    tempY += tempHeight;
                                                }
                                                else if (isLineHead == 0 && beforeIsLineHead == 1)
                                                {
                                                    if (beforeIsFixedLine == 0)
                                                    {
                                                        tempX = 0;
                                                        tempHeight1 += beforeHeight1;
                                                        tempY += tempHeight;
                                                    }
                                                    else if (beforeIsFixedLine == 1 && tempWidthLowMode == 100)
                                                    {
                                                        tempX = 0;
                                                        tempY += tempHeight;
                                                    }
                                                }


                                                StringFormat stringFormat2 = new StringFormat();
                                                stringFormat2.Alignment = (StringAlignment)termStyle;
                                                stringFormat2.LineAlignment = StringAlignment.Center;
                                                if (tempIsWrap == 0)
                                                {
                                                    stringFormat2.FormatFlags = StringFormatFlags.NoWrap;
                                                }


                                                if (isPrint == 1 && !string.IsNullOrEmpty(content.Content))
                                                {
                                                    e.Graphics.DrawString(tmpStr, font, Brushes.Black,
                                                        new RectangleF(pX + _pixelLeftMargin,
                                                        pY + _pixelTopMargin, pWidth == 0 ? 100 : pWidth, (int)(pHeight == 0 ? tempHeight2 : pHeight)), stringFormat2);
                                                    //X向量累加
                                                    tempX += tempHeight1;
                                                    tempHeight = (int)(pHeight == 0 ? tempHeight2 : pHeight);
                                                    beforeHeight1 = tempHeight1;
                                                    tempWidthLowMode = pWidth;
                                                }
                                            }
                                            beforeIsFixedLine = isPrint;
                                            beforeIsLineHead = isLineHead;
                                        }
                                    }
                                    //为条码时打印
                                    else if (content.Type == TICKETCONTENTTYPE.Barcode)
                                    {
                                        if (!string.IsNullOrEmpty(content.Content) && isPrint == 1)//条码，isPrint为1打印
                                        {
                                            pWidth = pWidth == 0 ? 130 : pWidth;
                                            pHeight = pHeight == 0 ? 60 : pHeight;
                                            tmpStr = content.Content;
                                            //IsWrap为1时条码旋转90度
                                            string tempIswrap1 = content.IsWrap == 1 ? "90" : "0";
                                            tempY = drawBarcodeImage(tmpStr, pX, pY, pWidth, pHeight, _bARCODETYPE, e.Graphics, tempIswrap1, out tempHeight);
                                        }

                                    }
                                    else if (content.Type == TICKETCONTENTTYPE.Logo)
                                    {
                                        if (String.IsNullOrEmpty(content.Content) || content.Content != "请上传图片")
                                        {
                                            if (isPrint == 1)
                                            {
                                                tempX = (int)(content.X) + columnOffset;
                                                tempY = (int)(content.Y);
                                                if (tempX == 0)
                                                {
                                                    tempX = 2;
                                                }
                                                pWidth = content.WidthPercent;
                                                pHeight = content.HeightPercent;
                                                string tempFilename = Application.StartupPath + "\\Img\\PrintImage\\" + content.DocType + "_" + strTag;
                                                System.Drawing.Image img = null;
                                                if (File.Exists(tempFilename))
                                                {
                                                    img = System.Drawing.Image.FromFile(tempFilename);
                                                    e.Graphics.DrawImage(img, tempX, tempY, pWidth, pHeight);
                                                    tempHeight = tempHeight2 + _rowSpace;
                                                    img.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            e.HasMorePages = false;
                            return;
                        }
                        // After a first-column ticket, the loop continues on this page unless that
                        // ticket was the last one.
                        if (curIndex == _tickets.Count - 1)
                        {
                            e.HasMorePages = false;
                            return;
                        }
                        p = p + 1;
                        curIndex = p;
                        if ((curIndex) == _tickets.Count && _tickets.Count > columnNumber)
                        {
                            e.HasMorePages = true;
                            return;
                        }
                        else { e.HasMorePages = false; }
                    }
                }
                return;
            }

            // Sheet grid mode: labelsPerRow labels across and CodeOffset_X rows down per page.
            // Each ticket is placed at the start offset plus its column and row offsets.
            if (this.isPrintType == false)
            {
                #region 图片打印
                int nNum = 0;
                string tempLabelName = CurSelectTagTemplate; //界面上选择的标签模板
                #region 打印设置
                int printTagWidth = 0;
                int printTagHeigth = 0;
                // TagRows feeds printTagWidth, used as rows per page, and TagCols feeds
                // printTagHeigth, used as labels per row. A 0 from either falls back to the INI
                // value. A dictionary without "SHOPNAME" throws here.
                printTagWidth = DataParse.GetInt(PTemplateManager.GetInstance().dictTagTemplate["SHOPNAME"].TagRows);

                printTagHeigth = DataParse.GetInt(PTemplateManager.GetInstance().dictTagTemplate["SHOPNAME"].TagCols);

                int labelsPerRow = printTagHeigth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAGS.ToString())) : printTagHeigth;
                int CodeOffset_X = printTagWidth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ROW.ToString())) : printTagWidth;

                // Start offsets in millimetres from the INI POS section; the template branches
                // below replace them with their own keys.
                int startX = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.COL.ToString()));
                int startY = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_VSTARTPOSTOP.ToString()));

                #region 打印偏移量选择
                // Each of T1, T2 and T99 reads its own INI keys for all four values; any other
                // template keeps the defaults above.
                if (tempLabelName == "T1")
                {
                    labelsPerRow = printTagHeigth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_T1.ToString())) : printTagHeigth;
                    CodeOffset_X = printTagWidth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ROW_T1.ToString())) : printTagWidth;

                    startX = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.COL_T1.ToString()));
                    startY = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_VSTARTPOSTOP_T1.ToString()));

                }
                if (tempLabelName == "T2")
                {
                    labelsPerRow = printTagHeigth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_T2.ToString())) : printTagHeigth;
                    CodeOffset_X = printTagWidth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ROW_T2.ToString())) : printTagWidth;

                    startX = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.COL_T2.ToString()));
                    startY = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_VSTARTPOSTOP_T2.ToString()));


                }
                if (tempLabelName == "T99")
                {
                    labelsPerRow = printTagHeigth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_T99.ToString())) : printTagHeigth;
                    CodeOffset_X = printTagWidth == 0 ? DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ROW_T99.ToString())) : printTagWidth;

                    startX = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.COL_T99.ToString()));
                    startY = DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.TAG_VSTARTPOSTOP_T99.ToString()));

                }
                #endregion

                #endregion


                // Millimetres to hundredths of an inch; for example, startX 5 is 50 tenths of a
                // millimetre, about 20.
                int offsetX = PrinterUnitConvert.Convert(startX * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                int offsetY = PrinterUnitConvert.Convert(startY * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);

                // Zero is raised to 1, so the modulo below never divides by zero and a page holds
                // at least one row.
                if (labelsPerRow == 0) { labelsPerRow = 1; }
                if (CodeOffset_X == 0) { CodeOffset_X = 1; }

                int totalRowNum = 0;//当前页已打印行数
                int columnNum = 0;
                int isTornCodeHeight = 0;
                int horizonGap = 0;
                for (int p = curIndex; p < _tickets.Count;)//行
                {

                    // The column offset uses lableWidth without clearance. For example, column 2
                    // of 40 mm labels is 800 tenths, about 315 hundredths of an inch; the row
                    // offset is the same, using lableHeight.
                    horizonGap = PrinterUnitConvert.Convert((lableWidth * 10 * columnNum), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                    isTornCodeHeight = PrinterUnitConvert.Convert((lableHeight * 10 * totalRowNum), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);

                    var tempSort = _tickets[p].ContentPrinter;
                    //按Y坐标排序
                    tempSort = tempSort.FindAll(c => c.IsPrint == 1).OrderBy(c => c.Y).ToList();
                    //条码后置
                    tempSort = tempSort.OrderBy(c => c.Type == TICKETCONTENTTYPE.Barcode).ToList();

                    for (int i = 0; tempSort != null && i < tempSort.Count; i++)//内容
                    {
                        TicketContent content = tempSort[i];
                        strTag = content.Name;
                        isPrint = content.IsPrint;
                        pWidth = content.WidthPercent;
                        pHeight = content.HeightPercent;
                        pX = offsetX + (int)content.X + horizonGap;//pX X坐标（文本，图片，二维码，条码）
                        pY = offsetY + (int)content.Y + isTornCodeHeight;//pY Y坐标
                        pY = pY + nNum;
                        if (pY != 0) { pY = pY - 5; } //解决激光打印空白问题

                        if (!string.IsNullOrEmpty(content.Content) || (strTag == "TOPLOGO" || strTag == "BOTTOMLOGO"))//判断内容是否存在，图片与二维码条码
                        {
                            //为文本打印时
                            if (content.Type == TICKETCONTENTTYPE.Text)
                            {
                                if (content.FixedMode != 2 && isPrint == 1)
                                {
                                    tmpStr = content.Content;
                                    if (!String.IsNullOrEmpty(tmpStr))
                                    {
                                        fontSize = content.FontSize;
                                        termStyle = content.TextAlign;
                                        tempHeight1 = pWidth;
                                        tempIsWrap = content.IsWrap;
                                        isLineHead = content.IsLineHead;
                                        if (content.IsBold == 1)
                                        {
                                            font = new Font(_fontType, fontSize, FontStyle.Bold);
                                        }
                                        else
                                        {
                                            font = new Font(_fontType, fontSize);
                                        }
                                        tempHeight2 = font.Height;

                                        if (isLineHead == 1)
                                        {
                                            tempX = 0;
                                            tempY += tempHeight;


                                        }
                                        else if (isLineHead == 0 && beforeIsLineHead == 1)
                                        {
                                            if (beforeIsFixedLine == 0)
                                            {
                                                tempX = 0;
                                                tempHeight1 += beforeHeight1;
                                                tempY += tempHeight;
                                            }
                                            else if (beforeIsFixedLine == 1 && tempWidthLowMode == 100)
                                            {
                                                tempX = 0;
                                                tempY += tempHeight;

                                            }
                                        }
                                        StringFormat stringFormat2 = new StringFormat();
                                        stringFormat2.Alignment = (StringAlignment)termStyle;
                                        stringFormat2.LineAlignment = StringAlignment.Center;

                                        if (isPrint == 1 && !string.IsNullOrEmpty(content.Content))
                                        {
                                            pWidth = pWidth == 0 ? 100 : pWidth;
                                            // Lines from Utils.WrapString are stacked one font
                                            // height apart, ignoring pHeight. For example, 3 lines
                                            // of a 14-high font take 42 units below pY.
                                            if (tempIsWrap == 1)
                                            {
                                                //按宽度拆分成多行打印
                                                List<string> rowWords = Utils.WrapString(tmpStr, pWidth, font, e.Graphics);
                                                for (int j = 0; j < rowWords.Count; ++j)
                                                {
                                                    e.Graphics.DrawString(rowWords[j], font, Brushes.Black,
                                                    new RectangleF(pX + _pixelLeftMargin,
                                                        pY + _pixelTopMargin + j * tempHeight2, pWidth, (float)(tempHeight2)), stringFormat2);
                                                }
                                            }
                                            else
                                            {
                                                // Text that does not wrap is clipped to its box on
                                                // one line.
                                                stringFormat2.FormatFlags = StringFormatFlags.NoWrap;
                                                e.Graphics.DrawString(tmpStr, font, Brushes.Black,
                                                new RectangleF(pX + _pixelLeftMargin,
                                                pY + _pixelTopMargin, pWidth == 0 ? 100 : pWidth, (int)(pHeight == 0 ? tempHeight2 : pHeight)), stringFormat2);

                                            }
                                            //X向量累加
                                            tempX += tempHeight1;
                                            tempHeight = (int)(pHeight == 0 ? tempHeight2 : pHeight);
                                            beforeHeight1 = tempHeight1;
                                            tempWidthLowMode = pWidth;
                                        }
                                    }
                                    beforeIsFixedLine = isPrint;
                                    beforeIsLineHead = isLineHead;
                                }
                            }
                            else if (content.Type == TICKETCONTENTTYPE.Logo)
                            {
                                if ((String.IsNullOrEmpty(tempSort[i].Content) || tempSort[i].Content != "请上传图片") && isPrint == 1)
                                {
                                    // Logos use the same start, column and row offsets as text,
                                    // without the 5-unit lift applied to pY.
                                    tempX = (int)(tempSort[i].X) + offsetX + horizonGap;
                                    tempY = (int)(tempSort[i].Y) + offsetY + isTornCodeHeight;
                                    if (tempX == 0)
                                    {
                                        tempX = 2;
                                    }
                                    pWidth = content.WidthPercent;
                                    pHeight = content.HeightPercent;
                                    string tempFilename = Application.StartupPath + "\\Img\\PrintImage\\" + content.DocType + "_" + strTag;
                                    System.Drawing.Image img = null;
                                    if (File.Exists(tempFilename))
                                    {
                                        img = System.Drawing.Image.FromFile(tempFilename);
                                        e.Graphics.DrawImage(img, tempX, tempY, pWidth, pHeight);
                                        tempHeight = tempHeight2 + _rowSpace;
                                        img.Dispose();
                                    }
                                }
                            }
                            //为条码时打印
                            else if (content.Type == TICKETCONTENTTYPE.Barcode)
                            {
                                if (isPrint == 1)//条码，isPrint为1打印
                                {
                                    pWidth = pWidth == 0 ? 130 : pWidth;
                                    pHeight = pHeight == 0 ? 60 : pHeight;
                                    tmpStr = content.Content;
                                    //IsWrap为1时条码旋转90度
                                    string tempIswrap1 = content.IsWrap == 1 ? "90" : "0";
                                    tempY = drawBarcodeImage(tmpStr, pX, pY, pWidth, pHeight, _bARCODETYPE, e.Graphics, tempIswrap1, out tempHeight);
                                }

                            }
                            //为二维码时打印
                            else if (content.Type == TICKETCONTENTTYPE.Qrcode && isPrint == 1)
                            {
                                tmpStr = content.Content;
                                tempY = drawQRCodeImage(tmpStr, pX, pY, pWidth, pHeight, e.Graphics, out tempHeight);

                            }


                        }
                    }
                    //列数累加
                    columnNum++;

                    // columnNum has already moved one column right. The last ticket ends the job.
                    if (curIndex == _tickets.Count - 1)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    p = p + 1;
                    curIndex = p;
                    // curIndex counts from the first ticket of the job, and each page holds
                    // labelsPerRow × rows tickets, so the modulo marks row ends. For example, with
                    // 3 per row and 2 rows, curIndex 3 starts row 1, and 6 completes the page.
                    if ((curIndex) % labelsPerRow == 0)
                    {
                        // With one label per row and one row, every ticket gets its own page.
                        if (labelsPerRow == 1 && CodeOffset_X == 1)
                        {
                            //当一页只打印一个标签时直接换页
                            columnNum = 0;
                            totalRowNum = 0;
                            e.HasMorePages = true;
                            return;
                        }
                        columnNum = 0;
                        totalRowNum++;
                    }
                    // A full page with tickets left asks for another page; locals start again
                    // there at column 0, row 0.
                    if (totalRowNum == CodeOffset_X && curIndex < _tickets.Count)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    else { e.HasMorePages = false; }
                }
                return;

                #endregion

            }

            // Column mode with one column: each ticket is drawn on its own page.
            for (int p = curIndex; p < _tickets.Count;)//行
            {
                // Only printed items are kept; template order is preserved here, with no sorting.
                List<TicketContent> printContents = _tickets[p].ContentPrinter.FindAll(c => c.IsPrint == 1);
                for (int i = 0; printContents != null && i < printContents.Count; i++)//内容
                {
                    TicketContent content = printContents[i];
                    strTag = content.Name;
                    isPrint = content.IsPrint;
                    pWidth = content.WidthPercent;
                    pHeight = content.HeightPercent;
                    pX = (int)content.X;//pX X坐标（文本，图片，二维码，条码）
                    pY = (int)content.Y;//pY Y坐标

                    if (!string.IsNullOrEmpty(content.Content) || (strTag == "TOPLOGO" || strTag == "BOTTOMLOGO"))//判断内容是否存在，图片与二维码条码
                    {
                        //为文本打印时
                        if (content.Type == TICKETCONTENTTYPE.Text)
                        {
                            if (content.FixedMode != 2 && isPrint == 1)
                            {
                                tmpStr = content.Content;
                                if (!String.IsNullOrEmpty(tmpStr))
                                {
                                    fontSize = content.FontSize;
                                    termStyle = content.TextAlign;
                                    tempHeight1 = pWidth;
                                    tempIsWrap = content.IsWrap;
                                    isLineHead = content.IsLineHead;
                                    if (content.IsBold == 1)
                                    {
                                        font = new Font(_fontType, fontSize, FontStyle.Bold);
                                    }
                                    else
                                    {
                                        font = new Font(_fontType, fontSize);
                                    }
                                    tempHeight2 = font.Height;

                                    if (isLineHead == 1)
                                    {
                                        tempX = 0;
                                        tempY += tempHeight;
                                    }
                                    else if (isLineHead == 0 && beforeIsLineHead == 1)
                                    {
                                        if (beforeIsFixedLine == 0)
                                        {
                                            tempX = 0;
                                            tempHeight1 += beforeHeight1;
                                            tempY += tempHeight;
                                        }
                                        else if (beforeIsFixedLine == 1 && tempWidthLowMode == 100)
                                        {
                                            tempX = 0;
                                            tempY += tempHeight;
                                        }
                                    }
                                    StringFormat stringFormat2 = new StringFormat();
                                    stringFormat2.Alignment = (StringAlignment)termStyle;
                                    stringFormat2.LineAlignment = StringAlignment.Center;

                                    if (isPrint == 1 && !string.IsNullOrEmpty(content.Content))
                                    {
                                        pWidth = pWidth == 0 ? 100 : pWidth;
                                        if (tempIsWrap == 1)
                                        {
                                            //按宽度拆分成多行打印
                                            List<string> rowWords = Utils.WrapString(tmpStr, pWidth, font, e.Graphics);
                                            for (int j = 0; j < rowWords.Count; ++j)
                                            {
                                                e.Graphics.DrawString(rowWords[j], font, Brushes.Black,
                                                new RectangleF(pX + _pixelLeftMargin,
                                                    pY + _pixelTopMargin + j * tempHeight2, pWidth, (float)(tempHeight2)), stringFormat2);
                                            }
                                        }
                                        else
                                        {
                                            stringFormat2.FormatFlags = StringFormatFlags.NoWrap;
                                            e.Graphics.DrawString(tmpStr, font, Brushes.Black,
                                            new RectangleF(pX + _pixelLeftMargin,
                                            pY + _pixelTopMargin, pWidth == 0 ? 100 : pWidth, (int)(pHeight == 0 ? tempHeight2 : pHeight)), stringFormat2);
                                        }
                                        //X向量累加
                                        tempX += tempHeight1;
                                        tempHeight = (int)(pHeight == 0 ? tempHeight2 : pHeight);
                                        beforeHeight1 = tempHeight1;
                                        tempWidthLowMode = pWidth;
                                    }
                                }
                                beforeIsFixedLine = isPrint;
                                beforeIsLineHead = isLineHead;
                            }
                        }
                        //为条码时打印
                        else if (content.Type == TICKETCONTENTTYPE.Barcode)
                        {
                            if (isPrint == 1)//条码，isPrint为1打印
                            {
                                pWidth = pWidth == 0 ? 130 : pWidth;
                                pHeight = pHeight == 0 ? 60 : pHeight;
                                tmpStr = content.Content;
                                //IsWrap为1时条码旋转90度
                                string tempIswrap1 = content.IsWrap == 1 ? "90" : "0";
                                tempY = drawBarcodeImage(tmpStr, pX, pY, pWidth, pHeight, _bARCODETYPE, e.Graphics, tempIswrap1, out tempHeight);
                            }
                        }
                        //为二维码时打印
                        else if (content.Type == TICKETCONTENTTYPE.Qrcode)
                        {
                            // printContents holds only IsPrint 1 items, so QR codes need no
                            // further check here.
                            tmpStr = content.Content;
                            tempY = drawQRCodeImage(tmpStr, pX, pY, pWidth, pHeight, e.Graphics, out tempHeight);
                        }
                        else if (content.Type == TICKETCONTENTTYPE.Logo)
                        {
                            if (String.IsNullOrEmpty(content.Content) || content.Content != "请上传图片")
                            {
                                if (isPrint == 1)
                                {
                                    tempX = (int)(content.X);
                                    tempY = (int)(content.Y);
                                    if (tempX == 0)
                                    {
                                        tempX = 2;
                                    }
                                    pWidth = content.WidthPercent;
                                    pHeight = content.HeightPercent;
                                    string tempFilename = Application.StartupPath + "\\Img\\PrintImage\\" + content.DocType + "_" + strTag;
                                    System.Drawing.Image img = null;
                                    if (File.Exists(tempFilename))
                                    {
                                        img = System.Drawing.Image.FromFile(tempFilename);
                                        e.Graphics.DrawImage(img, tempX, tempY, pWidth, pHeight);
                                        tempHeight = tempHeight2 + _rowSpace;
                                        img.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                if (curIndex == _tickets.Count - 1)
                {
                    e.HasMorePages = false;
                    return;
                }
                p = p + 1;
                curIndex = p;
                // A new page is requested after every ticket except the last.
                e.HasMorePages = true;
                return;
            }

        }

        /// <summary>
        /// 自动设置换行和控制字符串长度
        /// </summary>
        /// <param name="content">当前内容</param>
        /// <param name="font">字体</param>
        /// <param name="x">起始X坐标</param>
        /// <param name="y">Y起始坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">输出参数，用于计算总高度</param>
        /// <param name="graphics">绘制对象</param>
        /// <param name="stringFormat">对齐方式</param>
        private void drawAutoHeighString(string content, Font font, float x, float y, float width, out float height, Graphics graphics, StringFormat stringFormat)
        {
            var size = graphics.MeasureString(content, font);
            // Text wider than width is split by Utils.WrapString, and any piece containing "\n" is
            // split again, so embedded breaks start new lines.
            if (size.Width > width)//超出一行
            {
                List<string> temparr = new List<string>();
                // 根据每一文段的字符串长度和字体大小转换成字符串数组，再按换行符拆分
                foreach (string v2 in Utils.WrapString(content, (float)width, font, graphics))
                {
                    if (v2.Contains("\n"))// 文段为换行的
                    {
                        foreach (string v3 in v2.Split(new string[] { "\n" }, StringSplitOptions.None))
                        {
                            temparr.Add(v3);
                        }
                    }
                    else// 不换行的
                    {
                        temparr.Add(v2);
                    }
                }
                // Line height is measured from a fixed two-character sample, not from the content,
                // so every wrapped line gets the same height.
                size = graphics.MeasureString("高度", font);

                int line = 0;

                height = (int)size.Height;
                string tempStr = string.Empty;
                float tempY = 0;
                for (line = 0; line < temparr.Count; line++)
                {
                    tempStr = temparr[line];
                    tempY = y + line * height;

                    graphics.DrawString(tempStr, font, Brushes.Black,
                            new RectangleF(x, tempY, width, height), stringFormat);
                }

                // Total height is lines × line height; for example, 3 lines of 17 give 51.
                height = line * height;
            }
            else
            {
                // A single line reports its measured height truncated to a whole number.
                height = (int)size.Height;
                graphics.DrawString(content, font, Brushes.Black,
                            new RectangleF(x, y, width, height), stringFormat);
            }
        }

        /// <summary>
        /// Shrinks the font by 0.5 points up to three times to fit width; for example, 9 goes to
        /// 8.5, 8, then 7.5. If the text is still too wide, it wraps at that size. height returns
        /// the total drawn height.
        /// </summary>
        private void drawAutoFontString(string content, Font font, float x, float y, float width, out float height, Graphics graphics, StringFormat stringFormat)
        {
            SizeF sizef = new SizeF();
            sizef = graphics.MeasureString(content, font);

            var tempSize = 0f;
            int times = 0;
            while (sizef.Width > width)
            {
                tempSize = font.Size;
                font = new Font(font.FontFamily, tempSize - 0.5f);
                sizef = graphics.MeasureString(content, font);
                times++;
                if (times == 3)
                {
                    break;
                }
            }

            if (sizef.Width > width)
            {
                int line = 0;
                height = (int)sizef.Height;
                var temparr = Utils.WrapString(content, width, font, graphics);
                for (line = 0; line < temparr.Count; line++)
                {
                    // Wrapped lines are drawn without stringFormat, so they use default near
                    // alignment.
                    graphics.DrawString(temparr[line], font, Brushes.Black,
                            new RectangleF(x, y + line * height, width, height));
                }

                height = line * height;
            }
            else
            {
                height = (int)sizef.Height;
                graphics.DrawString(content, font, Brushes.Black,
                            new RectangleF(x, y, width, height), stringFormat);
            }
        }

        #region 标签打印条码获取最左边有效宽度
        /// <summary>
        /// Width of the matrix once deleteWhite has cut it down to the rectangle enclosing the set
        /// bits.
        /// </summary>
        public int GetBarCodeActualWidth(ZXing.Common.BitMatrix bitMatrix)
        {
            return deleteWhite(bitMatrix).Width;
        }
        #endregion

        /// <summary>
        /// 标签打印条码矩阵转位图
        /// </summary>
        /// <param name="bitMatrix">条码矩阵</param>
        /// <param name="srcWidth">目标宽度</param>
        /// <param name="graphics">打印绘制对象</param>
        private Bitmap convertMatrix2Bitmap(ZXing.Common.BitMatrix bitMatrix, int srcWidth, Graphics graphics)
        {
            // The white border is cut off first, so scaling works on modules alone.
            ZXing.Common.BitMatrix newBitMatrix = deleteWhite(bitMatrix);
            int width = newBitMatrix.Width;
            int height = newBitMatrix.Height;

            Bitmap barcodeBitmap = null;

            float dpiX = 203f;
            using (System.Drawing.Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = g.DpiX;//当前屏幕的DPI
            }

            // Integer ratio of printer DPI to screen DPI; for example, 600 over 96 truncates to 6.
            int graphWidth = (int)(graphics.DpiX / dpiX);//打印机dpi与屏幕dpi之比

            int[] arr = newBitMatrix.getEnclosingRectangle();
            int barcodeWidth = arr[2];

            // Pixels per module. For example, srcWidth 130, ratio 6 and a 95-module barcode give
            // 780/95 = 8. Any result of 0 is raised to 1.
            int productWidth = srcWidth * graphWidth / barcodeWidth;
            if (productWidth == 0)
                productWidth = 1;


            // The bitmap takes its resolution from graphics; each module is repeated productWidth
            // pixels across, and rows are not scaled.
            barcodeBitmap = new Bitmap(width * productWidth, height, graphics);

            for (int h = 0; h < height; h++)
            {
                for (int w = 0; w < width; w++)
                {
                    if (newBitMatrix[w, h] == true)
                    {
                        for (int n = 0; n < productWidth; n++)
                        {
                            barcodeBitmap.SetPixel(productWidth * w + n, h, Color.Black);
                        }
                    }
                    else
                    {
                        for (int n = 0; n < productWidth; n++)
                        {
                            barcodeBitmap.SetPixel(productWidth * w + n, h, Color.White);
                        }
                    }
                }
            }
            return barcodeBitmap;
        }

        /// <summary>
        /// 绘制条码
        /// </summary>
        /// <returns>返回改变的Y值</returns>
        private float drawBarcodeImage(string content, int X, int Y, int width, int height, BARCODETYPE barcodeType, Graphics graphics, string isRevolve, out float tmpContentHeight)
        {
            float retY = 0;
            int sbjHeight = 0;
            tmpContentHeight = 0;
            // A width or height of 0 becomes 60 or 30.
            width = width == 0 ? 60 : width;
            height = height == 0 ? 30 : height;
            Bitmap barcodeImg = null;
            BarcodeWriter zxWriter = new BarcodeWriter();

            // Only 13-character content uses the _bARCODETYPE field (not the barcodeType
            // argument); anything else is CODE_128.
            if (content.Length == 13)
            {
                zxWriter.Format = (BarcodeFormat)_bARCODETYPE;
            }
            else
                zxWriter.Format = BarcodeFormat.CODE_128;


            if (zxWriter.Format == BarcodeFormat.CODE_128)
            {
                var img = DrasaRiaBarcode.GetInstance().Get1DBarcodeByZXing(content, BARCODETYPE.CODE_128, width, height, _showLabel);

                // Drawn at its physical size. For example, a 760-pixel bitmap at 600 DPI is 126.7
                // hundredths of an inch wide, regardless of width.
                barcodeImg = convertMatrix2Bitmap(img, width, graphics);
                // At the bitmap's size in the hundredths of an inch of the label: libgdiplus draws a
                // bitmap placed at a point one pixel a page unit, whatever its resolution.
                graphics.DrawImage(barcodeImg, X, Y, barcodeImg.Width * 100f / barcodeImg.HorizontalResolution, barcodeImg.Height * 100f / barcodeImg.VerticalResolution);

                if (_showLabel)
                {
                    // The caption fills the bottom font height of the width×height box, centered
                    // over the bars.
                    using (Font font = new Font("Arial", 7))
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        graphics.DrawString(content, font, Brushes.Black,
                            new RectangleF(X, Y + height - font.Height, width, font.Height), sf);
                    }
                }
            }
            else
            {
                ZXing.Common.BitMatrix img = null;

                // Rotated barcodes are encoded with explicit options and painted bar by bar by
                // convertMatrix2Bitmap1; unrotated ones always use EAN_13.
                if (isRevolve == "90")
                {
                    ZXing.Common.EncodingOptions encodingOptions = new ZXing.Common.EncodingOptions();
                    encodingOptions.Width = System.Convert.ToInt32(width);
                    encodingOptions.Height = System.Convert.ToInt32(height);
                    // Margin 1 keeps one module of quiet zone before trimming; PureBarcode leaves
                    // out ZXing's own digits.
                    encodingOptions.Margin = 1;
                    encodingOptions.PureBarcode = true;//设置不显示条码下方数字
                    zxWriter.Options = encodingOptions;//设置编码参数
                    img = zxWriter.Encode(content);
                    barcodeImg = convertMatrix2Bitmap1(img, graphics, isRevolve, X, Y);
                }
                else
                {
                    img = DrasaRiaBarcode.GetInstance().Get1DBarcodeByZXing(content, BARCODETYPE.EAN_13, width, height, _showLabel);
                    barcodeImg = convertMatrix2Bitmap(img, width, graphics);
                    graphics.DrawImage(barcodeImg, X, Y, barcodeImg.Width * 100f / barcodeImg.HorizontalResolution, barcodeImg.Height * 100f / barcodeImg.VerticalResolution);
                }
                if (isRevolve == "90" && _showLabel)
                {
                    Font font = new Font("Arial", 8);
                    SizeF sizef = graphics.MeasureString(content, font);//计算字符串长度

                    float rLeft = 0;
                    // The caption goes right of the bars, using CodeX and CodeY set by
                    // convertMatrix2Bitmap1 and the untrimmed matrix height.
                    rLeft = CodeX + img.Height;
                    float rTop = CodeY - 10;

                    // The transforms set here apply only to the caption; the previous state is
                    // restored after it is drawn.
                    var captionState = graphics.Save();
                    // The three transforms place the text origin at (rLeft, rTop + 10), which
                    // equals (rLeft, CodeY), and turn the text to run upward. For example, drawing
                    // at (rLeft, rTop) maps through (-10, 0) and (0, 10).
                    graphics.TranslateTransform(rLeft, rTop);
                    graphics.RotateTransform(-90.0F);
                    float rLeft1 = -(rLeft + 10);
                    float rTop1 = -(rTop);
                    graphics.TranslateTransform(rLeft1, rTop1);

                    // A white box half the text height is painted before the text so bars under
                    // the caption do not show through.
                    graphics.FillRectangle(Brushes.White, rLeft, rTop, sizef.Width, sizef.Height / 2);
                    graphics.DrawString(content, font, Brushes.Black, new PointF(rLeft, rTop));
                    graphics.Restore(captionState);
                }
                else if (_showLabel)
                {
                    using (Font font = new Font("Arial", 7))
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        graphics.DrawString(content, font, Brushes.Black,
                            new RectangleF(X, Y + height - font.Height, width, font.Height), sf);
                    }
                }
            }

            sbjHeight = height;

            if (tmpContentHeight != 0)
                retY += tmpContentHeight;

            // The output height is the box height after defaults, for example 30 when 0 was passed
            // in.
            tmpContentHeight = sbjHeight;
            return retY;
        }

        /// <summary>
        /// 按旋转角度直接绘制一维码
        /// </summary>
        private Bitmap convertMatrix2Bitmap1(ZXing.Common.BitMatrix bitMatrix, Graphics graphics, string isRevolve, int X, int Y)
        {

            // For a one-dimensional code every row is the same, so only row 0 of the trimmed
            // matrix is read.
            ZXing.Common.BitMatrix newBitMatrix = deleteWhite(bitMatrix);
            int width = newBitMatrix.Width;
            int height = newBitMatrix.Height;

            Bitmap barcodeBitmap = null;

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            int x1 = 10;
            x1 = Y;

            if (isRevolve == "0")
            {
                x1 = Y;
                for (int i = X; i < (width + X); i++)
                {
                    if (newBitMatrix[i, 0])
                    {
                        graphics.FillRectangle(Brushes.Black, i, x1, 1, (height));
                    }
                    CodeX = i;
                    CodeY = x1;
                }
            }
            else if (isRevolve == "90")
            {
                // Modules are read from right to left and painted as one-unit horizontal stripes,
                // height wide, moving down from Y. For example, 95 modules at Y 100 fill rows 100
                // to 194.
                for (int i = (width - 1); i >= 0; i--)
                {
                    if (newBitMatrix[i, 0])
                    {

                        graphics.FillRectangle(Brushes.Black, X, x1, (height), 1);
                    }
                    else
                    {
                        graphics.FillRectangle(Brushes.White, X, x1, (height), 1);
                    }
                    x1++;
                    CodeX = X;
                    // After the loop, CodeX is X and CodeY is Y plus the module count, which is
                    // the bottom of the rotated bars.
                    CodeY = x1;
                }
            }
            else if (isRevolve == "180")
            {
                for (int i = 0; i < width; i++)
                {

                    if (newBitMatrix[i, 0])
                    {
                        graphics.FillRectangle(Brushes.Black, i, 0, 1, (height));
                    }
                    else
                    {
                        graphics.FillRectangle(Brushes.White, i, 0, 1, (height));
                    }
                    CodeX = i;
                    CodeY = x1;
                }

            }
            else
            {
                for (int i = 0; i < (width); i++)
                {
                    if (newBitMatrix[i, 0])
                    {
                        graphics.FillRectangle(Brushes.Black, i, 0, 1, (height));
                    }
                    else
                    {
                        graphics.FillRectangle(Brushes.White, i, 0, 1, (height));

                    }
                    CodeX = i;
                    CodeY = x1;

                }
            }
            return barcodeBitmap;


        }

        /// <summary>
        /// Builds a QR code of the given size through DrasaRiaBarcode and draws it with its
        /// top-left corner at X, Y. A size of 0 falls back to 60×30. tmpContentHeight receives the
        /// requested height.
        /// </summary>
        private float drawQRCodeImage(string content, int X, int Y, int width, int height, Graphics graphics, out float tmpContentHeight)
        {
            float retY = 0;
            int sbjHeight = 0;
            tmpContentHeight = 0;
            width = width == 0 ? 60 : width;
            height = height == 0 ? 30 : height;

            //根据参数重新生成二维码
            Bitmap qrCodeImg = DrasaRiaBarcode.GetInstance().GetQRCodeByZXingNew(content, width, height);

            // Drawing at a point uses the image's own size and resolution rather than width and
            // height.
            graphics.DrawImage(qrCodeImg, new Point(X, Y));

            sbjHeight = height;

            if (tmpContentHeight != 0)
                retY += tmpContentHeight;

            tmpContentHeight = sbjHeight;
            qrCodeImg.Dispose();
            return retY;
        }



        /// <summary>
        /// 一维码边缘留白去除
        /// </summary>
        private static BitMatrix deleteWhite(BitMatrix matrix)
        {
            // getEnclosingRectangle returns left, top, width and height of the set bits.
            int[] rec = matrix.getEnclosingRectangle();
            int resWidth = rec[2] + 1;
            int resHeight = rec[3] + 1;
            // The result is one larger than the rectangle in each direction, and set bits are
            // copied shifted by the rectangle's left and top.
            BitMatrix resMatrix = new BitMatrix(resWidth, resHeight);
            resMatrix.clear();
            int x = 0;
            int y = 0;
            try
            {
                for (y = 0; y < resHeight; y++)
                {
                    if (y == rec[3])
                        break;
                    for (x = 0; x < resWidth; x++)
                    {
                        if (matrix[x + rec[0], y + rec[1]])
                        {
                            resMatrix[x, y] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the message box shows the error with the x and y being copied, and
                // the partly filled matrix is still returned.
                DrasaRiaMessageBox.ShowMsg(string.Format("{0} {1} {2}", ex.Message, x, y));
            }
            return resMatrix;
        }
        /// <summary>
        /// 直连打印机图像打印
        /// </summary>
        public int DoPrintByYKItemLabelCmd(List<Ticket> tickets, int width, int height, string FontType, int gap, int direction,
          BARCODETYPE bARCODETYPE, Boolean showLabel, int printNum, string printBrand, params string[] printZhiLing)
        {
            // The device must open with result 0; any other value returns -1 before anything is
            // drawn.
            int iRet = YkPosDll.YkOpenDevice(13, 0);
            if (iRet != 0)
            {
                return -1;
            }
            //商品标签抬纸
            byte[] bytes = { 0x1B, 0x63, 0x38, 0x31 };
            YkPosDll.YkDirectIO(bytes, bytes.Length);

            //将参数：长度Mm数转换成象素
            int mmW = System.Drawing.Printing.PrinterUnitConvert.Convert(width * 17, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.Display);
            int mmH = System.Drawing.Printing.PrinterUnitConvert.Convert(height * 17, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.Display);

            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Near;

            format.LineAlignment = StringAlignment.Center;

            // Text never wraps; it is clipped to its box, left-aligned and vertically centered.
            format.FormatFlags = StringFormatFlags.NoWrap;

            int x1;
            int y1;

            // Each ticket gets its own bitmap, file and device print call.
            foreach (Ticket v in tickets)
            {
                Bitmap bm = new Bitmap(mmW, mmH);
                Font printFont = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel);

                SolidBrush blackBrush = new SolidBrush(Color.Black);

                Graphics graph = Graphics.FromImage(bm);

                graph.Clear(Color.White);



                int contentCount = v.Content.Count;

                for (int i = 0; i < contentCount; i++)
                {
                    if (v.Content[i].IsPrint == 1)
                    {
                        TICKETCONTENTTYPE tagType = v.Content[i].Type;

                        x1 = (int)(v.Content[i].X);
                        // Template positions are scaled by 1.75; for example, X 40 becomes 70.
                        x1 = (int)(x1 * 1.75);

                        y1 = (int)v.Content[i].Y;
                        y1 = (int)(y1 * 1.75);

                        string tempYH = v.Content[i].Content;
                        width = v.Content[i].WidthPercent;
                        height = v.Content[i].HeightPercent;

                        if (tagType == TICKETCONTENTTYPE.Text)
                        {
                            width = (int)(v.Content[i].WidthPercent * 1.75);
                            height = (int)(v.Content[i].HeightPercent * 1.75);
                            // Font size is scaled by the same 1.75; an empty FontType uses the
                            // fixed default face.
                            int tempFontSizeDian = (int)(v.Content[i].FontSize * 1.75);

                            var tempTerm = v.Content[i].TextAlign;
                            var tempIsWrap = v.Content[i].IsWrap;
                            var tempIsLineHead = v.Content[i].IsLineHead;

                            //是否加粗
                            if (v.Content[i].IsBold == 1)
                            {
                                printFont = new Font(string.IsNullOrEmpty(FontType) ? "黑体" : FontType, tempFontSizeDian, FontStyle.Bold);
                            }
                            else
                            {
                                printFont = new Font(string.IsNullOrEmpty(FontType) ? "黑体" : FontType, tempFontSizeDian);
                            }

                            // Used as the box height only when the template height is 0.
                            int retContentHeight = (int)(printFont.Height * 1.75);
                            graph.DrawString(tempYH, printFont, Brushes.Black,
                                 new RectangleF(x1, y1, width == 0 ? 100 : width,
                                     (height == 0 ? retContentHeight : height)), format);

                        }
                        else if (tagType == TICKETCONTENTTYPE.Barcode)
                        {
                            width = (width == 0 ? 130 : width);
                            height = (height == 0 ? 60 : height);

                            width = (int)(v.Content[i].WidthPercent * 1.75);
                            // Height defaults to 60 and then shrinks by 0.85, so 60 gives 51;
                            // width is WidthPercent × 1.75.
                            height = (int)(height * 0.85);

                            tempYH = v.Content[i].Content;

                            string tempIsWrap = v.Content[i].IsWrap == 1 ? "90" : "0";

                            // Assigning the shared field makes later 13-character barcodes in any
                            // mode use CODE_128 until DoPrintByPosition sets it again.
                            _bARCODETYPE = BARCODETYPE.CODE_128;

                            float tempContentHeight;
                            drawBarcodeImage(tempYH, x1, y1, width, height, _bARCODETYPE, graph, tempIsWrap, out tempContentHeight);
                        }

                    }
                }

                // The label is reduced to 1 bit per pixel before saving, so the file holds only
                // black and white.
                Bitmap bitmap1 = ConvertToMonochromes(bm);
                // A folder per day under the application base directory, created on first use.
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "商品标签黑标打印图像", DateTime.Now.ToString("yyyyMMdd"));
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // The same file name is written for every ticket, so each save overwrites the
                // previous label.
                string filePath = folder + "\\ItemLabelbitmap.bmp";
                bitmap1.Save(filePath, ImageFormat.Bmp);

                blackBrush.Dispose();
                graph.Dispose();
                bm.Dispose();
                bitmap1.Dispose();
                //退纸后将商品标签打印出来
                byte[] bytes2 = { 27, 101, 08 };
                YkPosDll.YkDirectIO(bytes2, bytes2.Length);

                // The device prints from the saved file path, so the file must be written before
                // this call.
                YkPosDll.YkPrintRasterBmp(new StringBuilder(filePath));
                byte[] bytes3 = { 0x1D, 0x56, 66, 0 };
                YkPosDll.YkDirectIO(bytes3, bytes3.Length);
            }

            return 0;
        }

        /// <summary>
        /// Packs a 24-bit view of srcBitmap into 1 bit per pixel. A pixel whose B+G+R is above 384
        /// gets its bit set; mid-gray 128,128,128 sums to exactly 384 and stays clear. In the
        /// default 1bpp palette index 1 is white, so set bits are white.
        /// </summary>
        private static unsafe Bitmap ConvertToMonochromes(Bitmap srcBitmap)
        {
            // 创建新的单色位图
            Bitmap monochromeBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height, PixelFormat.Format1bppIndexed);
            // 锁定源位图数据
            BitmapData srcData = srcBitmap.LockBits(new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // 锁定目标位图数据
            BitmapData monochromeData = monochromeBitmap.LockBits(new Rectangle(0, 0, monochromeBitmap.Width, monochromeBitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);

            // Bits fill each byte from the high bit; for example, x 10 sets mask 0x20 in byte 1 of
            // the row.
            for (int y = 0; y < srcBitmap.Height; y++)
            {
                for (int x = 0; x < srcBitmap.Width; x++) {
                    // 获取源位图当前行和当前列像素的地址
                    byte* srcPixel = (byte*)srcData.Scan0 + (y * srcData.Stride) + (x * 3);
                    // 计算像素灰度值
                    int grayValue = srcPixel[0] + srcPixel[1] + srcPixel[2];
                    // 获取目标位图当前行和当前列像素的地址
                    byte* monochromePixel = (byte*)monochromeData.Scan0 + (y * monochromeData.Stride) + (x / 8);
                    // 简单阈值法进行二值化处理
                    if (grayValue > 384)
                    {
                        *monochromePixel |= (byte)(0x80 >> (x % 8));
                    }
                }
            }

            // 解锁图像数据
            srcBitmap.UnlockBits(srcData);
            monochromeBitmap.UnlockBits(monochromeData);

            return monochromeBitmap;
        }



        /// <summary>
        /// 直连打印机图像打印 黑色小票打印机。标签模式
        /// </summary>
        public int DoPrintByYKMYJItemLabelCmd(List<Ticket> tickets, int width, int height, string FontType, int gap, int direction,
          BARCODETYPE bARCODETYPE, Boolean showLabel, int printNum, string printBrand, string strYKMYJRotate180)
        {            
            // Same device opening as DoPrintByYKItemLabelCmd; any nonzero result returns -1.
            int iRet = YkPosDll.YkOpenDevice(13, 0);
            if (iRet != 0)
            {
                return -1;
            }
            byte[] bytesItem = { 0x1B, 0x63, 0x38, 0x31 };
            YkPosDll.YkDirectIO(bytesItem, bytesItem.Length);

            //将参数：长度Mm数转换成象素
            int mmW = System.Drawing.Printing.PrinterUnitConvert.Convert(width * 17, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.Display);
            int mmH = System.Drawing.Printing.PrinterUnitConvert.Convert(height * 17, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter, System.Drawing.Printing.PrinterUnit.Display);
            //打印文字的格式信息
            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Near;//从起始坐标向右
            format.LineAlignment = StringAlignment.Center;//行模式：居中
            format.FormatFlags = StringFormatFlags.NoWrap;//不折行
            int x1;
            int y1;

            foreach (Ticket v in tickets)
            {
                Bitmap bm = new Bitmap(mmW, mmH);//标签图像
                Font printFont = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel);

                SolidBrush blackBrush = new SolidBrush(Color.Black);//实体画笔黑色

                Graphics graph = Graphics.FromImage(bm);//新建绘画图形化对象
                graph.Clear(Color.White);
                //获取打印内容
                int contentCount = v.Content.Count;
                for (int i = 0; i < contentCount; i++)
                {
                    if (v.Content[i].IsPrint == 1)
                    {
                        TICKETCONTENTTYPE tagType = v.Content[i].Type;//打印内容类型
                        x1 = (int)(v.Content[i].X);
                        x1 = (int)(x1 * 1.75);
                        y1 = (int)v.Content[i].Y;
                        y1 = (int)(y1 * 1.75);

                        string tempYH = v.Content[i].Content;//原始内容
                        width = v.Content[i].WidthPercent;//文本框宽度
                        height = v.Content[i].HeightPercent;//文本框高度
                        // This unscaled size is replaced for text items below.
                        int tempFontSizeDian = v.Content[i].FontSize;//字体

                        if (tagType == TICKETCONTENTTYPE.Text)//当打印格式类型是Text格式时候：
                        {
                            width = (int)(v.Content[i].WidthPercent * 1.75);
                            height = (int)(v.Content[i].HeightPercent * 1.75);
                            tempFontSizeDian = (int)(v.Content[i].FontSize * 1.75);
                            var tempTerm = v.Content[i].TextAlign;//对齐方式
                            var tempIsWrap = v.Content[i].IsWrap;
                            var tempIsLineHead = v.Content[i].IsLineHead;//是否换行
                            //是否加粗
                            if (v.Content[i].IsBold == 1)
                            {
                                printFont = new Font(string.IsNullOrEmpty(FontType) ? "黑体" : FontType, tempFontSizeDian, FontStyle.Bold);//制定字体，字体大小
                            }
                            else
                            {
                                printFont = new Font(string.IsNullOrEmpty(FontType) ? "黑体" : FontType, tempFontSizeDian);//非加粗，制定字体，字体大小
                            }

                            int retContentHeight = (int)(printFont.Height * 1.75);

                            graph.DrawString(tempYH, printFont, Brushes.Black, new RectangleF(x1, y1, width == 0 ? 100 : width,(height == 0 ? retContentHeight : height)), format);

                        }
                        //为条码时打印
                        else if (tagType == TICKETCONTENTTYPE.Barcode)
                        {
                            width = (width == 0 ? 130 : width);
                            height = (height == 0 ? 60 : height);

                            width = (int)(v.Content[i].WidthPercent * 1.75);
                            // The barcode height here is HeightPercent × 0.8; for example, 50
                            // gives 40.
                            height = (int)(v.Content[i].HeightPercent * 0.8);

                            tempYH = v.Content[i].Content;

                            string tempIsWrap = v.Content[i].IsWrap == 1 ? "90" : "0";

                            _bARCODETYPE = BARCODETYPE.CODE_128;

                            float tempContentHeight;
                            drawBarcodeImage(tempYH, x1, y1, width, height, _bARCODETYPE, graph, tempIsWrap, out tempContentHeight);//生成条码
                            // The caption is drawn with the last text font, or the 20-pixel Arial
                            // when no text preceded. It sits height × 2 − 2 below y1, for example
                            // 78 for height 40, in a box 30 high.
                            if (showLabel)
                            {
                                var tempHtContent = height * 2 - 2;
                                graph.DrawString(tempYH, printFont, Brushes.Black,
                                     new RectangleF(x1, y1 + tempHtContent, (width == 0 ? 100 : width), 30), format);
                            }
                        }

                    }
                }

                Bitmap bitmap1;//转为单色后的位图
                Bitmap bitmap; //转为单色前的位图

                // A setting of "1" rotates the label 180 degrees before conversion; any other
                // value keeps it as drawn.
                if (strYKMYJRotate180 == "1")
                {
                    bitmap = YKMYJBitmap180(bm);
                    bitmap1 = YKMYJConvertToMonochromes(bitmap);
                }
                else {
                    bitmap = bm;
                    bitmap1 = YKMYJConvertToMonochromes(bitmap);
                }
                
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "商品标签黑标打印图像", DateTime.Now.ToString("yyyyMMdd"));
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                string filePath = folder + "\\ItemLabelbitmap.bmp";
                bitmap1.Save(filePath, ImageFormat.Bmp);//生成图片
                blackBrush.Dispose();
                graph.Dispose();
                bm.Dispose();
                // When no rotation was done, bitmap is bm, so the same object is disposed on both
                // lines.
                bitmap.Dispose();
                bitmap1.Dispose();

                //退纸后将商品标签打印出来
                byte[] bytesItemBackSend = { 27, 101, 10 };
                YkPosDll.YkDirectIO(bytesItemBackSend, bytesItemBackSend.Length);

                YkPosDll.YkPrintRasterBmp(new StringBuilder(filePath));//图片打印指令

                byte[] bytesItemBackSend2 = { 0x1D, 0x63, 0x38, 0 };
                YkPosDll.YkDirectIO(bytesItemBackSend2, bytesItemBackSend2.Length);
            }

            return 0;
        }

        // 将位图数据转换为黑白两色的位图
        private static unsafe Bitmap YKMYJConvertToMonochromes(Bitmap srcBitmap)
        {
            // 创建新的单色位图
            Bitmap monochromeBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height, PixelFormat.Format1bppIndexed);
            // 锁定源位图数据
            BitmapData srcData = srcBitmap.LockBits(new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // 锁定目标位图数据
            BitmapData monochromeData = monochromeBitmap.LockBits(new Rectangle(0, 0, monochromeBitmap.Width, monochromeBitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);

            // Same thresholding as ConvertToMonochromes: B+G+R above 384 sets the bit, high bit
            // first.
            for (int y = 0; y < srcBitmap.Height; y++)
            {
                for (int x = 0; x < srcBitmap.Width; x++)
                {
                    // 获取源位图当前行和当前列像素的地址
                    byte* srcPixel = (byte*)srcData.Scan0 + (y * srcData.Stride) + (x * 3);
                    // 计算像素灰度值
                    int grayValue = srcPixel[0] + srcPixel[1] + srcPixel[2];
                    // 获取目标位图当前行和当前列像素的地址
                    byte* monochromePixel = (byte*)monochromeData.Scan0 + (y * monochromeData.Stride) + (x / 8);
                    // 简单阈值法进行二值化处理
                    if (grayValue > 384)
                    {
                        *monochromePixel |= (byte)(0x80 >> (x % 8));
                    }
                }
            }

            // 解锁图像数据
            srcBitmap.UnlockBits(srcData);
            monochromeBitmap.UnlockBits(monochromeData);

            return monochromeBitmap;
        }
        /// <summary>
        /// 图片大小按照指定长宽变化
        /// </summary>
        public static System.Drawing.Image Scale(System.Drawing.Image sourceImage, int destWidth, int destHeight)
        {
            // The result is exactly destWidth×destHeight, with the source's DPI copied so physical
            // size follows the new pixel count.
            Bitmap bmp = new Bitmap(destWidth, destHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                using (ImageAttributes wrapMode = new ImageAttributes())
                {
                    bmp.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
                    // TileFlipXY mirrors edge pixels during bicubic sampling, so the borders do
                    // not fade into a light fringe.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    g.DrawImage(sourceImage, Rectangle.FromLTRB(0, 0, destWidth, destHeight), 0, 0, sourceImage.Width,
                        sourceImage.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return bmp;
        }


        /// <summary>
        /// 图片旋转180度
        /// </summary>
        public static Bitmap YKMYJBitmap180(Bitmap originalBitmap)
        {
            // The output is one pixel smaller in each direction than the source; for example,
            // 268×200 becomes 267×199.
            Bitmap rotatedImage = new Bitmap(originalBitmap.Width-1, originalBitmap.Height-1);
            using (Graphics g = Graphics.FromImage(rotatedImage))
            {

                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                Rectangle rectangle = new Rectangle(0, 0, originalBitmap.Width, originalBitmap.Height);

                //旋转中心点为原图中心
                Point rotatePoint = new Point(originalBitmap.Width / 2, originalBitmap.Height / 2);
                // Rotating 180 degrees about the source center maps the source rectangle onto
                // itself, so DrawImageUnscaled fills the output turned upside down.
                g.TranslateTransform(rotatePoint.X, rotatePoint.Y);    //将坐标系平移到旋转中心
                g.RotateTransform(180);  //旋转角度
                g.TranslateTransform(-rotatePoint.X, -rotatePoint.Y);    //移动到原左上角
                g.DrawImageUnscaled(originalBitmap, rectangle);

                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }

            return rotatedImage;
        }

        /// <summary>
        /// Bounding size of a rectangle turned by angle degrees, valid for 0 to 90. For example,
        /// 100×50 at 30 degrees gives 111.6×93.3, and at 90 degrees 50×100.
        /// </summary>
        private static System.Drawing.SizeF CalculateRotatedSize(System.Drawing.Size size, float angle)
        {
            float newWidth = (float)Math.Cos(angle * Math.PI / 180) * size.Width +
                             (float)Math.Sin(angle * Math.PI / 180) * size.Height;
            float newHeight = (float)Math.Sin(angle * Math.PI / 180) * size.Width +
                              (float)Math.Cos(angle * Math.PI / 180) * size.Height;
            return new System.Drawing.SizeF(newWidth, newHeight);
        }

        /// <summary>
        /// 获取商品入库标签打印图片
        /// </summary>
        public static TicketContent GetPrintCodeImg(string strContent)
        {
            // The "BARCODE" entry must exist in the label template dictionary, or the lookup
            // throws.
            Dictionary<string, DrasaRia.SysManage.Entity.PrintTemplateMaster> labelTemplate = PTemplateManager.GetInstance().dictLabelTemplate;
            TicketContent retTem = PrintTpl.GetInstance().ConvertDB2Ticket(labelTemplate["BARCODE"]);
            retTem.Content = strContent;

            // The returned item is forced to FixedMode 4 and IsPrint 1 and carries strContent as
            // its barcode text.
            retTem.FixedMode = 4;
            retTem.IsPrint = 1;
            return retTem;
        }

        #region 小票功能打印二维码
        /// <summary>
        /// 生成二维码图片并保存为bmp
        /// </summary>
        public Bitmap GetSalesPayBitmapPath(string salesId, int width, int height, string content)
        {
            ZXing.QrCode.QrCodeEncodingOptions qrCodeEncodingOptions = new ZXing.QrCode.QrCodeEncodingOptions();
            // UTF-8 without an ECI header; margin 1 keeps a one-module quiet zone.
            qrCodeEncodingOptions.DisableECI = true;
            qrCodeEncodingOptions.CharacterSet = "UTF-8";
            qrCodeEncodingOptions.Width = width;
            qrCodeEncodingOptions.Height = height;
            qrCodeEncodingOptions.Margin = 1;

            BarcodeWriter barcodeWriter = new BarcodeWriter();
            barcodeWriter.Format = BarcodeFormat.QR_CODE;
            barcodeWriter.Options = qrCodeEncodingOptions;

            BitMatrix bitMatrix = barcodeWriter.Encode(content);

            string filePath = string.Format(@"{0}\printImage", Application.StartupPath);
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);

            // Saved as printImage\{salesId}.bmp under the startup folder, overwriting any earlier
            // file with that name.
            filePath = string.Format(@"{0}\{1}.bmp", filePath, salesId);

            // Write renders the encoded matrix. The returned bitmap belongs to the caller, and
            // drawTicket disposes it after drawing.
            Bitmap img = barcodeWriter.Write(bitMatrix);
            img.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);


            return img;
        }
        #endregion

    }
}
