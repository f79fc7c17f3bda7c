/*
 * Builds an ESC/POS command stream for a sales receipt and sends it to a receipt printer, either
 * through the printer driver or to a network printer by IP address. doSalesPrintCmd reads the
 * sale-ticket template rows in a fixed order: ticket type, title, shop, header fields, column
 * titles, item rows and footer. Each row becomes alignment, size and text bytes, and a plain-text
 * copy of the same content is collected in OSDstr. Column widths come from percentage lists split
 * by getDistributeChar, and some line widths then replace them with fixed values. Logos are read
 * from image files, turned black and white, scaled to at most 300 pixels in each direction and
 * encoded as a GS v 0 raster by ConvertToPrinterFormat. That method shares the image height with
 * the dithering helper through _ditherHeight.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using gregn6Lib;
using System.IO.Ports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        private gregn6Lib.GridppReport Report;
        private bool _rePrint;
        /// <summary>
        /// Row count of the bitmap being encoded. ConvertToPrinterFormat sets it before scanning so
        /// that ApplyFloydSteinberg never pushes error below the last row.
        /// </summary>
        private int _ditherHeight;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Chooses an ESC ! print-mode command from the template font size. Sizes below 10 stay
        /// normal, 10 to 15 select double height, and 16 and above select double width and height.
        /// Bold adds the 0x08 emphasis bit, so size 12 bold gives 0x18 instead of 0x10. Any IsBold
        /// value other than 1 counts as not bold.
        /// </summary>
        private byte[] GetTextWH(int FontSize, int IsBold)
        {

            byte[] attribute = getInitTextWH();

            if (FontSize >= 10 && FontSize <= 15)
            {
                if (IsBold == 1)
                {
                    attribute = new byte[] { 0x1B, 0x21, 0x18 };//文本放大2倍高度
                }
                else
                {
                    attribute = new byte[] { 0x1B, 0x21, 0x10 };//文本放大2倍高度
                }

            }
            else if (FontSize >= 16)
            {
                if (IsBold == 1)
                {
                    attribute = new byte[] { 0x1B, 0x21, 0x38 };//文本放大2倍宽度和高度
                }
                else
                {
                    attribute = new byte[] { 0x1B, 0x21, 0x30 };//文本放大2倍宽度和高度
                }

            }

            return attribute;
        }

        /// <summary>
        /// Print-mode command with every size and emphasis bit cleared. It is emitted after
        /// enlarged text so that later plain text prints at normal size.
        /// </summary>
        private byte[] getInitTextWH()
        {
            return new byte[] { 0x1B, 0x21, 0x00 };//取消自定义字体
        }

        /// <summary>
        /// Appends one template row as alignment, then size, then the text with a trailing newline.
        /// A TextAlign outside 0 to 2 adds no alignment command, so the row keeps whatever
        /// alignment earlier bytes set. The size is not reset afterwards; the next row's own size
        /// command replaces it.
        /// </summary>
        private void getRowTextWH(List<byte> lstPrintByte, TicketContent tc)
        {
            if (lstPrintByte == null) return;

            if (tc == null) return;

            if (tc.TextAlign == 0)
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextLeft());

            }
            else if (tc.TextAlign == 1)
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextMiddle());
            }
            else if (tc.TextAlign == 2)
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextRight());
            }

            lstPrintByte.AddRange(GetTextWH(tc.FontSize, tc.IsBold));
            lstPrintByte.AddRange(Utils.StrToByte(tc.Content + "\n"));

        }
        /// <summary>
        /// 组装销售单小票的打印指令
        /// </summary> 
        public void doSalesPrintCmd(SalesCommonMaster objCommon)
        {
            // Clearing OSDstr first keeps the text of a previous receipt out of this one, because
            // every section below appends to it.
            OSDstr = "";

            // Every template key read below (TICKETNAME, TOPLOGO, TITLE, SHOPNAME, MEALNO and the
            // rest) must exist in this dictionary, because the Dictionary indexer throws on a
            // missing key.
            Dictionary<string, DrasaRia.SysManage.Entity.PrintTemplateMaster>
                            dicPTemplate = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            if (dicPTemplate == null || dicPTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // The template check runs before this null check, so an empty template shows its
            // message even when there is no sale.
            if (objCommon == null) return;

            using (PrintDocument pd = new PrintDocument())
            {
                String defaultPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                //目前只在批发单用A4打印机，以后可以扩展别的类型
                if (string.Compare(objCommon.objSalesH.SalesType, "W", true) == 0
                    && SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")//3是批发单，W是批发单，重印批发有3000 
                {
                    defaultPrinter = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;
                }

                // An empty configured printer name falls back to the name of the system default
                // printer.
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(defaultPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : defaultPrinter;

                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                // maxWordNum is the number of characters per line for the paper-size setting. It
                // drives the column split, the length of the dashed separator and the
                // width-specific column overrides further down.
                int maxWordNum = PrintCmdByte.FiftyEightNum;//默认58的打印机最大字符数
                if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                {
                    maxWordNum = PrintCmdByte.SeventySixNum;
                }
                else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                {
                    maxWordNum = PrintCmdByte.EightytNum;
                }

                // The whole receipt is built into this one list before any copy is sent, so every
                // copy in the loop below reuses the same bytes.
                List<byte> lstPrintByte = new List<byte>();
                //初始化打印机
                lstPrintByte.AddRange(PrintCmdByte.getCmdInitPrinter());
                //行距
                lstPrintByte.AddRange(PrintCmdByte.CmdRowPadding(SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace));

                bool isSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                // Standard numeric format string with the configured number of decimals; a setting
                // of 2 gives "N2".
                string forMat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                // Buffers heading lines so that several of them can be flushed together under a
                // single alignment and size.
                StringBuilder sbTicketContent = new StringBuilder();
                //销售单类型
                lstPrintByte.AddRange(PrintCmdByte.CmdTextMiddle());
                string calesType = objCommon.objSalesH.SalesType;
                TicketContent tc;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TICKETNAME"]);
                // The ticket name comes from the sale type, not from the template text. Ordinary
                // sales types get an empty name, so that line is skipped.
                tc.Content = getSalesTypeName(calesType);
                OSDstr += tc.Content + "\r\n";
                if (Reprint || SysConfig.GetInstance().homeReprint)
                {
                    // For a reprint with an empty type name, only the reprint marker prints;
                    // otherwise the marker is appended after a dash.
                    tc.Content = (string.IsNullOrEmpty(tc.Content)) ? "重印单" : tc.Content + "-重印单";
                    OSDstr += tc.Content + "\r\n";
                }

                tc.IsPrint = 1;
                // The type line is only buffered here. It is written out together with the title
                // if the title prints, or otherwise together with the shop name below.
                if (!string.IsNullOrEmpty(tc.Content))
                {
                    sbTicketContent.AppendLine(tc.Content);
                }
                bool blLogo = false;
                string logoPath = string.Empty;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TOPLOGO"]);
                // The top logo is used when its row is set to print, or when the row name contains
                // TOPLOGO and the shared ticket-logo option is on. The row name is the image file
                // name, looked up under Img\PrintImage at print time.
                if (tc.IsPrint == 1 || (tc.Name.Contains("TOPLOGO") && CommonParam.GetInstance().TicketLogo))
                {
                    blLogo = true;
                    logoPath = tc.Name;

                }
                //标题 标题大小固定为最大
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TITLE"]);
                // A null template text is changed to empty in the cached template entry itself, so
                // the Replace below cannot throw.
                dicPTemplate["TITLE"].Content = dicPTemplate["TITLE"].Content ?? "";
                // Every occurrence of the two letters rn becomes a line break; this is how the
                // template stores a multi-line title.
                tc.Content = dicPTemplate["TITLE"].Content.Replace("rn", "\r\n");
                OSDstr += tc.Content + "\r\n";
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    sbTicketContent.AppendLine(tc.Content);
                    // Flushes the buffered type line and the title at the centre alignment set
                    // earlier, with whatever print mode is active, then starts a fresh buffer for
                    // the shop name.
                    lstPrintByte.AddRange(Utils.StrToByte(sbTicketContent.ToString()));
                    sbTicketContent = new StringBuilder();
                }
                #region 打印店名关闭后重新排列

                //门店名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["SHOPNAME"]);
                tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                OSDstr += tc.Content + "\r\n";
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    sbTicketContent.AppendLine(tc.Content);
                }
                #endregion
                //总是按设置里的字体来打印
                lstPrintByte.AddRange(GetTextWH(tc.FontSize, tc.IsBold));
                lstPrintByte.AddRange(PrintCmdByte.CmdTextMiddle());
                lstPrintByte.AddRange(Utils.StrToByte(sbTicketContent.ToString()));

                // Returns to left alignment and normal size before the header rows, each of which
                // sets its own alignment and size.
                lstPrintByte.AddRange(PrintCmdByte.CmdTextLeft());
                lstPrintByte.AddRange(getInitTextWH());

                sbTicketContent = new StringBuilder();

                #region 订台号 台号名 流水号 票号 时间 收银员 POS号
                //订台号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.mealNo))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["MEALNO"]);
                    // The template text is a composite format string whose {0} receives the field
                    // value; for example, a template "Order:{0}" with mealNo 15 prints "Order:15".
                    tc.Content = string.Format(dicPTemplate["MEALNO"].Content, objCommon.objSalesH.mealNo);
                    OSDstr += tc.Content + "\r\n";
                    if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                    {
                        getRowTextWH(lstPrintByte, tc);
                    }
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["SHOPNO"]);
                // The shop number row always receives the literal 01 rather than a value from
                // store data.
                tc.Content = string.Format(dicPTemplate["SHOPNO"].Content, "01");
                tc.FixedMode = 3;
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    getRowTextWH(lstPrintByte, tc);
                }
                //收银员号
                string vCashierNo = string.Format("{0}", objCommon.objSalesH.CashierCode);
                // The CASHIERNAME row only acts as a switch: when it is set to print, the
                // CASHIERNO row shows the cashier's name instead of the cashier code.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["CASHIERNAME"]);
                if (tc.IsPrint == 1)
                {
                    vCashierNo = string.Format("{0}", objCommon.objSalesH.CashierName);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["CASHIERNO"]);
                tc.Content = string.Format(dicPTemplate["CASHIERNO"].Content, vCashierNo);
                OSDstr += tc.Content + "\r\n";
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    getRowTextWH(lstPrintByte, tc);
                }
                //销售员号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode1))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["SALESNO"]);
                    tc.Content = string.Format(dicPTemplate["SALESNO"].Content, objCommon.objSalesH.SalesmanCode1);
                    OSDstr += tc.Content + "\r\n";
                    if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                    {
                        getRowTextWH(lstPrintByte, tc);
                    }

                }
                //POS ID
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["POSID"]);
                tc.Content = string.Format(dicPTemplate["POSID"].Content, objCommon.objSalesH.POSId);
                tc.FixedMode = 4;

                OSDstr += tc.Content + "\r\n";
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    getRowTextWH(lstPrintByte, tc);
                }
                // 台号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableNo))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TABLENO"]);
                    tc.Content = string.Format(dicPTemplate["TABLENO"].Content, objCommon.objSalesH.tableNo);
                    OSDstr += tc.Content + "\r\n";
                    if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                    {
                        getRowTextWH(lstPrintByte, tc);

                    }
                }
                //台名
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TABLENAME"]);
                    tc.Content = string.Format(dicPTemplate["TABLENAME"].Content, objCommon.objSalesH.tableName);

                    OSDstr += tc.Content + "\r\n";
                    if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                    {
                        getRowTextWH(lstPrintByte, tc);
                    }
                }

                // 票号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["TICKETNO"]);
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    // With the four-digit option, only the last four characters of the sales
                    // number print; for example, A1230057 gives 0057. A sales number shorter than
                    // four characters makes Substring throw.
                    tc.Content = string.Format(dicPTemplate["TICKETNO"].Content, objCommon.objSalesH.SalesNo.Substring(objCommon.objSalesH.SalesNo.Length - 4, 4));

                    OSDstr += tc.Content + "\r\n";
                }
                else
                {
                    tc.Content = string.Format(dicPTemplate["TICKETNO"].Content, objCommon.objSalesH.SalesNo);
                    OSDstr += tc.Content + "\r\n";
                }

                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    getRowTextWH(lstPrintByte, tc);
                }

                //流水号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["SERIALNO"]);
                tc.Content = string.Format(dicPTemplate["SERIALNO"].Content, objCommon.objSalesH.SerialNum);

                OSDstr += tc.Content + "\r\n";
                if (!string.IsNullOrEmpty(tc.Content) && tc.IsPrint == 1)
                {
                    getRowTextWH(lstPrintByte, tc);
                }

                //取消自定义字体
                lstPrintByte.AddRange(getInitTextWH());

                lstPrintByte.AddRange(PrintCmdByte.CmdTextLeft());
                //时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["CREATEDTIME"]);
                // The printed time is the current time at printing, not a time stored on the sale.
                if (tc.IsPrint == 1)
                {
                    tc.Content = string.Format(dicPTemplate["CREATEDTIME"].Content, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    OSDstr += tc.Content + "\r\n";

                    getRowTextWH(lstPrintByte, tc);
                }
                #endregion 
                #region 计算百分比
                //打印列标题 起始百分比               
                List<int> lstPercentTitle = new List<int>();

                bool IsComNameLine = SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine;
                // Each percentage list has five entries in column order: name, original price,
                // price, quantity and amount. Column 0's entry is never used as a percentage,
                // because getDistributeChar gives column 0 whatever width is left over.
                if (isSrcPrice)//前两个调换
                {
                    lstPercentTitle.Add(0);//商品名称
                    lstPercentTitle.Add(25);//原价
                }
                else
                {
                    lstPercentTitle.Add(25);
                    lstPercentTitle.Add(0);
                }
                // When three or more quantity decimals are configured and units are printed,
                // price, quantity and amount get 22, 30 and 23 percent; otherwise each gets 25.
                if (IsComNameLine && SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 3 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    lstPercentTitle.Add(22);
                    lstPercentTitle.Add(30);
                    lstPercentTitle.Add(23);

                }
                else
                     if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 3 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    lstPercentTitle.Add(22);
                    lstPercentTitle.Add(30);
                    lstPercentTitle.Add(23);

                }
                else
                {
                    lstPercentTitle.Add(25);
                    lstPercentTitle.Add(25);
                    lstPercentTitle.Add(25);

                }

                //计算每列的标题和内容打印的字符数
                List<int> lstColCharNum = getDistributeChar(lstPercentTitle, maxWordNum);

                #endregion

                #region 商品列表
                // Writes out whatever is still in the heading buffer before the column title line.
                lstPrintByte.AddRange(Utils.StrToByte(sbTicketContent.ToString()));
                sbTicketContent = new StringBuilder();
                //头部列标题名称对齐方式处理
                string printTitleStr = getColTitleStr(dicPTemplate, lstColCharNum, IsComNameLine);
                lstPrintByte.AddRange(Utils.StrToByte(printTitleStr));
                OSDstr += printTitleStr + "\r\n";
                lstPrintByte.AddRange(Utils.StrToByte(getDottedLineStr(maxWordNum)));

                #region 商品信息明细

                // The branches below replace the computed widths for particular line widths. Each
                // set still adds up to the line width, for example 13 + 11 + 8 = 32 and 24 + 12 +
                // 12 = 48.
                if (IsComNameLine && !isSrcPrice && maxWordNum == 32 && SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 3 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    lstColCharNum[2] = 13;
                    lstColCharNum[3] = 11;
                    lstColCharNum[4] = 8;
                    lstColCharNum[1] = 0;//单行显示商品名称的时候不显示型号,
                    lstColCharNum[0] = 0;
                }
                else if (!isSrcPrice && maxWordNum == 32 && SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 3 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    lstColCharNum[0] = 9;
                    lstColCharNum[1] = 0;
                    lstColCharNum[2] = 6;
                    lstColCharNum[3] = 10;
                    lstColCharNum[4] = 7;
                }
                else if (IsComNameLine && !isSrcPrice && maxWordNum == 32)
                {
                    // A third of column 1's width, rounded down, is added to each of the three
                    // right columns, and column 1 keeps the remainder. For example, a width of 10
                    // gives 3 to each column and leaves 1.
                    int space_34 = lstColCharNum[1];
                    int space_1 = (int)(space_34 * 0.33);
                    lstColCharNum[2] = lstColCharNum[2] + space_1;
                    lstColCharNum[3] = lstColCharNum[3] + space_1;
                    lstColCharNum[4] = lstColCharNum[4] + space_1;
                    lstColCharNum[1] = space_34 - space_1 * 3;//单行显示商品名称的时候不显示型号,把另外三列往前排列
                }
                else if (IsComNameLine && !isSrcPrice && maxWordNum == 48)
                {
                    lstColCharNum[0] = 0;
                    lstColCharNum[1] = 0;//以宽度54-72的商品标签纸，由于宽度太长，因此选项设置为商品名称单行-商品排序为3列-价格之间用特定字符填充。。。不处理型号，另外三列往前排列
                    lstColCharNum[2] = 24;
                    lstColCharNum[3] = 12;
                    lstColCharNum[4] = 12;
                }

                else if (IsComNameLine && !isSrcPrice && maxWordNum == 42)
                {
                    lstColCharNum[0] = 0;
                    lstColCharNum[1] = 0;//以宽度54-72的商品标签纸，由于宽度太长，因此选项设置为商品名称单行-商品排序为3列-价格之间用特定字符填充。。。不处理型号，另外三列往前排列
                    lstColCharNum[2] = 15;
                    lstColCharNum[3] = 12;
                    lstColCharNum[4] = 15;
                }
                // The title line above was built from the computed widths, while the item rows
                // here and the footer below use the widths after the overrides.
                string printRowStr = getColValueStr(objCommon, isSrcPrice, IsComNameLine, forMat, lstColCharNum, maxWordNum, dicPTemplate);
                lstPrintByte.AddRange(Utils.StrToByte(printRowStr));
                OSDstr += printRowStr + "\r\n";

                #endregion

                #region  打印底部
                // The footer builder receives lstPrintByte as well as returning the text appended
                // here.
                string headeBottomStr = getPrintFooter(objCommon, dicPTemplate, forMat, maxWordNum, lstColCharNum, lstPrintByte);
                lstPrintByte.AddRange(Utils.StrToByte(headeBottomStr));
                OSDstr += headeBottomStr + "\r\n";
                #endregion
                #endregion
                // In the plain-text copy, each run of sixteen dash-space pairs (the separator for
                // a 32-character line) is placed on its own line.
                OSDstr = OSDstr.Replace("- - - - - - - - - - - - - - - - ", "\r\n- - - - - - - - - - - - - - - - \r\n");

                //底部LOGO
                bool blLogoFooter = false;
                string logoFooterPath = string.Empty;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dicPTemplate["BOTTOMLOGO"]);
                // Uses the same rule as the top logo, with the BOTTOMLOGO name and the footer-logo
                // option.
                if (tc.IsPrint == 1 || (tc.Name.Contains("BOTTOMLOGO") && CommonParam.GetInstance().TicketFooterLogo))
                {
                    blLogoFooter = true;
                    logoFooterPath = tc.Name;

                }
                // Each blank row is a space and a newline, which feeds paper before the cut
                // command added next.
                if (SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow > 0)
                {
                    for (int i = 0; i < SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow; i++)
                    {
                        lstPrintByte.AddRange(Utils.StrToByte(" " + Environment.NewLine));
                    }
                }

                //执行切纸命令
                lstPrintByte.AddRange(PrintCmdByte.getCmdCutPaper());
                //小票是否判断汇总
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType) &&
                    SysConfig.GetInstance().SysINIData.PrintType.Equals("1") &&
                    !Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                {
                    // This only warns; printing still goes ahead in the loop below.
                    DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                }
                //设置打印台
                int printCount = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum; //打印份数
                // Every copy resends the full command stream. In IP mode the logos are not sent at
                // all.
                for (int n = 0; n < printCount; n++)
                {
                    //使用IP打印
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType) &&
                        SysConfig.GetInstance().SysINIData.PrintType.Equals("2") &&
                        !string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.IpPrint))
                    {
                        // Accepts only four dot-separated numbers, each from 0 to 255, so a part
                        // such as 256 fails. A failed match shows the configured value and skips
                        // that copy.
                        if (Regex.IsMatch(SysConfig.GetInstance().SysINIData.IpPrint, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
                        {
                            // The shared socket printer is closed before each send.
                            SocketPrinter.GetInstace().Close();
                            string opData = "";
                            SocketPrinter.GetInstace().IpPrint(SysConfig.GetInstance().SysINIData.IpPrint, lstPrintByte, out opData);
                            // Any returned message that does not contain the send-succeeded text
                            // is shown to the user.
                            if (!string.IsNullOrEmpty(opData) && !opData.Contains("发送数据成功"))
                            {
                                DrasaRiaMessageBox.ShowMsg(opData);
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(SysConfig.GetInstance().SysINIData.IpPrint + "不符合IP地址规则，请检查后重试！");
                        }

                    }
                    else
                    {
                        float width = pd.DefaultPageSettings.PrintableArea.Width;
                        //根据小票模板中有没有上LOGO 
                        if (blLogo)
                        {
                            // The top logo, the receipt bytes and the footer logo go to the driver
                            // as three separate sends, in that order.
                            string srcPath = Application.StartupPath + "\\Img\\PrintImage\\" + logoPath.ToString();
                            PrintImage(srcPath, pd.PrinterSettings.PrinterName, width);
                        }
                        //进行打印小票             
                        PrinterCmd.SendCmdData(pd.PrinterSettings.PrinterName, lstPrintByte.ToArray());
                        //底部LOGO
                        if (blLogoFooter)
                        {
                            string srcPath = Application.StartupPath + "\\Img\\PrintImage\\" + logoFooterPath.ToString();
                            PrintImage(srcPath, pd.PrinterSettings.PrinterName, width);
                        }
                    }
                }

            }
        }



        /// <summary>
        /// 二进制打印LOGO
        /// </summary>
        /// <param name="pathName"></param> 
        /// <param name="printName"></param> 
        private void PrintImage(string pathName, string printName, float pageWidth)
        {
            try
            {

                Image image = ConvertToBinary(pathName);
                int ImgWidth = 0;
                int ImgHeight = 0;
                if (image == null) return;
                if (image != null)
                {
                    ImgWidth = image.Width;
                    ImgHeight = image.Height;
                    if (image.Width > 300)
                    {
                        ImgWidth = 300;
                    }
                    if (image.Height > 300)
                    {
                        ImgHeight = 300;
                    }
                }

                using (Bitmap bitmap = new Bitmap(ImgWidth, ImgHeight))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.DrawImage(image, new Rectangle(0, 0, ImgWidth, ImgHeight), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                    }
                    // Bicubic scaling can leave grey edge pixels, and the threshold of 128 turns
                    // them back into black or white.
                    byte[] image_data = ConvertToPrinterFormat(bitmap, 128);
                    if (image_data == null) return;
                    DrasaRia.Device.Printer.PrinterCmd.SendCmdDataImg(printName, image_data.ToArray());

                }

            }

            catch
            {
            }
        }
        /// <summary>
        /// 将图片转换为打印机可以处理的字节数组
        /// </summary>
        /// <param name="image">图片</param> 
        /// <param name="threshold">黑白阈值</param> 
        /// <param name="useDithering">是否抖动处理</param> 
        /// <returns>字节数组</returns>
        public byte[] ConvertToPrinterFormat(Bitmap image, int threshold = 128, bool useDithering = false)
        {
            // 新增安全检查 
            if (image.Width * image.Height > 10000000)
            {
                // Images over ten million pixels are refused with a message and a null result,
                // which PrintImage treats as nothing to print.
                DrasaRiaMessageBox.ShowMsg("图像尺寸超出安全限制");
                return null;
            }
            // The stream written here is ESC @ reset, ESC a 1 centre alignment, the GS v 0 raster
            // header, the raster rows and then the cut.
            using (MemoryStream ms = new MemoryStream())
            {

                byte[] test = new byte[] { 0x1b, 0x40 };
                ms.Write(test, 0, test.Length);

                byte[] stadar = new byte[] { 0x1b, 0x61, 1 };//对齐方式
                ms.Write(stadar, 0, stadar.Length);
                // Each raster row packs eight pixels per byte, rounded up; for example, 300 pixels
                // give 38 bytes, with the last four bits unused.
                int byteWidth = (image.Width + 7) / 8;
                _ditherHeight = image.Height;
                // The buffer starts all zero, which prints as white; only black pixels set bits.
                byte[] rasterData = new byte[byteWidth * image.Height];


                // 使用更高效的BitmapData加速访问 
                BitmapData bitmapData = image.LockBits(
               new Rectangle(0, 0, image.Width, image.Height),
               ImageLockMode.ReadOnly,
               System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                try
                {
                    unsafe
                    {
                        byte* ptr = (byte*)bitmapData.Scan0;
                        for (int y = 0; y < image.Height; y++)
                        {
                            // Rows are addressed through Stride, the length of a locked row in
                            // bytes.
                            int rowOffset = y * bitmapData.Stride;
                            for (int x = 0; x < image.Width; x++)
                            {
                                // Format32bppArgb stores the bytes as blue, green, red, alpha, so
                                // pixel[2] is red and pixel[0] is blue.
                                byte* pixel = ptr + rowOffset + x * 4;

                                // 灰度转换 
                                int gray = (int)(pixel[2] * 0.3 + pixel[1] * 0.59 + pixel[0] * 0.11);
                                // The grey level weights red, green and blue by 0.3, 0.59 and
                                // 0.11. For example, pure red at 255 gives 76, which is below the
                                // default threshold of 128, so it prints black.
                                bool isBlack = gray < threshold;

                                // 添加抖动处理
                                if (useDithering)
                                {
                                    // With dithering, this pixel's rounding error is spread into
                                    // neighbouring pixels that have not been read yet, which
                                    // changes their grey values when the scan reaches them.
                                    isBlack = ApplyFloydSteinberg(ref ptr, x, y, gray, threshold, bitmapData.Stride);
                                }

                                if (isBlack)
                                {
                                    // Bits run most significant first; for example, x = 10 lands
                                    // in byte 1 of the row with mask 0x80 >> 2 = 0x20.
                                    rasterData[y * byteWidth + x / 8] |= (byte)(0x80 >> (x % 8));
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Unlocking in finally releases the bitmap even if the scan throws.
                    image.UnlockBits(bitmapData);
                }

                // 添加 GS v 0 指令头 
                byte[] escStar = new byte[] {
                0x1D, 0x76, 0x30, 0x00,            // GS v 0 (横向) 
                (byte)(byteWidth % 256),  // 宽度低字节 
                (byte)(byteWidth / 256),  // 宽度高字节 
                (byte)(image.Height % 256), // 高度低字节 
                (byte)(image.Height / 256)  // 高度高字节 
            };
                // Width is given in bytes and height in dots, each split low byte first; for
                // example, 38 bytes by 300 rows gives 38, 0, 44, 1.
                ms.Write(escStar, 0, 8);
                ms.Write(rasterData, 0, rasterData.Length);
                byte[] cmds = new byte[] { 0x1D, 0x56, 0x41, 0x00 }; //切刀指令，当执行切刀命令时候，下一次再打印图片时，可能会看到空白 
                ms.Write(cmds, 0, cmds.Length);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Applies Floyd-Steinberg error diffusion. The difference between the pixel's grey and the
        /// black or white it rounds to is added to the right (7/16), lower-left (3/16), lower
        /// (5/16) and lower-right (1/16) neighbours. stride / 4 is the row width in pixels for
        /// 32-bit pixels and _ditherHeight bounds the rows, which keeps every weight inside the
        /// image. Integer division truncates: grey 155 with threshold 128 gives an error of -100
        /// and adds -43 to the right neighbour.
        /// </summary>
        private unsafe bool ApplyFloydSteinberg(ref byte* ptr, int x, int y, int gray, int threshold, int stride)
        {
            try
            {
                int error = gray - (gray < threshold ? 0 : 255);
                if (x + 1 < stride / 4)
                    DistributeError(ptr + y * stride + (x + 1) * 4, error * 7 / 16);

                if (y + 1 < _ditherHeight)
                {
                    if (x > 0)
                        DistributeError(ptr + (y + 1) * stride + (x - 1) * 4, error * 3 / 16);
                    DistributeError(ptr + (y + 1) * stride + x * 4, error * 5 / 16);
                    if (x + 1 < stride / 4)
                        DistributeError(ptr + (y + 1) * stride + (x + 1) * 4, error / 16);
                }
            }
            catch { /* 忽略越界错误 */ }
            // The decision uses the grey value passed in, so it matches the plain threshold test;
            // diffusion only affects pixels read later.
            return gray < threshold;
        }

        /// <summary>
        /// Adds the error to the blue, green and red bytes, clamped to 0 to 255 so that a large
        /// error cannot wrap around; alpha is left unchanged.
        /// </summary>
        private unsafe void DistributeError(byte* pixel, int error)
        {
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    pixel[i] = (byte)Math.Max(0, Math.Min(255, pixel[i] + error));
                }
            }
            catch { /* 忽略越界错误 */ }
        }

        // 1、图片灰度化图 101、原图之间二值化处理成黑白图。
        private Bitmap ConvertToBinary(string imagePath, int threshold = 200)
        {
            try
            {
                // Reads the file and builds a copy in which every pixel is pure black or white
                // with full alpha. Only grey above the threshold of 200 becomes white, so a light
                // grey such as 180 prints black.
                Bitmap original = new Bitmap(imagePath);
                Bitmap binary = new Bitmap(original.Width, original.Height);

                BitmapData srcData = original.LockBits(new Rectangle(0, 0, original.Width, original.Height),
                    ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData destData = binary.LockBits(new Rectangle(0, 0, binary.Width, binary.Height),
                    ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                IntPtr srcPtr = srcData.Scan0;
                IntPtr destPtr = destData.Scan0;
                // Both bitmaps share width, height and pixel format, so one pixelIndex addresses
                // the same pixel in both buffers.
                byte[] srcBuffer = new byte[srcData.Stride * srcData.Height];
                byte[] destBuffer = new byte[destData.Stride * destData.Height];

                Marshal.Copy(srcPtr, srcBuffer, 0, srcBuffer.Length);

                for (int y = 0; y < original.Height; y++)
                {
                    for (int x = 0; x < original.Width; x++)
                    {
                        int pixelIndex = y * srcData.Stride + x * 4;
                        byte blue = srcBuffer[pixelIndex + 0];
                        byte green = srcBuffer[pixelIndex + 1];
                        byte red = srcBuffer[pixelIndex + 2];

                        byte gray = (byte)(red * 0.3 + green * 0.59 + blue * 0.11);
                        byte binaryValue = (gray > threshold) ? (byte)255 : (byte)0;

                        destBuffer[pixelIndex + 0] = binaryValue;
                        destBuffer[pixelIndex + 1] = binaryValue;
                        destBuffer[pixelIndex + 2] = binaryValue;
                        destBuffer[pixelIndex + 3] = 255;
                    }
                }

                Marshal.Copy(destBuffer, 0, destPtr, destBuffer.Length);

                original.UnlockBits(srcData);
                binary.UnlockBits(destData);
                // The result is tagged as 300 dpi, but PrintImage draws it by pixel size.
                binary.SetResolution(300.0f, 300.0f);
                return binary;
            }
            catch
            {

            }


            // Any failure, such as a missing or unreadable file, yields null.
            return null;
        }

        /// <summary>
        /// 计算每列打印字符数
        /// </summary>
        /// <returns></returns>
        private List<int> getDistributeChar(List<int> lstPercentTitle, int nTtlWordNum)
        {
            // Walks the percentages from the last column down to column 1, giving each column
            // percent * total / 100 characters rounded down. Column 0 gets whatever is left, so
            // the widths always add up to the total. For example, [25, 0, 22, 30, 23] over 32
            // gives 9, 0, 7, 9, 7.
            List<int> lstNewWordNum = new List<int>();
            int nTtlPercent = 0;
            for (int i = lstPercentTitle.Count - 1; i >= 0; i--)
            {
                int nWordNum = 0;
                if (i != 0)
                {
                    nWordNum = lstPercentTitle[i] * nTtlWordNum / 100;
                    nTtlPercent += nWordNum;
                }
                else
                {
                    nWordNum = nTtlWordNum - nTtlPercent;
                }
                lstNewWordNum.Insert(0, nWordNum);
            }
            return lstNewWordNum;
        }


        /// <summary>
        /// Maps V, R and W to the cancellation, return and wholesale ticket names. Any other type,
        /// including null, gives an empty string.
        /// </summary>
        private string getSalesTypeName(string salesType)
        {
            string title = string.Empty;
            if (salesType == "V")
            {
                title = "取消单";
            }
            else if (salesType == "R")
            {
                title = "退货单";
            }
            else if (salesType == "W")
            {
                title = "批发单";
            }
            return title;
        }

        /// <summary>
        /// 生成指定位数的空格
        /// </summary>
        /// <param name="nTotal"></param>
        /// <returns></returns>
        private string getBlankStr(int nTotal)
        {
            // A zero or negative count returns an empty string, so text longer than its column is
            // neither padded nor cut.
            string blankStr = string.Empty;
            for (int i = 0; i < nTotal; i++)
            {
                blankStr += " ";
            }
            return blankStr;
        }

        /// <summary>
        /// 生成分割线
        /// </summary>
        /// <returns></returns>
        private string getDottedLineStr(int nTotal)
        {
            // Writes total / 2 dash-space pairs; 32 gives sixteen pairs, or 32 characters, and an
            // odd total such as 33 also gives sixteen pairs.
            string lineStr = string.Empty;
            for (int i = 0; i < nTotal / 2; i++)
            {
                lineStr += "- ";
            }
            return lineStr + "\n";
        }

        /// <summary>
        /// Builds the column title line from the template title rows, padding each title with
        /// spaces to its computed width. Exactly one of the name and original-price titles prints:
        /// the name title when column 1 has zero width, and the original-price title otherwise.
        /// Both are left-aligned, while quantity and amount are right-aligned.
        /// </summary>
        private string getColTitleStr(Dictionary<string, PrintTemplateMaster> ticketMapContent, List<int> lstCharNum, bool SingleName)
        {
            string result = string.Empty;
            TicketContent tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
            //  ticket.TextAlign，0左，1中，2右
            int nNameCharNum = lstCharNum[0];
            int nContentCharNum = Utils.StrLength(tc.Content);
            if (lstCharNum[1] == 0)
            {
                result += tc.Content + getBlankStr(nNameCharNum - nContentCharNum);
            }
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);


            int nSrcPriceCharNum = lstCharNum[1];
            if (nSrcPriceCharNum != 0)
            {
                nContentCharNum = Utils.StrLength(tc.Content);
                result += tc.Content + getBlankStr(nSrcPriceCharNum - nContentCharNum);

            }

            TicketContent tcItemPrice = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
            int nPriceCharNum = lstCharNum[2];
            nContentCharNum = Utils.StrLength(tc.Content);
            // When both the name and original-price columns have zero width (the single-line name
            // layout), the price title is left-aligned; otherwise it is right-aligned.
            if (lstCharNum[1] == 0 && lstCharNum[0] == 0)
            {
                // When item prices are not printed, a fixed four spaces stand in for the price
                // title, whatever the column width.
                if (tcItemPrice.IsPrint == 1)
                {
                    result += tc.Content + getBlankStr(nPriceCharNum - nContentCharNum);
                }
                else
                {
                    result += "    ";
                }
            }
            else
            {
                if (tcItemPrice.IsPrint == 1)
                {
                    result += getBlankStr(nPriceCharNum - nContentCharNum) + tc.Content;
                }
                else
                {
                    result += "    ";
                }
            }
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
            int nQtyCharNum = lstCharNum[3];
            nContentCharNum = Utils.StrLength(tc.Content);
            // The quantity title always prints, right-aligned in its column.
            result += getBlankStr(nQtyCharNum - nContentCharNum) + tc.Content;

            TicketContent tcItemAmt = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
            int nAmtCharNum = lstCharNum[4];
            nContentCharNum = Utils.StrLength(tc.Content);
            // The same four-space rule applies to the amount title, controlled by the ITEMAMT row.
            if (tcItemAmt.IsPrint == 1)
            {
                result += getBlankStr(nAmtCharNum - nContentCharNum) + tc.Content;
            }
            else
            {
                result += "    ";
            }
            return result + "\n";
        }

    }
}
