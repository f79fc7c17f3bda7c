/*
 * Builds a takeout order receipt from a WaimaiMaster header and its detail rows, taking each row's
 * layout from the takeout template dictionary, and sends it to the configured printer as raw
 * command bytes. Rows are recorded as TicketContent entries in a local Ticket. Most of them, when
 * they have text and their template allows printing, are also turned into bytes in cmdList, either
 * through getRowTextWH or by direct string conversion. The rows follow a fixed order: title and
 * day sequence, store name, order facts, the item table, fees and totals, recipient and delivery
 * details, then footer and QR code. The byte list starts with printer initialisation and row
 * spacing, ends with blank lines and the paper cut, and the whole list is sent once per configured
 * copy.
 */
using DrasaRia.Device.LED;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Compression;
using Newtonsoft.Json;
using AxWMPLib;
using DrasaRia.TControl;

namespace DrasaRia
{
    /// <summary>
    /// 前台打印报表(适用于W打头)
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 执行外卖打印
        /// </summary>
        private void doTakeoutPrintCmd(WaimaiMaster wmItem, List<WaimaiDetailMaster> listWm,string type)
        {
            // All rows below read this dictionary by fixed keys such as TITLE, MSHOPNAME,
            // MITEMNAME and MCAUTION. A key missing from a non-empty dictionary raises
            // KeyNotFoundException partway through the build, before anything has been sent to the
            // printer.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictTakeoutTemplate;

            if (dictTemplate == null || dictTemplate.Count == 0)
            {

                // When AutomaticReceipt is "1", the error is only written to the log and no
                // message box is raised. Any other value, including an empty one, shows the
                // message box. Either way the method returns without printing.
                if (SysConfig.GetInstance().SysINIData.AutomaticReceipt!="1")
                {
                    DrasaRiaMessageBox.ShowMsg("外卖单打印模板数据有误，请检查！");
                }
                else
                {

                    Log.SaveLogByError("开启自动接单:"+"(错误:外卖单打印模板数据有误，请检查！)");
                }
               
                return;
            }

            // The PrintDocument is used only to resolve and hold the printer name. The ticket
            // itself goes out as raw bytes through PrinterCmd.SendCmdData at the end, and the
            // document is disposed when this block ends.
            using (PrintDocument peintdoc_ticket_create = new PrintDocument())
            {
                string strPrinter = "";
                // The printer is chosen in this order: OrderPrinter if it has text, otherwise
                // SalePrinter. If that is also empty, the name already held by the document's
                // default page settings is used.
                if (!String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.OrderPrinter))
                {
                    strPrinter = SysConfig.GetInstance().SysINIData.OrderPrinter;
                }
                else
                {
                    strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                }
                peintdoc_ticket_create.PrinterSettings.PrinterName = String.IsNullOrEmpty(strPrinter) ? peintdoc_ticket_create.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;

                // ticket is a text buffer that gathers one or more lines before they are converted
                // to bytes. After each flush it is replaced with a new StringBuilder, so the same
                // lines are not sent twice.
                StringBuilder ticket = new StringBuilder();

                // cmdList accumulates every byte to be sent. Initialisation and row spacing are
                // added first, so all later text, size and alignment commands follow them in the
                // stream.
                List<byte> cmdList = new List<byte>();
                cmdList.AddRange(PrintCmdByte.getCmdInitPrinter());
                cmdList.AddRange(PrintCmdByte.CmdRowPadding(SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace));//设置行间距


                // itemLen is the width passed to getDottedLineStr for every separator line on this
                // ticket.
                int itemLen = PrintCmdByte.FiftyEightNum;


                peintdoc_ticket_create.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                TicketContent tconetent;
                // data collects a TicketContent for each row, including rows that never become
                // bytes here, such as TOPLOGO and the table header cells; cmdList is what the
                // printer receives.
                Ticket data = new Ticket();
                if (data == null)
                {
                    return;
                }


                //标题
                cmdList.AddRange(PrintCmdByte.CmdTextMiddle());
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLE"]);
                tconetent.Content = (Reprint==false?dictTemplate["MTICKETNAME"].Content??"": dictTemplate["MTICKETNAME"].Content + "-重印单").Replace("rn", "\r\n");//替换换行(一个反斜杠是两个,注意切割)                 
                // The printed title depends on three inputs. Reprint adds the "-重印单" suffix, type
                // "cgd" adds "-存根单", and WaiMaiTypeEnum picks the platform name. Any platform
                // other than meituan, eleme, fans or candao falls to the 微店 titles. For example,
                // eleme with type "cgd" and no reprint gives 饿了么外卖-存根单.
                if (Reprint)
                {
                    // There are no braces here. The else further down pairs with this type check,
                    // because the inner platform chain already ends in its own else.
                    if (type == "cgd")
                        if (wmItem.WaiMaiTypeEnum == WMType.meituan)
                        {
                            tconetent.Content = "美团外卖-存根单-重印单";

                        }
                        else if (wmItem.WaiMaiTypeEnum == WMType.eleme)
                        {

                            tconetent.Content = "饿了么外卖-存根单-重印单";
                        }
                        else if (wmItem.WaiMaiTypeEnum == WMType.fans)
                        {

                            tconetent.Content = "粉丝达人-存根单-重印单";
                        }
                        else if (wmItem.WaiMaiTypeEnum == WMType.candao)
                        {
                            tconetent.Content = "餐道-存根单-重印单";
                        }
                        else
                        {

                            tconetent.Content = "微店-存根单-重印单";
                        }
                    else
                        if (wmItem.WaiMaiTypeEnum == WMType.meituan)
                    {
                        tconetent.Content = "美团外卖-重印单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.eleme)
                    {

                        tconetent.Content = "饿了么外卖-重印单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.fans)
                    {

                        tconetent.Content = "粉丝达人-重印单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.candao)
                    {
                        tconetent.Content = "餐道-重印单";
                    }
                    else
                    {

                        tconetent.Content = "微店-重印单";
                    }

                }
                else
                {
                    if (type == "cgd")
                        if (wmItem.WaiMaiTypeEnum == WMType.meituan)
                    {
                        tconetent.Content = "美团外卖-存根单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.eleme)
                    {

                        tconetent.Content = "饿了么外卖-存根单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.fans)
                    {

                        tconetent.Content = "粉丝达人-存根单";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.candao)
                    {
                        tconetent.Content = "餐道-存根单";
                    }
                    else
                    {

                        tconetent.Content = "微店-存根单";
                    }
                    else
                        if (wmItem.WaiMaiTypeEnum == WMType.meituan)
                    {
                        tconetent.Content = "美团外卖";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.eleme)
                    {

                        tconetent.Content = "饿了么外卖";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.fans)
                    {

                        tconetent.Content = "粉丝达人";
                    }
                    else if (wmItem.WaiMaiTypeEnum == WMType.candao)
                    {
                        tconetent.Content = "餐道";
                    }
                    else
                    {
                        tconetent.Content = "微店";
                    }
                }
                

                // The title text is only appended to the ticket buffer here, not to cmdList. It
                // reaches the printer at the next flush, together with the day sequence line or,
                // when there is none, with the store name.
                data.Content.Add(tconetent);

                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    ticket.AppendLine(tconetent.Content);
                }


                if (wmItem!=null)
                {
                    // The day sequence row is built only when wmItem exists and daySeq has text.
                    // Its label comes from the one-letter waimaiType string rather than the enum
                    // used for the title, and any letter other than m, e, f or c gets 自营.
                    if (!string.IsNullOrEmpty(wmItem.daySeq ?? ""))
                    {
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["DAYSEQ"]);
                        string strDaySeqInt = string.Empty;
                        if (wmItem.waimaiType == "m")
                        {
                            strDaySeqInt = "美团:#" + wmItem.daySeq.ToString();
                        }
                        else if (wmItem.waimaiType == "e")
                        {
                            strDaySeqInt = "饿了么:#" + wmItem.daySeq.ToString();
                        }
                        else if (wmItem.waimaiType == "f")
                        {
                            strDaySeqInt = "粉丝达人:#" + wmItem.daySeq.ToString();
                        }
                        else if (wmItem.waimaiType == "c")
                        {
                            strDaySeqInt = "餐道:#" + wmItem.daySeq.ToString();
                        }
                        else
                        {
                            strDaySeqInt = "自营:#" + wmItem.daySeq.ToString();
                        }


                        // For example, waimaiType "e" with daySeq 12 gives 饿了么:#12.
                        tconetent.Content = String.Format(strDaySeqInt, wmItem.createdTime);
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);

                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            ticket.AppendLine(tconetent.Content);
                            // This flush sends the whole buffer in this row's font size and with
                            // left alignment, so the title line still waiting in the buffer prints
                            // in the same style as the day sequence. The font size is then reset
                            // and the buffer cleared.
                            cmdList.AddRange(GetTextWH(tconetent.FontSize, tconetent.IsBold));//设置字体大小 
                            cmdList.AddRange(PrintCmdByte.CmdTextLeft());//文本默认靠左
                            cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString())); //send name
                            cmdList.AddRange(getInitTextWH());//恢复默认字体大小
                            ticket = new StringBuilder();
                        }
                    }
                
                }


