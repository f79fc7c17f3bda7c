/*
 * Prints product labels or price tags for a list of items, through one of two paths picked by a
 * configuration flag. Both paths first choose the label or tag template set and custom field map,
 * read the tag size and column settings from the template, and build one ticket list from the
 * items. The driver path sizes a custom page in display units, hands the tickets to a
 * position-based drawing routine, then checks printer status. The command path works out the
 * column count and gap from template or INI values, merges each group of per-item tickets into one
 * multi-column ticket by shifting X coordinates, and sends them to one of three command printers.
 * Every setting is read through the SysConfig singleton on each call.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        public static Dictionary<string, string> curDictMapSelfDefine = null;
        public static Type mapType = null;
        public static PropertyInfo[] propertyInfos = null;
        /// <summary>
        /// 打印商品标签或价签
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="IsPrintLable"></param>
        /// <param name="IsKG">是否控股的打印</param>
        /// <param name="nRowNo">自定义起始位置</param>
        public static void doTagImportPrint(List<ItemMaster> objs,bool IsPrintLable,bool IsKG, int nRowNo, params string[] requestChannel)
        {
            // A null or empty item list returns at once, with no message and no printer set up.
            if (objs == null)
            {
                return;
            }
            if (objs.Count == 0)
            {
                return;
            }
            // The using block disposes the PrintDocument on every return path, including the early
            // returns after a failed check.
            using (PrintDocument printDocument = new PrintDocument())
            {
                // setTagPrinter picks the printer on this PrintDocument and returns a string; the
                // command path later passes that string to DoPrintByPositionCmd and writes it into
                // its failure logs.
                string printTicket = setTagPrinter(IsPrintLable, printDocument);
                // An invalid printer setting stops the job after a prompt to configure the label
                // printer, before any template or ticket work is done.
                if (!printDocument.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                    return;
                }
                Dictionary<string, PrintTemplateMaster> tagTemplateMaster = null;
                Dictionary<string, string> customShowItem = null;
                int IsDrive = 0;
                string ZhiLing = "";
                // The label or tag choice selects the template dictionary, the custom field map
                // and the drive flag; ZhiLing is set only for labels, so tag printing always
                // leaves it empty and takes the DoPrintByPositionCmd branch further down.
                if (IsPrintLable)
                {
                    tagTemplateMaster = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictLabelTemplate;
                    customShowItem = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine;
                    IsDrive = SysConfig.GetInstance().SysINIData.IsLableDriveInstructions;
                    ZhiLing = SysConfig.GetInstance().SysINIData.PrintZhiLing;
                }
                else
                {
                    tagTemplateMaster = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictTagTemplate;
                    customShowItem = SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine;
                    IsDrive = SysConfig.GetInstance().SysINIData.IsTagDriveInstructions;
                }
                // Without a template dictionary nothing can be laid out, so the method returns
                // silently.
                if (tagTemplateMaster == null)
                {
                    return;
                }
                string ColumnNumber = SysConfig.GetInstance().SysINIData.ColumnNumber;
                string ColumnClearance = SysConfig.GetInstance().SysINIData.ColumnClearance;
                // The values from the tag setting replace the INI column number and clearance read
                // just above, so the template's values are the ones used from here on.
                TagSetting tagSetting = CommonPrintItem.GetTagSetting(IsPrintLable, tagTemplateMaster);
                ColumnNumber = tagSetting.ColumnNumber;
                ColumnClearance = tagSetting.ColumnClearance;

           
                // The column number is passed as the stored value, not plus one, along with nRowNo
                // as the custom start position and the request channels.
                List<Ticket> tickets = innerComboTagData(objs, IsPrintLable, IsKG,tagTemplateMaster,customShowItem,requestChannel, DataParse.GetInt(ColumnNumber), nRowNo);

            decimal width;
            width = 0;
            decimal height;
            height = 0;
            // IsDrive 0 draws through the Windows driver; any other value sends printer commands.
            if (IsDrive == 0)
            {
                int iWidth = 157;
                int iHeight = 118;
                width = tagSetting.Width;
                height = tagSetting.Height;
                if (IsPrintLable)
                {
                        // The page width covers every column plus the gaps between them, in tenths
                        // of a millimetre, then converts to hundredths of an inch. Example: width
                        // 40, ColumnNumber "1" (two columns), clearance 2 gives 40*2*10 + 2*10*1 =
                        // 820 tenths, about 323 display units. The (Int32) cast truncates a width
                        // of 40.5 to 40 before multiplying.
                        iWidth = PrinterUnitConvert.Convert((Int32)width * (DataParse.GetInt(ColumnNumber) + 1) * 10 + DataParse.GetInt(ColumnClearance) * 10 * (DataParse.GetInt(ColumnNumber) + 1 - 1), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        iHeight = PrinterUnitConvert.Convert((Int32)height * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        // In compatible mode the printer's own paper size is kept; otherwise a
                        // custom page 10 display units wider than the computed width replaces it.
                        if (!SysConfig.GetInstance().G_LabelConfig.LabelCompatibleMode)
                        {
                            PaperSize paperSize2 = new PaperSize("DrasariaPage", iWidth + 10, iHeight);
                            paperSize2.RawKind = 299;
                            printDocument.DefaultPageSettings.PaperSize = paperSize2;
                        }
                    }
                else
                    {
                        iWidth = PrinterUnitConvert.Convert((Int32)width * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        iHeight = PrinterUnitConvert.Convert((Int32)height * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        if (!SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode)
                        {
                            PaperSize paperSize2 = new PaperSize("DrasariaPage", iWidth + 10, iHeight);
                            paperSize2.RawKind = 299;
                            printDocument.DefaultPageSettings.PaperSize = paperSize2;
                        }
                    }
                // Zero margins keep the drawing coordinates relative to the paper edge.
                printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                //BARCODETYPE.C39_ONLY
                //.C39_HRI.C128_HRI.C128_ONLY
                var barcodeType = (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType);
                var isShowBarcodeLabel = IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel;
                // The stored column number is zero-based, so "0" means one column and "2" means
                // three.
                int rowCount = DataParse.GetInt(ColumnNumber) + 1; //列数
                int tagWidth = (int)width;         //标签宽 默认标签打印
                int tagHeight = (int)height;       //标签高 默认标签打印
                int widthGap = DataParse.GetInt(ColumnClearance); //标签的间隙
                string fontName = SysConfig.GetInstance().G_LabelConfig.TagLabelFontType;

                // The page size goes in display units, while tag width, tag height and gap stay in
                // millimetres; the tag template code is passed for both labels and tags. A
                // non-empty return string is an error shown to the user.
                string err = DrasaRia.Device.Printer.Printer.GetInstance().DoPrintByPosition(printDocument, tickets, fontName, iWidth, iHeight, barcodeType, isShowBarcodeLabel, rowCount, widthGap, IsPrintLable,
                    tagWidth, tagHeight,SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate);
                if (!string.IsNullOrEmpty(err))
                {
                    DrasaRiaMessageBox.ShowMsg(err, "提示");
                    return;
                }
                // Printer status is checked after the drawing call, so a paper or switch problem
                // is reported only once the job has been handed over.
                if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
                {
                    DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                    return;
                }                
            }
            else//打印机设置
            {
                int orignNumber = 0, curGap = 0, curWidthCode = 0;
                // The template dictionary must hold a SHOPNAME entry whenever it is non-empty,
                // because the indexer throws KeyNotFoundException otherwise; its TagRows, LabelGap
                // and CodeBaseWidth override INI values when they parse to non-zero.
                if (tagTemplateMaster != null && tagTemplateMaster.Count > 0)
                {
                    orignNumber = DataParse.GetInt(tagTemplateMaster["SHOPNAME"].TagRows);

                    int iCols = DataParse.GetInt(tagTemplateMaster["SHOPNAME"].TagCols);
                    curGap = DataParse.GetInt(tagTemplateMaster["SHOPNAME"].LabelGap);
                    curWidthCode = DataParse.GetInt(tagTemplateMaster["SHOPNAME"].CodeBaseWidth);

                }

                int curGapTem = 3; //标签的间隙
                // The template's LabelGap wins when non-zero; otherwise the INI label or tag gap
                // applies.
                if(IsPrintLable)
                {
                    curGapTem = curGap == 0 ? SysConfig.GetInstance().SysINIData.IsLableGap : curGap;
                }
                else
                {
                    curGapTem = curGap == 0 ? SysConfig.GetInstance().SysINIData.IsTagGap : curGap;
                }

                if (curWidthCode == 0)
                {
                    int isBarCode = SysConfig.GetInstance().SysINIData.IsBarBaseDot;
                }
                
                ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumber : orignNumber.ToString();

                // The custom column setting is chosen by the selected label template code even
                // when tags are being printed; a non-zero TagRows from the template overrides
                // every case.
                if(SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99")
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom : orignNumber.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_1")
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom1 : orignNumber.ToString();
                } else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_2")
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom2 : orignNumber.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_3")
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom3 : orignNumber.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_4")
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom4 : orignNumber.ToString();
                }
                else
                {
                    ColumnNumber = orignNumber == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumber : orignNumber.ToString();
                }
                
                int rowCount = DataParse.GetInt(ColumnNumber) + 1; //列数

                //所打印的标签的宽
                int tagWidth = (int)tagSetting.Width;
                //所打印的标签的高
                int tagHeight = (int)tagSetting.Height;

                // Total command width in millimetres, with 2 between columns and 1 extra. Example:
                // tag width 40 and three columns gives 120 + 4 + 1 = 125. Only
                // DoPrintByPositionCmd receives it.
                int printTagWidth =   tagWidth * rowCount + (rowCount - 1) * 2 + 1;  //FIX_BUG_20201213
                //BARCODETYPE.C39_ONLY
                //.C39_HRI.C128_HRI.C128_ONLY
                var barcodeType = (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType);
                var isShowBarcodeLabel = IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel;

                // ColumnClearance here is still the tag setting's value assigned before the
                // branch.
                int widthGap = DataParse.GetInt(ColumnClearance); //标签的间隙
                int PrintOffset = DataParse.GetInt(SysConfig.GetInstance().SysINIData.PrintOffset);//横向偏移量

                // Offset and tag width convert from millimetres to display units, the same units
                // as the ticket X coordinates shifted below. Example: offset 3 becomes 30 tenths,
                // about 12.
                int widthOffset = PrinterUnitConvert.Convert(PrintOffset * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display); 
                int widthTx = PrinterUnitConvert.Convert(tagWidth * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                List<Ticket> comboTickets = new List<Ticket>();
                // With two or more columns, every run of rowCount item tickets is merged into one
                // ticket, one per printed row of tags.
                if (rowCount >= 2)
                {
                    int total = 0;                          //多列内价格标签页数的总数，
                    int coupletNumber = tickets.Count;      //所打印品种的总数
                    // Page count is the ceiling of tickets over columns. Example: 7 tickets in 3
                    // columns gives 2, then 3 because of the remainder of 1; the last merged
                    // ticket holds only ticket 6.
                    total = coupletNumber / rowCount;   //列数
                    if (coupletNumber % rowCount != 0)  //意味着列数不够补空
                    {
                        total = total + 1;
                    }
                    for (int totalNum = 1; totalNum <= total; totalNum++)//标签每张张数
                    {
                        Ticket ticket = new Ticket();
                        for (int k = 0; k < rowCount; k++)
                        {
                            // Tickets are taken in order, column by column; an index past the end
                            // leaves the rest of the last row empty.
                            var index = (totalNum - 1) * rowCount + k;
                            if (index >= coupletNumber)                                     //每张上商品定位
                                break;                                                       //控制每张上的商品卷数     
                            var item = tickets[index];
                            //去掉渠道内容 删除选项
                            item.Content.RemoveAll(p => p.IsPrint == 0);

                            if (k == 0)                                                         //计算标签头坐标d
                            {
                                // The merged ticket takes its printer address, model, name and
                                // type from the first column's ticket.
                                ticket.Ip = item.Ip;
                                ticket.PrinterModel = item.PrinterModel;
                                ticket.PrinterName = item.PrinterName;
                                ticket.PrinterType = item.PrinterType;
                                // The first column gets the configured horizontal offset plus 2.
                                // The later columns add the same offset to their width and gap.
                                item.Content.ForEach(p => p.X = p.X + widthOffset + 2);//解决偏移量问题
                            }
                            else
                            {
                                // Column k is shifted by the offset plus k times the label width
                                // plus k times the gap. widthTx is in display units, and widthGap
                                // is converted from millimetres to display units as well.
                                int tempWidth = widthOffset + 2 + widthTx * k + PrinterUnitConvert.Convert(widthGap * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display) * k;//标签长度
                                item.Content.ForEach(p => p.X = p.X + tempWidth);
                            }

                            // Column contents are appended in column order, so the merged ticket
                            // holds every kept item of its row with X already shifted. Example:
                            // offset 12, tag width about 157, gap about 8; column 2 moves by 12 +
                            // 2 + 314 + 16 = 344.
                            ticket.Content.AddRange(item.Content);
                        }
                        comboTickets.Add(ticket);
                    }
                } //end if (rowCount >= 2)
                else
                {
                    // A single column reuses the ticket list as built, with no IsPrint filtering
                    // and no offset shift.
                    comboTickets = tickets;
                }

                string _printType = SysConfig.GetInstance().SysINIData.PrinterBrand;
                Int32 rawKind = 1;
                // rawKind is 1 for single-column jobs and 0 for merged multi-column jobs; each
                // command printer call receives it.
                if (rowCount >= 2)
                {
                    rawKind = 0;
                }

                int result = 2;
                // ZhiLing "2" and "3" copy the printer library files and then print with the tag
                // setting's width and height truncated to whole numbers; "3" also passes the
                // rotate-180 setting.
                if (ZhiLing == "2")
                {
                    //REFRESH_YK_LABEL
                    //复制 平博 打印动态库文件至 指定位置
                    YKCommonPrintCmd.CopyLabelPrintYKDllFile();
                    int tagWidthTemp = (int)tagSetting.Width;
                    int tagHeightTemp = (int)tagSetting.Height;
                    result = Printer.GetInstance().DoPrintByYKItemLabelCmd(comboTickets,
                            tagWidthTemp,
                            tagHeightTemp,
                            SysConfig.GetInstance().G_LabelConfig.TagLabelFontType,
                            curGapTem,
                            rawKind,
                            barcodeType,
                            isShowBarcodeLabel, 1, _printType);
                }
                else if (ZhiLing == "3")
                {
                    YKCommonPrintCmd.CopyLabelPrintYKDllFile();
                    int tagWidthTemp = (int)tagSetting.Width;
                    int tagHeightTemp = (int)tagSetting.Height;
                    result = Printer.GetInstance().DoPrintByYKMYJItemLabelCmd(comboTickets,
                            tagWidthTemp,
                            tagHeightTemp,
                            SysConfig.GetInstance().G_LabelConfig.TagLabelFontType,
                            curGapTem,
                            rawKind,
                            barcodeType,
                            isShowBarcodeLabel, 1, _printType, SysConfig.GetInstance().SysINIData.YKMYJRotate180);
                }
                else
                {
                    // Any other ZhiLing value prints through the printer string from
                    // setTagPrinter, using the combined multi-column width and a single tag
                    // height.
                    result = Printer.GetInstance().DoPrintByPositionCmd(printTicket, comboTickets, printTagWidth, tagHeight,
                        curGapTem, rawKind, barcodeType, isShowBarcodeLabel, 1, _printType);
                }

                // Any non-zero result shows the failure message; only codes 1, 2 and 3 are also
                // logged with the staff code and the printer string, as failures to open the
                // handle, create the document or create the page.
                if (result != 0)//打印失败
                {
                    DrasaRiaMessageBox.ShowMsg("打印失败，请检查！");
                    if (result == 1)
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},打开打印机{1}句柄失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printTicket));
                    }
                    else if (result == 2)
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务文档失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printTicket));
                    }
                    else if (result == 3)
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务页面失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printTicket));
                    }
                }
            }//打印机设置
        }
        }
    }
}
