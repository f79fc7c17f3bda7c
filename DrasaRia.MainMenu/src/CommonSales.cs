/*
 * Collects the point-of-sale printing helpers behind one lazily created instance, which also
 * registers itself as the handler for SysConfig's SaveSalesData callback. Callers set
 * PrintTicketId, TransferOfChange and RechargeModel, then call a print method. The wholesale
 * printers choose A4, A4Half or A5 from the PFPrintPaper setting. When a recharge was combined
 * with the sale, they also print a recharge receipt and then clear that state. The set-print
 * builders turn a sale header and its detail lines into a string-column DataTable in dt, with
 * display prices, discount percentages and repeated totals, for a report to bind.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRiaBarCode = DrasaRia.Common.DrasaRiaBarCode;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.CustManageUI;
    using DrasaRia.Device;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.Report;
    using DrasaRia.TLog;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    public partial class CommonSales
    {
        /// <summary>
        /// The shared instance, created on the first GetInstance call; nothing in this class
        /// replaces it afterwards.
        /// </summary>
        private static CommonSales instance;
        private CommonCust comCust = new CommonCust();
        private ResultMaster result;
        private string strkey = "YOUR_KEY_HERE";
        private TransactionInfo tran;

        /// <summary>
        /// Private so that instances come only from GetInstance, which ties the SaveSalesData
        /// subscription below to the single shared object.
        /// </summary>
        private CommonSales()
        {
            // Removing before adding leaves at most one copy of this instance's handler on
            // SaveSalesData, so one save request runs the save once.
            SysConfig.GetInstance().SaveSalesData -= new Func<SalesCommonMaster, bool, CustMaster, bool>(this.ExecuteSaveSales);
            SysConfig.GetInstance().SaveSalesData += new Func<SalesCommonMaster, bool, CustMaster, bool>(this.ExecuteSaveSales);
        }

        public static event ChangeThemeEventHandler ChangeTheme;

        public static event EventHandler ClearPosSales;

        public static event EventHandler<CustNotifyEventArgs> NotifyCustInfo;

        public static event Action<API.recordAdvanceOrderH, CustMaster> RefreshAppointment;

        public static event Action<ItemMaster> CancelAndReuse;

        public static event EventHandler RefreshFront;

        public static event RefreshSalesEventHandler RefreshSalesByPromEvent;

        public static event EventHandler<SalesDetailEventArgs> RefreshSalesBySpecial;

        public static event Action<string> RefreshShowStock;

        public static event EventHandler RefreshTable;

        public static event RefreshICStateEventHandler RefreshICStateByPromEvent;
        /// <summary>
        /// Raises the static RefreshICStateByPromEvent; with no subscribers the null-conditional
        /// call does nothing.
        /// </summary>
        public static void RefreshICStateByProm()
        {
            RefreshICStateByPromEvent?.Invoke();
        }

        public event Action<string, bool, bool> ICQueryCust;

        /// <summary>
        /// Report data source, replaced by PrintWholeSalesTicketNew, PrintWholeSalesNewYun, both
        /// PrintWholeSetSales overloads and PrintWholeReportWM; PrintWholeSetSales(API.sales) can
        /// set it to null.
        /// </summary>
        public DataTable dt { get; set; }

        public decimal FullMarkdownAmt { get; set; }

        public string FullMarkDownName { get; set; }

        public string FullMarkDownNo { get; set; }

        public decimal FullOrderDiscountAmt { get; set; }

        public string FullOrderDiscountName { get; set; }

        public string FullOrderDiscountNo { get; set; }

        /// <summary>
        /// Read from SysConfig on every access rather than cached, so a change to the base
        /// parameters is seen at once.
        /// </summary>
        public bool IsBatchManage
        {
            get
            {
                return SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;
            }
        }

        /// <summary>
        /// Backed by the IsLastSPrice base parameter, read afresh on each access.
        /// </summary>
        public bool IsLastVipPrice
        {
            get
            {
                return SysConfig.GetInstance().G_BaseParamConfig.IsLastSPrice;
            }
        }

        public ReturnMachinelogo Machinelogo { get; set; }

        /// <summary>
        /// Sales document id read by PrintSalesTicket, PrintWholeSalesTicket and
        /// PrintWholeSalesTicketNew; when it is null or empty they skip the sales print, though the
        /// wholesale ones still print a pending recharge receipt.
        /// </summary>
        public string PrintTicketId { get; set; }

        public BaseForm.ComParam AdvanceToShop { get; set; } = new BaseForm.ComParam();

        /// <summary>
        /// Recharge record printed as an extra receipt by the wholesale ticket methods when
        /// TransferOfChange is a combined mode; those methods set it back to null after printing.
        /// </summary>
        public CustRechargeLedgerMaster RechargeModel { get; set; }

        /// <summary>
        /// Sale header that goes with dt: taken from the report printer after a print, or copied
        /// from the cloud sale in PrintWholeSetSales(API.sales).
        /// </summary>
        public SalesHMaster sales { get; set; }

        public short st;

        public int sec;

        public ChangeEnum TransferOfChange { get; set; }

        /// <summary>
        /// None means no recharge receipt is due; either other value makes the wholesale ticket
        /// printers also print RechargeModel and then reset this to None.
        /// </summary>
        public enum ChangeEnum
        {
            None, SalesAndRecharge, RechargeAndSales
        }

        /// <summary>
        /// Overlay text from the last PrintSalesTicket run with overlay enabled; it keeps its old
        /// value when overlay is off.
        /// </summary>
        public string OSDStr = "";
        string id = "";
        /// <summary>
        /// Target of SysConfig's SaveSalesData callback: forwards the same three arguments to
        /// SaveSalesData and returns its result unchanged.
        /// </summary>
        bool ExecuteSaveSales(SalesCommonMaster salesCommon, bool allowPrint, CustMaster objCust)
        {
            return SaveSalesData(salesCommon, allowPrint, objCust);
        }

        /// <summary>
        /// Creates the instance on first use and returns the same object on every later call.
        /// </summary>
        public static CommonSales GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonSales();
            }
            return instance;
        }

        /// <summary>
        /// Takes an object so that it can serve as a generic callback; a non-ExecuteInfo argument
        /// only skips the start and end log lines, and the upload runs either way.
        /// </summary>
        public void AutoUploadSaleData(object executeInfo)
        {
            ExecuteInfo info = null;
            if (executeInfo != null)
            {
                try
                {
                    // A failed cast throws before the assignment, so info stays null and the empty
                    // catch lets the upload go on without logging.
                    info = (ExecuteInfo)executeInfo;
                    if (info != null)
                    {
                        Log.SaveLogByAPI(info.Remark + "->开始时间：" + info.ExecuteTime);
                    }
                }
                catch
                {
                }
            }
            // Uploads sales data for the current store and main POS client, passing false for both
            // flag arguments.
            DataSwap.GetInstance().AutoUploadloadData(false, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
            if (info != null)
            {
                Log.SaveLogByAPI(info.Remark + "->结束时间：" + Utils.CDTToStringByMillisecond);
            }
        }

        /// <summary>
        /// Prints the retail ticket for PrintTicketId through FrmCommonPrint. If string overlay is
        /// switched on, it also sends the ticket's overlay text line by line to the configured
        /// address; any exception is logged, not rethrown.
        /// </summary>
        public void PrintSalesTicket()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.PrintTicketId))
                {
                    // The print form is created and disposed inside the using block; its OSDstr is
                    // read before disposal.
                    using (FrmCommonPrint print = new FrmCommonPrint(this.PrintTicketId, null, PRINTDOCTYPE.PT_SALES)) 
                    {
                        if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                        {
                            OSDStr = print.OSDstr;
                            string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                            string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                            StringBuilder s = new StringBuilder();
                            // With StrOverlayType "1" nothing is sent, and the business log below
                            // gets an empty string.
                            if (SysConfig.GetInstance().SysINIData.StrOverlayType != "1")
                            {
                                // Splits on CRLF only, so a text "A\r\nB" sends "A" and then "B"
                                // as two overlay messages.
                                foreach (string overlayLine in Regex.Split(OSDStr, "\r\n", RegexOptions.IgnoreCase))
                                {
                                    DrasaRiaBarCode.OSDStrOverlay.OSDText(ip, port, overlayLine);
                                    s.Append(overlayLine);
                                }
                            }
                            // Logs the sent lines joined with no separator, so "A" and "B" are
                            // logged as "AB".
                            TLog.Log.SaveLogByBusiness(s.ToString());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.SaveLogByError(string.Format("打印出错：{0}.", exception.Message));
            }
        }

        /// <summary>
        /// Prints the wholesale sales report for PrintTicketId on the stylus or A4 printer. The
        /// SalesPrinter name is passed only when the POS PrintSalesNoPop INI value is "1", and an
        /// empty name otherwise. Then, for a combined sale and recharge, it prints the recharge
        /// receipt; errors are logged.
        /// </summary>
        public void PrintWholeSalesTicket()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.PrintTicketId))
                {
                    ReprotCommonPrint print = new ReprotCommonPrint();
                    string stylusPrinter = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;
                    string sPrinter = string.Empty;
                    if (INIFile.GetInstance().IniReadValue("POS", INIType.PrintSalesNoPop.ToString()) == "1")
                    {
                        sPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                    }
                    // Paper names are compared case-insensitively, so "a4" picks A4; an empty or
                    // unknown setting falls through to A5.
                    if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4", true) == 0)
                    {
                        print.PrintWSalesReport(this.PrintTicketId, stylusPrinter, ReportPaper.A4,sPrinter,SysConfig.GetInstance().strReturnSales);
                    }
                    else if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4Half", true) == 0)
                    {
                        print.PrintWSalesReport(this.PrintTicketId, stylusPrinter, ReportPaper.A4Half, sPrinter, SysConfig.GetInstance().strReturnSales);
                    }
                    else
                    {
                        print.PrintWSalesReport(this.PrintTicketId, stylusPrinter, ReportPaper.A5, sPrinter, SysConfig.GetInstance().strReturnSales);
                    }
                }
                // Runs even when PrintTicketId is empty, so a pending recharge receipt still
                // prints on its own.
                if ((this.TransferOfChange == ChangeEnum.SalesAndRecharge) || (this.TransferOfChange == ChangeEnum.RechargeAndSales))
                {
                    if (this.RechargeModel != null)
                    {
                        // Creating the form prints the receipt; the empty using block only makes
                        // sure the form is disposed at once.
                        using (new FrmCommonPrint(this.GetPrintData(), false))
                        {
                        }
                        // Reset only after a successful print; if GetPrintData or the print
                        // throws, the catch logs it and the mode and model stay set for a later
                        // call.
                        this.TransferOfChange = ChangeEnum.None;
                        this.RechargeModel = null;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.SaveLogByError(string.Format("针打出错：{0}.", exception.Message));
            }
        }
        /// <summary>
        /// Same flow as PrintWholeSalesTicket, but it also passes the return-item and
        /// quantity-decimal settings. It keeps the report's returned table in dt and its loaded
        /// header in sales for later use.
        /// </summary>
        public void PrintWholeSalesTicketNew()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.PrintTicketId))
                {
                    ReprotCommonPrint print = new ReprotCommonPrint();
                    string stylusPrinter = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;
                    string sPrinter = string.Empty;
                    if (INIFile.GetInstance().IniReadValue("POS", INIType.PrintSalesNoPop.ToString()) == "1")
                    {
                        sPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                    }
                    if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4", true) == 0)
                    {
                        dt = print.PrintWSalesReportNew(this.PrintTicketId, stylusPrinter, SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber, ReportPaper.A4, sPrinter, SysConfig.GetInstance().strReturnSales);
                        sales = print.SalesHMast;
                    }
                    else if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4Half", true) == 0)
                    {
                        dt = print.PrintWSalesReportNew(this.PrintTicketId, stylusPrinter, SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber, ReportPaper.A4Half, sPrinter, SysConfig.GetInstance().strReturnSales);
                        sales = print.SalesHMast;
                    }
                    else
                    {
                        dt = print.PrintWSalesReportNew(this.PrintTicketId, stylusPrinter, SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber, ReportPaper.A5, sPrinter, SysConfig.GetInstance().strReturnSales);
                        sales = print.SalesHMast;
                    }
                }
                if ((this.TransferOfChange == ChangeEnum.SalesAndRecharge) || (this.TransferOfChange == ChangeEnum.RechargeAndSales))
                {
                    if (this.RechargeModel != null)
                    {
                        using (new FrmCommonPrint(this.GetPrintData(), false))
                        {
                        }
                        this.TransferOfChange = ChangeEnum.None;
                        this.RechargeModel = null;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.SaveLogByError(string.Format("针打出错：{0}.", exception.Message));
            }
        }

        
        /// <summary>
        /// Reprints a cloud wholesale sale from data already in hand and stores the resulting table
        /// and header. If the printer throws, dt and sales keep their previous values and only an
        /// error is logged.
        /// </summary>
        public void PrintWholeSalesNewYun(API.sales salesMaster, List<SalesDetailMaster> salesDetailMaster)
        {
            try
            {
                ReprotCommonPrint print = new ReprotCommonPrint();
                dt = print.PrintWholeSalesNewYun(salesMaster, salesDetailMaster);
                sales = print.SalesHMast;
            }
            catch (Exception exception)
            {
                Log.SaveLogByError(string.Format("重打云批发单出错：{0}.", exception.Message));
            }
        }

        //批发
        /// <summary>
        /// 云批发套打
        /// </summary>
        public void PrintWholeSetSales(API.sales item)
        {
            // Local table that shadows the dt property; it is copied to this.dt at the end, so any
            // path below that builds no table sets the property to null.
            DataTable dt = null;
            // A null sale returns before the final assignment, leaving this.dt and sales
            // untouched.
            if (item == null)
                return;

            // The table is built only when printNum has a value of zero or less; a null or
            // positive printNum sets this.dt to null and leaves sales unchanged.
            if (item.printNum != null && item.printNum <= 0)
            {
                // A JSON round trip copies the cloud sale's properties with matching names into a
                // SalesHMaster header.
                sales = JsonConvert.DeserializeObject<SalesHMaster>(JsonConvert.SerializeObject(item));
                dt = new DataTable();
                // Columns are added without a type, so every cell holds a string; SubTTLAmt and
                // SubTTLQty are never filled and stay DBNull.
                dt.Columns.Add("LineNo");
                dt.Columns.Add("ItemCode");
                dt.Columns.Add("ItemName");
                dt.Columns.Add("SalesPrice");
                dt.Columns.Add("RetailPrice");
                dt.Columns.Add("SalesQty");
                dt.Columns.Add("SalesAmt");
                dt.Columns.Add("UnitName");
                dt.Columns.Add("Specificateion");
                dt.Columns.Add("TTLAmt");
                dt.Columns.Add("TTLQty");
                dt.Columns.Add("SubTTLAmt");
                dt.Columns.Add("SubTTLQty");
                dt.Columns.Add("DiscountRate");
                dt.Columns.Add("Remark");
                dt.Columns.Add("SelfNum");

                dt.Columns.Add("PlaceOrigin");
                dt.Columns.Add("ProductionStr");
                dt.Columns.Add("ProductionDate");
                dt.Columns.Add("BzDate");
                dt.Columns.Add("batchStockNo");

                for (int i = 0; i < item.items.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["LineNo"] = item.items[i].lineNo;
                    dr["ItemCode"] = item.items[i].itemCode;
                    dr["ItemName"] = item.items[i].itemName;
                    dr["SalesPrice"] = item.items[i].salesPrice;
                    dr["RetailPrice"] = item.items[i].retailPrice.ToString();
                    dr["SalesQty"] = item.items[i].salesQty.ToString();
                    dr["SalesAmt"] = item.items[i].salesAmt.ToString();
                    dr["UnitName"] = item.items[i].unitName;
                    dr["Specificateion"] = item.items[i].specificateion;
                    // The document totals are repeated on every row so that a report bound to the
                    // rows can show them without a separate header source.
                    dr["TTLAmt"] = item.salesAmt;
                    dr["TTLQty"] = item.salesQty;
                    dr["Remark"] = item.items[i].define3;
                    dr["SelfNum"] = item.items[i].selfNum;
                    dr["PlaceOrigin"] = string.Empty;
                    dr["ProductionStr"] = string.Empty;
                    dr["ProductionDate"] = string.Empty;
                    dr["BzDate"] = string.Empty;
                    dr["batchStockNo"] = string.Empty;

                    //处理生产日期
                    string printRemark = item.items[i].printRemark1;
                    if (!string.IsNullOrEmpty(printRemark))
                    {
                        if (printRemark.Contains(","))
                        {
                            // Comma fields by position: with three or more, "d,p,o,30" gives
                            // ProductionStr "p/d", PlaceOrigin "o", ProductionDate "d" and BzDate
                            // "30天". With exactly two, "d,30" gives ProductionDate "d" and BzDate
                            // "30天", and an empty field leaves its column empty.
                            string[] attr = printRemark.Split(',');
                            if (attr != null && attr.Length >= 3)
                            {
                                dr["ProductionStr"] = string.Format("{1}/{0}", attr[0], attr[1]);
                                dr["PlaceOrigin"] = attr[2];
                                dr["ProductionDate"] = attr[0];
                                // A fourth field that is empty, as in "d,p,o,", leaves BzDate
                                // empty instead of writing a bare "天".
                                if (attr.Length >= 4 && !string.IsNullOrEmpty(attr[3]))
                                {
                                    dr["BzDate"] = attr[3] + "天";
                                }
                            }
                            if (attr != null && attr.Length == 2)
                            {
                                if (!string.IsNullOrEmpty(attr[0]))
                                {
                                    dr["ProductionDate"] = attr[0];
                                }

                                if (!string.IsNullOrEmpty(attr[1]))
                                {
                                    dr["BzDate"] = attr[1] + "天";
                                }
                            }
                        }
                        else
                        {
                            // Without a comma, the whole remark becomes the production date as
                            // written.
                            dr["ProductionDate"] = printRemark;
                        }
                    }

                    //处理折扣
                    if (item.items[i].retailPrice == 0.00M)
                    {
                        // A zero retail price would make the division fail, so the rate becomes
                        // "0" with no percent sign.
                        dr["DiscountRate"] = "0";
                    }
                    else
                    {
                        decimal discountRate = Convert.ToDecimal(item.items[i].salesPrice / item.items[i].retailPrice);
                        // The ratio is rounded to two places with the default to-even midpoint
                        // rule, then scaled: 8.5/10 gives "85%", 2/3 gives 0.67 and "67%", and
                        // 0.125 rounds down to 0.12 and gives "12%".
                        dr["DiscountRate"] = (decimal.Round(discountRate, 2) * 100).ToString("N0") + "%";
                    }

                    dt.Rows.Add(dr);
                }
            }
            this.dt = dt;
        }

        /// <summary>
        /// 批发套打
        /// </summary>
        public void PrintWholeSetSales(SalesHMaster sales, List<SalesDetailMaster> SalesDetail)
        {
            // Shadows the dt property; a null header or detail list returns early and leaves
            // this.dt as it was.
            DataTable dt = null;
            if (sales == null || SalesDetail == null)
                return;

            dt = new DataTable();
            dt.Columns.Add("LineNo");
            dt.Columns.Add("ItemCode");
            dt.Columns.Add("ItemName");
            dt.Columns.Add("SalesPrice");
            dt.Columns.Add("RetailPrice");
            dt.Columns.Add("SalesQty");
            dt.Columns.Add("SalesAmt");
            dt.Columns.Add("UnitName");
            dt.Columns.Add("Specificateion");
            dt.Columns.Add("TTLAmt");
            dt.Columns.Add("TTLQty");
            dt.Columns.Add("SubTTLAmt");
            dt.Columns.Add("SubTTLQty");
            dt.Columns.Add("DiscountRate");
            dt.Columns.Add("Remark");
            dt.Columns.Add("SelfNum");

            dt.Columns.Add("PlaceOrigin");
            dt.Columns.Add("ProductionStr");
            dt.Columns.Add("ProductionDate");
            dt.Columns.Add("BzDate");
            dt.Columns.Add("batchStockNo");
            dt.Columns.Add("VIPPrice");
            dt.Columns.Add("Size");
            dt.Columns.Add("Color");
            dt.Columns.Add("SuperviseCode");
            dt.Columns.Add("ShopPrice");

            dt.Columns.Add("SingleTTLDiscAmt");
            dt.Columns.Add("FullOrderTTLDiscAmt");
            dt.Columns.Add("ShopSalesAmt");

            // Rows follow the list order as given; PrintWholeReportWM sorts by LineNo first.
            for (int i = 0; i < SalesDetail.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["LineNo"] = SalesDetail[i].LineNo;
                dr["ItemCode"] = SalesDetail[i].ItemCode;
                dr["ItemName"] = SalesDetail[i].ItemName;
                // A nonzero ShopPrice replaces the sales price, so a negative ShopPrice is shown
                // here even though the ShopPrice column below falls back for values at or below
                // zero.
                dr["SalesPrice"] = SalesDetail[i].ShopPrice == 0.00M ? SalesDetail[i].SalesPrice : SalesDetail[i].ShopPrice;
                dr["RetailPrice"] = SalesDetail[i].RetailPrice;
                dr["SalesQty"] = SalesDetail[i].SalesQty;
                dr["SalesAmt"] = SalesDetail[i].ShopAmt == 0.00M ? SalesDetail[i].SalesAmt : SalesDetail[i].ShopAmt;
                dr["UnitName"] = SalesDetail[i].UnitName;
                dr["Specificateion"] = SalesDetail[i].Specificateion;
                dr["TTLAmt"] = sales.SalesAmt;
                dr["TTLQty"] = sales.SalesQty;
                dr["Remark"] = SalesDetail[i].Define3;
                dr["SelfNum"] = SalesDetail[i].SelfNum;
                dr["PlaceOrigin"] = string.Empty;
                dr["ProductionStr"] = string.Empty;
                dr["ProductionDate"] = string.Empty;
                dr["BzDate"] = string.Empty;
                dr["batchStockNo"] = string.Empty;

                //处理折扣
                if (SalesDetail[i].RetailPrice == 0.00M)
                {
                    dr["DiscountRate"] = "0";
                }
                else
                {
                    // The discount is computed from SalesPrice even when the SalesPrice column
                    // above shows ShopPrice, so the shown price and the rate can come from
                    // different prices.
                    decimal discountRate = Convert.ToDecimal(SalesDetail[i].SalesPrice / SalesDetail[i].RetailPrice);
                    dr["DiscountRate"] = (decimal.Round(discountRate, 2) * 100).ToString("N0") + "%";
                }
                // "N" + 3 is the "N3" format: three decimals with group separators, so 1234.5
                // becomes "1,234.500" in a culture that uses commas.
                dr["VIPPrice"] = SalesDetail[i].VIPPrice.ToString("N" + 3);
                dr["Size"] = SalesDetail[i].Define2;
                dr["Color"] = SalesDetail[i].Define1;
                dr["SuperviseCode"] = SalesDetail[i].Define5;
                dr["ShopPrice"] = SalesDetail[i].ShopPrice <= decimal.Zero ? SalesDetail[i].SalesPrice.ToString("N" + 3) : SalesDetail[i].ShopPrice.ToString("N" + 3);

                dr["SingleTTLDiscAmt"] = SalesDetail[i].SingleTTLDiscAmt;
                dr["FullOrderTTLDiscAmt"] = SalesDetail[i].FullOrderTTLDiscAmt;
                // The shop amount is rebuilt from price times quantity; ShopPrice 12.5 and
                // quantity 4 give "50.000". A zero ShopPrice, or a negative quantity on a return
                // line, gives a product at or below zero and falls back to SalesAmt.
                decimal ShopSalesAmt = SalesDetail[i].ShopPrice * SalesDetail[i].SalesQty;
                dr["ShopSalesAmt"] = ShopSalesAmt <= 0 ? SalesDetail[i].SalesAmt.ToString("N" + 3) : ShopSalesAmt.ToString("N" + 3);
                dt.Rows.Add(dr);
            }
            this.dt = dt;
        }

        /// <summary>
        /// 零批打印的时候，转化传入的数据源，准备套打的数据源
        /// </summary>
        public void PrintWholeReportWM(SalesHMaster salesMaster, List<SalesDetailMaster> lstSalesDetail)
        {
            // A null header is logged and the method returns without touching this.dt;
            // lstSalesDetail must not be null, because OrderBy throws on a null source.
            if (salesMaster == null)
            {
                Log.SaveLogByError(string.Format("单据未找到:{0}", salesMaster?.Id));
                return;
            }
            SalesHMaster mast = salesMaster;

            // OrderBy is a stable sort, so lines with equal LineNo keep their incoming order.
            var Lst = lstSalesDetail.OrderBy(p => p.LineNo).ToList();
            System.Data.DataTable dt = null;

            dt = new DataTable();
            dt.Columns.Add("LineNo");
            dt.Columns.Add("ItemCode");
            dt.Columns.Add("ItemName");
            dt.Columns.Add("SalesPrice");
            dt.Columns.Add("RetailPrice");
            dt.Columns.Add("SalesQty");
            dt.Columns.Add("SalesAmt");
            dt.Columns.Add("UnitName");
            dt.Columns.Add("Specificateion");
            dt.Columns.Add("TTLAmt");
            dt.Columns.Add("TTLQty");
            dt.Columns.Add("SubTTLAmt");
            dt.Columns.Add("SubTTLQty");
            dt.Columns.Add("DiscountRate");
            dt.Columns.Add("Remark");
            dt.Columns.Add("SelfNum");

            dt.Columns.Add("PlaceOrigin");
            dt.Columns.Add("ProductionStr");
            dt.Columns.Add("ProductionDate");
            dt.Columns.Add("BzDate");
            dt.Columns.Add("batchStockNo");

            dt.Columns.Add("VIPPrice");
            dt.Columns.Add("Size");
            dt.Columns.Add("Color");
            dt.Columns.Add("SuperviseCode");
            dt.Columns.Add("ShopPrice");

            dt.Columns.Add("SingleTTLDiscAmt");
            dt.Columns.Add("FullOrderTTLDiscAmt");
            dt.Columns.Add("ShopSalesAmt");

            for (int i = 0; i < Lst.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["LineNo"] = Lst[i].LineNo;
                dr["ItemCode"] = Lst[i].ItemCode;
                dr["ItemName"] = Lst[i].ItemName;
                // The row mapping matches PrintWholeSetSales(SalesHMaster, ...): ShopPrice and
                // ShopAmt win when nonzero, and the discount rate still uses SalesPrice over
                // RetailPrice.
                dr["SalesPrice"] = Lst[i].ShopPrice == 0.00M ? Lst[i].SalesPrice : Lst[i].ShopPrice;
                dr["RetailPrice"] = Lst[i].RetailPrice;
                dr["SalesQty"] = Lst[i].SalesQty;
                dr["SalesAmt"] = Lst[i].ShopAmt == 0.00M ? Lst[i].SalesAmt : Lst[i].ShopAmt;
                dr["UnitName"] = Lst[i].UnitName;
                dr["Specificateion"] = Lst[i].Specificateion;
                dr["TTLAmt"] = mast.SalesAmt;
                dr["TTLQty"] = mast.SalesQty;
                dr["Remark"] = Lst[i].Define3;
                dr["SelfNum"] = Lst[i].SelfNum;
                dr["PlaceOrigin"] = string.Empty;
                dr["ProductionStr"] = string.Empty;
                dr["ProductionDate"] = string.Empty;
                dr["BzDate"] = string.Empty;
                dr["batchStockNo"] = string.Empty;

                //处理折扣
                if (Lst[i].RetailPrice == 0.00M)
                {
                    dr["DiscountRate"] = "0";
                }
                else
                {
                    decimal discountRate = Convert.ToDecimal(Lst[i].SalesPrice / Lst[i].RetailPrice);
                    dr["DiscountRate"] = (decimal.Round(discountRate, 2) * 100).ToString("N0") + "%";
                }
                dr["VIPPrice"] = Lst[i].VIPPrice.ToString("N" + 3);
                dr["Size"] = Lst[i].Define2;
                dr["Color"] = Lst[i].Define1;
                dr["SuperviseCode"] = Lst[i].Define5;
                dr["ShopPrice"] = Lst[i].ShopPrice <= decimal.Zero ? Lst[i].SalesPrice.ToString("N" + 3) : Lst[i].ShopPrice.ToString("N" + 3);

                dr["SingleTTLDiscAmt"] = Lst[i].SingleTTLDiscAmt;
                dr["FullOrderTTLDiscAmt"] = Lst[i].FullOrderTTLDiscAmt;
                // Same fallback as the set-print builder: a product at or below zero prints
                // SalesAmt instead.
                decimal ShopSalesAmt = Lst[i].ShopPrice * Lst[i].SalesQty;
                dr["ShopSalesAmt"] = ShopSalesAmt <= 0 ? Lst[i].SalesAmt.ToString("N" + 3) : ShopSalesAmt.ToString("N" + 3);

                dt.Rows.Add(dr);
            }
            this.dt = dt;
        }

        /// <summary>
        /// 零批打印小票
        /// </summary>
        public void PrintWholeSalesTicketWM(SalesHMaster salesMaster, List<SalesDetailMaster> lstSalesDetail)
        {
            // Prints a mixed retail and wholesale sale straight from data in memory. It does not
            // read PrintTicketId, passes no sales printer name and handles no recharge receipt; a
            // null header does nothing, and errors are logged.
            try
            {
                if (salesMaster != null)
                {
                    ReprotCommonPrint print = new ReprotCommonPrint();
                    if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4", true) == 0)
                    {
                        print.PrintWSalesReportWM(salesMaster, lstSalesDetail, SysConfig.GetInstance().SysINIData.StylusOrA4Printer, ReportPaper.A4);
                    }
                    else if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4Half", true) == 0)
                    {
                        print.PrintWSalesReportWM(salesMaster, lstSalesDetail, SysConfig.GetInstance().SysINIData.StylusOrA4Printer, ReportPaper.A4Half);
                    }
                    else
                    {
                        print.PrintWSalesReportWM(salesMaster, lstSalesDetail, SysConfig.GetInstance().SysINIData.StylusOrA4Printer, ReportPaper.A5);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.SaveLogByError(string.Format("针打出错：{0}.", exception.Message));
            }
        }

        /// <summary>
        /// Builds the recharge receipt data from RechargeModel, which callers check for null first.
        /// </summary>
        CustPrintData GetPrintData()
        {
            // Takes the third '-'-separated part of the recharge number, so "A-B-C" gives "C"; a
            // number with fewer than three parts throws here, and the calling print method's catch
            // logs it.
            string rechargeNoPart = this.RechargeModel.rechargeNo.Split(new char[] { '-' })[2].ToString();
            return new CustPrintData
            {
                id = this.RechargeModel.custId,
                storeId = this.RechargeModel.storeId,
                posId = this.RechargeModel.posId,
                rechargeNo = rechargeNoPart,
                custName = this.RechargeModel.custName,
                custCode = this.RechargeModel.custCode,
                rechargeAmt = this.RechargeModel.rechargeAmt,
                ttlRecharge = this.RechargeModel.ttlRecharge,
                preBalanceAmt = this.RechargeModel.preBalanceAmt,
                freeAmt = this.RechargeModel.freeAmt,
                PayName = this.RechargeModel.payName
            };
        }

        /// <summary>
        /// Starts as an empty list, so readers need no null check unless a caller assigns null.
        /// </summary>
        public List<ItemStock> LstItemStock { get; set; } = new List<ItemStock>();
    }
}
