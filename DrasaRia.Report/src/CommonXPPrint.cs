/*
 * Turns line-based text templates and a sale into raw printer byte streams for kitchen tickets and
 * sales receipts, then sends those bytes to a network printer by IP or to a local printer by name.
 * Each template line is split on "\r\n" and passed through CommonParamParse.GetPrintFontSize,
 * which yields the line's text and font size; "#{key}" placeholders are then filled from the
 * static SalesTemplate, so callers must set SalesTemplate.SalesCommon and StoreInfo before
 * building bytes. Lines between a pair of "#list" markers are not printed directly: they are
 * collected as row templates and expanded once for every sales detail line when the closing marker
 * is reached. Row cells are sized as percentages of the paper's column count and padded with
 * spaces in GetPrintByteByKey. The static fIndex and isWarp fields carry wrap state from one cell
 * to the next across all calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.Report
{
    /// <summary>
    /// 小票打印模板
    /// </summary>
    public class CommonXPPrint
    {


        /// <summary>
        /// Counts cells laid out by GetPrintByteByKey since an overlong 品名 cell last reset it to 0;
        /// because it only ever grows after a reset, it equals 2 exactly once, on the cell that
        /// follows the overflowing name.
        /// </summary>
        private static int fIndex = 0;
        /// <summary>
        /// Set to true by GetPrintByteByKey when a 品名 value is wider than its column; together with
        /// fIndex == 2 it makes the next cell start on a new line. Being static, it persists across
        /// rows, tickets and calls.
        /// </summary>
        private static bool isWarp = false;
        /// <summary>
        /// 打印厨房
        /// </summary>
        /// <param name="objCommon"></param>
        /// <param name="objStoreInfo"></param>
        /// <param name="objPrinter"></param>
        /// <param name="objPrintSetting"></param>
        /// <param name="rePrint"></param>
        // ReSharper disable once InconsistentNaming
        public static void PrintKitchen(SalesCommonMaster objCommon, StoreMaster objStoreInfo, StorePrinter objPrinter, StoreFrontprintsettingMaster objPrintSetting, bool rePrint = false)
        {
            // Built-in kitchen layout: the two "#list" lines enclose the row template, and the
            // three empty pieces left after the final "#list" each become blank feed lines before
            // the cut.
            string strPrinterTemplate = "[14]#{设备名}\r\n[9]销售单：#{销售流水号}\r\n[9]收银员：#{收银员名称}\r\n[9]打印时间：#{打印时间}\r\n"
                                      + "[9]品名                    数量             金额\r\n"
                                      + "#{虚线}\r\n#list\r\n[9]#{品名}45%#{数量单位}20%#{小计}35%\r\n    [8]#{备注}\r\n#list\r\n\r\n\r\n";

            // A reprint skips the log call. The log receives this built-in template, because the
            // replacement from objPrintSetting is applied only afterwards.
            if (!rePrint)
            {
                PrintLog.LogPrintData(objCommon, objStoreInfo, objPrinter, strPrinterTemplate);
            }
            if (objPrintSetting != null)
            {
                // A print setting replaces the whole template, not individual lines.
                strPrinterTemplate = objPrintSetting.contentTemplate;
            }
            // These statics must be set before GetPrintByteByKitchen runs, because header
            // placeholders are resolved through SalesTemplate.GetPrintContentH and row
            // placeholders through SalesTemplate.GetPrintParamByDetail.
            SalesTemplate.SalesCommon = objCommon;
            SalesTemplate.StoreInfo = objStoreInfo;
            // Characters per line by paper width: 58 gives 32 and 76 gives 42. Any other width
            // value keeps 48.
            int nColumn = 48;
            if (objPrinter.paperWidth == 58)
            {
                nColumn = 32;
            }
            else if (objPrinter.paperWidth == 76)
            {
                nColumn = 42;
            }
            var sbRet = new StringBuilder();
            // The byte stream is built once and reused for every copy in the loop below.
            List<byte> listByte = GetPrintByteByKitchen(strPrinterTemplate, nColumn, objCommon, objPrinter);
            // The PrintDocument is never printed in this method; it only carries the settings
            // whose PrinterName is passed to PrinterCmd.SendCmdData.
            using (var doc0 = new PrintDocument())
            {
                doc0.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//设置纸张左边距
                doc0.PrinterSettings.DefaultPageSettings.Margins.Top = 0;//设置纸张上边距
                doc0.PrinterSettings.DefaultPageSettings.Margins.Right = 0;//设置纸张右边距

                doc0.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;//设置纸张底边距
                // printQty is the number of copies. A value of zero or less sends nothing.
                for (int i = 0; i < objPrinter.printQty; i++)
                {
                    // Interface "I", compared case-insensitively, means printerDI holds an IP
                    // address. Any other value treats printerDI as a local printer name.
                    if (string.Compare(objPrinter.printerFace, "I", true) == 0)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(objPrinter.printerDI, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
                        {
                            // Closes whatever connection the shared SocketPrinter instance holds
                            // before each copy is sent.
                            SocketPrinter.GetInstace().Close();//关闭
                            string strMsg = "";
                            SocketPrinter.GetInstace().IpPrint(objPrinter.printerDI, listByte, out strMsg);
                            // Failure is judged only from the message text: it must be non-empty
                            // and lack the success phrase. An empty message is logged through the
                            // success branch.
                            if (!string.IsNullOrEmpty(strMsg) && !strMsg.Contains("发送数据成功"))
                            {
                                TLog.Log.SaveLogByPrintData("厨打失败:" + strMsg);
                            }
                            else
                            {
                                TLog.Log.SaveLogByPrintData(string.Format("单号:{0}厨打:{1}",objCommon.objSalesH.SalesNo,strMsg));
                            }
                        }
                        else
                        {
                            // An address that fails the pattern is logged and that copy is
                            // skipped; the loop still goes on to any remaining copies.
                            TLog.Log.SaveLogByError(objPrinter.printerDI + "厨打不符合IP地址规则，请检查");
                        }
                    }
                    else
                    {
                        // Local path: the raw bytes go straight to the named printer.
                        doc0.PrinterSettings.PrinterName = objPrinter.printerDI;
                        //打印
                        PrinterCmd.SendCmdData(doc0.PrinterSettings.PrinterName, listByte.ToArray());
                    }
                }
               
            }
        }

        /// <summary>
        /// 小票厨打打印
        /// 根据小票模板打印
        /// </summary>
        /// <param name="strPrintTemplate"></param>
        /// <param name="nTtlChar"></param>
        /// <param name="objCommon"></param>
        /// <param name="objPrinter"></param>
        /// <returns></returns>
        private static List<byte> GetPrintByteByKitchen(string strPrintTemplate, int nTtlChar, SalesCommonMaster objCommon, StorePrinter objPrinter)
        {
            var listByte = new List<byte>();
            bool isListByte = false;
            int nListNumber = 0;
            // The printer's configured name is what replaces #{设备名} in the header line.
            string lable = objPrinter.printerName;
            // Whether the ticket is marked as a return depends only on the first entry of
            // salesDetailMasterslist, while the rows actually printed come from lstSalesDetail.
            if (objCommon != null && objCommon.objSalesH != null
                && objCommon.objSalesH.salesDetailMasterslist != null && objCommon.objSalesH.salesDetailMasterslist.Count > 0
                && objCommon.objSalesH.salesDetailMasterslist[0].ReturnKPrint == "1")
            {
                lable = "【退】" + lable;
                TLog.Log.SaveLogByBusiness("退货打印厨打,单号:"+objCommon.objSalesH.wmOrderNo);
            }
            // The printer command dialect defaults to XY. printerSpec "GB" or "RD",
            // case-insensitive, selects the other modes and changes the size, gap and beep
            // commands used below.
            PrinterMode printerMode = PrinterMode.XY;
            if (string.Compare(objPrinter.printerSpec, "GB", true) == 0)
            {
                printerMode = PrinterMode.GB;
            }
            else if (string.Compare(objPrinter.printerSpec, "RD", true) == 0)
            {
                printerMode = PrinterMode.RD;
            }
            // Beep bytes, when enabled, go first so they come before any text.
            if (string.Compare(objPrinter.beepEnable, "Y", true) == 0)
            {
                listByte.AddRange(CommonParamParse.GetPrinterByBeep(printerMode));
            }

            // ESC 3 0 sets line spacing to zero dots on 32-column (58 mm) paper. Other widths use
            // the mode's own gap command.
            if (nTtlChar == 32)//设置行间距
            {
                byte[] printByteLineGap = new Byte[] { 27, 51, 0 };
                listByte.AddRange(printByteLineGap);
            }
            else
            {
                listByte.AddRange(CommonParamParse.GetTextGap(printerMode));
            }

            List<RptParamParseKey> listRptParam = new List<RptParamParseKey>();
            //解析单据每一行
            string[] arrTemplate = strPrintTemplate.Split(new string[] { "\r\n" },
                        StringSplitOptions.None);
            foreach (string strLineTemplate in arrTemplate)
            {
                // Each empty template line emits three " \n" feeds. The default template ends in
                // three empty pieces after the last "#list", so nine feed lines come before the
                // cut.
                if (string.IsNullOrEmpty(strLineTemplate))
                {
                    listByte.AddRange(Utils.StrToByte(" \n"));
                    listByte.AddRange(Utils.StrToByte(" \n"));
                    listByte.AddRange(Utils.StrToByte(" \n"));
                    continue;
                }
                string strTemplateParamTemp = strLineTemplate;

                List<byte[]> listItem = new List<byte[]>();
                // Only lines containing "#list" are trimmed, so a marker with surrounding spaces
                // still matches. Other lines keep their leading spaces.
                if (strTemplateParamTemp.Contains("#list"))
                {
                    strTemplateParamTemp = strTemplateParamTemp.Trim();
                }
                // A two-step state machine: the first "#list" opens collection (1) and the second
                // closes it (2). Any further "#list" matches neither branch and is ignored, so
                // later lines are treated as header lines.
                if (string.Compare(strTemplateParamTemp, "#list", true) == 0)
                {
                    if (!isListByte && nListNumber == 0)
                    {
                        isListByte = true;
                        nListNumber = 1;
                    }
                    else if (isListByte && nListNumber == 1)
                    {
                        isListByte = false;
                        nListNumber = 2;
                        // Rows are expanded at the closing marker, so the details appear exactly
                        // where the list sits in the template.
                        listItem = GetDetailByTemplate(listRptParam, nTtlChar, objCommon, printerMode);
                        listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                    }
                }
                else if (isListByte)
                {
                    // Lines inside the list are only stored, each with its font-size command
                    // precomputed, so they can be replayed for every detail row. A line for which
                    // GetPrintFontSize returns null is dropped.
                    var objFw = CommonParamParse.GetPrintFontSize(strTemplateParamTemp, printerMode);
                    if (objFw != null)
                    {
                        string strLineData = objFw.TemplateData;
                        var lstKey = CommonParamParse.GetListByDetailKey(strLineData);
                        RptParamParseKey obKey = new RptParamParseKey();
                        obKey.TextWH = MapCommonZl.GetTextWH(printerMode, objFw.LineFontSize);
                        obKey.LineFontSize = objFw.LineFontSize;
                        obKey.LineTemplate = strLineData;
                        obKey.ListRptParam = lstKey;
                        listRptParam.Add(obKey);
                    }

                }
                else
                {
                    var objFw = CommonParamParse.GetPrintFontSize(strTemplateParamTemp, printerMode);
                    if (objFw != null)
                    {
                        listByte.AddRange(objFw.GetTextWH());
                        string strLineData = objFw.TemplateData;
                        // The device-name line is trimmed and centered. Its label may carry the
                        // 【退】 return prefix added above.
                        if (strLineData.Contains("#{设备名}"))
                        {
                            strLineData = strLineData.Replace("#{设备名}", lable);
                            strLineData = strLineData.Trim();
                            listItem = GetLineContentHByCmd(strLineData, nTtlChar);
                            listItem.Insert(0, CommonParamParse.GetTextAlignByCenter());
                            listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                        }
                        else if (strLineData.Contains("#{虚线}"))
                        {
                            // The dotted line is printed with the initial gap, sized to nTtlChar,
                            // and then the narrow gap is put back.
                            listByte.AddRange(CommonParamParse.GetTextInitGap(printerMode));
                            string strDottedLine = MapCommonZl.GetDottedLineStr(nTtlChar);
                            listByte.AddRange(Utils.StrToByte(strDottedLine));
                            if (nTtlChar == 32)//设置行间距
                            {
                                byte[] printByteLineGap = new Byte[] { 27, 51, 0 };
                                listByte.AddRange(printByteLineGap);
                            }
                            else
                            {
                                listByte.AddRange(CommonParamParse.GetTextGap(printerMode));
                            }
                        }
                        else
                        {
                            listItem = GetLineContentHByCmd(strLineData, nTtlChar);
                            // GetLineContentHByCmd returns an empty list when every placeholder on
                            // the line resolved to empty. In that case the whole line is left out
                            // instead of printing bare labels.
                            if (listItem != null && listItem.Count > 0)
                            {
                                // Only a line carrying #{店名} is centered. All other header lines
                                // are left-aligned.
                                if (strLineData.Contains("#{店名}"))
                                {
                                    listItem.Insert(0, CommonParamParse.GetTextAlignByCenter());
                                }
                                else
                                {
                                    listItem.Insert(0, CommonParamParse.GetTextAlignByLeft());
                                }
                                listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                            }
                        }

                        // Gap, character size and alignment are reset after every header line, so
                        // each line starts from the printer defaults whatever the previous line
                        // set.
                        listByte.AddRange(CommonParamParse.GetTextInitGap(printerMode));
                        listByte.AddRange(CommonParamParse.GetTextInitWH(printerMode));
                        listByte.AddRange(CommonParamParse.GetTextAlignByLeft());
                    }
                }
            }
            //切纸
            listByte.AddRange(PrintCmdByte.getCmdCutPaper());
            // The paper-cut command has already been appended, so the stream returned here ends
            // with the cut.
            return listByte;
        }


        /// <summary>
        /// 小票打印模板 
        /// </summary>
        /// <param name="objCommon"></param>
        /// <param name="printerName">打印机名称</param>
        /// <returns></returns>
        public static string GetPrintBySales(SalesCommonMaster objCommon, StoreMaster StoreInfo, string printerName)
        {
            // The static template source is set first because the header and row placeholders
            // below read from it.
            SalesTemplate.SalesCommon = objCommon;
            SalesTemplate.StoreInfo = StoreInfo;
            // The receipt is always laid out for 32 columns in GB mode. The row template's four
            // 25% cells each get 32 × 25 × 0.01 = 8 characters.
            int nColumn = 32;
            var sbRet = new StringBuilder();
            string strPrinterTemplate = "\r\n[15]#{店名}\r\n收银：#{收银员名称}(#{收银员工号}) 牌号：#{牌号}\r\n"
                                      + "单号：#{销售单号}\r\n时间：#{销售时间}\r\n-----------------------------------------------\r\n"
                                      + "品名     单价    数量    小计\r\n#list\r\n#{品名}25%#{单价}25%#{数量}25%#{小计}25%\r\n"
                                      + "#list\r\n-----\r\n原价：#{总原价}总数：#{总数量}\r\n实收：#{实收}找零：#{找零}\r\n-----------------------------------------------\r\n"
                                      + "#{会员名}  #{模糊会员号}\r\n会员：#{会员名}(#{余额} )\r\n#{余额}    #{积分}\r\n#{店地址}"
                                      + "\r\n       欢迎光临！\r\n\r\n\r\n\r\n\r\n";


            // Unlike the kitchen path, no beep, line gap or cut bytes are added to this stream.
            List<byte> listByte = GetPrintByteBySales(strPrinterTemplate, nColumn, objCommon,PrinterMode.GB);

            using (var doc0 = new PrintDocument())
            {
                doc0.PrinterSettings.PrinterName = printerName;
                doc0.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//设置纸张左边距

                doc0.PrinterSettings.DefaultPageSettings.Margins.Top = 0;//设置纸张上边距

                doc0.PrinterSettings.DefaultPageSettings.Margins.Right = 0;//设置纸张右边距

                doc0.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;//设置纸张底边距
                // The loop runs exactly once. PrinterCmd.SendCmd is called on the same printer
                // right after the data.
                for (int i = 0; i < 1; i++)
                {
                    //打印
                    PrinterCmd.SendCmdData(doc0.PrinterSettings.PrinterName, listByte.ToArray());
                    PrinterCmd.SendCmd(doc0.PrinterSettings.PrinterName);
                }
            }

            return sbRet.ToString();
        }
        #region 精简打印
        /// <summary>
        /// 小票打印
        /// 根据小票模板打印
        /// </summary>
        /// <param name="strPrintTemplate"></param>
        /// <param name="nTtlChar"></param>
        /// <param name="objCommon"></param>
        /// <returns></returns>
        private static List<byte> GetPrintByteBySales(string strPrintTemplate, int nTtlChar,
            SalesCommonMaster objCommon,PrinterMode printerMode)
        {

            // Same "#list" state machine as the kitchen builder. Here an empty line adds a single
            // " \n", and header lines get no size command or per-line reset.
            var listByte = new List<byte>();
            bool isListByte = false;
            int nListNumber = 0;
            List<RptParamParseKey> listRptParam = new List<RptParamParseKey>();
            //解析单据每一行
            string[] arrTemplate = strPrintTemplate.Split(new string[] {"\r\n"},
                        StringSplitOptions.None);
            foreach (string strLineTemplate in arrTemplate)
            {
                if (string.IsNullOrEmpty(strLineTemplate))
                {
                    listByte.AddRange(Utils.StrToByte(" \n"));
                    continue;
                }

                string strTemplateParamTemp = strLineTemplate;
                List<byte[]> listItem = null;
                if (strTemplateParamTemp.Contains("#list"))
                {
                    strTemplateParamTemp = strTemplateParamTemp.Trim();
                }
                if (string.Compare(strTemplateParamTemp, "#list", true) == 0)
                {
                    if (!isListByte && nListNumber == 0)
                    {
                        isListByte = true;
                        nListNumber = 1;
                    }
                    else if (isListByte && nListNumber == 1)
                    {
                        isListByte = false;
                        nListNumber = 2;
                        listItem = GetDetailByTemplate(listRptParam, nTtlChar, objCommon, printerMode);
                        listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                    }
                }
                else if(isListByte)
                {
                    var objFw = CommonParamParse.GetPrintFontSize(strTemplateParamTemp,printerMode);
                    if (objFw != null)
                    {
                        string strLineData = objFw.TemplateData;
                        var lstKey = CommonParamParse.GetListByDetailKey(strLineData);
                        RptParamParseKey obKey=new RptParamParseKey();
                        obKey.LineTemplate = strLineData;
                        obKey.TextWH = MapCommonZl.GetTextWH(printerMode,objFw.LineFontSize);
                        obKey.LineFontSize = objFw.LineFontSize;
                        obKey.ListRptParam = lstKey;
                        listRptParam.Add(obKey);
                    }
                    
                }
                else
                {
                    var objFw = CommonParamParse.GetPrintFontSize(strTemplateParamTemp, printerMode);
                    if (objFw != null)
                    {
                        string strLineData = objFw.TemplateData;
                        // A #{店名} line is centered; every other header line is left-aligned before
                        // being merged into the stream.
                        if (strLineData.Contains("#{店名}"))
                        {
                            listItem = GetLineContentHByCmd(strLineData,  nTtlChar);
                            listItem.Insert(0, CommonParamParse.GetTextAlignByCenter());
                            listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                            listItem.Insert(0, CommonParamParse.GetTextAlignByLeft());
                            
                        }
                        else
                        {
                            // listItem may be empty when all values are blank. The left-align
                            // command is then the only thing written for that line.
                            listItem = GetLineContentHByCmd(strLineData,nTtlChar);
                            listItem.Insert(0, CommonParamParse.GetTextAlignByLeft());
                            listByte = CommonParamParse.GetPrintByteByArray(listByte, listItem);
                        }
                    }
                }
            }
            return listByte;
        }
        #endregion


        #region 私有


        /// <summary>
        /// 根据打印详细
        /// </summary>
        /// <param name="lstParamKey"></param>
        /// <param name="nTtlChar"></param>
        /// <param name="salesCommon"></param>
        /// <param name="enumPrinter"></param>
        /// <returns></returns>
        private static List<byte[]> GetDetailByTemplate(List<RptParamParseKey> lstParamKey, int nTtlChar, SalesCommonMaster salesCommon, PrinterMode enumPrinter)
        {
            List<byte[]> listRet = new List<byte[]>();
            // With no sale or no detail list, no rows are printed.
            if (salesCommon == null || salesCommon.lstSalesDetail == null)
            {
                return listRet;
            }
            //寻找所有主分组
            var lstGroup = new List<SalesDetailMaster>();
            // Rows are ordered as each "M" line by LineNo, followed by its "G" lines (mPid equal
            // to the main line's id), also by LineNo. For example, M(id 5, LineNo 1), G(mPid 5,
            // LineNo 3), G(mPid 5, LineNo 2) and M(id 7, LineNo 2) print as M5, the LineNo 2 G,
            // the LineNo 3 G, then M7. Lines of any other relatedType are never printed.
            foreach (var objGroup in
                salesCommon.lstSalesDetail.FindAll(p => p.relatedType.ToUpper() == "M").ToList().OrderBy(p => p.LineNo)
                )
            {
                lstGroup.Add(objGroup);
                var lstDetail = salesCommon.lstSalesDetail.FindAll(p => p.relatedType.ToUpper() == "G" && p.mPid == objGroup.id).ToList().OrderBy(p=>p.LineNo);
                foreach (var objDetail in lstDetail)
                {
                    lstGroup.Add(objDetail);
                }

            }
            // Declared outside both loops and reset for each line, so only a line at a doubling
            // size is measured with 2.
            int nFontSizeEnlarge = 1;
            // Every detail row replays every stored list line, so three rows and two list lines
            // produce six printed lines.
            foreach (var objDetail in lstGroup)
            {
                foreach (var objParam in lstParamKey)
                {
                    nFontSizeEnlarge = 1;
                    // Font sizes 10, 13 and 14 count as double width for the enum's zero value and
                    // for RD. GB also doubles size 9. The factor only changes how
                    // GetPrintByteByKey measures and pads text.
                    if (enumPrinter == 0 || enumPrinter == PrinterMode.RD)
                    {
                        if (objParam.LineFontSize == 10
                            || objParam.LineFontSize == 13
                            || objParam.LineFontSize == 14)
                        {
                            nFontSizeEnlarge = 2;
                        }
                    }
                    if (enumPrinter == PrinterMode.GB)
                    {
                        if (objParam.LineFontSize == 9
                            || objParam.LineFontSize == 10
                            || objParam.LineFontSize == 13
                            || objParam.LineFontSize == 14)
                        {
                            nFontSizeEnlarge = 2;
                        }
                    }

                    // Each line is wrapped between its own size command and a reset from
                    // GetInitTextWH, so one row's size never carries into the next.
                    if (objParam.TextWH != null)
                    {
                        listRet.Add(objParam.TextWH);
                    }
                    var listLineContent=GetLineContentDetailByCmd(objParam.ListRptParam, objParam.LineTemplate, nTtlChar,objDetail, nFontSizeEnlarge);
                    if (listLineContent != null && listLineContent.Count>0)
                    {
                        listRet.AddRange(listLineContent);
                    }
                    listRet.Add(MapCommonZl.GetInitTextWH(enumPrinter));
                }
            }
            return listRet;
        }

       
        /// <summary>
        /// 获取单条记录的格式
        /// 只针对 需要拼关键字段的格式
        /// 由程序处理
        /// </summary>
        /// <param name="strLineData"></param>
        /// <returns></returns>
        private static List<byte[]> GetLineContentDetailByCmd(List<RptParamParse> lstKey,  string strLineData,
            int nTtlChar,SalesDetailMaster objDetail,int nFontSizeEnlarge)
        {
            List<byte[]> listRet = new List<byte[]>();
            // A list line with no placeholder is printed as-is for every row.
            if (!strLineData.Contains("#"))
            {
                listRet.Add(Utils.StrToByte(strLineData + "\n"));
                return listRet;
            }
            int nListCount = lstKey.Count;
            // A line without "%" is substituted as a whole instead of being split into columns.
            if (!strLineData.Contains("%"))
            {
                // A single-key 口味, 备注, 备注口味 or 加料 line prints nothing when the row's ItemType is
                // "G" or its backing field is empty (Define1, Define3, both Define3 and Define5,
                // or Define2). This stops empty note lines under every item.
                if (nListCount == 1 && lstKey[0].Key == "口味" && (objDetail.ItemType == "G" || string.IsNullOrEmpty(objDetail.Define1)))
                {
                    return listRet;
                }
                if (nListCount == 1 && lstKey[0].Key == "备注" && (objDetail.ItemType == "G" || string.IsNullOrEmpty(objDetail.Define3)))
                {
                    return listRet;
                }
                if (nListCount == 1 && lstKey[0].Key == "备注口味" && (objDetail.ItemType == "G" || (string.IsNullOrEmpty(objDetail.Define3) && string.IsNullOrEmpty(objDetail.Define5))))
                {
                    return listRet; 
                }
                if (nListCount == 1 && lstKey[0].Key == "加料" && (objDetail.ItemType == "G" || string.IsNullOrEmpty(objDetail.Define2)))
                {
                    return listRet;
                }
                string strLineContent = strLineData;
                for (int i = 0; i < nListCount; i++)
                {
                    RptParamParse rptParam = lstKey[i];
                    string strContent = SalesTemplate.GetPrintParamByDetail(rptParam.Key,objDetail);
                    strLineContent = strLineContent.Replace("#{" + rptParam.Key + "}", strContent);
                }
                listRet.Add(Utils.StrToByte(strLineContent + "\n"));
                return listRet;
            }

            // nHasLength is the running column where the next cell starts. It is passed down so a
            // wrapped cell can be indented to its own column.
            int nHasLength = 0;
            if (lstKey != null && nListCount > 0)
            {
                string strLineContent = string.Empty;
                
                for (int i = 0; i < nListCount; i++)
                {
                    strLineContent = string.Empty;
                    RptParamParse rptParam = lstKey[i];
                    string strContent = SalesTemplate.GetPrintParamByDetail(rptParam.Key,objDetail);
                    // On a single-key column line, an empty value produces no cell at all.
                    if (nListCount == 1 && string.IsNullOrEmpty(strContent))
                    {
                        continue;
                    }
                    bool bRight = SalesTemplate.GetAlginTextByKey(rptParam.Key);
                    // Each pass consumes the text up to the first '%'. The part up to the first
                    // '}' is this cell's template, and everything after the '%' is kept for the
                    // next pass. For "#{品名}45%#{数量单位}20%#{小计}35%", the first pass takes "#{品名}"
                    // and leaves "#{数量单位}20%#{小计}35%".
                    int nPerFlag = strLineData.IndexOf('%');
                    int nClosingFlag = strLineData.IndexOf('}');
                    if (nPerFlag > 0)
                    {
                        strLineContent = strLineData.Substring(0, nClosingFlag + 1).Replace("#{" + rptParam.Key + "}", strContent);
                        strLineData = strLineData.Substring(nPerFlag + 1, strLineData.Length - nPerFlag - 1);
                    }
                    else if (nPerFlag == -1 && !string.IsNullOrEmpty(strContent))
                    {
                        strLineContent = strLineData.Replace("#{" + rptParam.Key + "}", strContent);
                    }
                    byte[] byteLine = null;
                    // The cell width is the column count times the cell's percentage, truncated.
                    // At 48 columns, 45/20/35 give 21, 9 and 16 characters (21.6, 9.6 and 16.8
                    // rounded down); at 32 columns they give 14, 6 and 11.
                    int nLenTotal = (int)(nTtlChar * rptParam.Per * 0.01);
                    // Only the last cell of a line gets the trailing newline, so the cells are
                    // concatenated onto one printed line.
                    if (i == nListCount - 1)
                    {
                        byteLine = GetPrintByteByLen(strLineContent, nLenTotal,rptParam.Key, true, bRight, nFontSizeEnlarge, nHasLength);//最后一个换行符
                    }
                    else
                    {
                        byteLine = GetPrintByteByLen(strLineContent, nLenTotal, rptParam.Key, bRight, nFontSizeEnlarge, nHasLength);
                    }
                    nHasLength = nHasLength + nLenTotal;
                    listRet.Add(byteLine); 
                }
            }
            return listRet;
        }


        /// <summary>
        /// 获取单条记录的格式
        /// 只针对 需要拼关键字段的格式
        /// 由程序处理
        /// </summary>
        /// <param name="strLineData"></param>
        /// <param name="nTtlChar"></param>
        /// <returns></returns>
        private static List<byte[]> GetLineContentHByCmd(string strLineData, int nTtlChar)
        {
            List<byte[]> listRet = new List<byte[]>();
            if (!strLineData.Contains("#"))
            {
                listRet.Add(Utils.StrToByte(strLineData + "\n"));
                return listRet;
            }
            string strLineContent = string.Empty;
            // Header substitution: each key's value replaces its placeholder in place. The values
            // alone are also concatenated into strLineContent, only to test whether any value was
            // non-empty.
            var lstKey = CommonParamParse.GetListByKey(strLineData);
            int nListCount = lstKey.Count;
            if (lstKey != null && nListCount > 0)
            {
                string strContent = string.Empty;
                foreach (string item in lstKey)
                {
                    strContent = SalesTemplate.GetPrintContentH(item);
                    strLineContent += strContent;
                    strLineData = strLineData.Replace("#{" + item + "}", strContent);
                }
            }
            // If every value is empty the line is dropped. For example, "会员：#{会员名}(#{余额} )" on a
            // sale with no member prints nothing.
            if (!string.IsNullOrEmpty(strLineData) && !string.IsNullOrEmpty(strLineContent))
            {
                listRet.Add(Utils.StrToByte(strLineData + "\n"));
            }
            return listRet;
        }
        /// <summary>
        /// Returns the whole string plus a newline as a single entry, without splitting it at
        /// nLineLenth.
        /// </summary>
        private static List<string> GetPrintContentByCut(string strData, int nLineLenth)
        {
            var rstList = new List<string>();
            int len = Utils.StrLength(strData);
            rstList.Add(strData + "\n");
            return rstList;
        }
        /// <summary>
        /// 获取单条记录的格式
        /// 只针对 需要拼关键字段的格式
        /// 由程序处理
        /// </summary>
        /// <param name="strLineData"></param>
        /// <returns></returns>
        private static string GetLineContent(string strLineData)
        {
            // Fills header placeholders while trying to keep text after a placeholder's trailing
            // spaces at its column. The last key, any empty value, or a single-key line gets a
            // plain Replace.
            var lstKey = CommonParamParse.GetListByKey(strLineData);
            int nListCount = lstKey.Count;
            if (lstKey != null && nListCount > 0)
            {
                string strSourceData = strLineData;
                int i = 1;
                foreach (string strItem in lstKey)
                {
                    string strContext = SalesTemplate.GetPrintContentH(strItem);
                    if (nListCount == 1 || string.IsNullOrEmpty(strContext) || i == nListCount)
                    {
                        strLineData = strLineData.Replace("#{" + strItem + "}", strContext);
                    }
                    else
                    {
                        int nLen = strLineData.Length;
                        int nPerFlag = strLineData.IndexOf("{");
                        int nClosingFlag = strLineData.IndexOf("}");
                        int nEndClosingFlag = nClosingFlag;
                        // Finds the first non-space character after the first '}'. nEndClosingFlag
                        // stays at nClosingFlag when no spaces follow, and the plain Replace
                        // branch is then used.
                        for (int j = nClosingFlag + 1; j <= nLen; j++)
                        {

                            if (strLineData.Substring(j, 1) != " ")
                            {
                                nEndClosingFlag = j;
                                break;
                            }
                        }
                        // Example with "#{A}   x" and value "ab": '{' is at 1, '}' at 3 and 'x' at
                        // 7. The check passes (7-1+2=8 ≥ 2), so the line becomes "ab" padded to 6
                        // characters, plus "x", giving "ab    x".
                        if ((nEndClosingFlag - nClosingFlag > 1) && (nEndClosingFlag - nPerFlag + 2 >= strContext.Length))
                        {
                            strLineData = strLineData.Substring(0, nPerFlag - 1) + strContext;
                            strLineData = strLineData.PadRight(nEndClosingFlag - 1, ' ') + strSourceData.Substring(nEndClosingFlag, strSourceData.Length - nEndClosingFlag);
                        }
                        else
                        {
                            strLineData = strLineData.Replace("#{" + strItem + "}", strContext);
                        }
                    }

                    i++;

                }
            }
            // Every single space in the result is doubled, so the example above returns "ab
            // x".
            return strLineData.Replace(" ", "  ");
        }

        /// <summary>
        /// 获取空字符
        /// </summary>
        /// <param name="nTotal"></param>
        /// <returns></returns>
        private static string GetBlankStr(int nTotal)
        {
            // Returns nTotal spaces. Zero or a negative count gives an empty string, which is how
            // an overflowing cell gets no padding.
            string strContent = string.Empty;
            for (int i = 0; i < nTotal; i++)
            {
                strContent += " ";
            }
            return strContent;
        }


        /// <summary>
        /// Pads one cell to nTtl columns. Length is measured by Utils.StrLength with the enlarge
        /// factor, and the padding is divided by nEnlarge because each doubled-width space takes
        /// two columns. For example, nTtl 21 with a measured length of 8 at factor 1 adds 13
        /// spaces; a measured length of 16 at factor 2 adds (21-16)/2 = 2.
        /// </summary>
        private static byte[] GetPrintByteByKey(string strContent, int nTtl, string keyName,
            bool newlineChar, bool rightAlign, int nEnlarge, int nHasLen)
        {
            int nLength = Utils.StrLength(strContent, nEnlarge);
            // Only a 品名 value wider than its column starts a wrap: the reset below makes this cell
            // fIndex 1, so the following cell becomes fIndex 2.
            if (keyName == "品名" && nTtl - nLength < 0)
            {
                isWarp = true; fIndex = 0;
            }
            fIndex++;
            string strRet = string.Empty;
            if (rightAlign)
            {
                if (isWarp && fIndex == 2)
                {
                    // The cell after an overflowing name starts on a new line. Its padding adds
                    // nHasLen, the cells already laid out, so it still lands in its own column
                    // counted from the start of the line.
                    strRet = "\n" + GetBlankStr((nHasLen + nTtl - nLength) / nEnlarge) + strContent;
                }
                else
                {
                    strRet = GetBlankStr((nTtl - nLength) / nEnlarge) + strContent;
                }
            }
            else
            {
                if (isWarp && fIndex == 2)
                {
                    strRet = "\n" + GetBlankStr((nHasLen + nTtl - nLength) / nEnlarge) + strContent;
                }
                else if (nTtl - nLength >= 0)
                {
                    // A left-aligned cell that fits is followed by padding to the column edge.
                    strRet = strContent + GetBlankStr((nTtl - nLength) / nEnlarge);
                }
                else
                {
                    // A left-aligned cell that overflows gets no padding and ends the printed line
                    // itself.
                    strRet = strContent + "\n";
                }
                
            }
            // Set only for the last cell of a row, which closes the printed line.
            if (newlineChar)
            {
                strRet += "\n";
            }
            return Utils.StrToByte(strRet);
        }
        private static byte[] GetPrintByteByLen(string strContent, int nTtl, string keyName,
            bool newlineChar, bool rightAlign, int nEnlarge, int nHasLen)
        {
            // Seven-argument form, used for the last cell, passes the newline flag through.
            return GetPrintByteByKey(strContent, nTtl, keyName, newlineChar, rightAlign, nEnlarge, nHasLen);
        }
        private static byte[] GetPrintByteByLen(string strContent, int nTtl,string keyName, 
            bool rightAlign, int nEnlarge, int nHasLen)
        {
            // Six-argument form, used for every cell but the last, never adds a trailing newline.
            return GetPrintByteByKey(strContent, nTtl, keyName, false, rightAlign, nEnlarge, nHasLen);
        }
        #endregion
    }
}