                //TOPLOGO
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TOPLOGO"]);
                // The top logo row is only recorded in data; this method produces no bytes for it.
                data.Content.Add(tconetent);
              

                //门店名称
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MSHOPNAME"]);
                // The store name text comes from CommonLablePrint instead of the template text.
                // The template supplies the FontSize and IsBold used for the flush below.
                tconetent.Content = CommonLablePrint.GetCustomStoreName();
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    ticket.AppendLine(tconetent.Content);
                }
                // The store name block is sent centered in the row's font size even when the row
                // itself is not printable. If the title is still buffered because no day sequence
                // was flushed, it prints here in the same centered style. Alignment then returns
                // to left and the size resets, so the following rows start from the defaults.
                cmdList.AddRange(GetTextWH(tconetent.FontSize, tconetent.IsBold));//设置字体大小
                cmdList.AddRange(PrintCmdByte.CmdTextMiddle());
                cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString()));//打印门店名称
                cmdList.AddRange(PrintCmdByte.CmdTextLeft());
                cmdList.AddRange(getInitTextWH());//恢复默认字体大小
                ticket = new StringBuilder();

                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLE"]);
                // This writes back into the shared template entry, turning a null Content into an
                // empty string in place so the Replace call below never meets null. Later readers
                // of dictTakeoutTemplate see the empty string as well.
                dictTemplate["TITLE"].Content = dictTemplate["TITLE"].Content ?? "";
                tconetent.Content = dictTemplate["TITLE"].Content.Replace("rn", "\r\n");                  
                tconetent.FixedMode = 3;                     
                data.Content.Add(tconetent);


                // From here on, most rows follow one pattern: build the TicketContent, add it to
                // data, and pass it with cmdList to getRowTextWH only when its text is non-empty
                // and IsPrint is 1.
                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }


                // The pickup number row appears only when pickUpNumber has text, printed as #:
                // followed by the number, for example #:58.
                if (!string.IsNullOrEmpty(wmItem.pickUpNumber))
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["PICKUPNUMBER"]);
                    tconetent.Content = "#:" + wmItem.pickUpNumber;
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);

                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }


                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCASHIERNO"]);
                // The cashier row formats the template text with the form's StaffName as argument
                // {0}. The template Content must be a valid, non-null format string, or
                // String.Format throws.
                tconetent.Content = String.Format(dictTemplate["MCASHIERNO"].Content, StaffName);
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);

                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                // The table code and table name rows are optional; each is added only when its own
                // field has text.
                if (!string.IsNullOrEmpty(wmItem.tableCode))
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TABLENO"]);
                    tconetent.Content = String.Format(dictTemplate["TABLENO"].Content, wmItem.tableCode);
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);


                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }

                if (!string.IsNullOrEmpty(wmItem.tableName))
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TABLENAME"]);
                    tconetent.Content = String.Format(dictTemplate["TABLENAME"].Content, wmItem.tableName);
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);


                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }

                // The person count row is added whenever the text form of personNum is non-empty,
                // and that text is passed into the template's {0}.
                if (!string.IsNullOrEmpty((wmItem.personNum).ToString()))
                {

                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["PERSONNUM"]);
                    tconetent.Content = String.Format(dictTemplate["PERSONNUM"].Content, (wmItem.personNum).ToString());
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);

                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);

                    }


                }

                // The serial template is formatted with userOrderNo and split on colons. The loop
                // leaves code set to the second segment, which is the text between the first colon
                // and any next one. For example, a formatted result of "No:1234" yields 1234,
                // printed as 订单号:1234. Formatted text with no colon has no second segment, and the
                // index then throws.
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MSERIALNO"]);
                tconetent.Content = String.Format(dictTemplate["MSERIALNO"].Content, wmItem.userOrderNo);
                string code = "";
                string[] serialParts = tconetent.Content.Split(new Char[] { ':' });
                foreach (string s in serialParts)
                {
                    code = serialParts[1];
                }
                tconetent.Content = "订单号:" + code;
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);

                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MRECVTIME"]);
                // The order time row uses the label plus createdTime's default string form and
                // ignores the template text.
                tconetent.Content = "下单时间:" + wmItem.createdTime;
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);

                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);

                }


                //add dotted line
                cmdList.AddRange(Common.Utils.StrToByte(getDottedLineStr(itemLen)));

                // When WMNoShowPrice or WMNoShowAmt is "1", the price or amount header cell is
                // dropped from data, and the quantity header width changes. It is 40 percent with
                // TextAlign 0 when both are hidden, and 23 percent otherwise.
                int mtitleflag = 0;
                if (SysConfig.GetInstance().SysINIData.WMNoShowPrice == "1")
                {
                    //是否打印价格
                    mtitleflag = 1;
                }
                int amtflag = 0;
                if (SysConfig.GetInstance().SysINIData.WMNoShowAmt == "1")
                {
                    //是否打印金额
                    amtflag = 1;
                }

                //品项抬头
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTITLENAME"]);
                // These are header cells for data only. The name cell uses TextAlign 0, and the
                // price and amount cells use 23 percent width when they are shown.
                tconetent.Content = String.Format(dictTemplate["MTITLENAME"].Content, "品名");
                tconetent.TextAlign = 0;
                tconetent.FixedMode = 4;

                data.Content.Add(tconetent);


                if (mtitleflag == 0)
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTITLEPRICE"]);
                    tconetent.Content = String.Format(dictTemplate["MTITLEPRICE"].Content, "单价");
                    tconetent.FixedMode = 4;
                    tconetent.WidthPercent = 23;
                    data.Content.Add(tconetent);
                }

                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTITLEQTY"]);

                tconetent.Content = String.Format(dictTemplate["MTITLEQTY"].Content, "数量");

                if (mtitleflag == 1 && amtflag == 1)
                {
                    tconetent.WidthPercent = 40;
                    tconetent.TextAlign = 0;
                }
                else
                {
                    tconetent.WidthPercent = 23;
                }
               
                tconetent.FixedMode = 4; 
                data.Content.Add(tconetent);


                if (amtflag == 0)
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTITLEAMT"]);
                    tconetent.Content = string.Format(dictTemplate["MTITLEAMT"].Content, "金额");
                    tconetent.FixedMode = 4;
                    tconetent.WidthPercent = 23;
                    data.Content.Add(tconetent);
                }


                // The header bytes come from this fixed four-column line, independent of the two
                // flags above; those flags affect only the header cells added to data.
                string prodDetail = String.Format("{0}       {1}    {2}    {3}", "品名", "单价", "数量", "金额");
                ticket.AppendLine(prodDetail);
                cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString())); //send name
                ticket = new StringBuilder();

                //add dotted line
                cmdList.AddRange(Common.Utils.StrToByte(getDottedLineStr(itemLen)));

                // totalValue and quantity are filled by whichever item branch runs; quantity feeds
                // the MTOTALQTY row after the table.
                decimal totalValue = 0;
                int quantity = 0;
                // A single detail row is printed directly. With more than one row, or none, the
                // else branch groups main items with their linked items. An empty list finds no
                // main items there, so no item rows print and quantity stays 0.
                if (listWm.Count==1)
                {

                    int textLen = listWm[0].goodsName.Length;

                    //打印条码
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["BARCODETEXT"]);
                    // Barcode rows are produced only when the BARCODETEXT template is enabled. The
                    // inner test then only adds the check that barCode has text.
                    if (tconetent.IsPrint==1)
                    {
                        tconetent.Content = listWm[0].barCode;
                        tconetent.FixedMode = 4;
                        tconetent.WidthPercent = 100;
                        data.Content.Add(tconetent);
                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }
                    

                    //打印商品名称行
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);
                    tconetent.Content = listWm[0].goodsName;
                    tconetent.FixedMode = 4;
                    tconetent.WidthPercent = 100;
                    data.Content.Add(tconetent);
                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }


                    //打印单价数量金额
                    string Model = string.Format("{0}       {1}    {2}    {3}", "    ", "单价", "数量", "金额");


                    // Model is a fixed-width line whose placeholder words are replaced in turn by
                    // the price, the quantity and the amount. For example, price 12.5, qty 2 with
                    // unit 份 and total 25 give four spaces, seven spaces, 12.5, four spaces, 2/份,
                    // four spaces, 25.
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMPRICE"]);
                    tconetent.Content = listWm[0].price.ToString();
                    tconetent.FixedMode = 4;
                    tconetent.WidthPercent = 54;
                    tconetent.TextAlign = 2;
                    data.Content.Add(tconetent);
                    Model = Model.Replace("单价", tconetent.Content);

                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMQTY"]);
                    if (!string.IsNullOrEmpty(listWm[0].unitName))
                    {
                        // For a numeric qty, format 0.### drops trailing zeros and rounds beyond
                        // three decimals: 2 prints as 2, 1.50 as 1.5 and 0.12345 as 0.123. A unit
                        // name, when present, follows a slash, as in 1.5/份.
                        tconetent.Content = string.Format("{0:0.###}", listWm[0].qty) + "/" + listWm[0].unitName.ToString();
                    }
                    else
                    {
                        tconetent.Content = string.Format("{0:0.###}", listWm[0].qty);
                    }

                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);
                    Model = Model.Replace("数量", tconetent.Content);

                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMAMT"]);
                    tconetent.Content = listWm[0].total.ToString();
                    tconetent.FixedMode = 4;
                    tconetent.WidthPercent = 23;
                    data.Content.Add(tconetent);
                    Model = Model.Replace("金额", tconetent.Content);

                    // The filled line goes straight to cmdList as plain text in the current font,
                    // without passing through getRowTextWH, and the buffer is then reset.
                    ticket.AppendLine(Model);

                    cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString())); //send name
                    ticket = new StringBuilder();



                    // The flavor text is trimmed and split on spaces. Each token with exactly one
                    // colon contributes the part after the colon, and the pieces are joined with
                    // commas, so "size:L sugar:less" becomes L,less. If no token matches, as with
                    // a plain "extra ice", the raw flavor text is printed instead. Tokens with two
                    // colons, such as a:b:c, are skipped.
                    if (!string.IsNullOrEmpty(listWm[0].flavor))
                    {
                        string flavor = listWm[0].flavor ?? "";
                        string flavors = string.Empty;

                        string[] words = flavor.Trim().Split(new Char[] { ' ' });
                        foreach (string s in words)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                string[] input = s.Split(new Char[] { ':' });
                                if (input.Length == 2)
                                {
                                    flavors = flavors + "," + input[1];
                                }
                            }
                        }


                        if (string.IsNullOrEmpty(flavors))
                        {
                            flavors = flavor;
                        }
                        else
                        {
                            flavors = flavors.Trim(new Char[] { ',' });
                        }




                        // Flavor rows reuse the MITEMNAME layout, indented by two spaces, and
                        // force IsPrint to 1, so they print even when the item name template is
                        // disabled. The text is also appended, followed by a tab, to the form's
                        // OSDstr, which this method adds to and never clears.
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);
                        tconetent.Content = "  " + flavors.Trim(new Char[] { ',' });
                        OSDstr = OSDstr + tconetent.Content + "\t";
                        tconetent.FixedMode = 0;
                        tconetent.IsPrint = 1;
                        tconetent.WidthPercent = 100;

                        data.Content.Add(tconetent);
                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }


                    //打印规格信息
                    if (!string.IsNullOrEmpty(listWm[0].feedingName))
                    {
                        // Feeding names are printed as given apart from stripping leading and
                        // trailing commas and adding the two-space indent, so ",a,b," becomes "
                        // a,b".
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);


                        string flavorStrs = "  " + (listWm[0].feedingName).Trim(new Char[] { ',' });

                        tconetent.Content = flavorStrs;
                        OSDstr = OSDstr + tconetent.Content + "\t";
                        tconetent.FixedMode = 0;
                        tconetent.IsPrint = 1;
                        tconetent.WidthPercent = 100;

                        data.Content.Add(tconetent);
                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }




                    // Item remarks use the MCAUTION layout with a 备注: prefix. The same template
                    // also serves the order-level note after the table.
                    if (!string.IsNullOrEmpty(listWm[0].remark))
                    {
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCAUTION"]);
                        tconetent.Content = "备注:" + listWm[0].remark;
                        tconetent.FixedMode = 4;



                        data.Content.Add(tconetent);


                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }

                    // In the single-item case both totals come from the row itself: totalValue is
                    // its total, and quantity is its quantity field parsed by DataParse.GetInt,
                    // which is a separate field from the qty shown on the line.
                    totalValue= listWm[0].total;
                    quantity = DataParse.GetInt(listWm[0].quantity);

                    
                }
                else {
                    
                     // dcdList holds the print order: each main item (relatedType M, compared
                     // case-insensitively) sorted by sortNo, immediately followed by its linked
                     // items sorted by sortNo. Rows that are neither main items nor linked by
                     // pOrderDetailId to a main item's Id never enter dcdList and are not printed.
                     // For example, mains A (sortNo 2) and B (sortNo 1), with child c of A, print
                     // as B, A, |_c.
                     List<WaimaiDetailMaster> dcdList = new List<WaimaiDetailMaster>();

                    //先明细，再明细下关联的 
                    foreach (var objMain in listWm.FindAll(p => string.Compare(p.relatedType, "M", true) == 0).OrderBy(p=>p.sortNo).ToList())
                    {
                        //明细
                        dcdList.Add(objMain);
                        //当前明细下关联
                        var slaveList = CommonClone.ObjClone<List<WaimaiDetailMaster>>.DeepClone(listWm.FindAll(p => string.Compare(p.pOrderDetailId, objMain.Id, true) == 0));
                        // The " |_" prefix marks the linked items beneath their main item in the
                        // printed name rows.
                        if (slaveList!=null)
                        {
                             //关联加 --
                             slaveList.ForEach(p => p.goodsName = " |_" + p.goodsName);
                             dcdList.AddRange(slaveList.OrderBy(p => p.sortNo));
                        }
                         
                    }
                         


                    
                    // Each row gets an optional barcode line, then either the main layout or the
                    // linked layout, then optional flavor, feeding and remark rows built the same
                    // way as in the single-item case.
                    for (int i = 0; i < dcdList.Count; i++)
                    {
                        //打印条码
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["BARCODETEXT"]);
                        if (tconetent.IsPrint==1)
                        {
                            tconetent.Content = dcdList[i].barCode;
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 100;
                            data.Content.Add(tconetent);
                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        } 
                        // Main items print a name row at 23 percent width and then a line with
                        // price, quantity and amount. Linked items print a name row at 75 percent
                        // width and a line carrying only the quantity, with the price and amount
                        // positions left blank.
                        if (string.Compare(dcdList[i].relatedType,"M",true) == 0)
                        {

                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);
                            tconetent.Content = dcdList[i].goodsName;
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 23;
                            data.Content.Add(tconetent);
                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }


                            string Model = string.Format("{0}       {1}    {2}    {3}", "    ", "单价", "数量", "金额");

                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMPRICE"]);
                            tconetent.Content = dcdList[i].price.ToString();
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 23;
                            data.Content.Add(tconetent);
                            Model = Model.Replace("单价", tconetent.Content);

                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMQTY"]);
                            if (!string.IsNullOrEmpty(dcdList[i].unitName))
                            {
                                tconetent.Content = string.Format("{0:0.###}", dcdList[i].qty) + "/" + dcdList[i].unitName.ToString();
                            }
                            else
                            {
                                tconetent.Content = string.Format("{0:0.###}", dcdList[i].qty);
                            }

                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 23;
                            data.Content.Add(tconetent);
                            Model = Model.Replace("数量", tconetent.Content);



                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMAMT"]);
                            tconetent.Content = dcdList[i].total.ToString();
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 23;
                            data.Content.Add(tconetent);
                            Model = Model.Replace("金额", tconetent.Content);

                            ticket.AppendLine(Model);
                            cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString())); //send name
                            ticket = new StringBuilder();
                        }
                        else {
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);
                            tconetent.Content = dcdList[i].goodsName;
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 75;
                            data.Content.Add(tconetent);
                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                            string Model = string.Format("{0}        {1}    {2}    {3}", "    ", "   ", "数量", "   ");
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMQTY"]);
                            if (!string.IsNullOrEmpty(dcdList[i].unitName))
                            {
                                tconetent.Content = string.Format("{0:0.###}", dcdList[i].qty) + "/" + dcdList[i].unitName.ToString();
                            }
                            else
                            {
                                tconetent.Content = string.Format("{0:0.###}", dcdList[i].qty);
                            }
                            tconetent.FixedMode = 4;
                            tconetent.WidthPercent = 25;
                            data.Content.Add(tconetent);
                            Model = Model.Replace("数量", tconetent.Content);
                            ticket.AppendLine(Model);
                            cmdList.AddRange(Common.Utils.StrToByte(ticket.ToString())); //send name
                            ticket = new StringBuilder();
                        }
                        if (!string.IsNullOrEmpty(dcdList[i].flavor))
                        {
                            string flavor = dcdList[i].flavor ?? "";
                            string flavors = string.Empty;

                            string[] words = flavor.Trim().Split(new Char[] { ' ' });
                            foreach (string s in words)
                            {
                                if (!string.IsNullOrEmpty(s))
                                {
                                    string[] input = s.Split(new Char[] { ':' });
                                    if (input.Length == 2)
                                    {
                                        flavors = flavors + "," + input[1];
                                    }
                                }
                            }


                            if (string.IsNullOrEmpty(flavors))
                            {
                                flavors = flavor;
                            }
                            else
                            {
                                flavors = flavors.Trim(new Char[] { ',' });
                            }




                            // The flavor is parsed the same way as for a single item: only
                            // colon-pair values are kept, otherwise the raw text is used. The row
                            // is forced printable and is also appended to OSDstr.
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);
                            tconetent.Content = "  " + flavors.Trim(new Char[] { ',' });
                            OSDstr = OSDstr + tconetent.Content + "\t";
                            tconetent.FixedMode = 0;
                            tconetent.IsPrint = 1;
                            tconetent.WidthPercent = 100;



                            data.Content.Add(tconetent);
                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        }


                        //打印规格信息
                        if (!string.IsNullOrEmpty(dcdList[i].feedingName))
                        {
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MITEMNAME"]);


                            string flavorStrs = "  " + (dcdList[i].feedingName).Trim(new Char[] { ',' });

                            tconetent.Content = flavorStrs;
                            OSDstr = OSDstr + tconetent.Content + "\t";
                            tconetent.FixedMode = 0;
                            tconetent.IsPrint = 1;
                            tconetent.WidthPercent = 100;

                            data.Content.Add(tconetent);
                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        }




                        if (!string.IsNullOrEmpty(dcdList[i].remark))
                        {
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCAUTION"]);
                            tconetent.Content = "备注:" + dcdList[i].remark;
                            tconetent.FixedMode = 4;



                            data.Content.Add(tconetent);


                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        }

                        // Here totalValue is summed as price times the parsed quantity rather than
                        // taken from total, and linked items count toward both sums. For example,
                        // a main item at 10 with quantity 2 plus a linked item at 3 with quantity
                        // 1 give totalValue 23 and quantity 3.
                        totalValue+= dcdList[i].price * DataParse.GetDecimal(dcdList[i].quantity);
                        quantity += DataParse.GetInt(dcdList[i].quantity);
                    }


                }
                
                //add dotted line
                cmdList.AddRange(Common.Utils.StrToByte(getDottedLineStr(itemLen)));


                //商品备注
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCAUTION"]);
                // The order note row formats MCAUTION with the order's description. It prints
                // whenever the formatted text is non-empty, which includes the template's own
                // label text when description is empty.
                tconetent.Content = String.Format(dictTemplate["MCAUTION"].Content, wmItem.description);  
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }



                //商品数量
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTOTALQTY"]);
                // The total count row shows the quantity summed above, not the number of detail
                // rows.
                tconetent.Content = String.Format(dictTemplate["MTOTALQTY"].Content, quantity);   
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                //优惠信息
                decimal amt = 0;

                // Discounts come from userExtraInfo, a JSON array converted into a DataTable; an
                // empty string or the literal "[]" skips parsing. Each row needs type and
                // reduceFee columns, and reduceFee is summed for every type except 104, 105 and
                // 106. For example, a row of type 100 with 3 and a row of type 105 with 2 give amt
                // 3.
                if (!string.IsNullOrEmpty(wmItem.userExtraInfo) && wmItem.userExtraInfo!="[]")
                {
                    

                    DataTable resultData = new DataTable();

                    resultData = JsonFile<WaimaiDetailReturnData>.JsonToDataTable(wmItem.userExtraInfo);

                    for (int i = 0; i < resultData.Rows.Count; i++)
                    {
                        string discountType = resultData.Rows[i]["type"].ToString();

                        if (discountType != "104" && discountType != "105" && discountType != "106"  )
                        {
                            amt = amt + DataParse.GetDecimal(resultData.Rows[i]["reduceFee"]); //商家优惠，美团配送
                        }
                    }
                }

                // The discount row appears only for a positive sum; a zero or negative total adds
                // nothing.
                if (amt > 0)
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["DISCOUNT"]);
                    tconetent.Content = String.Format(dictTemplate["DISCOUNT"].Content, amt);
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);


                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }


                //盒费
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MBOXFEE"]);
                // The box fee and delivery fee rows are always built, even when the fee is zero,
                // and they print whenever the template is enabled and the formatted text is
                // non-empty.
                tconetent.Content = String.Format(dictTemplate["MBOXFEE"].Content, wmItem.boxPrice);
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                //配送费
                 
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYFEE"]);
                tconetent.Content = String.Format(dictTemplate["MDELIVERYFEE"].Content, wmItem.deliverFee);  
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);
                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                } 
                // The ttlTeaAmt row appears only for a positive amount and shows the person count
                // in brackets, so 6 for 2 people becomes 6(2人) inside the template.
                if (wmItem.ttlTeaAmt > 0)
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TTLTEAAMT"]);
                    tconetent.Content = String.Format(dictTemplate["TTLTEAAMT"].Content, wmItem.ttlTeaAmt + "(" + wmItem.personNum + "人)");
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);
                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }
                cmdList.AddRange(Common.Utils.StrToByte(getDottedLineStr(itemLen)));

                //合计，优惠，实付
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MTOTALAMT"]);

                //之前的需求是手打优惠信息从originalPrice中减去。
                //因为和实际要求的不符，防止手打金额多，findbug，所以目前修改

                tconetent.Content = String.Format(dictTemplate["MTOTALAMT"].Content, DataParse.GetDecimal(wmItem.originalPrice));  
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                // MTOTALAMT above shows originalPrice and MSELLAMT shows totalPrice, both parsed
                // with DataParse.GetDecimal before formatting.
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MSELLAMT"]);

                if (listWm.Count == 1)
                {
                    tconetent.Content = String.Format(dictTemplate["MSELLAMT"].Content, DataParse.GetDecimal(wmItem.totalPrice)); 
                }
                else
                {
                    tconetent.Content = String.Format(dictTemplate["MSELLAMT"].Content, DataParse.GetDecimal(wmItem.totalPrice)); 
                }
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }


                //收货人
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMNAME"]);
                // The recipient name is formatted into the template as is; an empty name still
                // prints the template's label when the row is enabled.
                tconetent.Content = String.Format(dictTemplate["MCUSTOMNAME"].Content, wmItem.recipientName);
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {

                    getRowTextWH(cmdList, tconetent);
                }


                //收货地址     
                if (wmItem.logisticsType == "4" || wmItem.logisticsType == "5")
                {
                    // For logisticsType 4 or 5 with a pickup number that is not null, empty or
                    // "0", a pickup time is printed. Type 5 gives one line with the time and the
                    // address. Type 4 gives the time alone, split into a label row and a time row
                    // when pickUpTimeSlot has text. Without such a pickup number, these types fall
                    // back to the formatted address like every other type.
                    if (wmItem.pickUpNumber != null && wmItem.pickUpNumber != "" && wmItem.pickUpNumber != "0")
                    {
                        if (wmItem.logisticsType == "5")
                        {
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                            tconetent.Content = "取货时间:" + wmItem.pickUpTime + "  地址:" + wmItem.recipientAddress;
                            tconetent.FixedMode = 4;
                            data.Content.Add(tconetent);


                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(wmItem.pickUpTimeSlot))
                            {
                                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                                // The label and time rows reuse the MCUSTOMADDR layout but set
                                // their text directly, so the template's own text is not used.
                                tconetent.Content = "取货时间:";
                                tconetent.FixedMode = 4;
                                data.Content.Add(tconetent);


                                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                                {
                                    getRowTextWH(cmdList, tconetent);
                                }

                                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                                tconetent.Content = wmItem.pickUpTime;
                                tconetent.FixedMode = 4;
                                data.Content.Add(tconetent);


                                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                                {
                                    getRowTextWH(cmdList, tconetent);
                                }

                            }
                            else
                            {
                                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                                tconetent.Content = "取货时间:" + wmItem.pickUpTime;
                                tconetent.FixedMode = 4;
                                data.Content.Add(tconetent);


                                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                                {
                                    getRowTextWH(cmdList, tconetent);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The address row is skipped when recipientAddress is empty.
                        if (!string.IsNullOrEmpty(wmItem.recipientAddress))
                        {
                            tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                            tconetent.Content = String.Format(dictTemplate["MCUSTOMADDR"].Content, wmItem.recipientAddress);
                            tconetent.FixedMode = 4;
                            data.Content.Add(tconetent);


                            if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                            {
                                getRowTextWH(cmdList, tconetent);
                            }
                        }

                    }
                }
                else
                {

                    if (!string.IsNullOrEmpty(wmItem.recipientAddress))
                    {
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMADDR"]);
                        tconetent.Content = String.Format(dictTemplate["MCUSTOMADDR"].Content, wmItem.recipientAddress);
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);


                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }
                }

                //联系电话
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MCUSTOMTEL"]);
                // With both recipientPhone and orgRecipientPhone set, the row shows
                // orgRecipientPhone and recipientPhone joined by a comma. If recipientPhone is
                // missing, orgRecipientPhone alone is used even when it is missing too, which
                // leaves the template label with an empty value. Otherwise recipientPhone alone is
                // used.
                if (wmItem.recipientPhone != "" && wmItem.recipientPhone != null && wmItem.orgRecipientPhone != "" && wmItem.orgRecipientPhone != null)
                {
                    tconetent.Content = String.Format(dictTemplate["MCUSTOMTEL"].Content, wmItem.orgRecipientPhone + "," + wmItem.recipientPhone);
                }
                else if (wmItem.recipientPhone == "" || wmItem.recipientPhone == null)
                {
                    tconetent.Content = String.Format(dictTemplate["MCUSTOMTEL"].Content, wmItem.orgRecipientPhone);
                }
                else
                {
                    tconetent.Content = String.Format(dictTemplate["MCUSTOMTEL"].Content, wmItem.recipientPhone);
                }
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }


                //add dotted line
                cmdList.AddRange(Common.Utils.StrToByte(getDottedLineStr(itemLen)));
                //派送员
                if (!string.IsNullOrEmpty(wmItem.deliveryName))
                {
                    // The delivery person's name and phone rows are optional and are added only
                    // when their fields have text.
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYMAN"]);
                    tconetent.Content = String.Format(dictTemplate["MDELIVERYMAN"].Content, wmItem.deliveryName);
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);


                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                }


                if (!string.IsNullOrEmpty(wmItem.deliveryPhone))
                {
                    tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYTEL"]);
                    tconetent.Content = String.Format(dictTemplate["MDELIVERYTEL"].Content,wmItem.deliveryPhone);
                      
                    tconetent.FixedMode = 4;
                    data.Content.Add(tconetent);


                    if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                    {
                        getRowTextWH(cmdList, tconetent);
                    }
                } 
                //预计送达时间
                if (!string.IsNullOrEmpty(wmItem.deliverTime))
                {
                    // With a deliverTimeSlot, the label row and the time row are both added to
                    // data, but only the time row goes through the print check and reaches
                    // cmdList. Without a slot, the label and the time share one row.
                    if (!String.IsNullOrEmpty(wmItem.deliverTimeSlot))
                    {
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYTEL"]);
                        tconetent.Content = "预计送达:";
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);

                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYTEL"]);
                        tconetent.Content = wmItem.deliverTime;
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);


                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }
                    else
                    {
                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYTEL"]);
                        tconetent.Content = "预计送达:" + wmItem.deliverTime;
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);


                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }
                }

                // The order type row reuses the MDELIVERYMAN layout and always shows payName after
                // its label.
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MDELIVERYMAN"]);
                tconetent.Content = "订单类型:" + wmItem.payName;
                tconetent.FixedMode = 4;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }

                // This applies only for waimaiType "m" with an orderId. The id is parsed as a
                // 64-bit integer and encoded in base 62 with "M" passed to the encoder, and the
                // result fills the MBARCODE row. A non-numeric or out-of-range orderId makes
                // Convert.ToInt64 throw; nothing here catches it, so no copy is sent.
                if (wmItem.waimaiType=="m")
                {
                    string orderId = wmItem.orderId;
                    if (!string.IsNullOrEmpty(orderId))
                    {
                        string Base62 = JsonFile<string>.Encode10To62String(Convert.ToInt64(orderId), "M");

                        tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MBARCODE"]);
                        tconetent.Content = Base62;
                        tconetent.FixedMode = 4;
                        data.Content.Add(tconetent);

                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    }
                   
                }
                
               

                //底部curtomize
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["FOOTER"]);
                // This is the same in-place null-to-empty normalisation of the shared entry as for
                // TITLE, done before Replace reads it.
                dictTemplate["FOOTER"].Content = dictTemplate["FOOTER"].Content ?? "";
                tconetent.Content = dictTemplate["FOOTER"].Content.Replace("rn", "\r\n");  
                tconetent.FixedMode = 3;
                data.Content.Add(tconetent);


                if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                {
                    getRowTextWH(cmdList, tconetent);
                }




                // The QR row carries pickUpNumber and is added only when the QRCODE template is
                // enabled. With no pickup number, it stays in data but produces no bytes.
                tconetent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["QRCODE"]);
                if (tconetent.IsPrint==1)
                {
                        tconetent.Content = wmItem.pickUpNumber;
                        tconetent.FixedMode = 3;
                        tconetent.HeightPercent = 80;
                        tconetent.WidthPercent = 80;
                        tconetent.TextAlign = 1;
                        data.Content.Add(tconetent);
                        if (!string.IsNullOrEmpty(tconetent.Content) && tconetent.IsPrint == 1)
                        {
                            getRowTextWH(cmdList, tconetent);
                        }
                    
                }

                //add backline

                if (SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow > 0)
                {
                    // FooterBlankRow lines, each holding a single space, follow the last row; a
                    // zero or negative setting adds none.
                    for (int i = 0; i < SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow; i++)
                    {
                        cmdList.AddRange(Common.Utils.StrToByte(" " + Environment.NewLine));//打印一条空行
                    }
                }

                // The cut command from getCmdCutPaper closes the byte list. Because the same list
                // is sent for every copy, each copy carries its own initialisation and ending.
                cmdList.AddRange(PrintCmdByte.getCmdCutPaper());


                // When PrintType is "1" and GetPrintStatus reports false for the chosen printer, a
                // warning is shown. The method does not return, so the copies below are still
                // sent.
                if (!String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType) && SysConfig.GetInstance().SysINIData.PrintType.Equals("1") 
                    && !Printer.GetInstance().GetPrintStatus(peintdoc_ticket_create.PrinterSettings.PrinterName))
                {
                    DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                }

                //打印份数
                short iCopy = (short)(SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum);
                // Each iteration sends the whole byte array again to the same printer name.
                // PrintTickerNum is cast to short, so a count of zero or less sends nothing.
                for (int i = 0; i < iCopy; i++)
                {//循环打印
                 //苹果一体化打印机打印多份时报错, 改为单份打印
                    PrinterCmd.SendCmdData(peintdoc_ticket_create.PrinterSettings.PrinterName,  cmdList.ToArray());
                }
            }
        }

    }
}
