/*
 * Prints a sales receipt by walking a fixed text template line by line, swapping #{key}
 * placeholders for values looked up through SalesTemplate and sending text and new rows to a
 * QdPrinter. PrintBySales sets SalesTemplate's static SalesCommon and StoreInfo before any lookup.
 * Lines between the two #list markers are collected as column templates. At the closing marker
 * they are printed once per sales detail by GetDetailByTemplate and GetLineContentDetailByQd.
 * Those split the paper width into columns by the percentage written after each placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace DrasaRia.Report
{
    public class CommonQdPrint
    {
        public static void PrintBySales(DrasaRia.ItemManage.Entity.SalesCommonMaster objCommon, DrasaRia.SysManage.Entity.StoreMaster StoreInfo, string printerName, int parperWidth, DrasaRia.SysManage.Entity.StoreFrontprintsettingMaster objPrintSetting)
        {
            SalesTemplate.SalesCommon = objCommon;
            SalesTemplate.StoreInfo = StoreInfo;
            string fontName = "宋体";
            // Character width handed to the dotted-line builder. Any width other than 76, 80 or
            // 110 keeps the 58mm paper and 16.
            int ttlPaperWidth = 16;
            PaperWidth ePaperWidth = PaperWidth.Paper58mm;
            if (parperWidth == 76)
            {
                ePaperWidth = PaperWidth.Paper76mm;
                ttlPaperWidth = 21;
            }
            else if (parperWidth == 80)
            {
                ePaperWidth = PaperWidth.Paper80mm;
                ttlPaperWidth = 22;
            }
            else if (parperWidth == 110)
            {
                ePaperWidth = PaperWidth.Paper110mm;
                ttlPaperWidth = 22;
            }
            QdPrinter quaQdPrinter = PrinterFactory.GetPrinter(printerName, fontName, ePaperWidth, null);
            quaQdPrinter.TtlPrintNum = 1;
            // A leading [n] sets that line's font size, kept only in the range 4 to 20 and
            // otherwise 9. Inside the list section, the number before each % is that column's
            // share of the paper width. The split below only finds lines if the literal's breaks
            // are CRLF, because a verbatim string keeps the source file's line breaks.
            string strText = @"
    [14]#{店名}
收银：#{收银员名称}(#{收银员工号}) 
单号：#{销售单号}
时间：#{销售时间}
#{虚线}
品名   单价    数量    小计
#list
#{品名}
#{单价}35%#{数量}30%#{小计}35%
#list
#{虚线}
[10]原价：#{总原价}总数：#{总数量}
实收：#{实收}找零：#{找零}
#{虚线}
会员：#{会员名}  #{模糊会员号}
会员：#{会员名}(#{余额} )
#{余额}    #{积分}
#{店地址}
       欢迎光临！




";
            PrinterMode printMode = PrinterMode.GB;
            bool bListFlg = false;                   //打印清单标志
            // The flag and status move 0 → 1 on the first #list and 1 → 2 on the second. Any
            // further #list matches neither branch and is ignored.
            int iListStatus = 0;                     //打印清单状态(0还未打印清单，1已经打印清单,2清单已经打印完成
            List<RptParamParseKey> lstRptParamKey = new List<RptParamParseKey>();
            string[] strLines = strText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            foreach (string strLine in strLines)
            {
                if (!string.IsNullOrEmpty(strLine))
                {
                    // The compare ignores case, so "#LIST" also counts as a marker.
                    if (string.Compare(strLine, "#list", true) == 0)
                    {
                        if (bListFlg == false && iListStatus == 0)
                        {
                            bListFlg = true;
                            iListStatus = 1;
                        }
                        else if (bListFlg == true && iListStatus == 1)
                        {
                            bListFlg = false;
                            iListStatus = 2;
                            //打印detai list
                            GetDetailByTemplate(lstRptParamKey, objCommon, quaQdPrinter);
                        }                        
                    }
                    else if (bListFlg == true)
                    {
                        // Each key gets Per = 100 unless a number and % follow its closing brace.
                        List<RptParamParse> lstRptParam = CommonParamParse.GetListByDetailKey(strLine);
                        RptParamParseKey rptParamKey = new RptParamParseKey();
                        rptParamKey.LineTemplate = strLine;
                        rptParamKey.ListRptParam = lstRptParam;
                        lstRptParamKey.Add(rptParamKey);
                    }
                    else
                    {
                        RptParamFontWordKey fontRptParam = CommonParamParse.GetPrintFontSize(strLine, printMode);
                        if (fontRptParam != null)
                        {
                            string strLineData = GetLineContentHByQd(fontRptParam.TemplateData);
                            if (strLine.Contains("#{店名}"))
                            {
                                // Example: "    [14]#{店名}" yields size 14 and TemplateData
                                // "#{店名}". The spaces before '[' are dropped because only the text
                                // after ']' is kept.
                                quaQdPrinter.PrintText(strLineData, (FontSize)fontRptParam.LineFontSize, System.Drawing.StringAlignment.Center);
                            }
                            else if (strLine.Contains("#{虚线}"))
                            {
                                // The dotted line is built from ttlPaperWidth. The template text
                                // on this line is not printed.
                                string dotLine = MapCommonZl.GetDottedLineStr(ttlPaperWidth);
                                quaQdPrinter.PrintText(dotLine, FontSize.Nine, System.Drawing.StringAlignment.Near);
                            }
                            else
                            {
                                quaQdPrinter.PrintText(strLineData, FontSize.Nine, System.Drawing.StringAlignment.Near);
                            }
                        }
                        // A row is ended after every printed header or footer line. Blank template
                        // lines end a row too, so the trailing empty lines feed paper.
                        quaQdPrinter.NewRow();
                    }
                }
                else
                {
                    quaQdPrinter.NewRow();
                }
            }
            quaQdPrinter.Finish();
        }

        /// <summary>
        /// 替换非grid其他内容
        /// </summary>
        /// <param name="strLineData"></param>
        /// <returns></returns>
        private static string GetLineContentHByQd(string strLineData)
        {
            // Lines without '#' need no lookup and are returned unchanged.
            if (!strLineData.Contains("#")) return strLineData;
            List<string> lstReplaceKey = CommonParamParse.GetListByKey(strLineData);
            int items = lstReplaceKey.Count;
            if (lstReplaceKey != null && items > 0)
            {
                foreach (string strKey in lstReplaceKey)
                {
                    //增加Value项
                    string replaceValue = SalesTemplate.GetPrintContentH(strKey);
                    // Replace swaps every occurrence, so a key listed twice is already gone on its
                    // second pass.
                    strLineData = strLineData.Replace("#{" + strKey + "}", replaceValue);
                }
            }
            return strLineData;
        }

        /// <summary>
        /// 根据模板 组装list内容
        /// </summary>
        /// <param name="lstParamKey">The LST parameter key.</param>
        private static void GetDetailByTemplate(List<RptParamParseKey> lstParamKey, ItemManage.Entity.SalesCommonMaster salesCommon, QdPrinter printer)
        {
            // With no sale or no detail list, the list section prints nothing.
            if (salesCommon == null || salesCommon.lstSalesDetail == null) return;
            foreach (var objDetail in salesCommon.lstSalesDetail)
            {
                // Every collected template line is printed for each detail and followed by a new
                // row. A line skipped inside GetLineContentDetailByQd therefore still leaves an
                // empty row.
                foreach (RptParamParseKey paramKey in lstParamKey)
                {
                    GetLineContentDetailByQd(paramKey.ListRptParam, paramKey.LineTemplate, objDetail, printer);
                    printer.NewRow();
                }
            }
        }

        /// <summary>
        /// 组合Detail打印的内容
        /// </summary>
        /// <param name="strLineData">行数据</param>
        /// <returns></returns>
        private static void GetLineContentDetailByQd(List<RptParamParse> lstKey, string strLineData, ItemManage.Entity.SalesDetailMaster objDetail, QdPrinter printer)
        {
            if (!strLineData.Contains("#"))
            {
                printer.PrintText(strLineData, FontSize.Nine, System.Drawing.StringAlignment.Near);
                return;
            }
            int items = lstKey.Count;
            if (lstKey != null && items > 0)
            {
                string replaceStr = string.Empty;
                int itemTmp = 0;
                for (int i = 0; i < items; i++)
                {
                    replaceStr = string.Empty;
                    RptParamParse param = lstKey[i];
                    // Lines holding only the 口味, 备注 or 备注口味 key are skipped when ItemType is "G"
                    // or when the matching Define5 or Define3 values are empty.
                    if (items == 1 && lstKey[0].Key == "口味")
                    {
                        //为空不打上
                        if (objDetail.ItemType == "G" || string.IsNullOrEmpty(objDetail.Define5))
                        {
                            continue;
                        }
                    }
                    if (items == 1 && lstKey[0].Key == "备注")
                    {
                        //为空不打上
                        if (objDetail.ItemType == "G" || string.IsNullOrEmpty(objDetail.Define3))
                        {
                            continue;
                        }
                    }
                    if (items == 1 && lstKey[0].Key == "备注口味")
                    {
                        //为空不打上
                        if (objDetail.ItemType == "G" || (string.IsNullOrEmpty(objDetail.Define3) && string.IsNullOrEmpty(objDetail.Define5)))
                        {
                            continue;
                        }
                    }
                    //增加Value项
                    string replaceValue = SalesTemplate.GetPrintParamByDetail(param.Key, objDetail);
                    bool isAlign = SalesTemplate.GetAlginTextByKey(param.Key);
                    // The line is consumed from the front. Each pass takes the text up to the
                    // first '}', fills in the value, then cuts everything through the first '%'.
                    // Without a '%' (or with one at index 0), the bare value is printed.
                    int nIndex = strLineData.IndexOf('%');
                    int nIndex2 = strLineData.IndexOf('}');
                    if (nIndex > 0)
                    {
                        replaceStr = strLineData.Substring(0, nIndex2 + 1).Replace("#{" + param.Key + "}", replaceValue);
                        strLineData = strLineData.Substring(nIndex + 1, strLineData.Length - nIndex - 1);
                    }
                    else
                    {
                        replaceStr = replaceValue;
                    }
                    // Example with TtlPaperWidth 40 and "#{单价}35%#{数量}30%#{小计}35%": the first
                    // column gets (int)(40*35*0.01) = 14 at offset 0 and the second gets 12 at
                    // offset 14. The last column ignores its 35% and takes 40 - 26 = 14. Giving
                    // the remainder to the last column absorbs the truncation, so the columns fill
                    // the full width.
                    int width = (int)(printer.TtlPaperWidth * param.Per * 0.01);
                    if (i == items - 1)
                    {
                        width = printer.TtlPaperWidth - itemTmp;
                        printer.PrintText(replaceStr, FontSize.Nine, isAlign ? StringAlignment.Far : StringAlignment.Near, itemTmp, width);
                    }
                    else
                    {
                        printer.PrintText(replaceStr, FontSize.Nine, isAlign ? StringAlignment.Far : StringAlignment.Near, itemTmp, width);
                    }
                    itemTmp += width;
                }
            }
        }
    }
}
