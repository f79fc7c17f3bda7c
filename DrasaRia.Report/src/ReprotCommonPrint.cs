/*
 * Builds report rows for wholesale sales, stock-in, transfer, order-request and loss documents,
 * and prints the paged ones through RDLC local reports. The paged print methods split the sorted
 * detail lines into pages of the configured line count and build one DataTable per page. Each page
 * goes to a fill method that picks the .rdlc file and sets the header parameters, which calls
 * PrintData to render EMF pages into in-memory streams; Print then sends those streams to the
 * printer one sheet per stream. The ...New and Yun methods only build and return a table, and two
 * of them also leave the header in SalesHMast for the caller. Formats and layout switches come
 * from the WholesContent JSON in the POS section of the INI file, read when the instance is
 * created, and m_streams is shared state that every render clears and refills.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Device;
using System.Drawing.Imaging;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.TData;
namespace DrasaRia.Report
{
    /// <summary>
    /// 打印通用报表类
    /// </summary>
    public class ReprotCommonPrint
    {
        #region 成员变量
        /// <summary>
        /// Index into m_streams of the next page PrintPage draws. Print resets it to 0 before each
        /// job, and PrintPage advances it by one per printed sheet, so it is only meaningful during
        /// a single Print call.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// 报表数据源
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// 销售主表信息
        /// </summary>
        public SalesHMaster SalesHMast { get;set;}
        /// <summary>
        /// Read once, when the instance is constructed, through the static GetWholseContent, so
        /// settings changed in the INI afterwards are not seen by an existing instance. Every
        /// method takes the page size (PrintLineNo), the decimal places (UnitPriceAmtNo,
        /// NumberOfNo) and the display switches from this object.
        /// </summary>
        private WholesContent wholesContent = GetWholseContent();
        #endregion
        #region 批发销售单据打印
        /// <summary>
        /// 批发销售单
        /// </summary>
        /// <param name="strSalesId">批发销售ID</param>
        /// <param name="strPfPrinterName">默认打印机</param>
        /// <param name="strSalesPrinterName">单据调拨打印机</param>
        public void PrintWSalesReport(string strSalesId, string strPfPrinterName, ReportPaper reportPaper, string strSalesPrinterName, params string[] strReturnSales)
        {
            // Only the first extra argument is read. The value "1" marks a return print and makes
            // quantities and amounts print with a leading minus; any other value, or no argument
            // at all, prints them as stored.
            string strReturnItem = "";
            if (strReturnSales != null && strReturnSales.Length > 0)
            {
                strReturnItem = strReturnSales[0];
            }
           
            // Loads the sale with its header, detail and pay lists by ID, with the third argument
            // fixed at 3. A missing document or a document without a header is logged and the
            // method returns without printing anything.
            SalesCommonMaster objCommon = SalesCommonBLL.GetInstance().GetModelById(strSalesId, false, 3);
            if (objCommon == null || objCommon.objSalesH == null)
            {
                Log.SaveLogByError(string.Format("单据未找到:{0}", strSalesId));
                return;
            }

            SalesHMaster objSalesH = objCommon.objSalesH;
            // A sale whose type upper-cases to "S" goes to the dedicated sales printer when one is
            // named; any other type, or an empty sales printer name, keeps the default wholesale
            // printer passed in.
            if (objSalesH.SalesType.ToUpper() == "S" && !string.IsNullOrEmpty(strSalesPrinterName))
            {
                strPfPrinterName = strSalesPrinterName;
            }

            //获取排序
            List<SalesDetailMaster> arr_SalesDetail = objCommon.lstSalesDetail.OrderBy(p => p.LineNo).ToList();

            //排序后
            int nRecordCount = objCommon.lstSalesDetail.Count;
            //是首页隐藏
            bool IsHidden = wholesContent.IsHiddenHeader==null?false:wholesContent.IsHiddenHeader.Value;
            // A4 output never uses the hidden-header paging, so it is paged as a plain report,
            // every page holds PrintLineNo rows and AutoPrintData never switches to the follow-on
            // layout.
            if (reportPaper == ReportPaper.A4)
            {
                IsHidden = false;
            }
            int nPrintLine = wholesContent.PrintLineNo;
            // nHiddenTitle is the number of extra detail rows each page after the first holds in
            // hidden-header mode. Page one keeps PrintLineNo rows, and every later page holds
            // PrintLineNo + 7, because nPrintLine is enlarged below and the index formulas
            // subtract the same 7.
            int nHiddenTitle = 7;
            //总页数
            int nTTLPage = 0;

            // Page count with the header hidden after page one. With PrintLineNo 10 and 25 lines:
            // 15 lines remain after page one, nPrintLine becomes 17, 15 / 17 = 0, the remainder
            // adds one page and the last increment counts page one, giving 2 pages. nPrintLine
            // keeps the enlarged value for the row loops.
            if (IsHidden)
            {
                // When every line fits on page one there is a single page. nPrintLine is still
                // enlarged by 7 so that the first-page adjustment in the row loop (nPrintLine - 7)
                // gives back the configured count.
                if (nPrintLine >= nRecordCount)
                {
                    nTTLPage = 1;
                    nPrintLine += nHiddenTitle;
                }
                else if (nPrintLine < nRecordCount)
                {
                    var nFirstPageRecord = nRecordCount - nPrintLine;
                    nPrintLine += nHiddenTitle;
                    var nShowSecondPage = nFirstPageRecord / nPrintLine;
                    nTTLPage = nShowSecondPage;
                    if (nFirstPageRecord % nPrintLine != 0)
                    {
                        nTTLPage++;
                    }
                    nTTLPage++;
                }
            }
            else
            {
                // Plain ceiling division: 25 lines at 10 per page give 2 full pages plus 1 for the
                // remainder, 3 in all. PrintLineNo is the divisor, so a configured value of zero
                // raises DivideByZeroException, and zero detail lines give zero pages so nothing
                // is printed.
                nTTLPage = nRecordCount / nPrintLine;
                if (nRecordCount % nPrintLine != 0)
                {
                    nTTLPage++;
                }
            }

            // ShowTTL becomes "1" only while the last page is built. Since the last page is the
            // loop's final iteration, every earlier page is filled with "0" and only the final
            // page passes "1" to the report's ShowTTL parameter.
            string ShowTTL = "0";
            // Each iteration builds, renders and prints one page before the next one starts,
            // because PrintData replaces the shared m_streams on every render and Print reads
            // whatever that render left there.
            for (int i = 1; i <= nTTLPage; i++)
            {
                // A fresh table per page whose column names are the fields the wholesale .rdlc
                // layouts bind to. Columns added by name alone are string columns, so numbers are
                // formatted into text before they are stored.
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("RetailPrice");
                dtNew.Columns.Add("SalesQty");
                dtNew.Columns.Add("SalesAmt");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("Specificateion");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("DiscountRate");
                dtNew.Columns.Add("Remark");
                dtNew.Columns.Add("SelfNum");
                dtNew.Columns.Add("PlaceOrigin");
                dtNew.Columns.Add("ProductionStr");
                dtNew.Columns.Add("ProductionDate");
                dtNew.Columns.Add("BzDate");
                // Page subtotals: ttlAmt sums ShopAmt and ttlQty sums SalesQty of only the rows
                // placed on this page. They are reset for each page and copied into every row
                // after the row loop finishes.
                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    var rTTLPage = nPrintLine;
                    // The last page uses the full per-page count as its loop bound. If the last
                    // page is also page one in hidden mode, the 7 added during the page count is
                    // taken off again so page one still holds PrintLineNo rows.
                    if (IsHidden && i == 1 && nPrintLine > nHiddenTitle)
                    {
                        rTTLPage = nPrintLine - nHiddenTitle;
                    }
                    //最后一页
                    for (int k = 1; k <= rTTLPage; k++)
                    {
                        // Index of row k on page i in the sorted detail list. Without a hidden
                        // header it is (i-1) × count + (k-1): with 10 per page, page 3 starts at
                        // index 20.
                        var nDetailIndex = (i - 1) * rTTLPage + (k - 1);
                        if (IsHidden && i > 1)
                        {
                            // On later hidden-header pages count is PrintLineNo + 7 and the 7 is
                            // subtracted. With PrintLineNo 10, page 2 starts at 1 × 17 - 7 = 10,
                            // right after page one's rows 0..9, and page 3 starts at 2 × 17 - 7 =
                            // 27.
                            nDetailIndex = (i - 1) * rTTLPage - nHiddenTitle + (k - 1);
                        }

                        // The last page is usually short, so the loop stops at the first index
                        // past the sorted list. With 25 lines in hidden mode, page 2 covers
                        // indices 10..24 and breaks when it reaches 25.
                        if (nRecordCount - 1 < nDetailIndex)
                        {
                            break;
                        }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].ItemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].ItemName;
                        // Unit price prints SalesPrice, falling back to ShopPrice when SalesPrice
                        // is exactly zero, formatted "N" plus UnitPriceAmtNo. With 2 places,
                        // 1234.5 prints as 1,234.50 under a culture that groups thousands with
                        // commas.
                        drNew["SalesPrice"] = arr_SalesDetail[nDetailIndex].SalesPrice == 0 ? arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["RetailPrice"] = arr_SalesDetail[nDetailIndex].RetailPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        // A return print prefixes "-" to the already formatted text; the stored
                        // quantity is not negated, so 3 prints as -3.00 with two places and a
                        // negative stored value would print with two signs.
                        if (strReturnItem == "1")
                        {
                            drNew["SalesQty"] = "-" + arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        else
                        {
                            drNew["SalesQty"] = arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }

                        if (strReturnItem == "1")
                        {
                            // The line amount follows the same zero fallback as the price,
                            // SalesAmt first and ShopAmt when SalesAmt is zero, and the minus sign
                            // is added outside whichever text was chosen.
                            drNew["SalesAmt"] = "-" + (arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo));
                        }
                        else
                        {
                            drNew["SalesAmt"] = arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }

                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].UnitName;
                        drNew["Specificateion"] = arr_SalesDetail[nDetailIndex].Specificateion;

                        if (strReturnItem == "1")
                        {
                            // TTLAmt and TTLQty repeat the header totals on every row so the
                            // layout can show them from any row; on this last-page branch a return
                            // print also prefixes them with "-".
                            drNew["TTLAmt"] = "-" +  objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }
                        else
                        {
                            drNew["TTLAmt"] = objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }
                        
                        if (strReturnItem == "1")
                        {
                            drNew["TTLQty"] = "-" + objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        else
                        {
                            drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        // Remark takes the detail's Define3 value and SelfNum is copied as stored;
                        // the four production columns start empty so rows without remark data
                        // still have every column set.
                        drNew["Remark"] = arr_SalesDetail[nDetailIndex].Define3;
                        drNew["SelfNum"] = arr_SalesDetail[nDetailIndex].SelfNum;
                        drNew["PlaceOrigin"] = string.Empty;
                        drNew["ProductionStr"] = string.Empty;
                        drNew["ProductionDate"] = string.Empty;
                        drNew["BzDate"] = string.Empty;
                        //商品生产批次  天数，生产商
                        string printRemark1 = arr_SalesDetail[nDetailIndex].PrintRemark1;
                        // PrintRemark1 holds comma-separated parts. With at least three parts,
                        // ProductionStr is part 1, a slash and part 0, PlaceOrigin is part 2 and
                        // ProductionDate is part 0. Example: "A,B,C,30" gives "B/A", "C", "A" and
                        // BzDate "30天". Fewer than three parts leave all four columns empty.
                        if (!string.IsNullOrEmpty(printRemark1))
                        {
                            var printRemarks = printRemark1.Split(',');
                            if (printRemarks != null && printRemarks.Length >= 3)
                            {
                                drNew["ProductionStr"] = string.Format("{1}/{0}", printRemarks[0], printRemarks[1]);
                                drNew["PlaceOrigin"] = printRemarks[2];
                                drNew["ProductionDate"] = printRemarks[0];
                                // The fourth part is optional; only a non-empty one fills BzDate,
                                // with 天 appended, so "A,B,C," leaves BzDate empty.
                                if (printRemarks.Length >= 4 && !string.IsNullOrEmpty(printRemarks[3]))
                                {
                                    drNew["BzDate"] = printRemarks[3]+"天";
                                }
                            }
                        }

                        // Discount is SalesPrice / RetailPrice rounded to 2 places and shown as a
                        // whole percent: 8.5 / 10 = 0.85 gives "85%", and 2 / 3 = 0.666… rounds to
                        // 0.67 and gives "67%". A zero RetailPrice prints "0" so no division by
                        // zero is attempted.
                        if (arr_SalesDetail[nDetailIndex].RetailPrice == 0)
                        {
                            drNew["DiscountRate"] = "0";
                        }
                        else
                        {
                            decimal rate = decimal.Round((arr_SalesDetail[nDetailIndex].SalesPrice / arr_SalesDetail[nDetailIndex].RetailPrice), 2);
                            drNew["DiscountRate"] = (rate * 100).ToString("N0") + "%";
                        }
                        dtNew.Rows.Add(drNew);
                        // The page subtotal adds ShopAmt and SalesQty whichever of SalesAmt or
                        // ShopAmt was printed on the line, and it is never negated for a return
                        // print.
                        ttlAmt += arr_SalesDetail[nDetailIndex].ShopAmt;
                        ttlQty += arr_SalesDetail[nDetailIndex].SalesQty;
                    }
                    ShowTTL = "1";
                }
                else
                {
                    // Pages before the last use the same row rules: page one in hidden mode keeps
                    // PrintLineNo rows, and later pages use the enlarged count.
                    var nLinePage = nPrintLine;
                    if (IsHidden && i == 1 && nPrintLine > nHiddenTitle)
                    {
                        nLinePage = nPrintLine - nHiddenTitle;
                    }
                    for (int k = 1; k <= nLinePage; k++)
                    {
                        var nDetailIndex = (i - 1) * nLinePage + (k - 1);
                        if (IsHidden && i > 1)
                        {
                            // Same index rule as on the last page. With 40 lines and PrintLineNo
                            // 10 in hidden mode, there are 3 pages: page 2 covers indices 10..26
                            // and page 3 covers 27..39.
                            nDetailIndex = (i - 1) * nLinePage - nHiddenTitle + (k - 1);
                        }
                        if (nRecordCount - 1 < nDetailIndex)
                        {
                            break;
                        }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] =arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].ItemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].ItemName;
                        drNew["SalesPrice"] = arr_SalesDetail[nDetailIndex].SalesPrice == 0 ? arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + wholesContent.UnitPriceAmtNo); ;
                        drNew["RetailPrice"] = arr_SalesDetail[nDetailIndex].RetailPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        if (strReturnItem == "1")
                        {
                            drNew["SalesQty"] = "-" + arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        else
                        {
                            drNew["SalesQty"] = arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }

                        if (strReturnItem == "1")
                        {
                            drNew["SalesAmt"] = "-" + (arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo));
                        }
                        else
                        {
                            drNew["SalesAmt"] = arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].UnitName;
                        drNew["Specificateion"] = arr_SalesDetail[nDetailIndex].Specificateion;

                        if (strReturnItem == "1")
                        {
                            drNew["TTLAmt"] = objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }
                        else
                        {
                            drNew["TTLAmt"] = objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        }
                        if (strReturnItem == "1")
                        {
                            drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        else
                        {
                            drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        }
                        drNew["Remark"] = arr_SalesDetail[nDetailIndex].Define3;
                        drNew["SelfNum"] = arr_SalesDetail[nDetailIndex].SelfNum;
                        drNew["PlaceOrigin"] = string.Empty;
                        drNew["ProductionStr"] = string.Empty;
                        drNew["ProductionDate"] = string.Empty;
                        drNew["BzDate"] = string.Empty;
                        //商品生产批次  天数，生产商
                        string printRemark1 = arr_SalesDetail[nDetailIndex].PrintRemark1;
                        if (!string.IsNullOrEmpty(printRemark1))
                        {
                            var printRemarks = printRemark1.Split(',');
                            if (printRemarks != null && printRemarks.Length >= 3)
                            {
                                drNew["ProductionStr"] = string.Format("{1}/{0}", printRemarks[0], printRemarks[1]);
                                drNew["PlaceOrigin"] = printRemarks[2];
                                drNew["ProductionDate"] = printRemarks[0];
                                if (printRemarks.Length >= 4 && !string.IsNullOrEmpty(printRemarks[3]))
                                {
                                    drNew["BzDate"] = printRemarks[3] + "天";
                                }
                            }
                        }

                        if (arr_SalesDetail[nDetailIndex].RetailPrice == 0)
                        {
                            drNew["DiscountRate"] = "0";
                        }
                        else
                        {
                            decimal rate = decimal.Round((arr_SalesDetail[nDetailIndex].SalesPrice / arr_SalesDetail[nDetailIndex].RetailPrice), 2);
                            drNew["DiscountRate"] = (rate * 100).ToString("N0") + "%";
                        }
                        dtNew.Rows.Add(drNew);
                        ttlAmt += arr_SalesDetail[nDetailIndex].ShopAmt;
                        ttlQty += arr_SalesDetail[nDetailIndex].SalesQty;
                    }
                }
                // Subtotals are known only after every row of the page is added, so a second pass
                // writes the same formatted page subtotal into each row; the layout can read it
                // from any row.
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // Order matters: AutoPrintData renders this page into m_streams, then Print sends
                // those streams to the chosen printer before the next iteration's render clears
                // them.
                AutoPrintData(dtNew, objSalesH, nTTLPage, i, ShowTTL,reportPaper, IsHidden);
                Print(strPfPrinterName, reportPaper);
            }
        }
        #endregion

        //进货打印数据
        public DataTable PrintJHReportNew(ReportPaper reportPaper, string strSalesPrinterName, DoStockFlowMgrMaster jhMaster, recordAllocating jhReprintMaster = null)
        {

            // A non-null reprint record takes priority and jhMaster is then not read at all.
            // Otherwise jhMaster must carry a detail list; a null header or list is logged and
            // null is returned.
            if (jhReprintMaster != null)
            {
                if (jhReprintMaster == null || jhReprintMaster.posStockflowdetailList == null)
                {
                    Log.SaveLogByError(string.Format("重印进货单据为空!"));
                    return null;
                }

                //订货申请排序
                int seq = 1;
                // Line numbers are rewritten as 1..n in list order on the caller's own detail
                // objects. OrderBy is stable, so sorting on the new numbers keeps the list order
                // and the printed numbers are always consecutive from 1.
                jhReprintMaster.posStockflowdetailList.ForEach(p =>
                {
                    p.LineNo = seq++;
                });

                //把订货申请里面明细，按照序号进行排序
                List<recordAllocatingDetail> arr_JhDetail = jhReprintMaster.posStockflowdetailList.OrderBy(p => p.LineNo).ToList();

                int nRecordCount = arr_JhDetail.Count;
                
                // Unlike the paged print methods this builds one table with every line and no page
                // split, subtotals, header totals or printing; reportPaper and the printer name
                // are not read.
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("ItemQty");
                dtNew.Columns.Add("freeQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("DoStockFlowAmt");

                // An empty detail list skips filling and reaches the final return null, so callers
                // get null for both a missing and an empty document.
                if (nRecordCount > 0)
                {
                    try
                    {
                        //实际页数等于当前页
                        for (int k = 0; k < nRecordCount; k++)
                        {

                            var nDetailIndex = k;

                            var drNew = dtNew.NewRow();
                            drNew["LineNo"] = arr_JhDetail[nDetailIndex].LineNo;
                            drNew["ItemCode"] = arr_JhDetail[nDetailIndex].itemCode;
                            drNew["ItemName"] = arr_JhDetail[nDetailIndex].itemName;
                            drNew["VendorName"] = arr_JhDetail[nDetailIndex].vendorName;
                            drNew["UnitName"] = arr_JhDetail[nDetailIndex].unitName;
                            // Quantities and prices pass through DataParse.GetDecimal with 2 as
                            // the second argument. The amount multiplies the quantity converted
                            // without that argument by the price converted with it, so a quantity
                            // of 3 at a price of 4.5 gives 13.5.
                            drNew["ItemQty"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transQty, 2);
                            drNew["freeQty"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].freeQty, 2);
                            drNew["PurchasePrice"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transPrice, 2);
                            drNew["SalesPrice"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].salesPrice, 2);
                            drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transPrice, 2);
                            dtNew.Rows.Add(drNew);
                        }
                    }
                    catch
                    { }

                    // An exception while filling ends the loop through the empty catch, and the
                    // rows added before it are still returned to the caller.
                    return dtNew;
                }
            }
            else
            {
                // Stock-in from the live document: the same steps as the reprint branch, run on
                // jhMaster.stockFlowDetails, whose items expose the same field names read here.
                if (jhMaster == null || jhMaster.stockFlowDetails == null)
                {
                    Log.SaveLogByError(string.Format("进货单据为空!"));
                    return null;
                }

                //订货申请排序
                int seq = 1;
                jhMaster.stockFlowDetails.ForEach(p =>
                {
                    p.LineNo = seq++;
                });

                //把订货申请里面明细，按照序号进行排序
                List<stockFlowDetails> arr_JhDetail = jhMaster.stockFlowDetails.OrderBy(p => p.LineNo).ToList();

                int nRecordCount = arr_JhDetail.Count;

                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("ItemQty");
                dtNew.Columns.Add("freeQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("DoStockFlowAmt");

                if (nRecordCount > 0)
                {
                    try
                    {
                        //实际页数等于当前页
                        for (int k = 0; k < nRecordCount; k++)
                        {

                            var nDetailIndex = k;

                            var drNew = dtNew.NewRow();
                            drNew["LineNo"] = arr_JhDetail[nDetailIndex].LineNo;
                            drNew["ItemCode"] = arr_JhDetail[nDetailIndex].itemCode;
                            drNew["ItemName"] = arr_JhDetail[nDetailIndex].itemName;
                            drNew["VendorName"] = arr_JhDetail[nDetailIndex].vendorName;
                            drNew["UnitName"] = arr_JhDetail[nDetailIndex].unitName;
                            drNew["ItemQty"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transQty, 2);
                            drNew["freeQty"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].freeQty, 2);
                            drNew["PurchasePrice"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transPrice, 2);
                            drNew["SalesPrice"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].salesPrice, 2);
                            drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_JhDetail[nDetailIndex].transPrice, 2);
                            dtNew.Rows.Add(drNew);
                        }
                    }
                    catch
                    { }

                    return dtNew;
                }
            }
            // Reached only when the chosen detail list exists but holds no lines.
            return null;
        }

        //订货打印数据
        public DataTable PrintOrderGoodReportNew(ReportPaper reportPaper, record dhsqMaster, List<recordDetail> dhsqDetailMaster)
        {
            // The header and the detail list must both be non-null; the header is only checked and
            // none of its fields are read, and reportPaper is not used.
            if (dhsqMaster == null || dhsqDetailMaster == null)
            {
                Log.SaveLogByError(string.Format("订货申请单据为空!"));
                return null;
            }

            //订货申请排序
            int seq = 1;
            // sortNo is rewritten 1..n in list order on the caller's objects, so the caller's list
            // carries the new numbers after this call, and the stable sort that follows keeps the
            // same order.
            dhsqDetailMaster.ForEach(p =>
            {
                p.sortNo = seq++;
            });

            //把订货申请里面明细，按照序号进行排序
            List<recordDetail> arr_DHDetail = dhsqDetailMaster.OrderBy(p => p.sortNo).ToList();

            int nRecordCount = arr_DHDetail.Count;


            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("sortNo");
            dtNew.Columns.Add("itemCode");
            dtNew.Columns.Add("itemName");
            dtNew.Columns.Add("qty");
            dtNew.Columns.Add("price");
            dtNew.Columns.Add("total");

            if (nRecordCount > 0)
            {
                try
                {
                    //实际页数等于当前页
                    for (int k = 0; k < nRecordCount; k++)
                    {
                        var nDetailIndex = k;

                        var drNew = dtNew.NewRow();
                        drNew["sortNo"] = arr_DHDetail[nDetailIndex].sortNo;
                        drNew["itemCode"] = arr_DHDetail[nDetailIndex].itemCode;
                        drNew["itemName"] = arr_DHDetail[nDetailIndex].itemName;
                        drNew["qty"] = DataParse.GetDecimal(arr_DHDetail[nDetailIndex].qty, 2);
                        drNew["price"] = DataParse.GetDecimal(arr_DHDetail[nDetailIndex].price, 2);
                        // total multiplies the quantity converted without a precision argument by
                        // the price converted with 2; a quantity of 2.5 at a price of 4 gives 10.
                        drNew["total"] = DataParse.GetDecimal(arr_DHDetail[nDetailIndex].qty) * DataParse.GetDecimal(arr_DHDetail[nDetailIndex].price, 2);
                        dtNew.Rows.Add(drNew);
                    }
                }
                catch
                { }

                return dtNew;
            }
            // Reached when the detail list is empty; callers get null rather than an empty table.
            return null;
        }

        //报损打印数据
        public DataTable PrintBSReportNew(ReportPaper reportPaper, Stockadjh bsMaster)
        {
            // Loss document: the header and its reimburseDetails list must be non-null, otherwise
            // the failure is logged and null returned.
            if (bsMaster == null || bsMaster.reimburseDetails == null)
            {
                Log.SaveLogByError(string.Format("报损单据为空!"));
                return null;
            }

            //订货申请排序
            int seq = 1;
            // Renumbers sortNo on the caller's loss lines as 1..n, as the order-request table
            // does, before the stable sort.
            bsMaster.reimburseDetails.ForEach(p =>
            {
                p.sortNo = seq++;
            });

            //把订货申请里面明细，按照序号进行排序
            List<reimburseDetails> arr_BSDetail = bsMaster.reimburseDetails.OrderBy(p => p.sortNo).ToList();

            //订货申请里面记录数
            int nRecordCount = arr_BSDetail.Count;

            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("sortNo");
            dtNew.Columns.Add("itemCode");
            dtNew.Columns.Add("itemName");
            dtNew.Columns.Add("qty");
            dtNew.Columns.Add("price");
            dtNew.Columns.Add("lossAmt");

            if (nRecordCount > 0)
            {
                try
                {
                    //实际页数等于当前页
                    for (int k = 0; k < nRecordCount; k++)
                    {

                        var nDetailIndex = k;

                        var drNew = dtNew.NewRow();
                        drNew["sortNo"] = arr_BSDetail[nDetailIndex].sortNo;
                        drNew["itemCode"] = arr_BSDetail[nDetailIndex].itemCode;
                        drNew["itemName"] = arr_BSDetail[nDetailIndex].itemName;
                        drNew["qty"] = DataParse.GetDecimal(arr_BSDetail[nDetailIndex].qty, 2);
                        drNew["price"] = DataParse.GetDecimal(arr_BSDetail[nDetailIndex].price, 2);
                        // lossAmt is taken from the line as stored, not computed from qty and
                        // price, so the printed amount follows whatever the document holds.
                        drNew["lossAmt"] = DataParse.GetDecimal(arr_BSDetail[nDetailIndex].lossAmt, 2);
                        dtNew.Rows.Add(drNew);
                    }
                }
                catch
                { }

                return dtNew;
            }
            return null;
        }

        //调拨打印
        public DataTable PrintDHReportNew(ReportPaper reportPaper, string strSalesPrinterName, DoStockFlowMgrMaster jhMaster, recordAllocating jhReprintMaster)
        {

            // Transfer table with the same branch choice as the stock-in table: the reprint record
            // first, jhMaster otherwise. The quantity column is named transQty and there is no
            // freeQty column.
            if (jhReprintMaster != null)//重印
            {
                if (jhReprintMaster == null || jhReprintMaster.posStockflowdetailList == null)
                {
                    Log.SaveLogByError(string.Format("重印进货单据为空!"));
                    return null;
                }

                //订货申请排序
                int seq = 1;
                jhReprintMaster.posStockflowdetailList.ForEach(p =>
                {
                    p.LineNo = seq++;
                });

                //把订货申请里面明细，按照序号进行排序
                List<recordAllocatingDetail> arr_dhDetail = jhReprintMaster.posStockflowdetailList.OrderBy(p => p.LineNo).ToList();

                int nRecordCount = arr_dhDetail.Count;

                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("transQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("DoStockFlowAmt");

                if (nRecordCount > 0)
                {
                    try
                    {
                        //实际页数等于当前页
                        for (int k = 0; k < nRecordCount; k++)
                        {
                            var nDetailIndex = k;
                            var drNew = dtNew.NewRow();
                            drNew["LineNo"] = arr_dhDetail[nDetailIndex].LineNo;
                            drNew["ItemCode"] = arr_dhDetail[nDetailIndex].itemCode;
                            drNew["ItemName"] = arr_dhDetail[nDetailIndex].itemName;
                            drNew["VendorName"] = arr_dhDetail[nDetailIndex].vendorName;
                            drNew["UnitName"] = arr_dhDetail[nDetailIndex].unitName;
                            drNew["transQty"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transQty, 2);
                            drNew["PurchasePrice"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transPrice, 2);
                            drNew["SalesPrice"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].salesPrice, 2);
                            // The amount is the quantity converted without a precision argument
                            // times the transfer price converted with 2, e.g. 4 × 2.25 = 9.
                            drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transPrice, 2);
                            dtNew.Rows.Add(drNew);
                        }
                    }
                    catch
                    { }

                    // Rows added before any exception are returned, as in the other single-table
                    // builders.
                    return dtNew;
                }
            }
            else
            {
                // Same steps for the live document's stockFlowDetails when no reprint record is
                // given.
                if (jhMaster == null || jhMaster.stockFlowDetails == null)
                {
                    Log.SaveLogByError(string.Format("进货单据为空!"));
                    return null;
                }

                //订货申请排序
                int seq = 1;
                jhMaster.stockFlowDetails.ForEach(p =>
                {
                    p.LineNo = seq++;
                });

                //把订货申请里面明细，按照序号进行排序
                List<stockFlowDetails> arr_dhDetail = jhMaster.stockFlowDetails.OrderBy(p => p.LineNo).ToList();

                int nRecordCount = arr_dhDetail.Count;

                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("transQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("DoStockFlowAmt");

                if (nRecordCount > 0)
                {
                    try
                    {
                        //实际页数等于当前页
                        for (int k = 0; k < nRecordCount; k++)
                        {
                            var nDetailIndex = k;
                            var drNew = dtNew.NewRow();
                            drNew["LineNo"] = arr_dhDetail[nDetailIndex].LineNo;
                            drNew["ItemCode"] = arr_dhDetail[nDetailIndex].itemCode;
                            drNew["ItemName"] = arr_dhDetail[nDetailIndex].itemName;
                            drNew["VendorName"] = arr_dhDetail[nDetailIndex].vendorName;
                            drNew["UnitName"] = arr_dhDetail[nDetailIndex].unitName;
                            drNew["transQty"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transQty, 2);
                            drNew["PurchasePrice"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transPrice, 2);
                            drNew["SalesPrice"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].salesPrice, 2);
                            drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_dhDetail[nDetailIndex].transPrice, 2);
                            dtNew.Rows.Add(drNew);
                        }
                    }
                    catch
                    { }

                    return dtNew;
                }
            }
            // Reached when the chosen list is empty.
            return null;
        }

        /// <summary>
        /// 重印批发销售单时判断剩余的和取消的退货商品
        /// </summary>
        /// <param name="objCommon"></param>
        /// <param name="qtyNumber"></param>
        private bool RePrintRemainItemInfo(SalesCommonMaster objCommon, int qtyNumber)
        {
            // Adjusts objCommon in place so a partly returned sale shows only what remains: the
            // header totals, detail lines and pay lines are reduced by each related return
            // document. The caller aborts printing only when this returns false.
            bool result = true;
            try
            {
                // Runs only for a partial return: some quantity is returned (the allReturnQty sum
                // is above 0) but the sum differs from the SalesQty sum. A sale with no returns,
                // or one whose sums are equal, is left exactly as loaded.
                if ((objCommon.lstSalesDetail.Sum(p => p.allReturnQty) > 0 && objCommon.lstSalesDetail.Sum(p => p.allReturnQty) != objCommon.lstSalesDetail.Sum(p => p.SalesQty)))
                {
                    // Looks up the documents linked to this sale number; the first column of each
                    // returned row is a sale ID, loaded with the caller's qtyNumber as the third
                    // argument.
                    DataTable dt = SalesHBLL.GetInstance().GetSalesId(objCommon.objSalesH.SalesNo);
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            //判断单据是否是已经被完全退了
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                string salesno = dt.Rows[i][0].ToString();
                                SalesCommonMaster objsales = SalesCommonBLL.GetInstance().GetModelById(salesno, false, qtyNumber);
                                if (objsales != null && objsales.lstSalesDetail != null && objsales.lstSalesDetail.Count > 0)
                                {
                                    // The header quantity drops by the absolute quantity of each
                                    // return, since return documents may hold negative values: 10
                                    // sold and a return of -4 leave 6, and a second return of -3
                                    // then leaves 3.
                                    objCommon.objSalesH.SalesQty = objCommon.objSalesH.SalesQty - Math.Abs(objsales.objSalesH.SalesQty);
                                    // Once nothing remains, the amounts and lines are left
                                    // untouched for this return document.
                                    if (objCommon.objSalesH.SalesQty <= 0)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        // The retail, sales, pay and cost amounts are each reduced
                                        // by the absolute value on the return header, in the same
                                        // way as the quantity.
                                        objCommon.objSalesH.RetailAmt = objCommon.objSalesH.RetailAmt - Math.Abs(objsales.objSalesH.RetailAmt);
                                        objCommon.objSalesH.SalesAmt = objCommon.objSalesH.SalesAmt - Math.Abs(objsales.objSalesH.SalesAmt);
                                        objCommon.objSalesH.PayAmt = objCommon.objSalesH.PayAmt - Math.Abs(objsales.objSalesH.PayAmt);
                                        objCommon.objSalesH.CostAmt = objCommon.objSalesH.CostAmt - Math.Abs(objsales.objSalesH.CostAmt);

                                        // For each returned line the quantity is taken from the
                                        // sale's lines with the same ItemId in list order.
                                        // ReturnQty, ReturnAmt and ReturnShopAmt hold what is
                                        // still to be removed, and SalesQty holds any carried
                                        // quantity.
                                        for (int ik = 0; ik < objsales.lstSalesDetail.Count; ik++)
                                        {
                                            string ItemId = objsales.lstSalesDetail[ik].ItemId;
                                            decimal SalesQty = 0;
                                            decimal ReturnQty = Math.Abs(objsales.lstSalesDetail[ik].SalesQty);
                                            decimal ReturnAmt = Math.Abs(objsales.lstSalesDetail[ik].SalesAmt);
                                            decimal ReturnShopAmt = Math.Abs(objsales.lstSalesDetail[ik].ShopAmt);
                                            for (int ikk = 0; ikk < objCommon.lstSalesDetail.Count; ikk++)
                                            {
                                                // listm is recomputed on every pass, so as soon as
                                                // the last line of this item has been removed the
                                                // scan moves to the else branch for whatever
                                                // quantity is still carried.
                                                List<SalesDetailMaster> listm = objCommon.lstSalesDetail.Where(p => p.ItemId == ItemId).ToList();
                                                if (listm != null && listm.Count > 0)
                                                {
                                                    if (objCommon.lstSalesDetail[ikk].ItemId == ItemId)
                                                    {
                                                        // A line larger than the remainder is reduced and
                                                        // work on this returned line ends: 5 sold with 2
                                                        // returned leaves 3, and SalesAmt and ShopAmt fall
                                                        // by the return's absolute amounts.
                                                        if (objCommon.lstSalesDetail[ikk].SalesQty > ReturnQty)
                                                        {
                                                            objCommon.lstSalesDetail[ikk].SalesQty = objCommon.lstSalesDetail[ikk].SalesQty - ReturnQty;
                                                            objCommon.lstSalesDetail[ikk].SalesAmt = objCommon.lstSalesDetail[ikk].SalesAmt - ReturnAmt;//原价
                                                            objCommon.lstSalesDetail[ikk].ShopAmt = objCommon.lstSalesDetail[ikk].ShopAmt - ReturnShopAmt;//折后价
                                                            break;
                                                        }
                                                        else if (objCommon.lstSalesDetail[ikk].SalesQty == ReturnQty)
                                                        {
                                                            // An exact match removes the line and ends the
                                                            // scan for this returned item.
                                                            objCommon.lstSalesDetail.RemoveAt(ikk);
                                                            ikk = ikk - 1;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // A line smaller than the remainder is removed whole
                                                            // and the rest carried on. Lines of 3 and 4 with 5
                                                            // returned remove the 3-line and carry 2. ikk = -1
                                                            // restarts the scan at index 0 after the loop
                                                            // increment, which then leaves the 4-line at 2.
                                                            SalesQty = ReturnQty - objCommon.lstSalesDetail[ikk].SalesQty;
                                                            ReturnQty = SalesQty;
                                                            ReturnAmt = ReturnAmt - Math.Abs(objCommon.lstSalesDetail[ikk].SalesAmt);
                                                            ReturnShopAmt = ReturnShopAmt - Math.Abs(objCommon.lstSalesDetail[ikk].ShopAmt);
                                                            objCommon.lstSalesDetail.RemoveAt(ikk);
                                                            ikk = -1;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached once no line with this ItemId is left. A
                                                    // positive carried SalesQty is then applied to the
                                                    // line at the current index with the same larger,
                                                    // equal and smaller cases, and the amount is lowered
                                                    // by the returned line's full SalesAmt.
                                                    if (SalesQty > 0)
                                                    {
                                                        if (objCommon.lstSalesDetail[ikk].SalesQty > Math.Abs(SalesQty))
                                                        {
                                                            objCommon.lstSalesDetail[ikk].SalesQty = objCommon.lstSalesDetail[ikk].SalesQty - Math.Abs(SalesQty);
                                                            objCommon.lstSalesDetail[ikk].SalesAmt = objCommon.lstSalesDetail[ikk].SalesAmt - Math.Abs(objsales.lstSalesDetail[ik].SalesAmt);//原价
                                                        }
                                                        else if (objCommon.lstSalesDetail[ikk].SalesQty == Math.Abs(SalesQty))
                                                        {
                                                            objCommon.lstSalesDetail.RemoveAt(ikk);
                                                            ikk = ikk - 1;
                                                        }
                                                        else
                                                        {
                                                            SalesQty = Math.Abs(SalesQty) - objCommon.lstSalesDetail[ikk].SalesQty;
                                                            objCommon.lstSalesDetail.RemoveAt(ikk);
                                                            ikk = -1;
                                                        }
                                                    }
                                                }
                                            }


                                        }

                                        // Pay lines are matched by PayCode in the same way. A
                                        // larger pay line is reduced, an equal one is removed, and
                                        // a smaller one is removed with the difference carried on.
                                        // Cash pay of 100 and a return of -30 leave 70.
                                        for (int ik = 0; ik < objsales.lstSalesPay.Count; ik++)
                                        {
                                            string PayCode = objsales.lstSalesPay[ik].PayCode;
                                            decimal PayAmt2 = objsales.lstSalesPay[ik].PayAmt;
                                            decimal PayAmt = 0;
                                            for (int ikk = 0; ikk < objCommon.lstSalesPay.Count; ikk++)
                                            {
                                                List<SalesPayMaster> listm = objCommon.lstSalesPay.Where(p => p.PayCode == PayCode).ToList();
                                                if (listm != null && listm.Count > 0)
                                                {
                                                    if (objCommon.lstSalesPay[ikk].PayCode == PayCode)
                                                    {
                                                        if (objCommon.lstSalesPay[ikk].PayAmt > Math.Abs(PayAmt2))
                                                        {
                                                            objCommon.lstSalesPay[ikk].PayAmt = objCommon.lstSalesPay[ikk].PayAmt - Math.Abs(PayAmt2);
                                                            break;
                                                        }
                                                        else if (objCommon.lstSalesPay[ikk].PayAmt == Math.Abs(PayAmt2))
                                                        {
                                                            objCommon.lstSalesPay[ikk].PayAmt = objCommon.lstSalesPay[ikk].PayAmt - Math.Abs(PayAmt2);
                                                            objCommon.lstSalesPay.RemoveAt(ikk);
                                                            ikk = ikk - 1;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // Carried difference: a pay line of 20 against a
                                                            // return of 50 is removed, 30 is carried in PayAmt2,
                                                            // and the scan restarts at index 0 to take it from
                                                            // the next pay line with the same code.
                                                            PayAmt = Math.Abs(PayAmt2) - Math.Abs(objCommon.lstSalesPay[ikk].PayAmt);
                                                            PayAmt2 = PayAmt;
                                                            objCommon.lstSalesPay.RemoveAt(ikk);
                                                            ikk = -1;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (PayAmt > 0)
                                                    {
                                                        if (objCommon.lstSalesPay[ikk].PayAmt > Math.Abs(PayAmt))
                                                        {
                                                            objCommon.lstSalesPay[ikk].PayAmt = objCommon.lstSalesPay[ikk].PayAmt - Math.Abs(PayAmt);
                                                        }
                                                        else if (objCommon.lstSalesPay[ikk].PayAmt == Math.Abs(PayAmt))
                                                        {
                                                            objCommon.lstSalesPay[ikk].PayAmt = objCommon.lstSalesPay[ikk].PayAmt - Math.Abs(PayAmt);
                                                            objCommon.lstSalesPay.RemoveAt(ikk);
                                                            ikk = ikk - 1;
                                                        }
                                                        else
                                                        {
                                                            PayAmt = Math.Abs(PayAmt) - Math.Abs(objCommon.lstSalesPay[ikk].PayAmt);
                                                            objCommon.lstSalesPay.RemoveAt(ikk);
                                                            ikk = -1;
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }
            catch
            {
            }
            // Any exception during the adjustment is swallowed, and objCommon keeps whatever
            // changes were made before it.
            return result;
        }

        #region 批发销售单据打印
        /// <summary>
        /// 批发销售单新
        /// </summary>
        public DataTable PrintWSalesReportNew(string strSalesId, string strPfPrinterName, string rprintOrderDReturnItem,int qtyNumber, ReportPaper reportPaper, string strSalesPrinterName, params string[] strReturnSales)
        {
            string strReturnItem = "";
            if (strReturnSales != null && strReturnSales.Length > 0)
            {
                strReturnItem = strReturnSales[0];
            }

            // Loaded with the third argument fixed at 3; qtyNumber is passed on only for loading
            // the related return documents.
            SalesCommonMaster objCommon = SalesCommonBLL.GetInstance().GetModelById(strSalesId, false, 3);
            if (objCommon == null || objCommon.objSalesH == null)
            {
                Log.SaveLogByError(string.Format("单据未找到:{0}", strSalesId));
                return null;
            }

            // With rprintOrderDReturnItem "1", a sale of type exactly "S" that has detail lines is
            // first reduced by RePrintRemainItemInfo, so the table shows only the unreturned
            // remainder; a false result returns null.
            if (rprintOrderDReturnItem == "1")
            {
                if (objCommon != null && objCommon.objSalesH != null && objCommon.lstSalesDetail != null && objCommon.lstSalesDetail.Count > 0 && objCommon.objSalesH.SalesType == "S")
                {
                    if (!RePrintRemainItemInfo(objCommon, qtyNumber))
                    {
                        return null;
                    }
                }
            }
             

            SalesHMaster objSalesH = objCommon.objSalesH;
            // Publishes the header, reduced if a reprint adjusted it, so the caller can read it
            // after this returns; the return value carries only the detail table.
            SalesHMast = objSalesH;
            if (objSalesH.SalesType.ToUpper() == "S" && !string.IsNullOrEmpty(strSalesPrinterName))
            {
                strPfPrinterName = strSalesPrinterName;
            }

            //获取排序
            List<SalesDetailMaster> arr_SalesDetail = objCommon.lstSalesDetail.OrderBy(p => p.LineNo).ToList();

            //排序后
            int nRecordCount = objCommon.lstSalesDetail.Count;
            //是首页隐藏
            bool IsHidden = wholesContent.IsHiddenHeader == null ? false : wholesContent.IsHiddenHeader.Value;

            // One table of all lines with no paging. It extends the paged column set with batch,
            // VIP price, size, colour, supervise code, shop price, discount amount and shop amount
            // columns.
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("LineNo");
            dtNew.Columns.Add("ItemCode");
            dtNew.Columns.Add("ItemName");
            dtNew.Columns.Add("SalesPrice");
            dtNew.Columns.Add("RetailPrice");
            dtNew.Columns.Add("SalesQty");
            dtNew.Columns.Add("SalesAmt");
            dtNew.Columns.Add("UnitName");
            dtNew.Columns.Add("Specificateion");
            dtNew.Columns.Add("TTLAmt");
            dtNew.Columns.Add("TTLQty");
            dtNew.Columns.Add("SubTTLAmt");
            dtNew.Columns.Add("SubTTLQty");
            dtNew.Columns.Add("DiscountRate");
            dtNew.Columns.Add("Remark");
            dtNew.Columns.Add("SelfNum");
            dtNew.Columns.Add("PlaceOrigin");
            dtNew.Columns.Add("ProductionStr");
            dtNew.Columns.Add("ProductionDate");
            dtNew.Columns.Add("BzDate");
            dtNew.Columns.Add("batchStockNo");
            dtNew.Columns.Add("VIPPrice");
            dtNew.Columns.Add("Size");
            dtNew.Columns.Add("Color");
            dtNew.Columns.Add("SuperviseCode");
            dtNew.Columns.Add("ShopPrice");
            dtNew.Columns.Add("SingleTTLDiscAmt");
            dtNew.Columns.Add("FullOrderTTLDiscAmt");
            dtNew.Columns.Add("ShopSalesAmt");

            decimal ttlAmt = 0.00m;
            decimal ttlQty = 0.00m;

            // An empty detail list returns null at the end instead of an empty table.
            if (nRecordCount > 0)
            {
                try
                {
                    //实际页数等于当前页
                    for (int k = 0; k < nRecordCount; k++)
                    {

                        var nDetailIndex = k;

                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].ItemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].ItemName;
                        // Every line value here uses a fixed three decimal places ("N3"), so 12.5
                        // prints as 12.500, while the subtotals written after the loop still use
                        // the configured UnitPriceAmtNo and NumberOfNo.
                        drNew["SalesPrice"] = arr_SalesDetail[nDetailIndex].SalesPrice == 0 ? arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + 3) : arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + 3);
                        drNew["RetailPrice"] = arr_SalesDetail[nDetailIndex].RetailPrice.ToString("N" + 3);
                        if (strReturnItem == "1")
                        {
                            drNew["SalesQty"] = "-" + arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + 3);
                        }
                        else
                        {
                            drNew["SalesQty"] = arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + 3);
                        }

                        if (strReturnItem == "1")
                        {
                            // A return print prefixes "-" to the chosen SalesAmt or ShopAmt text,
                            // as in the paged method.
                            drNew["SalesAmt"] = "-" + (arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + 3) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + 3));
                        }
                        else
                        {
                            drNew["SalesAmt"] = arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + 3) : arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + 3);
                        }

                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].UnitName;
                        drNew["Specificateion"] = arr_SalesDetail[nDetailIndex].Specificateion;

                        if (strReturnItem == "1")
                        {
                            // In this table TTLAmt carries each line's CostPrice rather than the
                            // header total, and it gets the "-" prefix on a return print.
                            drNew["TTLAmt"] = "-" + arr_SalesDetail[nDetailIndex].CostPrice.ToString("N" + 3);
                        }
                        else
                        {
                            drNew["TTLAmt"] = arr_SalesDetail[nDetailIndex].CostPrice.ToString("N" + 3);
                        }

                        if (strReturnItem == "1")
                        {
                            // TTLQty repeats the header quantity on every row; after a reprint
                            // adjustment this is the reduced quantity.
                            drNew["TTLQty"] = "-" + objSalesH.SalesQty.ToString("N" + 3);
                        }
                        else
                        {
                            drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + 3);
                        }
                        drNew["Remark"] = arr_SalesDetail[nDetailIndex].Define3;
                        drNew["SelfNum"] = arr_SalesDetail[nDetailIndex].SelfNum;
                        drNew["PlaceOrigin"] = string.Empty;
                        drNew["ProductionStr"] = string.Empty;
                        drNew["ProductionDate"] = string.Empty;
                        drNew["BzDate"] = string.Empty;

                        drNew["VIPPrice"] = arr_SalesDetail[nDetailIndex].VIPPrice.ToString("N" + 3);
                       
                        
                        drNew["batchStockNo"] = arr_SalesDetail[nDetailIndex].batchStockNo;

                        //商品生产批次  天数，生产商
                        string printRemark1 = arr_SalesDetail[nDetailIndex].PrintRemark1;
                        if (!string.IsNullOrEmpty(printRemark1))
                        {
                            // Same comma-part parsing as the paged print: with three or more parts
                            // ProductionStr is "part1/part0", PlaceOrigin is part 2,
                            // ProductionDate is part 0, and a non-empty fourth part fills BzDate
                            // with 天.
                            var printRemarks = printRemark1.Split(',');
                            if (printRemarks != null && printRemarks.Length >= 3)
                            {
                                drNew["ProductionStr"] = string.Format("{1}/{0}", printRemarks[0], printRemarks[1]);
                                drNew["PlaceOrigin"] = printRemarks[2];
                                drNew["ProductionDate"] = printRemarks[0];
                                if (printRemarks.Length >= 4 && !string.IsNullOrEmpty(printRemarks[3]))
                                {
                                    drNew["BzDate"] = printRemarks[3] + "天";
                                }
                            }
                        }

                        if (arr_SalesDetail[nDetailIndex].RetailPrice == 0)
                        {
                            drNew["DiscountRate"] = "0";
                        }
                        else
                        {
                            // Whole-percent discount from SalesPrice / RetailPrice rounded to 2
                            // places, e.g. 9 / 12 = 0.75 gives "75%"; a zero RetailPrice prints
                            // "0".
                            decimal rate = decimal.Round((arr_SalesDetail[nDetailIndex].SalesPrice / arr_SalesDetail[nDetailIndex].RetailPrice), 2);
                            drNew["DiscountRate"] = (rate * 100).ToString("N0") + "%";
                        }
                        // Size, Color and SuperviseCode come from Define2, Define1 and Define5 of
                        // the detail line.
                        drNew["Size"] = arr_SalesDetail[nDetailIndex].Define2;
                        drNew["Color"] = arr_SalesDetail[nDetailIndex].Define1;
                        drNew["SuperviseCode"] = arr_SalesDetail[nDetailIndex].Define5;
                        // ShopPrice falls back to SalesPrice when it is zero or negative, both
                        // with three places.
                        drNew["ShopPrice"] = arr_SalesDetail[nDetailIndex].ShopPrice<=0?arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + 3): arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + 3);
                        // The two discount amounts are stored as raw values, so their text is the
                        // plain decimal ToString with no grouping or fixed places.
                        drNew["SingleTTLDiscAmt"] = arr_SalesDetail[nDetailIndex].SingleTTLDiscAmt;
                        drNew["FullOrderTTLDiscAmt"] = arr_SalesDetail[nDetailIndex].FullOrderTTLDiscAmt;
                        // ShopSalesAmt is ShopPrice × SalesQty, e.g. 12.5 × 4 = 50.000. When that
                        // product is zero or negative, as with no ShopPrice or a zero quantity,
                        // the stored SalesAmt is shown instead.
                        decimal tempAmt = arr_SalesDetail[nDetailIndex].ShopPrice* arr_SalesDetail[nDetailIndex].SalesQty;
                        drNew["ShopSalesAmt"] =tempAmt<=0? arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + 3):tempAmt.ToString("N" + 3);

                        dtNew.Rows.Add(drNew);
                        // The table subtotal adds ShopAmt and SalesQty over all lines filled
                        // before any exception.
                        ttlAmt += arr_SalesDetail[nDetailIndex].ShopAmt;
                        ttlQty += arr_SalesDetail[nDetailIndex].SalesQty;
                    }
                }
                catch
                { }

                // The subtotal is written into every row so the layout can read it from any row.
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
               
                return dtNew;
            }
            return null;
        }
        #endregion

        #region 请求云打印批发销售单据
        /// <summary>
        /// 批发销售单新
        /// </summary>
        public DataTable PrintWholeSalesNewYun( API.sales salesMaster,List<SalesDetailMaster> salesDetailMaster)
        {

            SalesHMaster objSalesH = new SalesHMaster();

            DataTable dtNew = new DataTable();
            // Columns are typed string, so the decimals assigned below are converted to text by
            // the DataTable without the "N" formatting used elsewhere; 12.50m is stored as
            // "12.50".
            dtNew.Columns.Add("LineNo",typeof(string));
            dtNew.Columns.Add("ItemCode",typeof(string));
            dtNew.Columns.Add("ItemName",typeof(string));
            dtNew.Columns.Add("SalesPrice",typeof(string));
            dtNew.Columns.Add("RetailPrice",typeof(string));
            dtNew.Columns.Add("SalesQty",typeof(string));
            dtNew.Columns.Add("SalesAmt",typeof(string));
            dtNew.Columns.Add("UnitName",typeof(string));
            dtNew.Columns.Add("Specificateion",typeof(string));
            dtNew.Columns.Add("DiscountRate",typeof(string));
            dtNew.Columns.Add("TTLAmt",typeof(string));
            dtNew.Columns.Add("Remark",typeof(string));
            dtNew.Columns.Add("SelfNum",typeof(string));
            dtNew.Columns.Add("PlaceOrigin",typeof(string));
            dtNew.Columns.Add("ProductionStr",typeof(string));
            dtNew.Columns.Add("ProductionDate",typeof(string));
            dtNew.Columns.Add("BzDate",typeof(string));
            dtNew.Columns.Add("batchStockNo",typeof(string));
            dtNew.Columns.Add("VIPPrice",typeof(string));
            dtNew.Columns.Add("Size",typeof(string));
            dtNew.Columns.Add("Color",typeof(string));
            dtNew.Columns.Add("SuperviseCode",typeof(string));
            dtNew.Columns.Add("ShopPrice",typeof(string));
            dtNew.Columns.Add("SingleTTLDiscAmt",typeof(string));
            dtNew.Columns.Add("FullOrderTTLDiscAmt",typeof(string));
            dtNew.Columns.Add("ShopSalesAmt",typeof(string));
            dtNew.Columns.Add("SubTTLAmt",typeof(string));
            dtNew.Columns.Add("SubTTLQty",typeof(string));
            dtNew.Columns.Add("TTLPointvalue",typeof(string));

            //积分金额替换
            salesMaster.tTLPointValue = salesMaster.tTLPointValue != null ? salesMaster.tTLPointValue : 0;
            decimal subTTLAmty = 0.00m;
            decimal SubTTLQty = 0.00m;

            //进行序列化
            objSalesH = JsonConvert.DeserializeObject<SalesHMaster>(JsonConvert.SerializeObject(salesMaster));
            // salesDetailMaster must be non-null; it is used as given, with no sorting and no
            // renumbering.
            salesDetailMaster.ForEach(r =>
            {
                DataRow drNew = dtNew.NewRow();
                drNew["LineNo"] = r.LineNo;
                drNew["ItemCode"] = r.ItemCode;
                drNew["ItemName"] = r.ItemName;
                drNew["SalesPrice"] = r.SalesPrice;
                drNew["RetailPrice"] = r.RetailPrice;
                drNew["SalesQty"] = r.SalesQty;
                drNew["SalesAmt"] = r.SalesAmt;
                drNew["UnitName"] = r.UnitName;
                drNew["Specificateion"] = r.Specificateion;
                // The DiscRate written here is replaced further down by the computed percent, or
                // by "0" when RetailPrice is zero.
                drNew["DiscountRate"] = r.DiscRate;
                drNew["TTLAmt"] = r.CostPrice;
                drNew["Remark"] = r.Define3;
                drNew["SelfNum"] = r.SelfNum;
                drNew["PlaceOrigin"] = r.PlaceOrigin;

                // With exactly two comma parts, part 0 becomes ProductionStr and part 1
                // ProductionDate; with three or more parts the block that follows overwrites both.
                if (!string.IsNullOrEmpty(r.PrintRemark1) && r.PrintRemark1.Contains(","))
                {
                    List<string> listStr = new List<string>(r.PrintRemark1.Split(','));
                    if (listStr.Count == 1)
                        drNew["ProductionStr"] = listStr[0];
                    if (listStr.Count == 2)
                    {
                        drNew["ProductionStr"] = listStr[0];
                        drNew["ProductionDate"] = listStr[1];//打印时间，不是生产时间，和模板写的日期字段有区别
                    }
                }

                drNew["BzDate"] = string.Empty;

                drNew["VIPPrice"] = r.VIPPrice.ToString("N" + 3);
                drNew["batchStockNo"] = r.batchStockNo;

                //商品生产批次  天数，生产商
                string printRemark1 = r.PrintRemark1;
                // Three or more parts are parsed as in the other sales tables: "A,B,C,30" gives
                // ProductionStr "B/A", PlaceOrigin "C", ProductionDate "A" and BzDate "30天".
                if (!string.IsNullOrEmpty(printRemark1))
                {
                    var printRemarks = printRemark1.Split(',');
                    if (printRemarks != null && printRemarks.Length >= 3)
                    {
                        drNew["ProductionStr"] = string.Format("{1}/{0}", printRemarks[0], printRemarks[1]);
                        drNew["PlaceOrigin"] = printRemarks[2];
                        drNew["ProductionDate"] = printRemarks[0];
                        if (printRemarks.Length >= 4 && !string.IsNullOrEmpty(printRemarks[3]))
                        {
                            drNew["BzDate"] = printRemarks[3] + "天";
                        }
                    }
                }
                  
                if (r.RetailPrice == 0)
                {
                    drNew["DiscountRate"] = "0";
                }
                else
                {
                    decimal rate = decimal.Round((r.SalesPrice / r.RetailPrice), 2);
                    drNew["DiscountRate"] = (rate * 100).ToString("N0") + "%";
                }
                drNew["Size"] = r.Define2;
                drNew["Color"] = r.Define1;
                drNew["SuperviseCode"] = r.Define5;
                // ShopPrice and ShopSalesAmt fall back to SalesPrice and SalesAmt when ShopPrice
                // is zero or negative; otherwise the amount is ShopPrice × SalesQty, e.g. 3.5 × 2
                // = 7.0.
                drNew["ShopPrice"] = r.ShopPrice<=0?r.SalesPrice: r.ShopPrice;
                drNew["SingleTTLDiscAmt"] = r.SingleTTLDiscAmt;
                drNew["FullOrderTTLDiscAmt"] = r.FullOrderTTLDiscAmt;
                drNew["ShopSalesAmt"] = r.ShopPrice<=0?r.SalesAmt:r.ShopPrice * r.SalesQty;

                dtNew.Rows.Add(drNew);
                // Subtotals sum ShopAmt and SalesQty over all lines; after the loop they are
                // formatted with the configured places and written into every row.
                subTTLAmty += r.ShopAmt;
                SubTTLQty += r.SalesQty;
            });

            foreach (DataRow dr in dtNew.Rows)
            {
                dr["SubTTLAmt"] = subTTLAmty.ToString("N" + wholesContent.UnitPriceAmtNo);
                dr["SubTTLQty"] = SubTTLQty.ToString("N" + wholesContent.NumberOfNo);
            }
            // The copied header is left in SalesHMast for the caller, since only the table is
            // returned.
            SalesHMast = objSalesH;
            return dtNew;
        }
        #endregion


        #region 批发销售单据打印
        public void PrintWSalesReportWM(SalesHMaster salesMaster, List<SalesDetailMaster> lstSalesDetail, string printerName, ReportPaper reportPaper)
        {
            // Only the header is checked; lstSalesDetail is used directly and must be non-null.
            // The printer is the one passed in, with no override by sale type.
            if (salesMaster == null)
            {
                Log.SaveLogByError(string.Format("单据未找到:{0}", string.Empty));
                return;
            }
            SalesHMaster objSalesH = salesMaster;
            //获取排序
            List<SalesDetailMaster> arr_SalesDetail = lstSalesDetail.OrderBy(p => p.LineNo).ToList();

            //排序后
            int nRecordCount = lstSalesDetail.Count;
            //是首页隐藏
            bool IsHidden = wholesContent.IsHiddenHeader == null ? false : wholesContent.IsHiddenHeader.Value;
            // A4 turns off the hidden-header paging here as in PrintWSalesReport.
            if (reportPaper == ReportPaper.A4)
            {
                IsHidden = false;
            }
            int nPrintLine = wholesContent.PrintLineNo;
            int nHiddenTitle = 7;
            //总页数
            int nTTLPage = 0;

            // Page count and row indexing follow the same rules as PrintWSalesReport: with
            // PrintLineNo 10 and the header hidden, 25 lines give page one 10 rows and page two
            // 15.
            if (IsHidden)
            {
                if (nPrintLine >= nRecordCount)
                {
                    nTTLPage = 1;
                    nPrintLine += nHiddenTitle;
                }
                else if (nPrintLine < nRecordCount)
                {
                    var nFirstPageRecord = nRecordCount - nPrintLine;
                    nPrintLine += nHiddenTitle;
                    var nShowSecondPage = nFirstPageRecord / nPrintLine;
                    nTTLPage = nShowSecondPage;
                    if (nFirstPageRecord % nPrintLine != 0)
                    {
                        nTTLPage++;
                    }
                    nTTLPage++;
                }
            }
            else
            {
                // Ceiling division again; a PrintLineNo of zero raises DivideByZeroException, and
                // no lines give no pages.
                nTTLPage = nRecordCount / nPrintLine;
                if (nRecordCount % nPrintLine != 0)
                {
                    nTTLPage++;
                }
            }


            string ShowTTL = "0";
            for (int i = 1; i <= nTTLPage; i++)
            {
                // A narrower column set than PrintWSalesReport, with no production, batch or date
                // columns, and no return sign on any value.
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("RetailPrice");
                dtNew.Columns.Add("SalesQty");
                dtNew.Columns.Add("SalesAmt");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("Specificateion");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("DiscountRate");
                dtNew.Columns.Add("Remark");
                dtNew.Columns.Add("SelfNum");

                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    var rTTLPage = nPrintLine;
                    if (IsHidden && i == 1 && nPrintLine > nHiddenTitle)
                    {
                        rTTLPage = nPrintLine - nHiddenTitle;
                    }
                    //最后一页
                    for (int k = 1; k <= rTTLPage; k++)
                    {
                        // Same row index as the other paged sales print, with 7 subtracted on
                        // later hidden-header pages.
                        var nDetailIndex = (i - 1) * rTTLPage + (k - 1);
                        if (IsHidden && i > 1)
                        {
                            nDetailIndex = (i - 1) * rTTLPage - nHiddenTitle + (k - 1);
                        }

                        if (nRecordCount - 1 < nDetailIndex)
                        {
                            break;
                        }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].ItemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].ItemName;
                        // Here ShopPrice and ShopAmt come first and SalesPrice and SalesAmt are
                        // the fallbacks when the shop value is zero, the reverse of the order used
                        // by PrintWSalesReport.
                        drNew["SalesPrice"] = arr_SalesDetail[nDetailIndex].ShopPrice == 0 ? arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["RetailPrice"] = arr_SalesDetail[nDetailIndex].RetailPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["SalesQty"] = arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        drNew["SalesAmt"] = arr_SalesDetail[nDetailIndex].ShopAmt == 0 ? arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].UnitName;
                        drNew["Specificateion"] = arr_SalesDetail[nDetailIndex].Specificateion;
                        drNew["TTLAmt"] = objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        drNew["Remark"] = arr_SalesDetail[nDetailIndex].Define3;
                        drNew["SelfNum"] = arr_SalesDetail[nDetailIndex].SelfNum;

                        if (arr_SalesDetail[nDetailIndex].RetailPrice == 0)
                        {
                            drNew["DiscountRate"] = "0";
                        }
                        else
                        {
                            // Discount is computed from SalesPrice as elsewhere but printed
                            // without the % sign, so 0.85 prints as "85".
                            decimal rate = decimal.Round((arr_SalesDetail[nDetailIndex].SalesPrice / arr_SalesDetail[nDetailIndex].RetailPrice), 2);
                            drNew["DiscountRate"] = (rate * 100).ToString("N0");
                        }
                        dtNew.Rows.Add(drNew);
                        // The page subtotal adds SalesAmt, or ShopAmt when SalesAmt is zero.
                        ttlAmt += (arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt : arr_SalesDetail[nDetailIndex].SalesAmt);
                        ttlQty += arr_SalesDetail[nDetailIndex].SalesQty;
                    }

                    ShowTTL = "1";
                }
                else
                {
                    var nLinePage = nPrintLine;
                    if (IsHidden && i == 1 && nPrintLine > nHiddenTitle)
                    {
                        nLinePage = nPrintLine - nHiddenTitle;
                    }
                    for (int k = 1; k <= nLinePage; k++)
                    {
                        // Same index formula as the last page of this method; the break stops a
                        // page at the end of the list.
                        var nDetailIndex = (i - 1) * nLinePage + (k - 1);
                        if (IsHidden && i > 1)
                        {
                            nDetailIndex = (i - 1) * nLinePage - nHiddenTitle + (k - 1);
                        }
                        if (nRecordCount - 1 < nDetailIndex)
                        {
                            break;
                        }

                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].ItemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].ItemName;
                        drNew["SalesPrice"] = arr_SalesDetail[nDetailIndex].ShopPrice == 0 ? arr_SalesDetail[nDetailIndex].SalesPrice.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].ShopPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["RetailPrice"] = arr_SalesDetail[nDetailIndex].RetailPrice.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["SalesQty"] = arr_SalesDetail[nDetailIndex].SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        drNew["SalesAmt"] = arr_SalesDetail[nDetailIndex].ShopAmt == 0 ? arr_SalesDetail[nDetailIndex].SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo) : arr_SalesDetail[nDetailIndex].ShopAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].UnitName;
                        drNew["Specificateion"] = arr_SalesDetail[nDetailIndex].Specificateion;
                        drNew["TTLAmt"] = objSalesH.SalesAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                        drNew["TTLQty"] = objSalesH.SalesQty.ToString("N" + wholesContent.NumberOfNo);
                        drNew["Remark"] = arr_SalesDetail[nDetailIndex].Define3;
                        drNew["SelfNum"] = arr_SalesDetail[nDetailIndex].SelfNum;
                        if (arr_SalesDetail[nDetailIndex].RetailPrice == 0)
                        {
                            drNew["DiscountRate"] = "0";
                        }
                        else
                        {
                            decimal rate = decimal.Round((arr_SalesDetail[nDetailIndex].SalesPrice / arr_SalesDetail[nDetailIndex].RetailPrice), 2);
                            drNew["DiscountRate"] = (rate * 100).ToString("N0");
                        }
                        dtNew.Rows.Add(drNew);
                        ttlAmt += (arr_SalesDetail[nDetailIndex].SalesAmt == 0 ? arr_SalesDetail[nDetailIndex].ShopAmt : arr_SalesDetail[nDetailIndex].SalesAmt);
                        ttlQty += arr_SalesDetail[nDetailIndex].SalesQty;
                    }
                }

                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // Renders, then prints, each page before the next is built, as in
                // PrintWSalesReport.
                AutoPrintData(dtNew, objSalesH, nTTLPage, i, ShowTTL, reportPaper, IsHidden);
                Print(printerName, reportPaper);
            }
        }
        #endregion

        /// <summary>
        /// Fills the custom title template from the INI CustTitle JSON. It returns "" when
        /// CustTitle is empty; otherwise it returns the template keyStr with each listed "#{name}"
        /// placeholder replaced by the matching header field.
        /// </summary>
        private string GetKeyValueStr(SalesHMaster objSalesH, int nTtlPage, int nCurrentPage)
        {
            string resultStr = "";
            string CustTitle = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.CustTitle.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.CustTitle.ToString());
            if (!string.IsNullOrEmpty(CustTitle))
            {
                HWSettingJosn keyVure = new HWSettingJosn();
                JsonFile<HWSettingJosn> jfile = new JsonFile<HWSettingJosn>();
                keyVure = jfile.GetInstanceByStr(CustTitle);
                List<hwsetting> lisKey = keyVure.lisKey;
                string str_keystr = keyVure.keyStr;
                if (lisKey != null && lisKey.Count > 0)
                {
                    foreach (hwsetting node in lisKey)
                    {
                        // Each node's keyVal both builds the placeholder and selects the header
                        // field. A keyVal that is none of the names checked below leaves its
                        // placeholder as literal text, and an empty key list returns the template
                        // unchanged.
                        string key = "#{" + node.keyVal + "}";
                        if (str_keystr.Contains(key) && node.keyVal == "销售日期")
                        {
                            // A keyLen of 0 inserts the value as it is; a positive keyLen pads it
                            // on the right with spaces to that width and never shortens a longer
                            // value. SalesNo "W001" with keyLen 8 becomes "W001" followed by four
                            // spaces.
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesDate);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesDate.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "导购员")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesmanName1);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesmanName1.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "批发单号")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesNo);
                            else
                            {
                                str_keystr = str_keystr.Replace(key, objSalesH.SalesNo.PadRight(node.keyLen, ' '));
                            }
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "付款方式")
                        {
                            // Payment text keeps only the non-empty parts that do not contain 总赊账,
                            // each ending in ";". "现金:10;总赊账:5" becomes "现金:10;".
                            string payInfo = string.Empty;
                            if (!string.IsNullOrEmpty(objSalesH.PayInfo))
                            {
                                foreach (string payKeys in objSalesH.PayInfo.Split(';'))
                                {
                                    if (!string.IsNullOrEmpty(payKeys) && !payKeys.Contains("总赊账"))
                                    {
                                        payInfo += payKeys + ";";
                                    }
                                }
                            }
                            // With a positive keyLen the padded payment text is used only when
                            // PayInfo is not null; otherwise the placeholder stays in the text.
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, payInfo);
                            else
                                if (objSalesH.PayInfo != null)
                                str_keystr = str_keystr.Replace(key, payInfo.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "客户名称")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.CustName);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.CustName.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "客户电话")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.CustPhone);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.CustPhone.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "客户地址")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.CustAddr);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.CustAddr.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "备注")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.Remark);
                            else

                                str_keystr = str_keystr.Replace(key, objSalesH.Remark.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "制单人")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.CashierName);
                            else

                                str_keystr = str_keystr.Replace(key, objSalesH.CashierName.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "打印时间")
                        {
                            if (node.keyLen == 0)
                                str_keystr = str_keystr.Replace(key, objSalesH.CreatedTime);
                            else
                                str_keystr = str_keystr.Replace(key, objSalesH.CreatedTime.PadRight(node.keyLen, ' '));
                        }
                        if (str_keystr.Contains(key) && node.keyVal == "页码")
                        {
                            // The page placeholder ignores keyLen and becomes "第{current}页
                            // 共{total}页", e.g. 第2页 共3页 for page 2 of 3.
                            str_keystr = str_keystr.Replace(key, string.Format("第{0}页 共{1}页", nCurrentPage.ToString(), nTtlPage.ToString()));
                        }
                    }
                }
                // Every replacement works on the running string, so a field value that itself
                // contains "#{...}" can be replaced by a later node.
                resultStr = str_keystr;
            }
            else
            {
                resultStr = "";
            }
            return resultStr;
        }


        /// <summary>
        /// 销售报表数据填充
        /// </summary>
        /// <param name="dtNew">报表列表数据</param>
        /// <param name="objSalesH">销售主表</param>
        /// <param name="nTTLPage">总页数</param>
        /// <param name="nCurrentPage">当前页码</param>
        /// <param name="ShowTTL">显示页面统计</param>
        private void AutoPrintData(DataTable dtNew, SalesHMaster objSalesH, int nTTLPage, int nCurrentPage, string ShowTTL, ReportPaper reportPaper, bool hiddenRptHeader)
        {
            LocalReport report = new LocalReport();
            // Report003 "1" selects WSalesReportNew.rdlc, the layout that also receives the
            // CustTitle parameter; any other value selects WSalesNewRpt.rdlc.
            string Report003 = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.Report003.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.Report003.ToString());
            string strReportPath = "";
            if (Report003 == "1")//是否是普通格式 填1
            {
                strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "WSalesReportNew.rdlc");
            }
            else
            {
                strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "WSalesNewRpt.rdlc");
            }
            // If the chosen file is missing, WSalesReport.rdlc is tried instead.
            if (!File.Exists(strReportPath))
            {
                strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "WSalesReport.rdlc");
            }
            // Pages after the first in hidden-header mode use WSalesReportTwo.rdlc whatever was
            // chosen above; the file check that follows covers whichever path remains.
            if (nCurrentPage > 1 & hiddenRptHeader)
            {
                strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "WSalesReportTwo.rdlc");
            }
            if (!File.Exists(strReportPath))
            {
                // A missing layout file is logged and this page is not rendered.
                Log.SaveLogByError("报表文件不存在.");
                return;
            }
            report.ReportPath = strReportPath;

            ReportParameter[] reportPara = new ReportParameter[1];
            List<ReportParameter> lstPara = new List<ReportParameter>();

            lstPara.Add(new ReportParameter("StoreName", objSalesH.StoreName));
            lstPara.Add(new ReportParameter("SalesDate", objSalesH.SalesDate));
            // IsDisplaySZttlAmt passes PayInfo whole. Otherwise parts containing 总赊账 are removed
            // and the trailing ";" trimmed, so "现金:10;总赊账:5;" becomes "现金:10". In both cases
            // IsDisplayPayMent false sends an empty string, and a null flag counts as false.
            if (wholesContent.IsDisplaySZttlAmt.GetValueOrDefault())
            {
                lstPara.Add(new ReportParameter("PayInfo", wholesContent.IsDisplayPayMent.GetValueOrDefault() ? objSalesH.PayInfo : ""));
            }
            else
            {
                string payInfo = string.Empty;
                if (!string.IsNullOrEmpty(objSalesH.PayInfo))
                {
                    foreach (string payKeys in objSalesH.PayInfo.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(payKeys) && !payKeys.Contains("总赊账"))
                        {
                            payInfo += payKeys + ";";
                        }
                    }
                }
                lstPara.Add(new ReportParameter("PayInfo", wholesContent.IsDisplayPayMent.GetValueOrDefault() ? payInfo.Trim(';') : ""));
            }
            // SerialNum is printed as the document number whenever it is not null, even when it is
            // empty; SalesNo is used only for a null SerialNum.
            lstPara.Add(new ReportParameter("SalesNo", objSalesH.SerialNum == null ? objSalesH.SalesNo : objSalesH.SerialNum));
            lstPara.Add(new ReportParameter("CustName", objSalesH.CustName));
            lstPara.Add(new ReportParameter("CustPhone", objSalesH.CustPhone));
            lstPara.Add(new ReportParameter("TTLPage", nTTLPage.ToString()));
            lstPara.Add(new ReportParameter("CurrentPage", nCurrentPage.ToString()));
            lstPara.Add(new ReportParameter("CashierName", objSalesH.CashierName));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("CustAddr", objSalesH.CustAddr));
            lstPara.Add(new ReportParameter("SalesMan", objSalesH.SalesmanName1));
            lstPara.Add(new ReportParameter("Remark", objSalesH.Remark));
            // StoreRemark is the configured free text, separate from the StoreName taken from the
            // sale header.
            lstPara.Add(new ReportParameter("StoreRemark", wholesContent.StoreRemark));//商店抬头显示，主意和StoreName区分，这个是自定义单据，而StoreName门店名称
            if (Report003 == "1")//是否是普通格式 填1
            {
                // CustTitle is added only for the Report003 "1" layout, so the other layouts never
                // receive that parameter.
                string custTitle = GetKeyValueStr(objSalesH, nTTLPage, nCurrentPage);
                lstPara.Add(new ReportParameter("CustTitle", custTitle));
            }
            // A configured StoreTitle gets a suffix by sale type, compared case-insensitively: "V"
            // adds -取消单 and "R" adds -退货单. Without a configured title the store name plus -批发单 is
            // used.
            if (!string.IsNullOrEmpty(wholesContent.StoreTitle))
            {
                var printTitle = wholesContent.StoreTitle;
                if (string.Compare(objSalesH.SalesType, "V", true) == 0)
                {
                    printTitle = string.Format("{0}-取消单", wholesContent.StoreTitle);
                }
                else if (string.Compare(objSalesH.SalesType, "R", true) == 0)
                {
                    printTitle = string.Format("{0}-退货单", wholesContent.StoreTitle);
                }
                lstPara.Add(new ReportParameter("StoreTitle", printTitle));
            }
            else
            {
                lstPara.Add(new ReportParameter("StoreTitle", objSalesH.StoreName + "-批发单"));
            }
            
            // ToString on a bool? gives "True" or "False", or "" when the flag is null, and the
            // layouts receive that text.
            lstPara.Add(new ReportParameter("IsDisplayBarCode", wholesContent.IsDisplayBarCode.ToString()));
            lstPara.Add(new ReportParameter("IsDisplaySpecificateion", wholesContent.IsDisplaySpecificateion.ToString()));
            lstPara.Add(new ReportParameter("IsDisplayRetailPrice", wholesContent.IsDisplayRetailPrice.ToString()));
            lstPara.Add(new ReportParameter("ShowSubTTL", wholesContent.IsShowSubTTL.ToString()));
            // The amount in words is taken from row 0's TTLAmt and SubTTLAmt text.
            // decimal.TryParse with its default number style accepts the group separators and
            // leading minus produced earlier, so "-1,234.50" parses to -1234.50; text that does
            // not parse gives 0. The table must have at least one row when this flag is on.
            if (wholesContent.IsUpperLow.GetValueOrDefault())//显示汉语
            {
                decimal TTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["TTLAmt"].ToString(), out TTLAmt);
                string UpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(TTLAmt);
                lstPara.Add(new ReportParameter("UpperLowDec", UpperLowDec));


                decimal SubTTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["SubTTLAmt"].ToString(), out SubTTLAmt);
                string SubUpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(SubTTLAmt);
                lstPara.Add(new ReportParameter("SubUpperLowDec", SubUpperLowDec));
            }

            // Parameters are set one per call, and each name has to be defined in the chosen
            // layout.
            for (int i = 0; i < lstPara.Count; i++)
            {
                report.SetParameters(lstPara[i]);
            }
            // DataSet1 is the dataset name the wholesale layouts bind to; Refresh and PrintData
            // then render this page into m_streams.
            ReportDataSource rds = new ReportDataSource("DataSet1", dtNew);
            report.DataSources.Add(rds);
            report.Refresh();
            PrintData(report, reportPaper);
        }
        #region 调货单据打印,打印两联
        /// <summary>
        /// 调货打印
        /// </summary>
        /// <param name="AllocatingNo">调货单号</param>
        /// <param name="storeName">商店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">创建人</param>
        /// <param name="doStockFlowMgrMaster">表头主表</param>
        /// <param name="printerName">打印机名称</param>
        public void PrintWAllocatingReport(string AllocatingNo, string storeName, string createdTime, string printTime,
            string createdName, DoStockFlowMgrMaster doStockFlowMgrMaster, string printerName, ReportPaper reportPaper)
        {
            // A transfer document printed page by page with the plain ceiling page count of
            // PrintLineNo; the hidden-header rule is not used. A missing document logs its ID, or
            // an empty string when the header itself is null.
            if (doStockFlowMgrMaster == null || doStockFlowMgrMaster.stockFlowDetails == null)
            {
                Log.SaveLogByError(string.Format("调货单未找到:{0}", doStockFlowMgrMaster == null ? string.Empty : doStockFlowMgrMaster.stockFlowId));
                return;
            }
            DoStockFlowMgrMaster allocationMaster = doStockFlowMgrMaster;
            //获取排序
            List<stockFlowDetails> arr_SalesDetail = doStockFlowMgrMaster.stockFlowDetails.OrderBy(p => p.LineNo).ToList();
            //排序后
            int nRecordCount = arr_SalesDetail.Count;
            int nPrintLine = wholesContent.PrintLineNo;//每页最大打印行数配置
            //总页数
            int nTTLPage = nRecordCount / nPrintLine;//总页数
            // Ceiling division: 23 lines at 10 per page give 3 pages; a PrintLineNo of zero raises
            // DivideByZeroException.
            if (nRecordCount % nPrintLine != 0)
            {
                nTTLPage++;
            }

            string ShowTTL = "0";
            for (int i = 1; i <= nTTLPage; i++)
            {
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("vendorName");
                dtNew.Columns.Add("transQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("vipPrice");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("AllocatingAmt");

                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    //最后一页
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        // Last-page indices start at (i-1) × PrintLineNo and stop at the list end,
                        // so 23 lines give page 3 the indices 20..22.
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        if (nRecordCount - 1 < nDetailIndex)
                        { break; }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        // vendorName is read through ToString, so each detail must carry a
                        // non-null vendorName.
                        drNew["vendorName"] = arr_SalesDetail[nDetailIndex].vendorName.ToString();
                        drNew["transQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 3);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["vipPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].vipPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(allocationMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(allocationMaster.ttlQty, 2);
                        // AllocatingAmt is the quantity converted with 3 times the transfer price
                        // converted with 2, passed through DataParse.GetDecimal once more with 2;
                        // 1.5 × 3.2 gives 4.8.
                        drNew["AllocatingAmt"] = DataParse.GetDecimal((DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 3) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2)), 2);
                        dtNew.Rows.Add(drNew);
                        // SubTTLAmt accumulates each row's salesPrice converted with 2 and
                        // SubTTLQty its transQty, for this page only.
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                    ShowTTL = "1";
                }
                else
                {
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        // Pages before the last take exactly PrintLineNo rows with no end check,
                        // relying on the page count to keep every index inside the list.
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["vendorName"] = arr_SalesDetail[nDetailIndex].vendorName.ToString();
                        drNew["transQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 3);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["vipPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].vipPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(allocationMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(allocationMaster.ttlQty, 2);
                        drNew["AllocatingAmt"] = DataParse.GetDecimal((DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 3) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2)), 2);
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                }
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // Each page is filled, rendered and printed before the next one is built, since
                // PrintData reuses m_streams.
                AllocatingPrintData(AllocatingNo, storeName, createdTime, printTime, createdName, dtNew, allocationMaster, nTTLPage, i, ShowTTL, reportPaper);
                Print(printerName, reportPaper);
            }
        }
        /// <summary>
        /// 调货打印报表数据填充
        /// </summary>
        /// <param name="AllocatingNo">调货单号</param>
        /// <param name="storeName">门店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">操作员姓名</param>
        /// <param name="dtNew">报表列表数据</param>
        /// <param name="stockFlowMgrMaster">调货单表头主表</param>
        /// <param name="nTTLPage">总页数</param>
        /// <param name="nCurrentPage">当前页码</param>
        /// <param name="ShowTTL">显示页面统计</param>
        private void AllocatingPrintData(string AllocatingNo, string storeName, string createdTime, string printTime, string createdName, DataTable dtNew, DoStockFlowMgrMaster stockFlowMgrMaster, int nTTLPage, int nCurrentPage, string ShowTTL, ReportPaper reportPaper)
        {
            LocalReport report = new LocalReport();
            // Fixed layout AllocatingRpt.rdlc; the title is the fixed text 店铺调货单 for every
            // transfer print.
            string strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "AllocatingRpt.rdlc");
            if (!File.Exists(strReportPath))
            {
                Log.SaveLogByError("报表文件不存在.");
                return;
            }
            report.ReportPath = strReportPath;

            ReportParameter[] reportPara = new ReportParameter[1];
            List<ReportParameter> lstPara = new List<ReportParameter>();
            lstPara.Add(new ReportParameter("StoreTitle", "店铺调货单"));
            lstPara.Add(new ReportParameter("AllocatingNo", AllocatingNo));
            lstPara.Add(new ReportParameter("StoreName", storeName));
            lstPara.Add(new ReportParameter("CreatedTime", createdTime));
            lstPara.Add(new ReportParameter("PrintTime", printTime));
            lstPara.Add(new ReportParameter("Remark", stockFlowMgrMaster.remark));
            lstPara.Add(new ReportParameter("InStoreName", stockFlowMgrMaster.inStoreName));
            lstPara.Add(new ReportParameter("TTLPage", nTTLPage.ToString()));
            lstPara.Add(new ReportParameter("CurrentPage", nCurrentPage.ToString()));
            lstPara.Add(new ReportParameter("CashierName", createdName));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("ShowSubTTL", wholesContent.IsShowSubTTL.ToString()));
            // Same amount-in-words step as the wholesale fill, reading row 0 of this page's table.
            if (wholesContent.IsUpperLow.GetValueOrDefault())//显示汉语
            {
                decimal TTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["TTLAmt"].ToString(), out TTLAmt);
                string UpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(TTLAmt);
                lstPara.Add(new ReportParameter("UpperLowDec", UpperLowDec));

                decimal SubTTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["SubTTLAmt"].ToString(), out SubTTLAmt);
                string SubUpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(SubTTLAmt);
                lstPara.Add(new ReportParameter("SubUpperLowDec", SubUpperLowDec));
            }
            for (int i = 0; i < lstPara.Count; i++)
            {
                report.SetParameters(lstPara[i]);
            }
            // DataSet2 is the dataset name this layout binds to, unlike the DataSet1 used by the
            // sales and stock-in layouts.
            ReportDataSource rds = new ReportDataSource("DataSet2", dtNew);
            report.DataSources.Add(rds);

            report.Refresh();
            PrintData(report, reportPaper);
        }
        #endregion
        #region 店铺调货打印补印报表

        /// <summary>
        /// 店铺调货打印
        /// </summary>
        /// <param name="AllocatingNo">调货单号</param>
        /// <param name="storeName">商店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">创建人</param>
        /// <param name="doStockFlowMgrMaster">表头主表</param>
        /// <param name="printerName">打印机名称</param>
        public void PrintWAllocatingRePrint(string AllocatingNo, string storeName, string createdTime, string printTime,
            string createdName, recordAllocating doStockFlowMgrMaster, string printerName, ReportPaper reportPaper)
        {
            // Reprint of a transfer from a recordAllocating record. Its detail list is printed in
            // stored order with no sorting, and the logged ID is the AllocatingNo argument.
            if (doStockFlowMgrMaster == null || doStockFlowMgrMaster.posStockflowdetailList == null)
            {
                Log.SaveLogByError(string.Format("调货单未找到:{0}", AllocatingNo));
                return;
            }
            recordAllocating allocationMaster = doStockFlowMgrMaster;
            //获取排序
            List<recordAllocatingDetail> arr_SalesDetail = doStockFlowMgrMaster.posStockflowdetailList;
            //排序后
            int nRecordCount = arr_SalesDetail.Count;
            int nPrintLine = wholesContent.PrintLineNo;//每页最大打印行数配置
            //总页数
            int nTTLPage = nRecordCount / nPrintLine;//总页数
            if (nRecordCount % nPrintLine != 0)
            {
                nTTLPage++;
            }

            string ShowTTL = "0";
            for (int i = 1; i <= nTTLPage; i++)
            {
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("vendorName");
                dtNew.Columns.Add("transQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("vipPrice");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("AllocatingAmt");

                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    //最后一页
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        if (nRecordCount - 1 < nDetailIndex)
                        { break; }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["vendorName"] = arr_SalesDetail[nDetailIndex].vendorName.ToString();
                        // Quantities here are converted with 2 places, where the live transfer
                        // print uses 3.
                        drNew["transQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["vipPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].vipPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(allocationMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(allocationMaster.ttlQty, 2);
                        // AllocatingAmt is the quantity converted without a precision argument
                        // times the price converted with 2, and the product is not converted
                        // again.
                        drNew["AllocatingAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                    ShowTTL = "1";
                }
                else
                {
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].LineNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["vendorName"] = arr_SalesDetail[nDetailIndex].vendorName.ToString();
                        drNew["transQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["vipPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].vipPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(allocationMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(allocationMaster.ttlQty, 2);
                        drNew["AllocatingAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                }
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // The reprint record goes to its own fill method because its type differs from
                // DoStockFlowMgrMaster.
                AllocatingRePrintData(AllocatingNo, storeName, createdTime, printTime, createdName, dtNew, allocationMaster, nTTLPage, i, ShowTTL, reportPaper);
                Print(printerName, reportPaper);
            }
        }
        /// <summary>
        /// //店铺调货打印补印报表数据填充
        /// </summary>
        /// <param name="AllocatingNo">调货单号</param>
        /// <param name="storeName">门店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">操作员姓名</param>
        /// <param name="dtNew">报表列表数据</param>
        /// <param name="stockFlowMgrMaster">调货单表头主表</param>
        /// <param name="nTTLPage">总页数</param>
        /// <param name="nCurrentPage">当前页码</param>
        /// <param name="ShowTTL">显示页面统计</param>
        private void AllocatingRePrintData(string AllocatingNo, string storeName, string createdTime, string printTime, string createdName, DataTable dtNew, recordAllocating stockFlowMgrMaster, int nTTLPage, int nCurrentPage, string ShowTTL, ReportPaper reportPaper)
        {
            // Same layout, title and parameters as AllocatingPrintData, fed from the reprint
            // record's remark and inStoreName.
            LocalReport report = new LocalReport();
            string strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "AllocatingRpt.rdlc");
            if (!File.Exists(strReportPath))
            {
                Log.SaveLogByError("报表文件不存在.");
                return;
            }
            report.ReportPath = strReportPath;

            ReportParameter[] reportPara = new ReportParameter[1];
            List<ReportParameter> lstPara = new List<ReportParameter>();
            lstPara.Add(new ReportParameter("StoreTitle", "店铺调货单"));
            lstPara.Add(new ReportParameter("AllocatingNo", AllocatingNo));
            lstPara.Add(new ReportParameter("StoreName", storeName));
            lstPara.Add(new ReportParameter("CreatedTime", createdTime));
            lstPara.Add(new ReportParameter("PrintTime", printTime));
            lstPara.Add(new ReportParameter("Remark", stockFlowMgrMaster.remark));
            lstPara.Add(new ReportParameter("InStoreName", stockFlowMgrMaster.inStoreName));
            lstPara.Add(new ReportParameter("TTLPage", nTTLPage.ToString()));
            lstPara.Add(new ReportParameter("CurrentPage", nCurrentPage.ToString()));
            lstPara.Add(new ReportParameter("CashierName", createdName));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("ShowSubTTL", wholesContent.IsShowSubTTL.ToString()));
            if (wholesContent.IsUpperLow.GetValueOrDefault())//显示汉语
            {
                decimal TTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["TTLAmt"].ToString(), out TTLAmt);
                string UpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(TTLAmt);
                lstPara.Add(new ReportParameter("UpperLowDec", UpperLowDec));

                decimal SubTTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["SubTTLAmt"].ToString(), out SubTTLAmt);
                string SubUpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(SubTTLAmt);
                lstPara.Add(new ReportParameter("SubUpperLowDec", SubUpperLowDec));
            }
            for (int i = 0; i < lstPara.Count; i++)
            {
                report.SetParameters(lstPara[i]);
            }
            // DataSet2, as in the live transfer fill.
            ReportDataSource rds = new ReportDataSource("DataSet2", dtNew);
            report.DataSources.Add(rds);

            report.Refresh();
            PrintData(report, reportPaper);
        }
        #endregion


        #region 订货单据打印,打印两联
        /// <summary>
        /// 进货实体打印
        /// </summary>
        /// <param name="DoStockFlowNo">进货单号</param>
        /// <param name="storeName">商店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">创建人</param>
        /// <param name="doStockFlowMgrMaster">表头主表</param>
        /// <param name="printerName">打印机名称</param>
        public void PrintWDoStockFlowReport(string DoStockFlowNo, string storeName, string createdTime, string printTime,
            string createdName, DoStockFlowMgrMaster doStockFlowMgrMaster, string printerName, ReportPaper reportPaper)
        {
            // Stock-in document printed page by page with the plain ceiling page count; a missing
            // document logs its stockFlowId, or an empty string when the header is null.
            if (doStockFlowMgrMaster == null || doStockFlowMgrMaster.stockFlowDetails == null)
            {
                Log.SaveLogByError(string.Format("订货单未找到:{0}", doStockFlowMgrMaster == null ? string.Empty : doStockFlowMgrMaster.stockFlowId));
                return;
            }
            DoStockFlowMgrMaster stockFlowMgrMaster = doStockFlowMgrMaster;
            //获取排序
            List<stockFlowDetails> arr_SalesDetail = doStockFlowMgrMaster.stockFlowDetails.OrderBy(p => p.LineNo).ToList();
            //排序后
            int nRecordCount = arr_SalesDetail.Count;
            int nPrintLine = wholesContent.PrintLineNo;//每页最大打印行数配置
            //总页数
            int nTTLPage = nRecordCount / nPrintLine;//总页数
            // Ceiling page count on PrintLineNo, which must not be zero.
            if (nRecordCount % nPrintLine != 0)
            {
                nTTLPage++;
            }

            string ShowTTL = "0";
            //进行汇总采购金额
            for (int i = 1; i <= nTTLPage; i++)
            {
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("ItemQty");
                dtNew.Columns.Add("freeQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("DoStockFlowAmt");

                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    //最后一页
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        if (nRecordCount - 1 < nDetailIndex)
                        { break; }
                        var drNew = dtNew.NewRow();
                        // The LineNo column takes the detail's sortNo, while the lines themselves
                        // were sorted by LineNo.
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].sortNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["VendorName"] = arr_SalesDetail[nDetailIndex].vendorName;
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].unitName.ToString();
                        drNew["ItemQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["freeQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].freeQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice);
                        drNew["TTLAmt"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlQty, 2);
                        // DoStockFlowAmt multiplies the quantity by salesPrice, not transPrice,
                        // e.g. 5 × 2 = 10.
                        drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        dtNew.Rows.Add(drNew);
                        // SubTTLAmt accumulates salesPrice and SubTTLQty transQty for this page
                        // only.
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                    ShowTTL = "1";
                }
                else
                {
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        // Pages before the last take exactly PrintLineNo rows with no end check.
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].sortNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["VendorName"] = arr_SalesDetail[nDetailIndex].vendorName;
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].unitName.ToString();
                        drNew["ItemQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["freeQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].freeQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlQty, 2);
                        drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2); ;
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                }
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // Fill, render and print happen for each page in turn.
                DoStockFlowPrintData(DoStockFlowNo, storeName, createdTime, printTime, createdName, dtNew, stockFlowMgrMaster, nTTLPage, i, ShowTTL, reportPaper);
                Print(printerName, reportPaper);
            }
        }
        private void DoStockFlowPrintData(string DoStockFlowNo, string storeName, string createdTime, string printTime, string createdName, DataTable dtNew, DoStockFlowMgrMaster stockFlowMgrMaster, int nTTLPage, int nCurrentPage, string ShowTTL, ReportPaper reportPaper)
        {
            LocalReport report = new LocalReport();
            // Fixed layout DoStockFlowMgrRpt.rdlc with the title 店铺进货单 and dataset DataSet1.
            string strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "DoStockFlowMgrRpt.rdlc");
            if (!File.Exists(strReportPath))
            {
                Log.SaveLogByError("报表文件不存在.");
                return;
            }
            report.ReportPath = strReportPath;

            ReportParameter[] reportPara = new ReportParameter[1];
            List<ReportParameter> lstPara = new List<ReportParameter>();
            lstPara.Add(new ReportParameter("StoreTitle", "店铺进货单"));
            lstPara.Add(new ReportParameter("DoStockFlowMgrNo", DoStockFlowNo));
            lstPara.Add(new ReportParameter("StoreName", storeName));
            lstPara.Add(new ReportParameter("CreatedTime", createdTime));
            lstPara.Add(new ReportParameter("PrintTime", printTime));
            lstPara.Add(new ReportParameter("Remark", stockFlowMgrMaster.remark));
            lstPara.Add(new ReportParameter("TTLPage", nTTLPage.ToString()));
            lstPara.Add(new ReportParameter("CurrentPage", nCurrentPage.ToString()));
            lstPara.Add(new ReportParameter("CashierName", createdName));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("ShowSubTTL", wholesContent.IsShowSubTTL.ToString()));
            // Amount in words from row 0, as in the other fill methods.
            if (wholesContent.IsUpperLow.GetValueOrDefault())//显示汉语
            {
                decimal TTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["TTLAmt"].ToString(), out TTLAmt);
                string UpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(TTLAmt);
                lstPara.Add(new ReportParameter("UpperLowDec", UpperLowDec));

                decimal SubTTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["SubTTLAmt"].ToString(), out SubTTLAmt);
                string SubUpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(SubTTLAmt);
                lstPara.Add(new ReportParameter("SubUpperLowDec", SubUpperLowDec));
            }
            for (int i = 0; i < lstPara.Count; i++)
            {
                report.SetParameters(lstPara[i]);
            }
            ReportDataSource rds = new ReportDataSource("DataSet1", dtNew);
            report.DataSources.Add(rds);

            report.Refresh();
            PrintData(report, reportPaper);
        }
        #endregion

        #region 进货补印

        /// <summary>
        /// 进货补印实体打印
        /// </summary>
        /// <param name="DoStockFlowNo">进货单号</param>
        /// <param name="storeName">商店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">创建人</param>
        /// <param name="doStockFlowMgrMaster">表头主表</param>
        /// <param name="printerName">打印机名称</param>
        public void PrintWDoStockFlowRePrint(string DoStockFlowNo, string storeName, string createdTime, string printTime,
            string createdName, recordAllocating doStockFlowMgrMaster, string printerName, ReportPaper reportPaper)
        {
            // Reprint of a stock-in document from a recordAllocating record, with lines printed in
            // stored order; the logged text reuses the transfer wording with the DoStockFlowNo
            // argument.
            if (doStockFlowMgrMaster == null || doStockFlowMgrMaster.posStockflowdetailList == null)
            {
                Log.SaveLogByError(string.Format("调货单未找到:{0}", DoStockFlowNo));
                return;
            }
            recordAllocating stockFlowMgrMaster = doStockFlowMgrMaster;
            //获取排序
            List<recordAllocatingDetail> arr_SalesDetail = doStockFlowMgrMaster.posStockflowdetailList;
            //排序后
            int nRecordCount = arr_SalesDetail.Count;
            int nPrintLine = wholesContent.PrintLineNo;//每页最大打印行数配置
            //总页数
            int nTTLPage = nRecordCount / nPrintLine;//总页数
            // Ceiling page count on PrintLineNo.
            if (nRecordCount % nPrintLine != 0)
            {
                nTTLPage++;
            }

            string ShowTTL = "0";
            //进行汇总采购金额
            for (int i = 1; i <= nTTLPage; i++)
            {
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add("LineNo");
                dtNew.Columns.Add("ItemCode");
                dtNew.Columns.Add("ItemName");
                dtNew.Columns.Add("VendorName");
                dtNew.Columns.Add("UnitName");
                dtNew.Columns.Add("ItemQty");
                dtNew.Columns.Add("freeQty");
                dtNew.Columns.Add("PurchasePrice");
                dtNew.Columns.Add("SalesPrice");
                dtNew.Columns.Add("TTLAmt");
                dtNew.Columns.Add("TTLQty");
                dtNew.Columns.Add("SubTTLAmt");
                dtNew.Columns.Add("SubTTLQty");
                dtNew.Columns.Add("DoStockFlowAmt");

                decimal ttlAmt = 0.00m;
                decimal ttlQty = 0.00m;
                //总页数等于当前页
                if (i == nTTLPage)
                {
                    //最后一页
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        if (nRecordCount - 1 < nDetailIndex)
                        { break; }
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].sortNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["VendorName"] = arr_SalesDetail[nDetailIndex].vendorName;
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].unitName.ToString();
                        drNew["ItemQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["freeQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].freeQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlQty, 2);
                        // The amount is the quantity times salesPrice converted with 2, as in the
                        // live stock-in print.
                        drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                    ShowTTL = "1";
                }
                else
                {
                    for (int k = 1; k <= nPrintLine; k++)
                    {
                        var nDetailIndex = (i - 1) * nPrintLine + (k - 1);
                        var drNew = dtNew.NewRow();
                        drNew["LineNo"] = arr_SalesDetail[nDetailIndex].sortNo;
                        drNew["ItemCode"] = arr_SalesDetail[nDetailIndex].itemCode;
                        drNew["ItemName"] = arr_SalesDetail[nDetailIndex].itemName;
                        drNew["VendorName"] = arr_SalesDetail[nDetailIndex].vendorName;
                        drNew["UnitName"] = arr_SalesDetail[nDetailIndex].unitName.ToString();
                        drNew["ItemQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                        drNew["freeQty"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].freeQty, 2);
                        drNew["PurchasePrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transPrice, 2);
                        drNew["SalesPrice"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        drNew["TTLAmt"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlAmt, 2);
                        drNew["TTLQty"] = DataParse.GetDecimal(stockFlowMgrMaster.ttlQty, 2);
                        drNew["DoStockFlowAmt"] = DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty) * DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        dtNew.Rows.Add(drNew);
                        ttlAmt += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].salesPrice, 2);
                        ttlQty += DataParse.GetDecimal(arr_SalesDetail[nDetailIndex].transQty, 2);
                    }
                }
                foreach (DataRow dr in dtNew.Rows)
                {
                    dr["SubTTLAmt"] = ttlAmt.ToString("N" + wholesContent.UnitPriceAmtNo);
                    dr["SubTTLQty"] = ttlQty.ToString("N" + wholesContent.NumberOfNo);
                }
                // The reprint record goes to its own fill method because of its different type.
                DoStockFlowRePrintData(DoStockFlowNo, storeName, createdTime, printTime, createdName, dtNew, stockFlowMgrMaster, nTTLPage, i, ShowTTL, reportPaper);
                Print(printerName, reportPaper);
            }
        }
        /// <summary>
        /// 进货补印报表数据填充
        /// </summary>
        /// <param name="DoStockFlowNo">进货单号</param>
        /// <param name="storeName">门店名称</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="printTime">打印时间</param>
        /// <param name="createdName">操作员姓名</param>
        /// <param name="dtNew">报表列表数据</param>
        /// <param name="stockFlowMgrMaster">调货单表头主表</param>
        /// <param name="nTTLPage">总页数</param>
        /// <param name="nCurrentPage">当前页码</param>
        /// <param name="ShowTTL">显示页面统计</param>
        private void DoStockFlowRePrintData(string DoStockFlowNo, string storeName, string createdTime, string printTime, string createdName, DataTable dtNew, recordAllocating stockFlowMgrMaster, int nTTLPage, int nCurrentPage, string ShowTTL, ReportPaper reportPaper)
        {
            LocalReport report = new LocalReport();
            // Same layout, title and dataset as DoStockFlowPrintData, fed from the reprint
            // record's remark.
            string strReportPath = Path.Combine(Application.StartupPath + "\\Reports", "DoStockFlowMgrRpt.rdlc");
            if (!File.Exists(strReportPath))
            {
                Log.SaveLogByError("报表文件不存在.");
                return;
            }
            report.ReportPath = strReportPath;

            ReportParameter[] reportPara = new ReportParameter[1];
            List<ReportParameter> lstPara = new List<ReportParameter>();
            lstPara.Add(new ReportParameter("StoreTitle", "店铺进货单"));
            lstPara.Add(new ReportParameter("DoStockFlowMgrNo", DoStockFlowNo));
            lstPara.Add(new ReportParameter("StoreName", storeName));
            lstPara.Add(new ReportParameter("CreatedTime", createdTime));
            lstPara.Add(new ReportParameter("PrintTime", printTime));
            lstPara.Add(new ReportParameter("Remark", stockFlowMgrMaster.remark));
            lstPara.Add(new ReportParameter("TTLPage", nTTLPage.ToString()));
            lstPara.Add(new ReportParameter("CurrentPage", nCurrentPage.ToString()));
            lstPara.Add(new ReportParameter("CashierName", createdName));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("ShowTTL", ShowTTL));
            lstPara.Add(new ReportParameter("ShowSubTTL", wholesContent.IsShowSubTTL.ToString()));
            if (wholesContent.IsUpperLow.GetValueOrDefault())//显示汉语
            {
                decimal TTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["TTLAmt"].ToString(), out TTLAmt);
                string UpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(TTLAmt);
                lstPara.Add(new ReportParameter("UpperLowDec", UpperLowDec));

                decimal SubTTLAmt = 0;
                decimal.TryParse(dtNew.Rows[0]["SubTTLAmt"].ToString(), out SubTTLAmt);
                string SubUpperLowDec = "(大写) " + DrasaRia.Common.Utils.MoneyToChinese(SubTTLAmt);
                lstPara.Add(new ReportParameter("SubUpperLowDec", SubUpperLowDec));
            }
            for (int i = 0; i < lstPara.Count; i++)
            {
                report.SetParameters(lstPara[i]);
            }
            ReportDataSource rds = new ReportDataSource("DataSet1", dtNew);
            report.DataSources.Add(rds);

            report.Refresh();
            PrintData(report, reportPaper);
        }
        #endregion


        /// <summary>
        /// 获取新的批发销售配置
        /// </summary>
        /// <returns>批发销售内容配置</returns>
        private static WholesContent GetWholseContent()
        {
            // Reads the JSON text stored under POS/WholesContent. When the parser yields null, a
            // default object is built with 10 lines per page, 2 decimals for prices and
            // quantities, and the header shown on every page.
            string wContentData = INIFile.GetInstance().IniReadValue("POS", INIType.WholesContent.ToString());
            WholesContent wholesContent = new JsonFile<WholesContent>().GetInstanceByStr(wContentData);
            if (wholesContent == null)
            {
                // These defaults match the property initialisers of WholesContent, except
                // StoreTitle and StoreRemark, which the class leaves null.
                wholesContent = new WholesContent
                {
                    StoreTitle = "批发销售单",
                    IsUpperLow = false,
                    StoreRemark = "",
                    IsDisplayBarCode = true,
                    IsDisplaySpecificateion = true,
                    PrintLineNo = 10,
                    UnitPriceAmtNo = 2,
                    NumberOfNo = 2,
                    IsDisplayPayMent = true,
                    IsShowSubTTL = false,
                    IsDisplayRetailPrice = false,
                    IsHiddenHeader = false,
                    IsZheKou = true//折扣是否打印
                };
            }
            return wholesContent;
        }
        /// <summary>
        /// 定义显示报表类型,主要是进行页面纸型公制设置
        /// </summary>
        /// <param name="report">报表对象集</param>
        /// <param name="reportPaper">打印机类型</param>
        private void PrintData(LocalReport report, ReportPaper reportPaper)
        {
            // Margins in centimetres come from the INI file, defaulting to 0.25 for top, bottom
            // and left and 0.0 for right. The text is inserted into the device info XML as read,
            // so it has to be a number the renderer accepts.
            string strReportMarginTop = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginTop.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginTop.ToString());
            if (string.IsNullOrEmpty(strReportMarginTop))
            {
                strReportMarginTop = "0.25";
            }

            string strReportMarginBottom = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginBottom.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginBottom.ToString());
            if (string.IsNullOrEmpty(strReportMarginBottom))
            {
                strReportMarginBottom = "0.25";
            }

            string strReportMarginLeft = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginLeft.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginLeft.ToString());
            if (string.IsNullOrEmpty(strReportMarginLeft))
            {
                strReportMarginLeft = "0.25";
            }

            string strReportMarginRight = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginRight.ToString())) ? "" : INIFile.GetInstance().IniReadValue("POS", INIType.ReportMarginRight.ToString());
            if (string.IsNullOrEmpty(strReportMarginRight))
            {
                strReportMarginRight = "0.0";
            }

            //输入插件解决打印，水平方向有空白的问题
            string Inch = "<DeviceInfo>" +
                "  <OutputFormat>EMF</OutputFormat>" +
                "  <PageWidth>24.1cm</PageWidth>" +
                "  <PageHeight>14cm</PageHeight>" +
                "  <MarginTop>" + strReportMarginTop + "cm</MarginTop>" +
                "  <MarginLeft>" + strReportMarginLeft + "cm</MarginLeft>" +
                "  <MarginRight>" + strReportMarginRight + "cm</MarginRight>" +
                "  <MarginBottom>" + strReportMarginBottom + "cm</MarginBottom>" +
                "</DeviceInfo>";
            // Render page size per paper: the default is 24.1 × 14 cm, A4 is 21 × 29.7 cm and
            // ThreePaper is 24.1 × 9.3 cm; Print sets the matching paper sizes on the printer.
            if (reportPaper == ReportPaper.A4)
            {
                Inch = "<DeviceInfo>" +
                 "  <OutputFormat>EMF</OutputFormat>" +
                 "  <PageWidth>21cm</PageWidth>" +
                 "  <PageHeight>29.70cm</PageHeight>" +
                 "  <MarginTop>" + strReportMarginTop + "cm</MarginTop>" +
                 "  <MarginLeft>" + strReportMarginLeft + "cm</MarginLeft>" +
                 "  <MarginRight>" + strReportMarginRight + "cm</MarginRight>" +
                 "  <MarginBottom>" + strReportMarginBottom + "cm</MarginBottom>" +
                 "</DeviceInfo>";
            }
            else if (reportPaper == ReportPaper.ThreePaper)
            {
                Inch = "<DeviceInfo>" +
                 "  <OutputFormat>EMF</OutputFormat>" +
                 "  <PageWidth>24.1cm</PageWidth>" +
                 "  <PageHeight>9.3cm</PageHeight>" +
                 "  <MarginTop>" + strReportMarginTop + "cm</MarginTop>" +
                 "  <MarginLeft>" + strReportMarginLeft + "cm</MarginLeft>" +
                 "  <MarginRight>" + strReportMarginRight + "cm</MarginRight>" +
                 "  <MarginBottom>" + strReportMarginBottom + "cm</MarginBottom>" +
                 "</DeviceInfo>";
            }
            // The warnings returned by Render are not read.
            Warning[] warnings; //构造参数
            try
            {
                // Streams from the previous render are closed and cleared first, so m_streams
                // holds only the pages of the latest render; the list is created on first use.
                if (m_streams != null)
                {
                    foreach (Stream stream in m_streams)
                        stream.Close();
                    m_streams.Clear();
                }
                else
                    m_streams = new List<Stream>();

                // Rendering to "Image" with OutputFormat EMF calls CreateStream once per page, so
                // each page lands in its own MemoryStream in m_streams in page order.
                report.Render("Image", Inch, CreateStream, out warnings);//注意大小写
                // Rewinds every stream so PrintPage can read each metafile from its start.
                foreach (Stream stream in m_streams)
                    stream.Position = 0;
            }
            catch (Exception e)
            {
                // Each inner exception in the chain is shown in a message box and logged,
                // outermost first; the top-level message is neither shown nor logged, and no
                // exception reaches the caller.
                string errorMessage = e.Message;
                Exception innerException = e.InnerException;
                while (innerException != null)
                {
                    MessageBox.Show(innerException.Message);
                    Log.SaveLogByError(innerException.Message);
                    innerException = innerException.InnerException;
                }
            }
        }

        /// <summary>
        /// 报表数据创建
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileNameExtension"></param>
        /// <param name="encoding"></param>
        /// <param name="mimeType"></param>
        /// <param name="willSeek"></param>
        /// <returns></returns>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
           string mimeType, bool willSeek)
        {
            // Render callback: the parameters are not read, and every page gets a new MemoryStream
            // appended to m_streams, which PrintData has created or cleared beforehand.
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        private void Print(string printerName, ReportPaper reportPaper)
        {
            // Resets the page cursor before the job starts; with no rendered pages nothing is sent
            // to the printer.
            m_currentPageIndex = 0;
            if (m_streams == null || m_streams.Count == 0)
                return;
            PrintDocument printDoc = new PrintDocument();
            // An unknown or unavailable printer name makes the settings invalid; a message is
            // shown and nothing is printed.
            printDoc.PrinterSettings.PrinterName = printerName;
            if (!printDoc.PrinterSettings.IsValid)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                return;
            }

            if (reportPaper == ReportPaper.SecondPaper)
            {
                // SecondPaper is 241 × 140 mm converted to hundredths of an inch: 2410 tenths of a
                // millimetre give about 949 and 1400 give about 551, matching the 24.1 × 14 cm
                // render size.
                int height = PrinterUnitConvert.Convert(1400, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                int width = PrinterUnitConvert.Convert(2410, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                PaperSize PS = new PaperSize("HP6", width, height);
                PS.RawKind = 266; //266自定义的137 × 254；RawKind值请查看PaperKind枚举定义
                printDoc.DefaultPageSettings.PaperSize = PS;
            }
            else if (reportPaper == ReportPaper.A4)
            {
                // A4 is 827 × 1169 hundredths of an inch, that is 8.27 × 11.69 inches, with
                // margins of 5 hundredths on every side.
                PaperSize PS = new PaperSize("A48", 827, 1169);
                PS.RawKind = 1088; //RawKind值请查看PaperKind枚举定义
                printDoc.DefaultPageSettings.Margins = new Margins(5, 5, 5, 5);
                printDoc.DefaultPageSettings.PaperSize = PS;
            }
            else if (reportPaper == ReportPaper.ThreePaper)
            {
                // ThreePaper uses a height of 930 tenths of a millimetre, about 366 hundredths of
                // an inch, matching the 9.3 cm render height.
                int height = PrinterUnitConvert.Convert(930, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                int width = PrinterUnitConvert.Convert(2410, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                PaperSize PS = new PaperSize("HP3", width, height);
                PS.RawKind = 266; //266自定义的137 × 254；RawKind值请查看PaperKind枚举定义
                printDoc.DefaultPageSettings.PaperSize = PS;
            }

            // PrintPage is attached to this new document only; Print returns after the print
            // controller has called it once for every page.
            printDoc.PrintPage += PrintPage;
            printDoc.Print();
        }

        /// <summary>
        /// 获取每页memoryStream打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="evenv"></param>
        private void PrintPage(object sender, PrintPageEventArgs evenv)
        {
            // Draws the page at m_currentPageIndex from its EMF stream, rewound first in case it
            // was read before.
            m_streams[m_currentPageIndex].Position = 0;
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            evenv.PageSettings.Landscape = false;

            // The rectangle is shifted left and up by the hard margins because the Graphics origin
            // sits at the printable area, so the metafile covers the full page bounds starting at
            // the paper's corner.
            Rectangle adjustedRect = new Rectangle(
                evenv.PageBounds.Left - (int)evenv.PageSettings.HardMarginX,
                evenv.PageBounds.Top - (int)evenv.PageSettings.HardMarginY,
                evenv.PageBounds.Width, evenv.PageBounds.Height);

            // Draw a white background for the report
            evenv.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            evenv.Graphics.DrawImage(pageImage, (adjustedRect));
            // The page stream is closed once drawn; PrintData closes it again before the next
            // render, which MemoryStream allows.
            m_streams[m_currentPageIndex].Close();
            //每页打印一张纸
            m_currentPageIndex++;
            // More pages are requested until every stream has been drawn, so 3 rendered pages give
            // three PrintPage calls on three sheets.
            evenv.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        #region 配置文件参数
        /// <summary>
        /// 配置文件参数
        /// </summary>
        public class WholesContent
        {
            /// <summary>
            /// StoreTitle, when not empty, replaces the store-name title on wholesale prints;
            /// StoreRemark is passed to the layouts as free text.
            /// </summary>
            public string StoreTitle { get; set; }
            public string StoreRemark { get; set; }
            /// <summary>
            /// Nullable switches are read with GetValueOrDefault or ToString, so a null behaves as
            /// false in conditions and as "" in report parameters.
            /// </summary>
            public bool? IsUpperLow { get; set; } = false;
            public bool? IsDisplayBarCode { get; set; } = true;
            public bool? IsDisplayPlu { get; set; } = false;
            public bool? IsDisplayPlaceOrgin { get; set; } = false;
            public bool? IsDisplaySpecificateion { get; set; } = true;

            /// <summary>
            /// Detail rows per page, used as a divisor by every paged print method, so it must be
            /// at least 1.
            /// </summary>
            public int PrintLineNo { get; set; } = 10;
            /// <summary>
            /// Decimal places for prices and amounts, turned into an "N" format string: 2 gives
            /// "N2" and 1234.5 prints as 1,234.50.
            /// </summary>
            public int UnitPriceAmtNo { get; set; } = 2;
            /// <summary>
            /// Decimal places for quantities and quantity subtotals, used the same way.
            /// </summary>
            public int NumberOfNo { get; set; } = 2;
            public bool? IsDisplayPayMent { get; set; } = true;
            public bool? IsShowSubTTL { get; set; } = false;
            public bool? IsDisplayRetailPrice { get; set; } = false;
            /// <summary>
            /// Enables the hidden-header paging in the wholesale sales prints, where page one holds
            /// PrintLineNo rows and later pages PrintLineNo + 7; A4 output ignores it.
            /// </summary>
            public bool? IsHiddenHeader { get; set; } = false;
            public bool? IsDisplayRemark { get; set; } = true;
            /// <summary>
            /// When true, PayInfo reaches the report unfiltered; when false or null, parts
            /// containing 总赊账 are removed first.
            /// </summary>
            public bool? IsDisplaySZttlAmt { get; set; } = false;
            public bool? IsPlacePlaceOrigin { get; set; } = false;
            public bool? IsProductionStr { get; set; } = false;
            public bool? IsZheKou { get; set; } = true;
        }
        #endregion
    }
}
