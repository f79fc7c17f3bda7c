/*
 * Prints a sales receipt on a narrow receipt printer. The device is opened once with
 * YkPosDll.YkOpenDevice, and each formatted entry is then sent through
 * YKCommonPrintCmd.YKPrintLabelComData. The layout comes from the shared sale-ticket template
 * dictionary: each section converts its entry with PrintTpl.ConvertDB2Ticket, fills Content from
 * the sale header (objSalesH), detail lines (lstSalesDetail) or payments (lstSalesPay), sets
 * width, alignment and FixedMode, and usually adds it to a Ticket model. The copy count is settled
 * before the loop, and each pass prints header, column headings, item rows with combo parts,
 * totals, member, payment and footer sections, then a closing call. Columns are aligned by fixed
 * width percentages plus space prefixes chosen from each value's size. A few steps write back into
 * the shared template entries, so those changes last beyond the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Report;
using DrasaRia.Device.Printer;
using DrasaRia.TControl;
using DrasaRia.Pay;
using CommonHelper;

namespace DrasaRia
{
    /// <summary>
    /// 公共功能类线程专用
    /// 
    /// </summary>
    public partial class FrmCommonPrint : DrasaRia.BaseForm
    {
        #region YK指令打印 长城58mm小票

        /// <summary>
        /// YK指令销售打印小票(主要适用58mm小票打印)
        /// 长城 高性能串口打印机 适用机型(YKPOS-Q58C-01)
        /// </summary>
        /// <param name="objCommon"></param>
        public void doSalesPrintCmdYKMYJ58(SalesCommonMaster objCommon, bool isReprint)
        {
            //模板内容集
            Dictionary<string, PrintTemplateMaster> ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // Stops before touching the printer when no sale-ticket template is loaded. Every
            // later lookup uses the dictionary indexer, so each key read below (TITLE, SHOPNAME,
            // ITEMPRICE, TOTALAMT, FOOTER and the rest) must be present. A missing key makes the
            // indexer throw KeyNotFoundException partway through a receipt, after earlier rows
            // have already been sent.
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！", new int[]{});
                return;
            }
            // The null sale is checked only after the template check. A missing template therefore
            // still shows its message even when there is nothing to print, while a null sale
            // returns without any message.
            if (null == objCommon)
            {
                return;
            }
            TicketContent tc;
            // 监测是否为卖品模式
            bool isWareMode = true;
            // isWareMode is true only for a plain sale (SalesType "S") that has a header. Returns,
            // voids, wholesale and every other type get false. The flag later chooses between two
            // padding tables for the quantity, amount and total cells, and changes how the
            // balances of a return are worked out.
            if (null != objCommon.objSalesH && objCommon.objSalesH.SalesType == "S")
            {
                isWareMode = true;
            }
            else
            {
                isWareMode = false;
            }
            //此行不能删除，目的在于确保打印所需的DLL文件自动复制到运行目录
            YKCommonPrintCmd.CopyLabelPrintYKDllFile();
            //打开连接接口设备并获取信息
            if (YkPosDll.YkOpenDevice((int)PrintTypeEnum.COM, 0) != 0)
            {
                // A nonzero result from YkOpenDevice is treated as a failed connection: the
                // message is shown and nothing is sent. The device is opened here, before the copy
                // count is known, so the early returns further down all happen after this call.
                DrasaRiaMessageBox.ShowMsg("YK指令打印连接打印机失败！", new int[]{});
                return;
            }
            //计算打印份数
            int printNumber = SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys == "1" ? (short)DataParse.GetInt(SysConfig.GetInstance().SysINIData.LocaSalesCpys) : (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
            // objSalesH is read here without a check, so callers must supply a header. The base
            // count set above comes from the local INI value LocaSalesCpys when OpenLocaSalesCpys
            // is "1", and otherwise from PrintTickerNum. For example, OpenLocaSalesCpys "1" with
            // LocaSalesCpys "2" prints two copies of a plain sale. Returns then replace that count
            // as shown below.
            if (objCommon.objSalesH.SalesType == "R")
            {
                if (isReprint)
                {
                    // A reprinted return always prints a single copy, whatever the return copy
                    // setting says.
                    printNumber = 1;
                }
                else
                {
                    printNumber = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;
                    // A fresh return uses PrintTickerReturnNum instead of the sale count. A value
                    // of 0 or less writes a business log entry and ends the call with nothing
                    // printed.
                    if (printNumber <= 0)
                    {
                        Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                        return;
                    }
                }
            }

            //是否打印原价
            bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;

            //小票模型
            Ticket curTicket = new Ticket();
            // curTicket is created once, outside the copy loop, so its Content list collects the
            // entries added during every copy this call prints.
            if (null == curTicket)
            {
                return;
            }

            // strType drives the ticket-name text, the one-copy rule for voids and the practice
            // marker on the store name.
            string strType = objCommon.objSalesH.SalesType;

            // A copy count below 1 from the sale settings ends the call here with nothing sent.
            if (printNumber < 1)
            {
                return;
            }

            //取消和配送不能打印多份
            if (strType == "V" || isReprint || SysConfig.GetInstance().homeReprint)
            {
                // Voids and both kinds of reprint are cut to one copy after the other rules have
                // run. For example, a void with PrintTickerNum 3 prints once.
                printNumber = 1;
            }
            // Each pass sends one complete receipt, from the top logo to the closing call, so the
            // printer gets printNumber separate receipts. Entries and padding strings are rebuilt
            // inside the loop. Only OSDstr, curTicket and the template entries written back below
            // carry over from one copy to the next.
            for (int i = 0; i < printNumber; i++)
            {
                //增加第一行，打印出单类型
                if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                {
                    // The ticket-name line labels voids, returns and wholesale orders. Other types
                    // keep the text stored in the TICKETNAME template. The line is sent only while
                    // DisplayTicketName is not "1".
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);

                    if (strType == "V")
                    {
                        tc.Content = "取消单";
                    }
                    else if (strType == "R")
                    {
                        tc.Content = "退货单";
                    }
                    else if (strType == "W")
                    {
                        tc.Content = "批发单";
                    }

                    // Reprints add a marker. A reprinted return prints "退货单-重印单", and a type whose
                    // template text is empty prints "重印单" on its own.
                    if (isReprint || SysConfig.GetInstance().homeReprint)
                    {
                        if (string.IsNullOrEmpty(tc.Content))
                        {
                            tc.Content = "重印单";
                        }
                        else
                        {
                            tc.Content = tc.Content + "-重印单";
                        }
                    }

                    // IsPrint is forced to 1, so the name line is sent whenever this block runs,
                    // whatever flag the template holds.
                    tc.IsPrint = 1;
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    // Each text entry gets a trailing "\n" just before it is sent, and that ends
                    // the printed row. Entries sent without one share a row with whatever follows,
                    // which is how the column headings and item value cells below are laid side by
                    // side.
                    tc.Content = tc.Content + "\n";
                    // Mode 1 is used for every text entry in this method. The two logo entries use
                    // 3 and the closing call uses 0.
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                //上位
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                // The top logo is sent with mode 3 and, unlike the text rows, is not added to
                // curTicket.
                YKCommonPrintCmd.YKPrintLabelComData(3, tc, "1");

                //标题
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                // Also written back into the shared template. The template keeps line breaks as
                // the literal text "rn", which is turned into CRLF here.
                ticketMapContent["TITLE"].Content = ticketMapContent["TITLE"].Content ?? "";
                // Any "rn" pair in the stored title is replaced, including one inside an ordinary
                // word. For example, a stored title "Welcome rnShop A" prints on two lines.
                tc.Content = ticketMapContent["TITLE"].Content.Replace("rn", "\r\n");
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //店名
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);

                // Practice-mode sales and returns carry "-练习单据" after the store name. Voids and
                // other types show the plain store name even in practice mode.
                if ((strType == "S" || strType == "R") && objCommon.isPOSPractice)
                {
                    tc.Content = CommonLablePrint.GetCustomStoreName() + "-练习单据";
                }
                else
                {
                    tc.Content = CommonLablePrint.GetCustomStoreName();
                }
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //店号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                // The store number fills {0} of the SHOPNO template with the fixed value "01", not
                // with a value taken from the sale.
                tc.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //收银员{收银员名称优先于收银员编码}
                string strCashierCode = string.Format("{0}", objCommon.objSalesH.CashierCode);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNAME"]);
                // When the cashier-name element is enabled the name replaces the code in the
                // cashier line.
                if (tc.IsPrint == 1)
                {
                    strCashierCode = string.Format("{0}", objCommon.objSalesH.CashierName);
                }

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                // {0} of the CASHIERNO template receives either the cashier code or, when the
                // CASHIERNAME element is enabled, the cashier name chosen above.
                tc.Content = string.Format(ticketMapContent["CASHIERNO"].Content, strCashierCode);
                // With the salesman name hidden, the cashier line takes the full width.
                if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]).IsPrint == 0)
                {
                    tc.WidthPercent = 100;
                }
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //取餐号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.mealNo))
                {
                    // Meal number, table number and table name are optional header rows. Each is
                    // sent only when its header field has text, and each fills {0} of its own
                    // template.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MEALNO"]);
                    tc.Content = string.Format(ticketMapContent["MEALNO"].Content, objCommon.objSalesH.mealNo);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //桌号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableNo))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TABLENO"]);
                    tc.Content = string.Format(ticketMapContent["TABLENO"].Content, objCommon.objSalesH.tableNo);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //桌台号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TABLENAME"]);
                    tc.Content = string.Format(ticketMapContent["TABLENAME"].Content, objCommon.objSalesH.tableName);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //就餐人数
                if (!string.IsNullOrEmpty(objCommon.objSalesH.personNum.ToString()))
                {
                    // The diner-count row is sent whenever personNum turns into non-empty text,
                    // and that text fills {0} of the PERSONNUM template.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PERSONNUM"]);
                    tc.Content = string.Format(ticketMapContent["PERSONNUM"].Content, objCommon.objSalesH.personNum.ToString());
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //营业员 {营业员名称优先于营业员编码}
                string strSalesManCode;
                // The salesperson row appears only when SalesmanCode1 is set. As with the cashier,
                // enabling the SALESMANNAME element puts SalesmanName1 in place of the code inside
                // the SALESNO template.
                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode1))
                {
                    strSalesManCode = string.Format("{0}", objCommon.objSalesH.SalesmanCode1);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]);
                    if (tc.IsPrint == 1)
                    {
                        strSalesManCode = string.Format("{0}", objCommon.objSalesH.SalesmanName1);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);

                    tc.Content = string.Format(ticketMapContent["SALESNO"].Content, strSalesManCode);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                //机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POSID"]);
                // The register number is the one header row here sent with FixedMode 4; the rows
                // around it use 3.
                tc.Content = string.Format(ticketMapContent["POSID"].Content, objCommon.objSalesH.POSId);
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                //单号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    // Shows only the last four characters, so SalesNo needs at least 4 characters.
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, objCommon.objSalesH.SalesNo.Substring((objCommon.objSalesH.SalesNo.Length - 4), 4));
                }
                else
                {
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, objCommon.objSalesH.SalesNo);
                }

                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");


                //原小票号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.ReturnSalesNo))
                {
                    // A return prints the number of its source receipt with the TICKETNO styling,
                    // but with the fixed label "原单号:" in place of the template text.
                    var returnSalesNo = objCommon.objSalesH.ReturnSalesNo;
                    if (!string.IsNullOrEmpty(returnSalesNo))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                        tc.Content = "原单号:" + returnSalesNo;
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                //原小票号
                if (!(string.IsNullOrEmpty(objCommon.objSalesH.VoidSalesNo)))
                {
                    // A void prints its source receipt number the same way, so a sale that carries
                    // both numbers shows two "原单号:" rows.
                    var voidSalesNo = objCommon.objSalesH.VoidSalesNo;
                    if (!string.IsNullOrEmpty(voidSalesNo))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                        tc.Content = "原单号:" + voidSalesNo;
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                //流水号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                // The sale's SerialNum fills {0} of the SERIALNO template.
                tc.Content = string.Format(ticketMapContent["SERIALNO"].Content, objCommon.objSalesH.SerialNum);
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                //日期
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CREATEDTIME"]);
                // This date row shows the time of printing, taken from SysConfig.CurrentDateTime
                // in yyyy-MM-dd HH:mm:ss form, so a reprint shows a new time here. The settlement
                // time printed near the end comes from the sale's own SalesTime.
                tc.Content = string.Format(ticketMapContent["CREATEDTIME"].Content, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //支付订单号
                string strPayTransId;
                // Takes the PayTransId of the first payment, in list order, whose PayTransId is
                // neither null nor empty. When no payment has one, the payment serial row is
                // skipped. lstSalesPay is read here without a null check, so it must be set.
                if (objCommon.lstSalesPay.Where(p => (p.PayTransId != "" && p.PayTransId != null)).ToList() != null
                    && objCommon.lstSalesPay.Where(p => (p.PayTransId != "" && p.PayTransId != null)).ToList().Count > 0)
                {
                    strPayTransId = objCommon.lstSalesPay.Where(p => (p.PayTransId != "" && p.PayTransId != null)).ToList()[0].PayTransId;
                }
                else
                {
                    strPayTransId = "";
                }
                if (!string.IsNullOrEmpty(strPayTransId))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                    tc.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, strPayTransId);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //商品明细标题
                bool printTwoTickets = false;

                // bIfNeedPrintSrcPrice and printTwoTickets both end up equal to IsPrintSrcPrice.
                // When it is on, the heading row and every item row gain an original-price column
                // and use the narrower widths set in that branch.
                bool bIfNeedPrintSrcPrice = false;
                if (isPrintSrcPrice)
                {
                    bIfNeedPrintSrcPrice = true;
                }
                // Default widths, in percent, for the name, price, quantity and amount columns.
                // They are read by index in the layout without original price, in the combo part
                // rows and in the total row.
                int[] arryColWidthPercent = { 28, 23, 22, 25 };
                // With two or more quantity decimals and units printed, the quantity column is
                // widened to 37, taken mainly from the name column. The four widths still add up
                // to 100.
                if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    arryColWidthPercent[0] = 17;
                    arryColWidthPercent[1] = 22;
                    arryColWidthPercent[2] = 37;
                    arryColWidthPercent[3] = 24;
                }
                // When SalesPrintQtyPrice is "1" the price and quantity columns swap content: the
                // headings are swapped here, and the values are swapped on each detail line.
                bool ckIsPrice = true;
                if (SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
                {
                    ckIsPrice = false;
                }

                // These space strings are put in front of headings and values to push text toward
                // the column edges. They are declared inside the copy loop, so each copy starts
                // again from these defaults.
                string PrceStr = "";
                string strPrice = "     ";
                string strQty = "     ";
                string strAmt = "     ";
                string strSeqPrice = "";
                string strSrcPrice = "      ";
                string strSeqQty = "    ";
                string strSeqAmt = "    ";
                string ttlAmtTitle = "     ";
                string strTtlQty = "           ";

                //请输入原价,注：设置为2：原价+现价格式打印时，商品明细相关融合打印
                if (bIfNeedPrintSrcPrice)
                {
                    printTwoTickets = true;
                    if (isPrintSrcPrice)
                    {
                        // With the original price shown the row has one more column, and most
                        // prefixes are cut to three spaces.
                        PrceStr = "   ";
                        strPrice = "   ";
                        strQty = "   ";
                        strAmt = "   ";
                        strSeqPrice = "   ";
                        strSrcPrice = "   ";
                        strSeqQty = "   ";
                        strSeqAmt = "   ";
                        ttlAmtTitle = "     ";
                        strTtlQty = "           ";
                        // When NoShowItemName is "1" the name heading is left out and the
                        // original-price heading takes its place at 23 percent, right aligned. The
                        // price, quantity and amount headings that follow then use 23, 29 and 25.
                        if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            tc.WidthPercent = 23;
                            tc.TextAlign = 2;
                            // OSDstr is a string field on the form. This method only ever appends
                            // to it, adding heading and value texts separated by tabs.
                            OSDstr = OSDstr + "\t" + tc.Content + "\t";
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        else
                        {
                            //名称
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            // With names shown, the name and original-price headings each get 16
                            // percent. DetailLeftPrint "1" left-aligns the original-price heading;
                            // otherwise it is right aligned.
                            tc.WidthPercent = 16;
                            tc.TextAlign = 0;
                            OSDstr = OSDstr + "\t" + tc.Content + "\t";
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            //显示原价标题
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            tc.WidthPercent = 16;
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.TextAlign = 0;
                            }
                            else
                            {
                                tc.TextAlign = 2;
                            }
                            OSDstr = OSDstr + "\t" + tc.Content + "\t";
                            // The PrceStr prefix is added after the text has gone into OSDstr, so
                            // OSDstr keeps the bare heading.
                            tc.Content = PrceStr + tc.Content;
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    else
                    {
                        //名称
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                        }
                        else
                        {
                            tc.WidthPercent = 20;
                        }
                        tc.TextAlign = 0;
                        OSDstr = OSDstr + "\t" + tc.Content + "\t";
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //价格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                    // A heading is blanked when its value column is switched off. The ITEMPRICE
                    // flag is read first, and the TITLEPRICE heading is then shown as two spaces
                    // when prices are hidden.
                    int printPrice = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                    if (printPrice == 0)
                    {
                        tc.Content = "  ";
                    }
                    // Price heading width is 23 with names hidden, 20 and left aligned with
                    // DetailLeftPrint "1", and 22 right aligned otherwise.
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        tc.WidthPercent = 23;
                        tc.TextAlign = 2;
                    }
                    else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 20;
                        else
                            tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 22;
                        else
                            tc.WidthPercent = 20;
                        tc.TextAlign = 2;
                    }
                    // When prices and quantities are swapped, this heading reads "数量" and the next
                    // one "单价", matching the swapped values in each item row.
                    if (!ckIsPrice)
                    {
                        tc.Content = "数量";
                    }
                    curTicket.Content.Add(tc);
                    // The heading cells have no line break, so the price, quantity and amount
                    // headings print side by side and the amount heading's "\n" ends the row.
                    tc.Content = strPrice + tc.Content;
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //数量
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        tc.WidthPercent = 29;
                        tc.TextAlign = 2;
                    }
                    else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 20;
                        else
                            tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 22;
                        else
                            tc.WidthPercent = 29;
                        tc.TextAlign = 2;
                    }
                    if (!ckIsPrice)
                    {
                        tc.Content = "单价";
                    }
                    curTicket.Content.Add(tc);
                    tc.Content = strQty + tc.Content;
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //金额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                    int printAmt = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                    if (printAmt == 0)
                    {
                        tc.Content = "  ";
                    }
                    // Amount heading widths follow the same pattern as price and quantity: 25 with
                    // names hidden, 20 left aligned, 22 right aligned.
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        tc.WidthPercent = 25;
                        tc.TextAlign = 2;
                    }
                    else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 20;
                        else
                            tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        if (isPrintSrcPrice)
                            tc.WidthPercent = 22;
                        else
                            tc.WidthPercent = 31;
                        tc.TextAlign = 2;
                    }
                    curTicket.Content.Add(tc);
                    tc.Content = strAmt + tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                else
                {
                    // Layout without original price. The name heading is shown unless
                    // NoShowItemName is "1". With DetailLeftPrint "1" every heading is 25 percent
                    // and left aligned; otherwise widths come from arryColWidthPercent and the
                    // price, quantity and amount headings are right aligned.
                    if (SysConfig.GetInstance().SysINIData.NoShowItemName != "1")
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        tc.TextAlign = 0;
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                        }
                        else
                        {
                            tc.WidthPercent = arryColWidthPercent[0];// 28;
                        }
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //价格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                    int printPrice = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                    if (printPrice == 0)
                    {
                        // In this layout a hidden price column leaves a four-space heading, while
                        // a hidden amount column leaves two spaces.
                        tc.Content = "    ";
                    }
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        tc.WidthPercent = arryColWidthPercent[1];
                        tc.TextAlign = 2;

                    }
                    if (!ckIsPrice)
                    {
                        tc.Content = "数量";
                    }
                    tc.Content = strPrice + tc.Content;
                    curTicket.Content.Add(tc);
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //数量
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        tc.WidthPercent = arryColWidthPercent[2];// 22;
                        tc.TextAlign = 2;
                    }
                    if (!ckIsPrice)
                    {
                        tc.Content = "单价";
                    }
                    curTicket.Content.Add(tc);
                    tc.Content = strQty + tc.Content;
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //金额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                    int printAmt = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                    if (printAmt == 0)
                    {
                        tc.Content = "  ";
                    }
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                    }
                    else
                    {
                        tc.WidthPercent = arryColWidthPercent[3];// 25;
                        tc.TextAlign = 2;
                    }
                    curTicket.Content.Add(tc);
                    tc.Content = strAmt + tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                // The separator reuses the last heading's entry and replaces only its Content, so
                // the dashes print with that entry's font and alignment. The dashed separators
                // further down reuse the current entry in the same way.
                tc.Content = "-------------------------------\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //汇总金额格式化
                string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);

                // strAmtFormat above is "N" plus PrintAmountFormat. With 2, an amount of 1234.5
                // prints as 1,234.50 under a culture that groups with commas. lstDetail starts as
                // the full detail list and is narrowed to main lines below; the SA8000 amount
                // total later sums it.
                List<SalesDetailMaster> lstDetail = objCommon.lstSalesDetail;
                // With no detail list the whole item section is skipped, and the receipt goes
                // straight from the heading separator to the next separator.
                if (objCommon.lstSalesDetail != null)
                {
                    //商品明细
                    int itemSeq = 0;
                    string strItemCode;
                    // Only main lines (relatedType empty or "M") are listed, ordered by LineNo.
                    // Combo children ("G") are printed beneath their parent further down.
                    lstDetail = objCommon.lstSalesDetail.FindAll(p => (string.IsNullOrEmpty(p.relatedType) || string.Compare(p.relatedType, "M", true) == 0)).OrderBy(p => p.LineNo).ToList();
                    // The Graphics object comes from this form and is used only to measure item
                    // names in the receipt font.
                    Graphics g = CreateGraphics();

                    // Each main line prints as a name row, then a row of price, quantity and
                    // amount cells, then optional remark, discount and combo-part rows.
                    foreach (SalesDetailMaster objDetail in lstDetail)
                    {
                        //商品名称
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                        strItemCode = "";
                        // SalesPrintFirstSelfNum "1" shows the item's own number (SelfNum) as its
                        // code; any other value uses ItemCode.
                        if (SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum == "1")
                        {
                            strItemCode = objDetail.SelfNum;
                        }
                        else
                        {
                            strItemCode = objDetail.ItemCode;
                        }
                        // The row starts with a running number and PrintSeqPostfix. With
                        // PrintItemCode on, sequence 1, postfix ".", code A01 and name Tea give
                        // "1.A01 Tea"; with it off, "1.Tea". ItemNameAfterPersonName "1" adds
                        // "(salesperson)" at the end. Only one format branch is evaluated, so
                        // itemSeq rises by exactly one per main line.
                        if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                        {
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}{4}", (++itemSeq), strItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")") : string.Format("{0}{2}{1}{3}", (++itemSeq), objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")");
                        }
                        else
                        {
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}", (++itemSeq), strItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) : string.Format("{0}{2}{1}", ++itemSeq, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);

                        }

                        // itemName keeps the text before the specification, number, SPU,
                        // salesperson and gift suffixes are added. Only this shorter text is
                        // measured below.
                        string itemName = tc.Content;
                        // Suffixes are appended in a fixed order, each in parentheses and each
                        // only when its template element is enabled and the value is non-empty:
                        // specification, SelfNum, spuCode, then salesperson.
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1
                            && !string.IsNullOrEmpty(objDetail.Specificateion))
                        {
                            tc.Content = tc.Content + "(" + objDetail.Specificateion + ")";
                        }

                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1
                            && !string.IsNullOrEmpty(objDetail.SelfNum))
                        {
                            tc.Content = tc.Content + "(" + objDetail.SelfNum + ")";
                        }

                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPUCODE"]).IsPrint == 1
                           && !string.IsNullOrEmpty(objDetail.spuCode))
                        {
                            tc.Content = tc.Content + "(" + objDetail.spuCode + ")";
                        }


                        // This salesperson suffix is separate from the one added by
                        // ItemNameAfterPersonName, so with both enabled the name appears twice on
                        // the row.
                        TicketContent tempSalesMan = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSALESMAN"]);
                        if (tempSalesMan != null && tempSalesMan.IsPrint == 1
                           && !string.IsNullOrEmpty(objDetail.SalespersonName))
                        {
                            tc.Content = tc.Content + "(" + objDetail.SalespersonName + ")";
                        }
                        // Skips the free-gift marker when the name already contains "赠", so it is
                        // not doubled.
                        if (objDetail.IsFree == "1" && !tc.Content.Contains("赠"))
                        {
                            tc.Content = tc.Content + "-(赠)";
                        }

                        // FixedMode 0 is used for every item-level row, while the header rows use
                        // 3 and the summary rows 4.
                        tc.FixedMode = 0;
                        // Measures itemName in the configured SalesFontType at this entry's font
                        // size; the width is held in fitemNameWidth.
                        Font testFont = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tc.FontSize);
                        SizeF fsize = g.MeasureString(itemName, testFont);
                        float fitemNameWidth = fsize.Width;

                        // The name row spans the full width and ends with its own line break, so
                        // the price, quantity and amount cells always start on the next row.
                        tc.WidthPercent = 100;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //原价
                        if (bIfNeedPrintSrcPrice)
                        {
                            // The original-price cell comes first on the value row: RetailPrice in
                            // the amount format, right aligned. With names hidden it is 23 percent
                            // wide and flagged IsLineHead; otherwise it gets the strSeqPrice
                            // prefix. In both cases the text also goes into OSDstr.
                            if (isPrintSrcPrice)
                            {
                                if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    tc.Content = objDetail.RetailPrice.ToString(strAmtFormat);
                                    OSDstr = OSDstr + "\t" + tc.Content + "\t";
                                    tc.WidthPercent = 23;
                                    tc.TextAlign = 2;
                                    tc.IsLineHead = 1;
                                    tc.FixedMode = 0;
                                    curTicket.Content.Add(tc);
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                                else
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    tc.Content = objDetail.RetailPrice.ToString(strAmtFormat);
                                    OSDstr = OSDstr + "\t" + tc.Content + "\t";
                                    tc.FixedMode = 0;
                                    tc.TextAlign = 2;
                                    tc.Content = strSeqPrice + tc.Content;
                                    curTicket.Content.Add(tc);
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                        }
                        //价格 
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        // Weighed items print "--" instead of a price when WeightPrintType is "1".
                        if ((objDetail.FlagType == MeasureFlagType.WeightFlag)
                            && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                        {
                            tc.Content = "--";
                        }
                        else
                        {
                            // The unit price shown depends on POSType. For AP, AS and AM the
                            // line's SalesPrice is used; for any other type, ShopPrice.
                            if (tc.IsPrint == 1)
                            {
                                if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                                {
                                    tc.Content = objDetail.SalesPrice.ToString(strAmtFormat);
                                }
                                else
                                {
                                    tc.Content = objDetail.ShopPrice.ToString(strAmtFormat);
                                }
                            }
                            else
                            {
                                // A hidden price still sends three spaces with IsPrint forced on,
                                // so the cell keeps its place and the quantity and amount cells do
                                // not shift left.
                                tc.Content = "   ";
                                tc.IsPrint = 1;
                            }
                        }
                        // When prices and quantities are swapped, the price cell shows the
                        // quantity with QtyNumber decimals and, when IsPrintUnit is set, the unit
                        // name. Weighed items print "--" with the unit.
                        if (!ckIsPrice)
                        {
                            if ((objDetail.FlagType == MeasureFlagType.WeightFlag)
                                && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                            else
                            {
                                tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                        }
                        // With original price on, the price cell is 23 percent when names are
                        // hidden and 24 otherwise. Without it, the width stays as the ITEMPRICE
                        // template sets it.
                        if (isPrintSrcPrice)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                            {
                                tc.WidthPercent = 23;
                            }
                            else
                            {
                                tc.WidthPercent = 24;
                            }
                        }
                        tc.TextAlign = 0;
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);

                        if (isPrintSrcPrice)
                        {
                            if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                            {
                                // Leading spaces depend on the price's integer digits: 4 spaces
                                // below 10, 3 below 100, otherwise 2. This keeps the right edge
                                // aligned for prices up to 999.
                                if (objDetail.SalesPrice < 10) { strSrcPrice = "    "; }
                                else if (objDetail.SalesPrice < 100) { strSrcPrice = "   "; }
                                else { strSrcPrice = "  "; }
                            }
                            else
                            {
                                if (objDetail.ShopPrice < 10) { strSrcPrice = "    "; }
                                else if (objDetail.ShopPrice < 100) { strSrcPrice = "   "; }
                                else { strSrcPrice = "  "; }
                            }
                        }

                        // strSrcPrice is recomputed only when original price is shown. Otherwise
                        // it keeps its initial six spaces, so every price cell in the plain layout
                        // starts with six spaces.
                        tc.Content = strSrcPrice + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //数量
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                        // Weighed items with WeightPrintType "1" show "--" instead of the
                        // quantity, keeping the unit when IsPrintUnit is set.
                        if ((objDetail.FlagType == MeasureFlagType.WeightFlag) && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                        {
                            tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                        }
                        else
                        {
                            // PrintWeightFormatting "0" drops trailing zeros: 1.500 prints as 1.5
                            // and 2.000 as 2. Any other value uses QtyNumber decimals, so with 3
                            // the same 1.5 prints as 1.500.
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                                tc.Content = string.Format("{0:0.###}", objDetail.SalesQty) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            else
                                tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");

                        }
                        // In the swapped layout the quantity cell shows ShopPrice for every
                        // POSType, while the normal price cell above uses SalesPrice for AP, AS
                        // and AM.
                        if (!ckIsPrice)
                        {
                            if ((objDetail.FlagType == MeasureFlagType.WeightFlag) && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--";
                            }
                            else
                            {
                                tc.Content = objDetail.ShopPrice.ToString(strAmtFormat);
                            }
                        }
                        if (isPrintSrcPrice)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                            {
                                tc.WidthPercent = 31;
                            }
                            else
                            {
                                tc.WidthPercent = 27;
                            }
                            tc.TextAlign = 2;
                        }
                        // Width 25 and left alignment are assigned after the branch above, so
                        // these are the values every layout ends with for the quantity cell.
                        tc.WidthPercent = 25;
                        tc.TextAlign = 0;
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);

                        // The quantity prefix is chosen from the unit price, the value printed in
                        // the cell before it, so a longer price gets fewer spaces. With original
                        // price shown the steps are 3, 2 and 1 spaces for prices below 10, below
                        // 100, and above that.
                        if (isPrintSrcPrice)
                        {
                            if (isWareMode)
                            {
                                if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                                {
                                    if (objDetail.SalesPrice < 10) { strSeqQty = "   "; }
                                    else if (objDetail.SalesPrice < 100) { strSeqQty = "  "; }
                                    else { strSeqQty = " "; }
                                }
                                else
                                {
                                    if (objDetail.ShopPrice < 10) { strSeqQty = "   "; }
                                    else if (objDetail.ShopPrice < 100) { strSeqQty = "  "; }
                                    else { strSeqQty = " "; }
                                }
                            }
                            else
                            {
                                if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                                {
                                    if (objDetail.SalesPrice < 10) { strSeqQty = "   "; }
                                    else if (objDetail.SalesPrice < 100) { strSeqQty = "  "; }
                                    else { strSeqQty = " "; }
                                }
                                else
                                {
                                    if (objDetail.ShopPrice < 10) { strSeqQty = "   "; }
                                    else if (objDetail.ShopPrice < 100) { strSeqQty = "  "; }
                                    else { strSeqQty = " "; }
                                }
                            }
                            tc.Content = strSeqQty + tc.Content;
                        }
                        else
                        {
                            // Without original price the steps are 5, 4 and 3 spaces in ware mode.
                            // Outside ware mode they are 4, 3 and 2 for AP, AS and AM, and 2, 1
                            // and 0 for other POS types. For example, a return at ShopPrice 25 on
                            // another POS type gets one space.
                            if (isWareMode)
                            {
                                if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                                {
                                    if (objDetail.SalesPrice < 10) { strSeqQty = "     "; }
                                    else if (objDetail.SalesPrice < 100) { strSeqQty = "    "; }
                                    else { strSeqQty = "   "; }
                                }
                                else
                                {
                                    if (objDetail.ShopPrice < 10) { strSeqQty = "     "; }
                                    else if (objDetail.ShopPrice < 100) { strSeqQty = "    "; }
                                    else { strSeqQty = "   "; }
                                }
                            }
                            else
                            {
                                if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                                {
                                    if (objDetail.SalesPrice < 10) { strSeqQty = "    "; }
                                    else if (objDetail.SalesPrice < 100) { strSeqQty = "   "; }
                                    else { strSeqQty = "  "; }
                                }
                                else
                                {
                                    if (objDetail.ShopPrice < 10) { strSeqQty = "  "; }
                                    else if (objDetail.ShopPrice < 100) { strSeqQty = " "; }
                                    else { strSeqQty = ""; }
                                }
                            }
                            tc.Content = strSeqQty + tc.Content;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //金额
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        // The line amount is ShopAmt passed through DataParse.GetDecimal and shown
                        // in the amount format. A hidden amount still sends three spaces with
                        // IsPrint forced on, keeping the row shape.
                        if (tc.IsPrint == 1)
                        {
                            tc.Content = DataParse.GetDecimal(objDetail.ShopAmt).ToString(strAmtFormat);
                        }
                        else
                        {
                            tc.Content = "   ";
                            tc.IsPrint = 1;
                        }
                        // Amount width is 23 or 25 when original price is on. Otherwise it is 25
                        // and left aligned with DetailLeftPrint "1", or 31 and right aligned.
                        if (isPrintSrcPrice)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                            {
                                tc.WidthPercent = 23;
                            }
                            else
                            {
                                tc.WidthPercent = 25;
                            }
                            tc.TextAlign = 2;
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.WidthPercent = 25;
                                tc.TextAlign = 0;
                            }
                            else
                            {
                                if (bIfNeedPrintSrcPrice)
                                    tc.WidthPercent = 30;
                                else
                                    tc.WidthPercent = 31;
                                tc.TextAlign = 2;
                            }
                        }
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);

                        // The amount prefix depends on ware mode, POSType, original price, the
                        // unit name and the price size. Units containing "*" get the most padding
                        // and units containing "公斤" the least. For example, in ware mode on
                        // another POS type without original price, a line in 公斤 at ShopPrice 12.5
                        // gets three spaces.
                        if (isWareMode)
                        {
                            if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                            {
                                if (isPrintSrcPrice)
                                {
                                    // UnitName is read with Contains, so every main line must
                                    // carry a non-null unit name.
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "     "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "    "; }
                                        else { strSeqAmt = "   "; }
                                    }
                                    else
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                }
                                else
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "      "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "     "; }
                                        else { strSeqAmt = "    "; }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                    else
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "     "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "    "; }
                                        else { strSeqAmt = "   "; }
                                    }
                                }
                            }
                            else
                            {
                                if (isPrintSrcPrice)
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                    else
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "   "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "  "; }
                                        else { strSeqAmt = " "; }
                                    }
                                }
                                else
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "      "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "     "; }
                                        else { strSeqAmt = "    "; }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                    else
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "     "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "    "; }
                                        else { strSeqAmt = "   "; }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside ware mode, 公斤 lines without original price drop to 2, 1 or 0
                            // spaces. A 公斤 line priced 120 therefore gets no prefix at all.
                            if (objCommon != null && objCommon.objSalesH != null && (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM"))
                            {
                                if (isPrintSrcPrice)
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "   "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "  "; }
                                        else { strSeqAmt = " "; }
                                    }
                                    else
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "   "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "  "; }
                                        else { strSeqAmt = " "; }
                                    }
                                }
                                else
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "  "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = " "; }
                                        else { strSeqAmt = ""; }
                                    }
                                    else
                                    {
                                        if (objDetail.SalesPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.SalesPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                }
                            }
                            else
                            {

                                if (isPrintSrcPrice)
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "   "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "  "; }
                                        else { strSeqAmt = " "; }
                                    }
                                    else
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "   "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "  "; }
                                        else { strSeqAmt = " "; }
                                    }
                                }
                                else
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "  "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = " "; }
                                        else { strSeqAmt = ""; }
                                    }
                                    else
                                    {
                                        if (objDetail.ShopPrice < 10) { strSeqAmt = "    "; }
                                        else if (objDetail.ShopPrice < 100) { strSeqAmt = "   "; }
                                        else { strSeqAmt = "  "; }
                                    }
                                }
                            }
                        }
                        // The amount cell carries the value row's only line break and so ends the
                        // row.
                        tc.Content = strSeqAmt + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        // At most one remark row follows each line: Define5 when it has text,
                        // otherwise Define3.
                        if (!string.IsNullOrEmpty(objDetail.Define5))
                        {
                            string define5 = objDetail.Define5 ?? "";
                            string tempStr1 = string.Empty;
                            // Define5 holds "key:value;key:value". Only the values are joined with
                            // commas; for example, "a:x;b:y" prints "x,y". An entry without ':' is
                            // kept whole, and if nothing is collected the raw text is printed.
                            string[] tempsList = define5.Trim().Split(';');
                            foreach (var item in tempsList)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    string[] tempList = item.Split(':');
                                    if (tempList.Length >= 2)
                                    {
                                        tempStr1 = tempStr1 + "," + tempList[1];
                                    }
                                    else
                                    {
                                        tempStr1 = tempStr1 + "," + tempList[0];
                                    }
                                }
                            }
                            // Text made only of ';' separators collects nothing, so the raw
                            // Define5 text is printed instead.
                            if (string.IsNullOrEmpty(tempStr1))
                            {
                                tempStr1 = define5;
                            }
                            else
                            {
                                tempStr1 = tempStr1.Trim(',');
                            }

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            TicketContent tempCommodity = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                            // The Define5 remark takes the item-name font size. The Define3 remark
                            // below keeps the REMARK template's size.
                            tc.FontSize = tempCommodity.FontSize;
                            tc.Content = "  " + tempStr1.Trim(',');
                            tc.FixedMode = 0;
                            tc.IsPrint = 1;
                            tc.WidthPercent = 100;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        else if (!string.IsNullOrEmpty(objDetail.Define3))
                        {
                            // Define3 is printed as it stands, indented by two spaces, across the
                            // full width.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = "  " + objDetail.Define3;
                            tc.WidthPercent = 100;
                            tc.FixedMode = 0;
                            tc.IsPrint = 1;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        #region 明细折扣率

                        if ((PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1)
                           && (objDetail.ShopPrice != objDetail.RetailPrice))
                        {
                            // Rate = ShopPrice / RetailPrice * 100. For example, 8 / 10 gives 80.
                            // A zero retail price gives 0, and the line is printed only when the
                            // rate is strictly between 0 and 100, so price rises and zero retail
                            // prices print nothing.
                            decimal discountRate = objDetail.RetailPrice != 0 ? ((objDetail.ShopPrice / objDetail.RetailPrice) * 100) : 0;
                            if (discountRate > 0 && discountRate < 100)
                            {
                                decimal discountAmt = (objDetail.RetailPrice - objDetail.ShopPrice) * objDetail.SalesQty;
                                // The row shows the rate passed through DataParse.GetDecimal with
                                // 0, and the line's SingleTTLDiscAmt passed with 2, after fixed
                                // labels, in the item-name style across the full width. The same
                                // text is appended to OSDstr.
                                string discountContent = string.Format(" 折扣率:{0}% 折扣金额:{1}", DataParse.GetDecimal(discountRate, 0), DataParse.GetDecimal(objDetail.SingleTTLDiscAmt, 2));
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                tc.WidthPercent = 100;
                                tc.Content = discountContent;
                                OSDstr = OSDstr + tc.Content;
                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        #endregion


                        //套菜明细打印
                        TicketContent objSalesNo = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GITEM"]);
                        // Combo parts are printed only when the GITEM element is enabled. The
                        // SA8000 path takes the parts from the sale's own detail lines; other
                        // trade types read them from item master data.
                        if (objSalesNo != null && objSalesNo.IsPrint == 1)
                        {
                            // Only lines whose ItemType is "G" list parts. For other lines, the
                            // zalberia trade type still calls LoadDicItemByDrive at the end of
                            // this block.
                            if (objDetail.ItemType == "G")
                            {
                                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.天虹SA8000)
                                {
                                    string strCoQtyFormat = string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    // Children belong to this parent when parentSpuId matches and
                                    // mPid equals the parent's id. If none are found, the list
                                    // attached to the parent line is used instead.
                                    List<SalesDetailMaster> tmpCoDetailList = objCommon.lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId) && p.parentSpuId.Equals(objDetail.parentSpuId)
                                        && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(objDetail.id));
                                    // The fallback to LstComboSales runs only when the search
                                    // finds nothing. A search that finds some children prints just
                                    // those.
                                    if (tmpCoDetailList == null || tmpCoDetailList.Count <= 0)
                                    {
                                        if (objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0)
                                        {
                                            if (tmpCoDetailList == null)
                                            {
                                                tmpCoDetailList = new List<SalesDetailMaster>();
                                            }
                                            tmpCoDetailList = objDetail.LstComboSales;
                                        }
                                    }
                                    // When neither the matching detail lines nor LstComboSales
                                    // have entries, the loop prints nothing, because List.FindAll
                                    // returns an empty list rather than null.
                                    foreach (SalesDetailMaster objCoDetail in tmpCoDetailList)
                                    {
                                        // Each part prints as an indented "  |_name " row followed
                                        // by its quantity on a right-aligned row. A part of 2.000
                                        // with unit 份 shows "2份".
                                        string itemName2 = string.Format("  |_{0} ", objCoDetail.ItemName);
                                        string itemQty2 = string.Format("{0}{1}", string.Format("{0:0.###}", objCoDetail.SalesQty), objCoDetail.UnitName);

                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                        tc.Content = itemName2;
                                        OSDstr = OSDstr + tc.Content;
                                        tc.IsPrint = 1;
                                        tc.TextAlign = 0;
                                        tc.FixedMode = 0;
                                        // The part name uses the first three column widths and the
                                        // quantity the fourth. Each ends with its own line break,
                                        // so the two sit on separate rows.
                                        tc.WidthPercent = arryColWidthPercent[0] + arryColWidthPercent[1] + arryColWidthPercent[2];
                                        curTicket.Content.Add(tc);
                                        tc.Content = tc.Content + "\n";
                                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                                        tc.Content = itemQty2;
                                        OSDstr = OSDstr + tc.Content;
                                        tc.IsPrint = 1;
                                        tc.TextAlign = 2;
                                        tc.FixedMode = 0;
                                        tc.WidthPercent = arryColWidthPercent[3];
                                        curTicket.Content.Add(tc);
                                        tc.Content = tc.Content + "\n";
                                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                    }

                                }
                                else if (SysConfig.GetInstance().TradeType != TradeTypeEnum.天虹SA8000)
                                {
                                    // Non-SA8000 combos look up the item master by ItemId. A null
                                    // result falls through to the component list below.
                                    ItemMaster objMasterItem = ItemBLL.getInstance().GetModel(objDetail.ItemId);
                                    // Multi-package items print their parts only for the zalberia
                                    // trade type.
                                    if (objMasterItem != null && objMasterItem.IsMultiPackage == 1)
                                    {
                                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.zalberia)
                                        {
                                            LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, arryColWidthPercent, objDetail);
                                        }
                                    }
                                    else
                                    {
                                        string strCoQtyFormat = string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                                        // Components come from ItemCommealBLL for the parent's
                                        // ItemId. Each quantity is shown with QtyNumber decimals
                                        // followed by the component's unit.
                                        foreach (ItemCommealMaster commealItem in ItemCommealBLL.GetInstance().ItemCommeal(objDetail.ItemId))
                                        {
                                            string itemName1 = string.Format("  |_{0} ", commealItem.ItemName);
                                            // Component quantity is scaled by the parent quantity.
                                            // For example, 2 per set times 3 sets prints 6.
                                            string itemQty1 = string.Format("{0}{1}", (commealItem.ItemQty * objDetail.SalesQty).ToString(strCoQtyFormat), commealItem.UnitName);

                                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                            tc.Content = itemName1;
                                            tc.IsPrint = 1;
                                            tc.TextAlign = 0;
                                            tc.FixedMode = 0;
                                            // Moves 5 points of width from the name cell to the
                                            // quantity cell, so the pair still adds up to 100.
                                            // With the default widths that is 68 and 30.
                                            tc.WidthPercent = arryColWidthPercent[0] + arryColWidthPercent[1] + arryColWidthPercent[2] - 5;
                                            curTicket.Content.Add(tc);
                                            tc.Content = tc.Content + "\n";
                                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                                            tc.Content = itemQty1;
                                            tc.IsPrint = 1;
                                            tc.TextAlign = 2;
                                            tc.FixedMode = 0;
                                            tc.WidthPercent = arryColWidthPercent[3] + 5;
                                            curTicket.Content.Add(tc);
                                            tc.Content = tc.Content + "\n";
                                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                        }
                                        // For the zalberia trade type, combo lines with a
                                        // component list also get the LoadDicItemByDrive output
                                        // after the component rows.
                                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.zalberia)
                                        {
                                            LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, arryColWidthPercent, objDetail);
                                        }
                                    }
                                }

                            }
                            else if (SysConfig.GetInstance().TradeType == TradeTypeEnum.zalberia)
                            {
                                // LoadDicItemByDrive receives the sale, the template dictionary,
                                // the ticket, the current entry and the column widths. Here it is
                                // called for lines that are not combos.
                                LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, arryColWidthPercent, objDetail);
                            }
                        }
                    }//end foreach
                }
                // The separator after the items reuses whichever entry was sent last: an amount,
                // remark, discount or combo row, depending on the final line.
                tc.Content = "-------------------------------\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                // The whole summary block, from totals to settlement time, needs the header.
                // Without it the receipt goes from the item separator straight to payments.
                if (null != objCommon.objSalesH)
                {
                    PrintTemplateMaster ttlPrice = ticketMapContent["TOTALTITLE"];
                    // Renames "合计" to "小计" in the shared template entry itself, so the change
                    // persists across later receipts, not just this one.
                    if (ttlPrice.Content.Contains("合计"))
                    {
                        ttlPrice.Content = ttlPrice.Content.Replace("合计", "小计");
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ttlPrice);
                    // The total title takes 20 percent of the row. It has no line break, so the
                    // quantity and amount totals follow on the same row.
                    tc.WidthPercent = 20;
                    curTicket.Content.Add(tc);
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    int obwidthpercent = 0;
                    int seqWidthPercent = 0;

                    // The amount total is 25 wide with original price shown, and otherwise takes
                    // the fourth default column, which is 25, or 24 with wide quantity columns.
                    if (printTwoTickets)
                    {
                        if (isPrintSrcPrice)
                        {
                            seqWidthPercent = 25;
                        }
                        else
                        {
                            seqWidthPercent = 31;
                        }
                    }
                    else
                    {
                        seqWidthPercent = arryColWidthPercent[3];
                    }
                    // The total row has three cells: the title at 20, quantity, and amount.
                    // Quantity takes what is left, so with the default amount width of 25 the
                    // quantity cell is 100 - 25 - 20 = 55.
                    obwidthpercent = 100 - seqWidthPercent - 20;
                    // With a large font the three cells are fixed at 30/35/35, which still adds up
                    // to 100.
                    if (tc.FontSize > 9)
                    {
                        tc.WidthPercent = 30;
                        seqWidthPercent = 35;
                        obwidthpercent = 35;
                    }

                    //合计数量与合计小标题对齐
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                    // The quantity total is the header's SalesQty, formatted in the same two ways
                    // as the item quantities.
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        tc.Content = string.Format("{0:0.###}", objCommon.objSalesH.SalesQty);
                    else
                        tc.Content = objCommon.objSalesH.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                    // The quantity total takes obwidthpercent, right aligned in FixedMode 4, and
                    // has no line break; the amount total after it ends the row.
                    tc.WidthPercent = obwidthpercent;
                    tc.TextAlign = 2;
                    tc.FixedMode = 4;
                    //~作用及功效:填补长度，使明晰更清晰
                    if (isWareMode)
                    {
                        // strTtlQty starts at 11 spaces. With original price shown it becomes 13
                        // in ware mode and 10 outside it.
                        if (printTwoTickets)
                        {
                            if (isPrintSrcPrice)
                            {
                                strTtlQty = "             ";
                            }
                        }
                    }
                    else
                    {
                        if (printTwoTickets)
                        {
                            if (isPrintSrcPrice)
                            {
                                strTtlQty = "          ";
                            }
                        }
                    }
                    tc.Content = strTtlQty + tc.Content;
                    curTicket.Content.Add(tc);
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //合计金额与合计小标题对齐
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                    // Sums every detail line, combo children included. SA8000 sums only the main
                    // lines listed above.
                    tc.Content = objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.天虹SA8000)
                    {
                        tc.Content = lstDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                    }

                    // The amount total uses seqWidthPercent, so with the default widths the total
                    // row splits as 20, 55 and 25.
                    tc.WidthPercent = seqWidthPercent;

                    tc.TextAlign = 2;
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    // The amount-total prefix is chosen from the total read back from its
                    // formatted text. For example, in ware mode without original price a total of
                    // 45.00 gets five spaces and 8.50 gets six.
                    if (isWareMode)
                    {
                        if (isPrintSrcPrice)
                        {
                            if (DataParse.GetDecimal(tc.Content) < 10) { ttlAmtTitle = "    "; }
                            else if (DataParse.GetDecimal(tc.Content) < 100) { ttlAmtTitle = "   "; }
                            else { ttlAmtTitle = "  "; }
                        }
                        else
                        {
                            // Totals of 100 or more keep the initial 5-space padding.
                            if (DataParse.GetDecimal(tc.Content) < 10) { ttlAmtTitle = "      "; }
                            else if (DataParse.GetDecimal(tc.Content) < 100) { ttlAmtTitle = "     "; }
                        }
                    }
                    else
                    {
                        // Outside ware mode without original price, totals below 10 get three
                        // spaces and totals below 100 get two. Larger totals keep the five-space
                        // default set at the start of the pass.
                        if (isPrintSrcPrice)
                        {
                            if (DataParse.GetDecimal(tc.Content) < 10) { ttlAmtTitle = " "; }
                            else if (DataParse.GetDecimal(tc.Content) < 100) { ttlAmtTitle = " "; }
                            else { ttlAmtTitle = ""; }
                        }
                        else
                        {
                            if (DataParse.GetDecimal(tc.Content) < 10) { ttlAmtTitle = "   "; }
                            else if (DataParse.GetDecimal(tc.Content) < 100) { ttlAmtTitle = "  "; }
                        }
                    }

                    tc.Content = ttlAmtTitle + tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    // This separator closes the total row.
                    tc.Content = "-------------------------------\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //优惠
                    decimal TTLDisc = objCommon.objSalesH.FullMarkdownAmt + objCommon.objSalesH.TTLDiscAmt;
                    // Skipped when FullMarkdownAmt and TTLDiscAmt add up to 0.
                    if (TTLDisc != 0)
                    {
                        string strTTLDisc = string.Empty;

                        // The amount is padded to 8 characters. For example, "-12.50" becomes "
                        // -12.50".
                        strTTLDisc = string.Format("优惠:{0}", string.Format("{0}", "-" + TTLDisc.ToString(strAmtFormat)).PadLeft(8, (char)32));
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        tc.Content = strTTLDisc;
                        tc.FixedMode = 4;
                        tc.TextAlign = 2;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //应付
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                    // The amount due is SalesAmt in the amount format, padded to 8 characters, so
                    // 35.00 becomes "   35.00" after the label.
                    tc.Content = "应付: " + objCommon.objSalesH.SalesAmt.ToString(strAmtFormat).PadLeft(8, (char)32);
                    tc.FixedMode = 4;
                    tc.TextAlign = 2;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    tc.Content = "-------------------------------\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //零条
                    decimal RoundAmt = 0;
                    // The absolute value is used, so rounding up and rounding down print the same
                    // way.
                    RoundAmt = Math.Abs(objCommon.objSalesH.RoundAmt);
                    if (RoundAmt != 0)
                    {
                        string strRoundAmt = string.Empty;
                        // The rounding row is printed unless SalesPrintLingTou is "1".
                        if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                        {
                            // The rounding amount uses decimal's default ToString rather than
                            // strAmtFormat, so it keeps the value's own number of decimals.
                            strRoundAmt = string.Format("零头处理:{0}", (RoundAmt.ToString()).PadLeft(8, (char)32));
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = strRoundAmt;
                            tc.FixedMode = 4;
                            tc.TextAlign = 2;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    //整单优惠
                    decimal FullOrderDis = objCommon.objSalesH.SingleTTLDiscAmt + objCommon.objSalesH.FullOrderTTLDiscAmt;
                    // The order-discount row adds SingleTTLDiscAmt and FullOrderTTLDiscAmt, prints
                    // the sum in its default text form, left aligned, and is skipped when the sum
                    // is 0.
                    if (FullOrderDis != 0)
                    {
                        string strFullOrderDis = string.Empty;
                        strFullOrderDis = string.Format("整单优惠:{0}", FullOrderDis);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        tc.Content = strFullOrderDis;
                        tc.FixedMode = 4;
                        tc.TextAlign = 0;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    #region 总折扣率
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ZDDISCOUNTRATE"]);
                    if ((tc.IsPrint == 1) && (objCommon.objSalesH.SalesAmt != objCommon.objSalesH.RetailAmt))
                    {
                        //总折扣率=折扣总价/原价总价*100
                        decimal discountRate = objCommon.objSalesH.RetailAmt != 0 ? ((objCommon.objSalesH.SalesAmt / objCommon.objSalesH.RetailAmt) * 100) : 0;
                        // For example, SalesAmt 90 and RetailAmt 100 give 90 and print
                        // "整单折扣率:90%". A total above the retail amount, or a zero retail amount,
                        // prints nothing.
                        if (discountRate > 0 && discountRate < 100)
                        {
                            string strDiscountRate = string.Format("整单折扣率:{0}%", DataParse.GetDecimal(discountRate, 0));
                            tc.WidthPercent = 100;
                            tc.Content = strDiscountRate;
                            tc.FixedMode = 0;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    #endregion


                    // The original total prints whenever it is not below the amount sold,
                    // including the undiscounted case where the two are equal.
                    if (objCommon.objSalesH.RetailAmt >= objCommon.objSalesH.SalesAmt)
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SRCPRICETOTALAMT"]);
                        tc.Content = "总原价:" + objCommon.objSalesH.RetailAmt.ToString(strAmtFormat);
                        tc.TextAlign = 0;
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }

                    //会员号
                    if (!string.IsNullOrEmpty(objCommon.objSalesH.CustCode))
                    {
                        //key1：根据配置项得到：实际要打印的会员号
                        //key2：保存界面（作为数据源）显示的会员号
                        string custCodeKEY1FOR2 = objCommon.objSalesH.CustCode;
                        // custCodeKEY1FOR2 and custNameKEY1FOR2 start as the raw code and name,
                        // and are replaced by masked forms when the settings call for it.
                        string custNameKEY1FOR2 = objCommon.objSalesH.CustName;
                        bool isSameKEY1FOR2 = (custCodeKEY1FOR2 == custNameKEY1FOR2);
                        string custCodeSetting = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                        // CustCodePrint "1" or "2" passes the code and the setting to
                        // Utils.GetHideCustCode. Any other value prints the code unchanged.
                        if (custCodeSetting == "1" || custCodeSetting == "2")
                        {
                            custCodeKEY1FOR2 = Utils.GetHideCustCode(objCommon.objSalesH.CustCode, custCodeSetting);
                        }

                        string custNameSetting = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                        string vagueType = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                        // CustNamePrint "1" masks the name with GetHideCustName. "2" passes the
                        // name to GetHideCustPhone together with CustVaguePrint.
                        if (custNameSetting == "1")
                        {
                            custNameKEY1FOR2 = Utils.GetHideCustName(objCommon.objSalesH.CustName);
                        }
                        else if (custNameSetting == "2")
                        {
                            custNameKEY1FOR2 = Utils.GetHideCustPhone(objCommon.objSalesH.CustName, vagueType);
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                        // The code, name and grade rows use fixed labels; only their styling comes
                        // from the templates.
                        tc.Content = string.Format("会员号:{0}", custCodeKEY1FOR2);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //会员名
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                        tc.Content = string.Format("会员名:{0}", custNameKEY1FOR2);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //会员等级
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTGRADENAME"]);
                        tc.Content = string.Format("会员级别:{0}", objCommon.objSalesH.CustGradeName);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //会员电话
                        string strCustPhone = objCommon.objSalesH.CustPhone;
                        // The phone always goes through GetHideCustPhone with CustVaguePrint,
                        // whatever the code and name settings are.
                        strCustPhone = Utils.GetHideCustPhone(objCommon.objSalesH.CustPhone, vagueType);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                        tc.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, strCustPhone);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //会员地址
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustAddr))
                        {
                            // The address row is also appended to OSDstr, followed by CRLF.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                            tc.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, objCommon.objSalesH.CustAddr);
                            OSDstr = OSDstr + tc.Content + "\r\n";
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        //会员余额
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustId))
                        {
                            // A member sale with RechargeInfo prints that text instead of the
                            // before and after balance rows.
                            if (string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo))
                            {
                                // Balance lines are printed only when a stored-value payment
                                // (ADPayCode) is present. The balance before the sale is the
                                // current balance plus the amount deducted. For example, 50 left
                                // after paying 30 shows 80 before.
                                if (objCommon.lstSalesPay.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) != null)
                                {
                                    // dudujin is the sum of every stored-value payment, matched to
                                    // ADPayCode ignoring case. It is used to rebuild the balance
                                    // before the sale.
                                    decimal dudujin = objCommon.lstSalesPay.FindAll(p => (string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0)).Sum(p => p.PayAmt);
                                    string strCustSalesBefBalanceContent = "";
                                    if (objCommon.objSalesH.SalesType == "R")
                                    {
                                        // For exchange refunds and non-ware returns, the
                                        // before/after balances are shifted by the deducted
                                        // amount. Ware-mode returns use the stored balance as the
                                        // "before" value and subtract the deducted amount for the
                                        // "after" value.
                                        if ((objCommon.objSalesH.Remark ?? "").Contains("换货退款"))
                                        {
                                            strCustSalesBefBalanceContent = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + dudujin).ToString(strAmtFormat));

                                        }
                                        else if (isWareMode)
                                        {
                                            strCustSalesBefBalanceContent = string.Format("消费前余额:{0}", objCommon.objSalesH.CustBalance.ToString(strAmtFormat));
                                        }
                                        else
                                        {
                                            strCustSalesBefBalanceContent = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + dudujin).ToString(strAmtFormat));
                                        }
                                    }
                                    else
                                    {
                                        strCustSalesBefBalanceContent = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + dudujin).ToString(strAmtFormat));
                                    }
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                    tc.Content = strCustSalesBefBalanceContent;
                                    tc.TextAlign = 0;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                    if (objCommon.objSalesH.SalesType == "R")
                                    {
                                        if ((objCommon.objSalesH.Remark ?? "").Contains("换货退款"))
                                        {
                                            tc.Content = string.Format("消费后余额:{0}", objCommon.objSalesH.CustBalance.ToString(strAmtFormat));
                                        }
                                        else if (isWareMode)
                                        {
                                            tc.Content = string.Format("消费后余额:{0}", (objCommon.objSalesH.CustBalance - dudujin).ToString(strAmtFormat));
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("消费后余额:{0}", objCommon.objSalesH.CustBalance.ToString(strAmtFormat));
                                        }
                                    }
                                    else
                                    {
                                        // For sales, the after-sale balance is the stored
                                        // CustBalance as it is.
                                        tc.Content = "消费后余额:" + objCommon.objSalesH.CustBalance.ToString(strAmtFormat);
                                    }
                                    if (SysConfig.GetInstance().SysINIData.SalesPrintShowBJZJ == "1" && !string.IsNullOrEmpty(objCommon.objSalesH.Define1) && objCommon.objSalesH.Define1.Contains("@"))
                                    {
                                        //增加余额 定义1保存余额是 :    "@123-456"
                                        var tempList = objCommon.objSalesH.Define1.Split('-');
                                        // Define1 is split on every '-', and only the first two
                                        // parts are used.
                                        string benjin = tempList[0];
                                        if (tempList.Length >= 2 && !string.IsNullOrEmpty(benjin) && !string.IsNullOrEmpty(tempList[1]))
                                        {
                                            if (benjin.Contains("@"))
                                            {
                                                // Define1 holds "@principal-gift". For example,
                                                // "@123-456" prints principal 123 and gift 456. The
                                                // "@" is dropped only from the first part.
                                                benjin = benjin.Substring(1, benjin.Length - 1);
                                            }
                                            tc.Content = tc.Content + "(本金:" + benjin + "赠金:" + tempList[1] + ")";
                                        }
                                    }

                                    tc.TextAlign = 0;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                            if (!string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo))
                            {
                                // RechargeInfo is printed verbatim with IsPrint forced on, so it
                                // appears even when the CUSTBALANCE element is disabled.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                tc.Content = string.Format("{0}", objCommon.objSalesH.RechargeInfo);
                                tc.TextAlign = 0;
                                tc.FixedMode = 4;
                                tc.IsPrint = 1;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }

                        //积分
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustId))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                            // The POINT template takes {0} = points earned by this sale and {1} =
                            // points balance after the sale. For example, 20 earned on 100 before
                            // prints 20 and 120.
                            tc.Content = string.Format(ticketMapContent["POINT"].Content, objCommon.objSalesH.TTLPointValue, objCommon.objSalesH.TTLPointValue + objCommon.objSalesH.BeforeTTLPoint);
                            // Staff code "1001" always sees the full points balance. Other staff
                            // flagged to hide it get "*****" in its place.
                            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                            {
                                if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                                {
                                    tc.Content = string.Format(ticketMapContent["POINT"].Content, objCommon.objSalesH.TTLPointValue, "*****");

                                }
                            }
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        //积分抵现
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.Define2))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Define2);
                            // The REMARK template is split at ':'. The label part has "备注"
                            // renamed, then the value after the first ':' is appended, so the
                            // template must contain a ':'.
                            string[] jifenshuding = tc.Content.Split(':');
                            tc.Content = jifenshuding[0].Replace("备注", "积分抵现:") + jifenshuding[1];
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }

                    //结账时间
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                    // The settlement time is the sale's SalesTime in the SALESTIME template,
                    // unlike the print time near the top.
                    tc.Content = string.Format(ticketMapContent["SALESTIME"].Content, objCommon.objSalesH.SalesTime);
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    tc.Content = "-------------------------------\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                //付款信息
                if (objCommon.lstSalesPay != null)
                {
                    // printMobileName follows the MobileName element. When it is on, a non-cash
                    // payment's Define1 text becomes its printed name.
                    bool printMobileName = false;
                    //存储付款方式，以便于微信和支付宝第三方支付等付款方式的打印处理
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MobileName"]);
                    if (tc.IsPrint == 1)
                    {
                        printMobileName = true;
                    }
                    string strPayName = string.Empty;
                    // ChangeFlag 0 marks tendered payments and 1 marks change lines. Only tendered
                    // payments are listed; change is printed once from ChangeAmt below.
                    List<SalesPayMaster> lstInPay = objCommon.lstSalesPay.FindAll(p => p.ChangeFlag == 0).ToList();
                    List<SalesPayMaster> lstOutPay = objCommon.lstSalesPay.FindAll(p => p.ChangeFlag == 1).ToList();
                    // The lambda assigns the outer tc, so after the loop tc holds the last entry
                    // built there. Payment rows go straight to the printer; only the YFK remark
                    // row is also added to curTicket.
                    lstInPay.ForEach(objPay =>
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                        // A disabled PAY element skips every payment row, including the
                        // card-balance and YFK remark rows.
                        if (tc.IsPrint == 1)
                        {
                            if (string.Compare(objPay.PayCode, "RB", true) == 0)//人民币打印东西不一样
                            {
                                // On a cash line Define1 holds the points-for-cash amount. It is
                                // converted with ConvertData.GetDecimalValue and stays 0.00 when
                                // empty.
                                decimal dPonitexAmt = 0.00M;
                                if (!string.IsNullOrEmpty(objPay.Define1))
                                {
                                    dPonitexAmt = DrasaRia.Common.ConvertData.GetDecimalValue(objPay.Define1);
                                }
                                // A cash line prints the amount handed over: PayAmt + ChangeAmt +
                                // the points-for-cash amount in Define1. For example, 95 + 5 + 0
                                // prints 100.
                                tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayName, (objPay.PayAmt + DataParse.GetDecimal(objCommon.objSalesH.ChangeAmt) + dPonitexAmt).ToString(strAmtFormat));
                            }
                            else
                            {
                                // For non-cash payments the first match wins: Define1 when
                                // MobileName is enabled, then the card name from a remark
                                // containing "购物卡" and "支", otherwise PayName.
                                if (printMobileName && !string.IsNullOrEmpty(objPay.Define1))
                                {
                                    strPayName = objPay.Define1;
                                }
                                else if (!string.IsNullOrEmpty(objPay.Remark) && objPay.Remark.Contains("购物卡") && objPay.Remark.Contains("支"))
                                {
                                    // For example, the remark "购物卡金卡支付" gives "金卡".
                                    string starStr = "卡";
                                    string endStr = "支";
                                    // The card name is taken as the text between the first "卡" and
                                    // the following "支" in the payment remark.
                                    int start = objPay.Remark.IndexOf(starStr);
                                    string startStr = objPay.Remark.Substring((start + starStr.Length));
                                    int end = startStr.IndexOf(endStr);
                                    strPayName = startStr.Remove(end);
                                }
                                else
                                {
                                    strPayName = objPay.PayName;
                                }

                                #region 完善打印购物卡支付信息-总余额
                                if (string.Compare(objPay.PayCode, "GWK", true) == 0)
                                {
                                    decimal particularPayAmt = DataParse.GetDecimal(objCommon.ttlscRemainAmt);
                                    if (particularPayAmt == 0)
                                    {
                                        // Card balance is taken from the first non-zero of three
                                        // values: the order-level value, then the payment's own
                                        // value, then the global setting.
                                        particularPayAmt = DataParse.GetDecimal(objPay.ttlscRemainAmt) == 0 ? DataParse.GetDecimal(SysConfig.GetInstance().ttlscRemainAmt) : DataParse.GetDecimal(objPay.ttlscRemainAmt);
                                    }
                                    // The shopping-card row adds a second line with the total
                                    // remaining card balance in its default text form.
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat)) + "\r\n" + "购物卡总余额:" + particularPayAmt;
                                }
                                #endregion

                                #region 完善打印赊账支付信息-总赊账
                                else if (string.Compare(objPay.PayCode, "SZ", true) == 0)
                                {
                                    string strShenZhang = string.Empty;
                                    string strSalesRemark = objCommon.objSalesH.PayInfo;
                                    if (strSalesRemark.Contains("总赊账:"))
                                    {
                                        // PayInfo is cut at every '总'. The second piece is read
                                        // from after ':' up to ';'. For example,
                                        // "...总赊账:50.00;..." yields "50.00".
                                        var remarkParts = strSalesRemark.Split('总');
                                        if (remarkParts != null && remarkParts.Length > 0)
                                        {
                                            var addStr = remarkParts[1];
                                            int start = addStr.IndexOf(":");
                                            int end = addStr.IndexOf(";") - start;
                                            // strShenZhang stays empty when the cut does not fit,
                                            // and the row then shows "总赊账:" with no value.
                                            if (addStr.Length > end)
                                            {
                                                strShenZhang = addStr.Substring(start + 1, end - 1);
                                            }
                                        }
                                    }

                                    string strShowShenzhang = string.Empty;

                                    // SalesNoShowSZAmt "1" prints the credit payment without its
                                    // running total.
                                    if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
                                    {
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat));

                                    }
                                    else
                                    {
                                        strShowShenzhang = "总赊账:" + strShenZhang;
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat) + "(" + strShowShenzhang + ")");
                                    }
                                }
                                #endregion

                                else
                                {
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat));
                                }
                            }
                            // FixedMode 4 is set on every payment row, whichever branch built its
                            // text.
                            tc.FixedMode = 4;

                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                            // A payment whose LklRemark mentions "消费机卡余额" gets that remark on an
                            // extra row.
                            if ((objPay.LklRemark ?? "").Contains("消费机卡余额"))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.FixedMode = 4;
                                tc.Content = objPay.LklRemark + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }

                            //如果类型为YFK支付，Remark单独打印
                            if (string.Compare(objPay.PayCode, "YFK", true) == 0)
                            {
                                // YFK payments print their LklRemark on a row of its own when it
                                // has text.
                                if (!string.IsNullOrEmpty(objPay.LklRemark))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                    tc.Content = objPay.LklRemark;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                        }
                    });

                    //找零
                    if (objCommon.objSalesH.ChangeAmt > 0)
                    {
                        // Change prints once, from the header's ChangeAmt as an absolute value,
                        // and only when it is positive.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                        tc.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(DataParse.GetDecimal(objCommon.objSalesH.ChangeAmt)).ToString(strAmtFormat));
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                //备注
                if (!string.IsNullOrEmpty(objCommon.objSalesH.Remark))
                {
                    // Voids that only exist to top up a stored-value card or settle a credit
                    // return do not print their system remark.
                    if (!((objCommon.objSalesH.SalesType == "V") && (objCommon.objSalesH.Remark == "现金方式充回储值卡" || objCommon.objSalesH.Remark == "现金方式对账-赊账退货")))
                    {
                        // Other remarks fill {0} of the REMARK template.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                        tc.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Remark);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                ////配送信息
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME2"]);
                // The delivery row is always sent. When SalesmanName2 is empty it shows "配运方式:"
                // with nothing after it.
                tc.Content = string.Format("配运方式:{0}", objCommon.objSalesH.SalesmanName2);
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //身份证信息
                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode2))
                {
                    string[] arry = objCommon.objSalesH.SalesmanCode2.Split(',');
                    // SalesmanCode2 is comma separated and needs at least three parts. The name is
                    // at index 0 and the ID number at index 2; index 1 is not printed.
                    if (arry != null && arry.Count() > 2)
                    {
                        //身份姓名
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNAME"]);
                        tc.Content = string.Format(ticketMapContent["IDENTITYNAME"].Content, arry[0]);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //身份证
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNUMBER"]);
                        tc.Content = string.Format(ticketMapContent["IDENTITYNUMBER"].Content, arry[2]);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                //单号条码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                // The sale number is sent as the content of the SALESBARCODE entry.
                tc.Content = objCommon.objSalesH.SalesNo;
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //底部
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                // This writes into the shared template dictionary, so the null-to-empty change
                // stays for every later print.
                ticketMapContent["FOOTER"].Content = ticketMapContent["FOOTER"].Content ?? "";
                // With an empty footer, tc is sent with its converted content unchanged.
                string footercontent = tc.Content;
                if (footercontent != null && !string.IsNullOrEmpty(footercontent))
                {
                    // Footer lines are split on CRLF by first turning each CRLF into "@". Any "@"
                    // typed in the footer text therefore also starts a new line.
                    string[] footerlines = footercontent.Replace("\r\n", "@").Split('@');
                    string footerstr = string.Empty;
                    bool isBLFooter = false;//启用长城底部样式六
                    // PrintBLXP "1" selects the wider footer wrap of 21 characters per row;
                    // otherwise rows hold 14 characters.
                    if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                    {
                        isBLFooter = true;
                    }
                    if (isBLFooter)
                    {
                        // Each footer line is wrapped on its own, and every resulting row ends
                        // with CRLF.
                        for (int wdty = 0; wdty < footerlines.Length; wdty++)
                        {
                            string itemfooterContent = footerlines[wdty];
                            // The byte count under the system default code page decides how many
                            // rows a line gets. Each band is 42 bytes wide and each row takes 21
                            // characters. For example, a line of 30 double-byte characters is 60
                            // bytes, falls in the second band, and splits into 21 and 9
                            // characters.
                            int byteCount = System.Text.Encoding.Default.GetByteCount(itemfooterContent);
                            if (byteCount > 42 && byteCount <= (42 * 2))
                            {
                                // The band is chosen by bytes but the rows are cut by characters.
                                // A 50-character single-byte line falls in this band and splits
                                // into 21 and 29 characters.
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, itemfooterContent.Length - 21);
                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                            }
                            else if (byteCount > (42 * 2) && byteCount <= (42 * 3))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, 21);
                                string footerRow3 = itemfooterContent.Substring(42, itemfooterContent.Length - 42);
                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                            }
                            else if (byteCount > (42 * 3) && byteCount <= (42 * 4))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, 21);
                                string footerRow3 = itemfooterContent.Substring(42, 21);
                                string footerRow4 = itemfooterContent.Substring(63, itemfooterContent.Length - 63);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                            }
                            else if (byteCount > (42 * 4) && byteCount <= (42 * 5))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, 21);
                                string footerRow3 = itemfooterContent.Substring(42, 21);
                                string footerRow4 = itemfooterContent.Substring(63, 21);
                                string footerRow5 = itemfooterContent.Substring(84, itemfooterContent.Length - 84);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                                footerstr = footerstr + footerRow5 + "\r\n";
                            }
                            else if (byteCount > (42 * 5) && byteCount <= (42 * 6))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, 21);
                                string footerRow3 = itemfooterContent.Substring(42, 21);
                                string footerRow4 = itemfooterContent.Substring(63, 21);
                                string footerRow5 = itemfooterContent.Substring(84, 21);
                                string footerRow6 = itemfooterContent.Substring(105, itemfooterContent.Length - 105);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                                footerstr = footerstr + footerRow5 + "\r\n";
                                footerstr = footerstr + footerRow6 + "\r\n";
                            }
                            else if (byteCount > (42 * 6) && byteCount <= (42 * 7))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 21);
                                string footerRow2 = itemfooterContent.Substring(21, 21);
                                string footerRow3 = itemfooterContent.Substring(42, 21);
                                string footerRow4 = itemfooterContent.Substring(63, 21);
                                string footerRow5 = itemfooterContent.Substring(84, 21);
                                string footerRow6 = itemfooterContent.Substring(105, 21);
                                string footerRow7 = itemfooterContent.Substring(126, itemfooterContent.Length - 126);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                                footerstr = footerstr + footerRow5 + "\r\n";
                                footerstr = footerstr + footerRow6 + "\r\n";
                                footerstr = footerstr + footerRow7 + "\r\n";
                            }
                            else
                            {
                                // Lines of 42 bytes or fewer, and lines longer than seven bands,
                                // are printed unchanged.
                                footerstr = footerstr + itemfooterContent + "\r\n";
                            }
                        }
                    }
                    else
                    {
                        for (int jm = 0; jm < footerlines.Length; jm++)
                        {
                            string itemfooterContent = footerlines[jm];
                            int byteCount = System.Text.Encoding.Default.GetByteCount(itemfooterContent);
                            // In the normal footer style each band is 28 bytes and each row takes
                            // 14 characters. For example, 20 double-byte characters make 40 bytes
                            // and split into 14 and 6. Lines over 6 bands, or up to one band, are
                            // printed unchanged.
                            if (byteCount > 28 && byteCount <= (28 * 2))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 14);
                                string footerRow2 = itemfooterContent.Substring(14, itemfooterContent.Length - 14);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                            }
                            else if (byteCount > (28 * 2) && byteCount <= (28 * 3))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 14);
                                string footerRow2 = itemfooterContent.Substring(14, 14);
                                string footerRow3 = itemfooterContent.Substring(28, itemfooterContent.Length - 28);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                            }
                            else if (byteCount > (28 * 3) && byteCount <= (28 * 4))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 14);
                                string footerRow2 = itemfooterContent.Substring(14, 14);
                                string footerRow3 = itemfooterContent.Substring(28, 14);
                                string footerRow4 = itemfooterContent.Substring(42, itemfooterContent.Length - 42);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                            }
                            else if (byteCount > 28 * 4 && byteCount <= (28 * 5))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 14);
                                string footerRow2 = itemfooterContent.Substring(14, 14);
                                string footerRow3 = itemfooterContent.Substring(28, 14);
                                string footerRow4 = itemfooterContent.Substring(42, 14);
                                string footerRow5 = itemfooterContent.Substring(56, itemfooterContent.Length - 56);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                                footerstr = footerstr + footerRow5 + "\r\n";
                            }
                            else if (byteCount > (28 * 5) && byteCount <= (28 * 6))
                            {
                                string footerRow1 = itemfooterContent.Substring(0, 14);
                                string footerRow2 = itemfooterContent.Substring(14, 14);
                                string footerRow3 = itemfooterContent.Substring(28, 14);
                                string footerRow4 = itemfooterContent.Substring(42, 14);
                                string footerRow5 = itemfooterContent.Substring(56, 14);
                                string footerRow6 = itemfooterContent.Substring(70, itemfooterContent.Length - 70);

                                footerstr = footerstr + footerRow1 + "\r\n";
                                footerstr = footerstr + footerRow2 + "\r\n";
                                footerstr = footerstr + footerRow3 + "\r\n";
                                footerstr = footerstr + footerRow4 + "\r\n";
                                footerstr = footerstr + footerRow5 + "\r\n";
                                footerstr = footerstr + footerRow6 + "\r\n";
                            }
                            else
                            {
                                footerstr = footerstr + itemfooterContent + "\r\n";
                            }

                        }
                    }
                    if (!string.IsNullOrEmpty(footerstr))
                    {
                        if (footerstr.Length >= 2)
                        {
                            // Removes the trailing "\r\n" (2 characters) added after the last
                            // footer row, so the "\n" appended below is the only line end.
                            footerstr = footerstr.Substring(0, footerstr.Length - 2);
                        }
                        tc.Content = footerstr;
                    }
                }

                // The footer goes out with FixedMode 3, like the header rows.
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //打印LOGO
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                // The bottom logo, like the top one, is sent with mode 3 and is not added to
                // curTicket.
                YKCommonPrintCmd.YKPrintLabelComData(3, tc, "1");

                //走纸
                List<DrasaRia.Device.Printer.Ticket> tickets = new List<DrasaRia.Device.Printer.Ticket>();
                // The closing call passes mode 0 and no entry, and runs once at the end of each
                // copy.
                YKCommonPrintCmd.YKPrintLabelComData(0, null, "1");

            }
        }
        #endregion
    }
}
