/*
 * Builds the common print form for one kind of slip, and which kind depends on the constructor
 * overload that receives the data: product ledger, exchange items, points, day-end handover,
 * deposits, suspended orders, repayments, times cards, income and expense, sales and returns,
 * stock queries or takeout orders. Most overloads follow one path: return early when the main
 * argument is missing, call InitializeComponent, test the configured sale printer with a
 * short-lived PrintDocument, then pass the data to a matching do* routine that does the printing.
 * A failed printer test shows a message and returns before that routine, so nothing prints but the
 * form object still exists. Some overloads first store the reprint flag in the shared _rePrint
 * field, and the return and takeout overloads choose their routine from SysConfig settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Common;
using System.Web;
using System.Drawing.Printing;
using DrasaRia.Device.Printer;
using DrasaRia.TLog;
namespace DrasaRia
{
    /// <summary>
    /// 通用打印
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCommonPrint(CustManage.Entity.CustProductsLedger cpd)
        {
            // A null ledger returns before InitializeComponent, so the form is built without its
            // designer controls and nothing prints.
            if (cpd == null)
            {
                return;
            }
            InitializeComponent();
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                // SalePrinter is the receipt printer name taken from the SysConfig INI data.
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty or null SalePrinter falls back to the name in the new document's
                // default page settings, which is the system default printer; e.g. SalePrinter ""
                // with a default printer named X tests X, while SalePrinter "Y" tests Y.
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                // IsValid is false when the name does not match an installed printer, so a
                // misspelled or removed printer stops the print here.
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    // The return leaves the using block, which disposes the test document, and
                    // also skips doCustProducts below.
                    return;
                }
            }
            // The test document is already disposed here; doCustProducts receives only the ledger,
            // not the tested printer settings.
            doCustProducts(cpd);
        }

        /// <summary>
        /// Exchange-item print: a null list stops construction, but an empty list is not screened
        /// here and goes on to doExItemPrint with both point totals.
        /// </summary>
        public FrmCommonPrint(List<CustManage.Entity.CustExItemDetailMaster> exItemDetail,decimal thisPoint,decimal ttlPoint)
        {
            if (exItemDetail == null)
            {
                return;
            }
            InitializeComponent();
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doExItemPrint(exItemDetail,thisPoint,ttlPoint);
        }

        /// <summary>
        /// Times-card exchange by points: only pointEx is checked for null; pointd, printNum and
        /// CountNum pass through to doExTimesPointPrint unchecked.
        /// </summary>
        public FrmCommonPrint(CustManage.Entity.PointExTimescard pointEx, List<CustManage.Entity.ItemTimesMaster> pointd, decimal thisPoint, decimal ttlPoint,string printNum,int CountNum)
        {
            if (pointEx == null)
            {
                return;
            }
            InitializeComponent();
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doExTimesPointPrint(pointEx, pointd, thisPoint, ttlPoint, printNum,CountNum);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCommonPrint(CustManage.Entity.CustMaster custM, string printNum, bool blankingType, string thisPoint)
        {
            // Blanking print: custM alone is guarded; blankingType and thisPoint, which is a
            // string here unlike the decimal points elsewhere, go straight to doBlankingPrint.
            if (custM == null)
            {
                return;
            }
            InitializeComponent();
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doBlankingPrint(custM, printNum, blankingType, thisPoint);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCommonPrint(API.APIHandOverDayEnd handoverDayEnd, string printNum, bool isRePrint)
        {
            // Day-end handover: a null handoverDayEnd skips everything, and isRePrint is passed as
            // an argument rather than through _rePrint.
            if (handoverDayEnd == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doDayEndPrint(handoverDayEnd, printNum, isRePrint);
        }

        //社区打卡积分规则打印
        public FrmCommonPrint(CustManage.Entity.CustExCardRuleMaster custExCardRule,string storeName, string custCode, decimal ttlPoint)
        {
            // Card-rule print: only the rule object is guarded; storeName and custCode may be null
            // or empty and still reach doExCardRulePrint.
            if (custExCardRule == null)
            {
                return;
            }
            InitializeComponent();
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doExCardRulePrint(custExCardRule, storeName, custCode, ttlPoint);
        }


        /// <summary>
        /// 构造函数 寄存打印
        /// </summary>
        public FrmCommonPrint(CustManage.Entity.CustDepoSitLedger custDepoSitLedger, string reprint)
        {
            // Deposit print has no argument guard, so InitializeComponent always runs and a null
            // custDepoSitLedger passes on to doStoragePrint as given.
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // reprint is a string here and is passed through unchanged, not turned into _rePrint.
            doStoragePrint(custDepoSitLedger, reprint);
        }

        /// <summary>
        /// 构造函数 寄存打印
        /// </summary>
        public FrmCommonPrint(List<CustManage.Entity.CustDepoSitLedger> custDepoSitLedger, string reprint)
        {
            // List form of the deposit print: the printer test matches the single-record overload,
            // and the whole list is handed to doListStoragePrint.
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doListStoragePrint(custDepoSitLedger, reprint);
        }


        /// <summary>
        /// 挂单打印
        /// </summary>
        /// <param name="salesCommon"></param>
        public FrmCommonPrint(ItemManage.Entity.SalesCommonMaster salesCommon, string type, string reprint)
        {
            // Suspended-order print: type and reprint are strings passed to doSuspendPrint without
            // checks here.
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doSuspendPrint(salesCommon, type, reprint);
        }


        /// <summary>
        /// 摘要打印
        /// </summary>
        public FrmCommonPrint(List<CustManage.Entity.CustDepoSitLedger> custDepoSitLedgerList)
        {
            // Takes the same list type as the list deposit overload but has no reprint argument,
            // and that difference in signature is what routes the list to doReceivePrint.
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doReceivePrint(custDepoSitLedgerList);
        }

        /// <summary>
        /// 还款清单打印
        /// </summary>
        public FrmCommonPrint(List<CustManage.Entity.CustChargeAccountJson> custChargeAccountJsonList, decimal qkAmt, decimal thisAmt)
        {
            // Repayment list: qkAmt and thisAmt are forwarded untouched, and no totals are
            // computed from the list in this constructor.
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doRepaymentPrint(custChargeAccountJsonList, qkAmt, thisAmt);
        }

        /// <summary>
        /// 检查单打印
        /// </summary>
        /// <param name="cpd"></param>
        public FrmCommonPrint(CustManage.Entity.CustItemTimesLedger cpd,bool isRePrint,string actionType)
        {
            // Times-card ledger print: a null cpd returns before InitializeComponent.
            if (cpd == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // _rePrint is a form field set before dispatch, because the three times-card routines
            // below take no reprint argument.
            _rePrint = isRePrint;
            // actionType is matched as an exact string against three values; any other value,
            // including null, selects no routine, so the form is built and the printer checked but
            // nothing prints.
            if (actionType == "购买次卡")
            {
                doTimescardPrint(cpd);
            }
            else if (actionType == "次卡消费")
            {
                doTimescardPrintCKXF(cpd);
            }
            else if (actionType == "次卡退卡")
            {
                doTimescardPrintCKTK(cpd);
            }
        }
        /// <summary>
        /// 次卡打印
        /// </summary>
        /// <param name="cpd"></param>
        public FrmCommonPrint(CustManage.Entity.ShopCard cpd, bool isRePrint, string actionType)
        {
            // Shop-card purchase: actionType is accepted but not read in this constructor; only
            // doShopCardBuyPrint is called.
            if (cpd == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // As above, the reprint flag reaches doShopCardBuyPrint only through _rePrint.
            _rePrint = isRePrint;
            doShopCardBuyPrint(cpd);
        }
        /// <summary>
        /// 收支打印
        /// </summary>
        /// <param name="cpd"></param>
        public FrmCommonPrint(ItemManage.Entity.IncomeOutMaster cpd, bool isRePrint)
        {
            // Income and expense print calls the doTimescardPrint overload taking IncomeOutMaster,
            // which is chosen over the times-card one by parameter type.
            if (cpd == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;
            doTimescardPrint(cpd);
        }
        /// <summary>
        /// 暂存款打印
        /// </summary>
        /// <param name="salesNo"></param>
        /// <param name="custCode"></param>
        /// <param name="isRePrint"></param>
        public FrmCommonPrint(string salesNo,string custCode,decimal amt, bool isRePrint)
        {

            // salesNo is not checked; an empty custCode or an amount of zero or below returns
            // early, e.g. amt 0 prints nothing while amt 0.01 goes on.
            if (string.IsNullOrEmpty(custCode) || amt <= 0)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // Set only after the printer test passes, so a failed test leaves _rePrint at its
            // earlier value.
            _rePrint = isRePrint;
            doCustOpenSalesCashPrint(salesNo, custCode,amt);
        }

        /// <summary>
        /// 构造函数 退货小票打印
        /// </summary>
        /// <param name="salesMaster">主记录</param>
        /// <param name="salesDetailMaster">详细记录</param>
        public FrmCommonPrint(ItemManage.Entity.SalesHReturnMaster salesMaster, List<ItemManage.Entity.SalesDetailReturnMaser> salesDetailMaster, List<ItemManage.Entity.SalesPayMaster> salesPayMaster)
        {
            // Both the master and the detail list must be non-null; salesPayMaster may be null and
            // is passed on as given.
            if (salesMaster == null || salesDetailMaster == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }

            // PrintType is compared as the string "4"; that value routes to the command routine,
            // and any other value, including empty, goes to doReturnPrint.
            if (SysConfig.GetInstance().SysINIData.PrintType == "4")
            {
                // The command routine runs inside a using block over a new parameterless
                // FrmCommonPrint, which is disposed as soon as the call returns; the routine
                // itself is called on this instance.
                using (new FrmCommonPrint())
                 doReturnPrintCmdYKMYJ58(salesMaster, salesDetailMaster, salesPayMaster);
            }
            else
            {
                doReturnPrint(salesMaster, salesDetailMaster, salesPayMaster);
            }
        }


        /// <summary>
        /// 构造函数 退货小票打印
        /// </summary>
        /// <param name="salesMaster">主记录</param>
        /// <param name="salesDetailMaster">详细记录</param>
        public FrmCommonPrint(API.sales salesMaster, List<ItemManage.Entity.SalesDetailMaster> salesDetailMaster, List<API.salesPay> salesPayMaster, bool isRePrint, PrintInvoiceMaster PrintInvoiceURL = null)
        {
            // Reprint of a return from API records: PrintInvoiceURL defaults to null and, like
            // isRePrint, reaches only the branch where PrintType is not "4".
            if (salesMaster == null || salesDetailMaster == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }

            if (SysConfig.GetInstance().SysINIData.PrintType == "4")
            {
                // Same disposable wrapper as the return print above; isRePrint and PrintInvoiceURL
                // are not passed to this routine.
                using (new FrmCommonPrint())
                 doReturnPrintCmdYKMYJReprint58(salesMaster, salesDetailMaster, salesPayMaster);
            }
            else
            {
                doReturmReprint(salesMaster, salesDetailMaster, salesPayMaster, isRePrint, PrintInvoiceURL);
            }
        }

        /// <summary>
        /// 构造函数 小票打印
        /// </summary>
        /// <param name="salesMaster">主记录</param>
        /// <param name="salesDetailMaster">详细记录</param>
        public FrmCommonPrint(ItemManage.Entity.SalesHMaster salesMaster, List<ItemManage.Entity.SalesDetailMaster> salesDetailMaster, List<ItemManage.Entity.SalesPayMaster> salesPayMaster, bool isRePrint)
        {
            // Sales slip: the master and detail lists are required but the pay list is not;
            // isRePrint goes to doServiceSalesPrint as an argument.
            if (salesMaster == null || salesDetailMaster == null)
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doServiceSalesPrint(salesMaster, salesDetailMaster, salesPayMaster, isRePrint);
        }

        /// <summary>
        /// 整单查询打印
        /// </summary>
        /// <param name="dt"></param>
        public FrmCommonPrint(DataTable dt, string cateName)
        {
            // Only the empty string blocks cateName, so a null cateName passes this test; an empty
            // but non-null DataTable also passes.
            if (dt == null||cateName=="")
            {
                return;
            }
            InitializeComponent();

            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                print.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                if (!print.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // doQueryStockPrint receives the table and category name directly, with no reprint
            // flag set.
            doQueryStockPrint(dt, cateName);
        }

        //外卖打印
        public FrmCommonPrint(ItemManage.Entity.WaimaiMaster wm, bool isRePrint, List<ItemManage.Entity.WaimaiDetailMaster> listWm, string type, string payName, decimal payAmt)
        {
            // Takeout print: a null order header returns before InitializeComponent.
            if (wm == null)
            {
                return;
            }
            InitializeComponent();
            // printer is declared outside the using block because doTakeoutPrint below needs the
            // chosen name after the test document is disposed.
            string printer = string.Empty;
            //打印机为空
            using (PrintDocument print = new PrintDocument())
            {

                // For type "cgd", OrderChuDaPrinter wins unless it is empty or the literal "无";
                // otherwise, and for every other type, OrderPrinter is used, falling back to
                // SalePrinter when it is empty.
                if (type == "cgd")
                {
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.OrderChuDaPrinter) || SysConfig.GetInstance().SysINIData.OrderChuDaPrinter == "无")
                    {
                        // Example: OrderChuDaPrinter "无", OrderPrinter "" and SalePrinter "P1"
                        // give P1, while OrderPrinter "P2" would give P2.
                        printer = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.OrderPrinter) ? SysConfig.GetInstance().SysINIData.SalePrinter : SysConfig.GetInstance().SysINIData.OrderPrinter;
                    }
                    else
                    {
                        printer = SysConfig.GetInstance().SysINIData.OrderChuDaPrinter;
                    }
                }
                else
                {
                    printer = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.OrderPrinter) ? SysConfig.GetInstance().SysINIData.SalePrinter : SysConfig.GetInstance().SysINIData.OrderPrinter;
                }

                // Unlike the sale printer test in the other overloads, this only checks for an
                // empty name; IsValid is not consulted.
                if (string.IsNullOrEmpty(printer))
                {
                    DrasaRiaMessageBox.ShowMsg("请先前往参数设置-硬件设置中设置网店打印机！");
                    return;
                }

                print.PrinterSettings.PrinterName = printer;
                // An AutomaticReceipt value other than "1" only writes an error log entry, and
                // printing continues either way.
                if (SysConfig.GetInstance().SysINIData.AutomaticReceipt != "1")
                {
                    Log.SaveLogByError("自动接单:未开启自动接单设置");
                }
            }
            // The reprint flag goes through _rePrint because none of the three takeout routines
            // takes it as an argument.
            _rePrint = isRePrint;
            // Type "wd" takes the delivery routine, which gets the payment name and amount but not
            // the chosen printer; every other type, "cgd" included, goes to the takeout routines.
            if (type == "wd")//外送打印
            {
                doWDPrint(wm,listWm, payName, payAmt);
            }
            else
            {
                // WMPrintTypeDrive "1" selects the command routine, which also gets no printer
                // name; any other value uses doTakeoutPrint, the only routine here that is handed
                // the resolved printer.
                if (SysConfig.GetInstance().SysINIData.WMPrintTypeDrive == "1")
                {
                    doTakeoutPrintCmd(wm, listWm, type);
                }
                else
                {
                    doTakeoutPrint(wm, listWm, type,printer);
                }
            }
        }

     
    }
}
