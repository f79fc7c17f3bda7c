/*
 * Routes finished sales, takeaway orders, service tickets and cancelled-item lists to the right
 * printers, and runs the follow-up work that a checkout triggers: coupon push, member cashback,
 * picking, label and kitchen printing. Each entry point reads switches from SysConfig's INI data
 * and store info to choose a path. The sale then goes either to CommonSales, whose shared dt and
 * sales fields are filled before a FrmCommonPrint is built from them, or to PrintSalesByPrintData,
 * which reloads the sale by Id and drives FrmCommonPrint directly. Much of the work runs on
 * background threads or Task.Run, and static fields carry the sale from caller to worker. Failures
 * are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrasaRia.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Has only static members; the static fields declared between the methods hand a sale or
    /// customer from a caller to the background thread or task that prints it.
    /// </summary>
    public class CommonBasePrint
    {

        /// <summary>
        /// 打印单据
        /// </summary>
        public static void PrintSalesById(string salesId, DrasaRia.Common.SalesStatusEnum salesStatus, Device.Printer.PrintInvoiceMaster PrintInvoiceURL = null)
        {
            //赋值销售单ID
            CommonSales.GetInstance().PrintTicketId = salesId;
            // 是否开启新版批发单
            var IsOpenNewWholesalePrint = DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
            // PrintTicketId was stored on the CommonSales singleton above because the CommonSales
            // print methods used below take no sale argument. Three paths are tried in order: this
            // new-wholesale path for settled sales when the switch is exactly "1", then the A4 or
            // stylus path for settled sales, then the needle-print setting. Every branch inside
            // this block reaches the return below.
            if (!string.IsNullOrEmpty(IsOpenNewWholesalePrint) && IsOpenNewWholesalePrint == "1" && salesStatus == SalesStatusEnum.Settle)
            {
                // StoreSysCodeIsNull marks single-machine mode; the new wholesale format is
                // refused there, and the operator sees only the message and no ticket.
                if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    // PFXiaoPiao "1" forces the small-ticket layout even for the new wholesale
                    // switch: the sale is loaded by Id and printed by PrintSalesByPrintData
                    // instead of the CommonSales layout.
                    if ((DrasaRia.SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1"))
                    {
                        // 如果新版小票与老版小票用一份
                        var entity = DrasaRia.ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(salesId, false, 3);
                        // PrintSalesByPrintData takes an object, so it binds as a
                        // ParameterizedThreadStart; entity is passed to Start and cast back to
                        // SalesCommonMaster inside the thread.
                        System.Threading.Thread NewWholesaleThread = new System.Threading.Thread(PrintSalesByPrintData);
                        //设置 新版批发单 线程
                        NewWholesaleThread.IsBackground = true;
                        //启动 新版批发单 线程
                        NewWholesaleThread.Start(entity);
                        // 在打印完小票再关闭窗口，主要是打印小票是异步线程，如果不等待，后面的关闭会把还关闭
                        NewWholesaleThread.Join();
                    }
                    else
                    {
                        // 这个是通用小票打印格式
                        CommonSales.GetInstance().PrintWholeSalesTicketNew();
                        // dt and sales are read from the singleton right after
                        // PrintWholeSalesTicketNew, so the form prints whatever that call left
                        // there; a null dt skips printing.
                        if (CommonSales.GetInstance().dt != null)
                        {
                            // The invoice link is copied only when the caller supplied one and the
                            // shared sales object exists; without it the form receives sales
                            // unchanged.
                            if (PrintInvoiceURL != null && CommonSales.GetInstance().sales != null)
                            {
                                CommonSales.GetInstance().sales.InvoiceUrlData = PrintInvoiceURL.InvoiceUrl;
                            }
                            // The form is constructed and disposed at once with an empty body, so
                            // whatever printing it does happens in its constructor or Dispose and
                            // is finished before the method goes on.
                            using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                            {
                            }
                        }
                    }
                }
                else
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("单机模式不支持新版本批发单！");
                }
                // Leaving here keeps the A4 and needle branches below from handling the same
                // settled sale a second time.
                return;
            }
            //说明是新版A4打印 
            //1.只能是IsOpenNewWholesalePrint不等于1
            //2.销售单
            //3.要有打印机名称
            if (salesStatus == SalesStatusEnum.Settle && !string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.StylusOrA4Printer))
            {
                // Reached for settled sales with a named A4 or stylus printer when the new
                // wholesale switch is not "1"; the forced small-ticket option still takes
                // precedence over the common layout.
                if ((DrasaRia.SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1"))  //强制小票打印格式
                {
                    // This thread is not joined, so the method returns while PrintSalesTicket is
                    // still running; that method relies on the PrintTicketId set at the top.
                    System.Threading.Thread print = new System.Threading.Thread(CommonSales.GetInstance().PrintSalesTicket);
                    // As a background thread it does not keep the process alive, so a print still
                    // in progress when the application exits is cut off.
                    print.IsBackground = true;
                    print.Start();
                }
                else
                {
                    // 这个是通用小票打印格式
                    CommonSales.GetInstance().PrintWholeSalesTicketNew();
                    if (CommonSales.GetInstance().dt != null)
                    {
                        if (PrintInvoiceURL != null && CommonSales.GetInstance().sales != null)
                        {
                            CommonSales.GetInstance().sales.InvoiceUrlData = PrintInvoiceURL.InvoiceUrl;
                        }
                        using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                        {
                        }
                    }
                }
            }
            else
            {
                // Every other case ends here, including sales that are not settled:
                // SalesNeedlePrint "1" chooses a document layout, any other value the small
                // ticket.
                if (DrasaRia.SysConfig.GetInstance().SysINIData.SalesNeedlePrint == "1")//判断是否启用单据打印
                {
                    // The switch can still be "1" here only when the sale is not settled, because
                    // a settled sale with the switch on returned earlier; that case goes to the
                    // common layout instead of the old wholesale document.
                    if (IsOpenNewWholesalePrint != "1")  //排除新版本开关
                    {
                        // 打印销售单
                        System.Threading.Thread print = new System.Threading.Thread(CommonSales.GetInstance().PrintWholeSalesTicket);
                        // The old wholesale document prints on a background thread that is not
                        // joined.
                        print.IsBackground = true;
                        print.Start();
                    }
                    else
                    {
                        // 这个是通用小票打印格式
                        CommonSales.GetInstance().PrintWholeSalesTicketNew();
                        if (CommonSales.GetInstance().dt != null)
                        {
                            if (PrintInvoiceURL != null && CommonSales.GetInstance().sales != null)
                            {
                                CommonSales.GetInstance().sales.InvoiceUrlData = PrintInvoiceURL.InvoiceUrl;
                            }
                            using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Without needle printing the small ticket is printed on a background thread
                    // that is not joined.
                    System.Threading.Thread print = new System.Threading.Thread(CommonSales.GetInstance().PrintSalesTicket);
                    print.IsBackground = true;
                    print.Start();
                }
            }

        }

        /// <summary>
        /// Prints a sale already held in cloud form (API.sales plus detail lines) without looking
        /// it up by Id. With the forced small ticket, objCommon is what gets printed and
        /// salesMaster only decides whether printing happens; otherwise PrintWholeSalesNewYun
        /// prepares CommonSales.dt and sales from salesMaster and salesDetailMaster.
        /// </summary>
        public static void PrintWholeSalesYun(API.sales salesMaster, List<DrasaRia.ItemManage.Entity.SalesDetailMaster> salesDetailMaster, List<API.salesPay> lstSalesPay, DrasaRia.ItemManage.Entity.SalesCommonMaster objCommon)
        {
            if ((DrasaRia.SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1"))  //强制小票打印格式
            {
                if (salesMaster != null)
                {
                    // Join makes the caller wait for PrintSalesByPrintData, which reloads
                    // objCommon's sale by its header Id before printing.
                    System.Threading.Thread printsalesTicket = new System.Threading.Thread(PrintSalesByPrintData);
                    // 设置线程
                    printsalesTicket.IsBackground = true;
                    // 启动线程
                    printsalesTicket.Start(objCommon);
                    //具体任务交给线程
                    printsalesTicket.Join();
                }
            }
            else
            {
                if (salesMaster != null)
                {
                    CommonSales.GetInstance().PrintWholeSalesNewYun(salesMaster, salesDetailMaster);
                    if (CommonSales.GetInstance().dt != null)
                    {
                        // For a return sale (SalesType "R") returnIsRePrint is "1" only while the
                        // form below is built and disposed.
                        if (CommonSales.GetInstance().sales.SalesType == "R")
                        {
                            CommonSales.GetInstance().sales.returnIsRePrint = "1";
                        }
                        using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                        {
                        }
                        // Cleared after every print, returns or not, so the flag is not left on
                        // the shared CommonSales.sales for the next ticket.
                        CommonSales.GetInstance().sales.returnIsRePrint = "";
                    }
                }
            }
        }

        /// <summary>
        /// 打印单据BY Model
        /// </summary>
        public static void PrintSalesByModel(ItemManage.Entity.SalesCommonMaster objSalesMaster, SalesStatusEnum salesStatus, bool printSalesTicket, DrasaRia.CustManage.Entity.CustMaster SelectedCustomer, params string[] upperPrint)
        {
            //优惠券推送接口
            if (objSalesMaster != null && objSalesMaster.lstSalesPay != null && objSalesMaster.lstSalesPay.Count > 0)
            {
                // Runs the after-checkout steps for a sale held in memory, in this order: GWK
                // balance, coupon push, remembering the sale, receipt, picking, labels, kitchen,
                // member cashback. Receipt, label, kitchen and cashback run on Task.Run without
                // being awaited, so the method returns before they finish. Here only the first
                // payment line with PayCode "GWK" has its ttlscRemainAmt copied into SysConfig.
                var payItemFrist = objSalesMaster.lstSalesPay.FirstOrDefault(p => p.PayCode == "GWK");
                if (payItemFrist != null)
                {
                    SysConfig.GetInstance().ttlscRemainAmt = payItemFrist.ttlscRemainAmt;
                }
            }
            // The remark is null-coalesced and trimmed so the test below works on sales without a
            // remark; string.Contains is case-sensitive, so only the lowercase word "coupon"
            // triggers the push.
            string remark = (objSalesMaster.objSalesH.Remark ?? "").Trim();
            if (!string.IsNullOrEmpty(remark) && remark.Contains("coupon"))  //发送优惠
            {
                // NewDoCouponSend shows a waiting dialog and returns null on any failure; null and
                // an empty list both end in the zero-coupon log below.
                List<DrasaRia.ItemManage.Entity.CouponH> couponList = NewDoCouponSend(objSalesMaster);
                if (couponList != null && couponList.Count > 0)
                {
                    // Only coupons with posIsPrintCoupon equal to 1 are printed; for example 5
                    // returned coupons of which 3 are flagged log as 5, 3 printed and 2 not
                    // printed.
                    int couponCount = couponList.Where(p => p.posIsPrintCoupon == 1)?.ToList()?.Count ?? 0;
                    int noPrintCoupon = couponList.Count - couponCount;
                    TLog.Log.SaveLogByBusiness($"推送优惠券接口返回{couponList.Count}张优惠券,{couponCount}张打印,{noPrintCoupon}张不打印");

                    // Each flagged coupon gets its own form, built and disposed one after another
                    // on the caller's thread before the receipt step starts.
                    foreach (DrasaRia.ItemManage.Entity.CouponH couponData in couponList.Where(p => p.posIsPrintCoupon == 1))
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(couponData)) { }
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness($"推送优惠券接口/api/posCouponh/handleSendCoupons,返回0张优惠券");
                }
            }
            // 写上次保留3笔已完成的交易
            if (upperPrint.Length == 0 || upperPrint[0] != "1")
            {
                // The sale is stored as the last one unless the first extra argument is "1". For
                // example a call with no extra arguments overwrites these four fields, while the
                // same call with "1" appended leaves the previously stored sale in place.
                DrasaRia.SysConfig.GetInstance().upperSalesCommon = objSalesMaster;
                DrasaRia.SysConfig.GetInstance().upperSalesStatus = salesStatus;
                DrasaRia.SysConfig.GetInstance().upperSalesTicket = true;
                DrasaRia.SysConfig.GetInstance().upperSelectedCustomer = SelectedCustomer;
            }
            // printSalesTicket false skips only the receipt; picking, labels, kitchen print and
            // cashback below still run.
            if (printSalesTicket)
            {
                // The task is not awaited, so the caller continues at once and any exception
                // inside it is not seen by the caller. ConfigureAwait on a task nobody awaits has
                // no effect.
                Task.Run(() => // 打印单据，这个是自己电脑就都不用再取数据了
                {
                    // 是否开启新版批发单
                    var IsOpenNewWholesalePrint = DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                    // Set inside the task just before the CommonSales calls that read it, since
                    // those methods take no sale argument.
                    CommonSales.GetInstance().PrintTicketId = objSalesMaster.objSalesH.Id;
                    // Same decision order as PrintSalesById, but the sale object is passed in
                    // instead of loaded by Id, no invoice link is attached, and every print runs
                    // synchronously inside this task.
                    if (!string.IsNullOrEmpty(IsOpenNewWholesalePrint) && IsOpenNewWholesalePrint == "1" && salesStatus == SalesStatusEnum.Settle)
                    {
                        if ((DrasaRia.SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1"))
                        {
                            // 如果新版小票与老版小票用一份
                            PrintSalesByPrintData(objSalesMaster);
                        }
                        else
                        {
                            // 这个是通用小票打印格式
                            CommonSales.GetInstance().PrintWholeSalesTicketNew();
                            if (CommonSales.GetInstance().dt != null)
                            {
                                using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                {
                                }
                            }
                        }
                    }
                    else if (salesStatus == SalesStatusEnum.Settle && !string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.StylusOrA4Printer))
                    {
                        //说明是新版A4打印 
                        //1.只能是IsOpenNewWholesalePrint不等于1
                        //2.销售单
                        //3.要有打印机名称

                        if ((DrasaRia.SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1"))  //强制小票打印格式
                        {
                            // PrintSalesByPrintData still reloads the sale from the database by
                            // Id, so the in-memory object supplies the Id and receives the table
                            // fields only.
                            PrintSalesByPrintData(objSalesMaster);
                        }
                        else
                        {
                            // Unlike PrintSalesById, this common-layout A4 path checks
                            // single-machine mode; there PrintWholeSalesTicket prints the document
                            // and the task ends.
                            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)  // 单机模式不支持网络版本的数据加载
                            {
                                // The sale is settled and the new wholesale switch is not "1" at
                                // this point, because the first branch would have taken any other
                                // combination.
                                if (IsOpenNewWholesalePrint != "1")  //排除新版本开关
                                {
                                    // 打印销售单
                                    CommonSales.GetInstance().PrintWholeSalesTicket();
                                }
                                else
                                {
                                    // 这个是通用小票打印格式
                                    CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                    if (CommonSales.GetInstance().dt != null)
                                    {
                                        using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                CommonSales.GetInstance().PrintWholeSalesTicket();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Covers unsettled sales and settled sales without an A4 printer;
                        // SalesNeedlePrint "1" picks the document layouts, anything else the small
                        // ticket.
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.SalesNeedlePrint == "1")//判断是否启用单据打印
                        {
                            // As in PrintSalesById, the switch is "1" here only for a sale that is
                            // not settled.
                            if (IsOpenNewWholesalePrint != "1")  //排除新版本开关
                            {
                                // 打印销售单
                                CommonSales.GetInstance().PrintWholeSalesTicket();
                            }
                            else
                            {
                                // 这个是通用小票打印格式
                                CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                if (CommonSales.GetInstance().dt != null)
                                {
                                    using (FrmCommonPrint print = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            //打印 3,4,5
                            PrintSalesByPrintData(objSalesMaster);
                        }
                    }
                }).ConfigureAwait(false);
            }
            // Picking print runs synchronously on the caller's thread; currSales is set first
            // because doPrintWeights takes no argument and reads that property.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.SalesPrintPicking == "1")  // 是否启用分拣打印
            {
                currSales = objSalesMaster;
                doPrintWeights();
            }
            // Label printing starts on its own task, in parallel with the receipt task, and
            // receives the same in-memory sale.
            Task.Run(() => // 打印标签
            {
                PrintSalesLabel(objSalesMaster);
            }).ConfigureAwait(false);

            //判断打印厨打
            bool isKitPrint = false;
            // Trade type "1" or "fs", compared case-insensitively, enables kitchen print only when
            // BaseKitCook is "1". For example TradeType "FS" with BaseKitCook "0" gives false
            // here.
            if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "1",true)==0 || string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0)
            {
                isKitPrint = (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook == "1") ? true : false;
            }
            // BasePayKitPrint "1" forces kitchen print for trade types "HP", "kc" and "sv" in any
            // case, whatever BaseKitCook says; for example TradeType "KC" with BasePayKitPrint "1"
            // gives true.
            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BasePayKitPrint == "1")
            {
                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "HP", true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "kc", true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    isKitPrint = true;
                }
            }
            if (isKitPrint)
            {
                // PrintCdBySalesId reloads the sale by Id from the database rather than using the
                // in-memory object.
                Task.Run(() => // 打印厨打  主要是打印线程是异步，不等待打印厨打就调用下面方法
                {
                    CommonBasePrint.PrintCdBySalesId(objSalesMaster.objSalesH.Id);
                }).ConfigureAwait(false);
            }

            //  会员消费满额返现
            if (SysConfig.GetInstance().CustOpenSalesCash == "1" && SelectedCustomer != null)
            {
                // Fixed-amount cashback rules, each with a RechageValue threshold.
                List<API.CustreChargeAct> custreChargeActByFixed = null;  //固定充值配置
                // Rate-based cashback rules; no threshold is checked for these before the server
                // call.
                List<API.CustreChargeAct> custreChargeActByRate = null;   //比例充值配置
                // Number of fixed rules whose threshold the sale's paid amount reaches; stays 0
                // when no rules are configured.
                int SalesAmtGtCharge = 0;
                if (SysConfig.GetInstance().custreChargeAct != null && SysConfig.GetInstance().custreChargeAct.Count > 0)
                {
                    // Rules are split by returnValueByRate: 0 fixed, 1 rate; a rule with any other
                    // value falls in neither list and cannot trigger cashback.
                    custreChargeActByFixed = SysConfig.GetInstance().custreChargeAct.Where(p => p.returnValueByRate == 0)?.ToList() ?? null;// 不按比例返现
                    custreChargeActByRate = SysConfig.GetInstance().custreChargeAct.Where(p => p.returnValueByRate == 1)?.ToList() ?? null;// 按比例返现
                    decimal salesAmt = default(decimal);
                    if (objSalesMaster != null && objSalesMaster.objSalesH != null)
                    {
                        // The comparison uses PayAmt, the amount actually received, not a
                        // pre-discount total.
                        salesAmt = objSalesMaster.objSalesH.PayAmt;// 实收
                    }
                    if (custreChargeActByFixed != null && custreChargeActByFixed.Count > 0)
                    {
                        // Counts fixed rules met by the sale; for example thresholds 100 and 200
                        // with PayAmt 150 give 1, and PayAmt 99 gives 0.
                        SalesAmtGtCharge = custreChargeActByFixed.Where(p => salesAmt >= p.RechageValue)?.ToList()?.Count ?? 0;// 订单实收金额大于等于固定充值返现门槛的条数
                    }
                }
                if (objSalesMaster != null && objSalesMaster.objSalesH != null)
                {
                    // Cashback is requested when at least one fixed threshold is met or any rate
                    // rule exists; the server decides the actual amount.
                    if (SalesAmtGtCharge > 0 || (custreChargeActByRate != null && custreChargeActByRate.Count > 0))
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness("收款执行会员消费满额返现.");
                        // The customer and the sale are handed over through static fields. The
                        // task sets and reads them under a lock, so each run sees its own sale.
                        Task.Run(() =>
                        {
                            // The lock makes setting the two static fields and running
                            // PrintCustSalesCash one unit, so a second sale's task waits instead
                            // of replacing the fields mid-run.
                            lock (lockCoupon)
                            {
                                custCashSelectedCustomer = SelectedCustomer;
                                custCashSalesMaster = objSalesMaster;
                                // Runs on a thread-pool thread, yet may show a waiting dialog
                                // during upload and print a cashback voucher.
                                PrintCustSalesCash();
                            }
                        }).ConfigureAwait(false);
                    }
                }
            }
        }
        /// <summary>
        /// Shared by every cashback task; held for the whole PrintCustSalesCash run.
        /// </summary>
        private static readonly Object lockCoupon = new Object();
        /// <summary>
        /// Customer for the cashback run in progress; written only under lockCoupon.
        /// </summary>
        private static DrasaRia.CustManage.Entity.CustMaster custCashSelectedCustomer = null;
        /// <summary>
        /// Sale for the cashback run in progress; written only under lockCoupon.
        /// </summary>
        private static DrasaRia.ItemManage.Entity.SalesCommonMaster custCashSalesMaster = null;
        /// <summary>
        /// 会员消费满额返现
        /// </summary>
        public static void PrintCustSalesCash()
        {
            // Requests member cashback for the sale and customer in the static fields set under
            // lockCoupon, then on success stores the returned recharge ledger locally, tags the
            // sale's remark, writes a handover line and uploads the sales header when online, and
            // prints a cashback voucher. Any exception is caught and logged, so callers never see
            // a failure.
            try
            {
                DrasaRia.ResultModel<DrasaRia.CustManage.Entity.CustReturnData> rm = null;
                //店id
                string storeId = SysConfig.GetInstance().G_StoreInfo.Id;
                //会员id
                string CustId = "";
                // With no customer set, CustId stays an empty string and is still sent to the
                // server.
                if (custCashSelectedCustomer != null)
                {
                    CustId = custCashSelectedCustomer.id;
                }
                // 销售单号
                string salesNo = "";//销售单号
                // salesNo and the amount below stay empty and zero when no sale is set.
                if (custCashSalesMaster != null)
                {
                    salesNo = custCashSalesMaster.objSalesH.SalesNo;
                }
                // 充值金额
                decimal salesTTLAmt = default(decimal);//总金额
                if (custCashSalesMaster != null)
                {
                    salesTTLAmt = custCashSalesMaster.objSalesH.PayAmt;
                }
                string iscash = "0";//收银端存储为0,退货全额存储为1
                string cashierId = SysConfig.GetInstance().G_LoginStaff.Id;//收银员ID
                // Every payment line is sent with its code and amount; an empty list is sent when
                // the sale has no payments.
                List<CustManage.BLL.FXPayInfo> listFXPayInfo = new List<CustManage.BLL.FXPayInfo>();
                if (custCashSalesMaster != null && custCashSalesMaster.lstSalesPay != null && custCashSalesMaster.lstSalesPay.Count > 0)
                {
                    foreach (var payItem in custCashSalesMaster.lstSalesPay)
                    {
                        CustManage.BLL.FXPayInfo payInfo = new CustManage.BLL.FXPayInfo();
                        payInfo.payCode = payItem.PayCode;//支付方式编码
                        payInfo.payAmt = payItem.PayAmt;//支付金额
                        listFXPayInfo.Add(payInfo);
                    }
                }
                if (listFXPayInfo != null && listFXPayInfo.Count > 0)
                {
                    // The sum is only compared, never sent as the amount: for example PayAmt 100
                    // with payments 60 and 30 logs a mismatch of 100 against 90 and still requests
                    // cashback on 100.
                    decimal ttlPayAmt = listFXPayInfo.Sum(p => p.payAmt);// 计算总付款金额

                    if (salesTTLAmt != ttlPayAmt)
                    {
                        DrasaRia.TLog.Log.SaveLogByError($"会员消费满额返现:主单({salesNo})支付金额({salesTTLAmt})与支付列表总金额({ttlPayAmt})不相等");
                    }
                }

                // 新建充值流水，增加余额，增加充值记录
                rm = CustManage.BLL.CustomerBLL.GetInstance().DoCustOpenSalesCash(
                    storeId,
                    CustId,
                    salesNo,
                    salesTTLAmt,
                    iscash,
                    cashierId,
                    listFXPayInfo);
                // On failure the most specific text is logged: the server's msg first, then
                // ErrorMessage, then a generic line; nothing is stored locally.
                if (!rm.IsSuccess)
                {
                    if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.Data.msg);
                    }
                    else if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.ErrorMessage);
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现失败");
                    }
                    return;
                }
                //接口调用OK
                if (rm.Data.code.Equals("0"))
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness("会员消费满额返现成功!");
                    // Code "0" means the server accepted the request; data is a JSON string whose
                    // posCustrechargeledger property holds the ledger, which is turned back into a
                    // string and parsed into CustRechargeLedgerMaster.
                    JObject obj = (JObject)JsonConvert.DeserializeObject(rm.Data.data);
                    string result = obj["posCustrechargeledger"].ToString();
                    var _model = new JsonFile<DrasaRia.CustManage.Entity.CustRechargeLedgerMaster>();
                    // 接口返回反序列化
                    DrasaRia.CustManage.Entity.CustRechargeLedgerMaster CustRechargeLedger = _model.GetInstanceByStr(result);

                    if (CustRechargeLedger != null)
                    {
                        // Marked as uploaded and tied to the current shift through HandoverHId
                        // before it is written to the local database.
                        CustRechargeLedger.isUpload = 1; // 上传情况
                        CustRechargeLedger.handoverId = SysConfig.GetInstance().HandoverHId;
                    }
                    // AddCommand builds the insert and CustNewRecharge executes it; on failure the
                    // ledger remark gets a suffix that is logged, and the sale remark, handover
                    // and upload steps are skipped.
                    if (!DrasaRia.CustManage.BLL.CustRechargeLedgerBLL.GetInstance().CustNewRecharge(DrasaRia.CustManage.BLL.CustRechargeLedgerBLL.GetInstance().AddCommand(CustRechargeLedger)))
                    {
                        CustRechargeLedger.remark += ",写入本地流水失败";
                        DrasaRia.TLog.Log.SaveLogByError(CustRechargeLedger.remark);
                    }
                    else
                    {
                        // The sale's header row is re-read so the tag is appended to the remark
                        // now stored in the database, not to the in-memory one.
                        if (custCashSalesMaster != null && custCashSalesMaster.objSalesH != null && !string.IsNullOrEmpty(custCashSalesMaster.objSalesH.SalesNo))
                        {
                            //修改主单备注
                            string oldRemark = "";
                            //获取主单备注
                            var ds = DrasaRia.ItemManage.BLL.SalesPayBLL.GetInstance().GetRemark(custCashSalesMaster.objSalesH.Id);
                            if (ds != null && ds.Tables[0].Rows.Count > 0)
                            {
                                oldRemark = ds.Tables[0].Rows[0]["Remark"].ToString();
                            }
                            List<DrasaRia.TData.DBSQLCommand> list = new List<DrasaRia.TData.DBSQLCommand>();
                            DrasaRia.ItemManage.Entity.SalesHMaster sh = new DrasaRia.ItemManage.Entity.SalesHMaster();
                            sh.SalesNo = custCashSalesMaster.objSalesH.SalesNo;
                            sh.Id = custCashSalesMaster.objSalesH.Id;
                            // For example a stored remark "A" becomes "A;会员消费满额返现"; an empty
                            // remark becomes the tag alone.
                            if (!string.IsNullOrEmpty(oldRemark))
                            {
                                sh.Remark = oldRemark + ";会员消费满额返现";
                            }
                            else
                            {
                                sh.Remark = "会员消费满额返现";
                            }
                            // Only SalesNo, Id and Remark are filled on this header object, and
                            // the command built from it is the only one in the transaction.
                            list.Add(DrasaRia.ItemManage.BLL.SalesHBLL.GetInstance().UpdateSalesHRemarkUpload(sh));
                            //支持云模式
                            if (DrasaRia.Common.CommonParam.GetInstance().YunVersionData)
                            {
                                string connectionStringSales;
                                DrasaRia.Common.Utils.GetDefaultSalesConnect(out connectionStringSales);
                                // Cloud mode writes through the sales database helper, the other
                                // mode through the general helper; rm.IsSuccess is reused to carry
                                // the transaction result.
                                rm.IsSuccess = DrasaRia.TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
                            }
                            else
                            {
                                rm.IsSuccess = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
                            }
                            if (rm.IsSuccess)
                            {
                                // When shifts are in use the recharge also becomes a handover
                                // line, written through the general SQL helper in both modes; the
                                // result is only logged.
                                if (DrasaRia.Common.CommonParam.GetInstance().NeedHandover) //是否启用交班
                                {
                                    List<DrasaRia.TData.DBSQLCommand> handoverCmds = new List<DrasaRia.TData.DBSQLCommand>();
                                    var model = GetHandoverDetail(CustRechargeLedger);
                                    handoverCmds.Add(DrasaRia.SysManage.BLL.HandoverDetailBLL.GetInstance().Add(model));
                                    bool handoverSaved = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(handoverCmds);
                                    TLog.Log.SaveLogByBusiness($"会员消费满额返现{model.DocNo}写入交班明细{handoverSaved}");
                                }
                                if (DrasaRia.SysConfig.IsNetworkOnline)//网络状态为联网
                                {
                                    // UploadStoreSalesH shows a modal waiting dialog, so this
                                    // thread waits until the upload finishes or the dialog ends.
                                    string strMsg = UploadStoreSalesH();
                                    if (!string.IsNullOrEmpty(strMsg) && strMsg.Equals("上传成功"))
                                    {
                                        DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},会员消费满额返现上传销售单成功", DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffName));
                                    }
                                }
                            }
                            else
                            {
                                DrasaRia.TLog.Log.SaveLogByError("消费满额返现:更新销售主单备注失败!");
                            }
                        }
                        else
                        {
                            DrasaRia.TLog.Log.SaveLogByError("消费满额返现:custCashSalesMaster.objSalesH入参主单信息为空!");
                        }
                    }
                    //满额返现券打印
                    if (CustRechargeLedger != null && !string.IsNullOrEmpty(CustRechargeLedger.custCode) && CustRechargeLedger.freeAmt > 0)
                    {
                        // Printed whenever the ledger has a member code and a positive free
                        // amount, even if writing the local ledger failed above.
                        string CustCode = CustRechargeLedger.custCode;// 会员号
                        decimal freeAmt = CustRechargeLedger.freeAmt;// 返现金额
                        using (FrmCommonPrint frm = new FrmCommonPrint(salesNo, CustCode, freeAmt, false))
                        {
                        }
                    }
                }
                //接口返回失败
                else
                {
                    // Codes "1" and any other non-"0" code are logged the same way: server msg,
                    // then ErrorMessage, then a generic line.
                    if (rm.Data.code.Equals("1"))
                    {
                        if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.Data.msg);
                        }
                        else if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.ErrorMessage);
                        }
                        else
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现失败");
                        }
                    }
                    else
                    {
                        if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.Data.msg);
                        }
                        else if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现:" + rm.ErrorMessage);
                        }
                        else
                        {
                            DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现失败");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches everything in the method, including failures while parsing the server's
                // JSON and while printing.
                DrasaRia.TLog.Log.SaveLogByError("会员消费满额返现失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Maps a recharge ledger to a handover detail line, or returns null for a null ledger.
        /// DocAmt and PayAmt both take rechargeAmt, TAType is fixed to "A", and shift code, shift
        /// Id, store name and creation time come from the current SysConfig, not from the ledger.
        /// </summary>
        private static DrasaRia.SysManage.Entity.HandoverDetailMater GetHandoverDetail(DrasaRia.CustManage.Entity.CustRechargeLedgerMaster custRechargeLedger)
        {
            if (custRechargeLedger != null)
            {
                DrasaRia.SysManage.Entity.HandoverDetailMater handoverD = new DrasaRia.SysManage.Entity.HandoverDetailMater()
                {
                    Id = DrasaRia.Common.Utils.GuidToStringID(),
                    DocNo = custRechargeLedger.rechargeNo,
                    DocType = custRechargeLedger.rechargeType,
                    TAType = "A",
                    DocId = custRechargeLedger.id,
                    PayDate = custRechargeLedger.rechargeDate,
                    PayAmt = custRechargeLedger.rechargeAmt,
                    PayCode = custRechargeLedger.payCode,
                    PayName = custRechargeLedger.payName,
                    PayTime = custRechargeLedger.createdTime,
                    DocAmt = custRechargeLedger.rechargeAmt,
                    HandoverCode = DrasaRia.SysConfig.GetInstance().HandoverCode,
                    HandoverId = DrasaRia.SysConfig.GetInstance().HandoverHId,
                    POSId = custRechargeLedger.posId,
                    StoreId = custRechargeLedger.storeId,
                    StoreName = DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreName,
                    CreatedBy = custRechargeLedger.cashierId,
                    CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString,
                };
                return handoverD;
            }
            return null;
        }

        //上传销售到网店
        private static string UploadStoreSalesH()
        {
            // Uploads the POS_SalesH table behind a modal waiting dialog and returns a status
            // text. The FrmWaiting Message, when set, replaces the upload's own result.
            string message = "";
            var lstTab = new List<string>() { "POS_SalesH" };
            DrasaRia.FrmWaiting frm = new DrasaRia.FrmWaiting((object obj, EventArgs args) =>
            {
                message = DrasaRia.API.DataSwap.GetInstance().UploadCustData(lstTab);
            }, 2 * 60, "正在上传销售数据,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.TopMost = true;//窗口置顶
            frm.ShowDialog();
            if (!string.IsNullOrEmpty(frm.Message))
            {
                message = frm.Message;
            }
            // An empty result or any text containing "成功" is normalized to "上传成功", which the
            // caller checks; for example a result of "网络超时" is returned unchanged.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        /// <summary>
        /// 打印厨打
        /// </summary>
        public static void PrintCdBySalesId(object objSalesId)
        {
            // Loads the sale by Id and sends it to the kitchen printer. The object parameter is
            // cast directly to string, so a non-string argument throws InvalidCastException; a
            // null or empty Id returns without printing.
            string salesId = (string)objSalesId;
            if (string.IsNullOrEmpty(salesId))
            {
                return;
            }
            // 通用打印
            using (var dal = new FrmCommonPrint())
            {
                // QtyNumber from the base parameters is passed as the third argument of the load.
                var objSalesMaster = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(salesId, true, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                if (objSalesMaster.lstSalesHExt != null && objSalesMaster.lstSalesHExt.Count > 0 && objSalesMaster.objSalesH != null)
                {
                    // Table code, table name and person count come from the first extension row
                    // only; sales without extension rows print without them.
                    objSalesMaster.objSalesH.tableNo = objSalesMaster.lstSalesHExt[0].tableCode;
                    objSalesMaster.objSalesH.tableName = objSalesMaster.lstSalesHExt[0].tableName;
                    // A null personNum on the extension row stays null; otherwise it is converted
                    // to decimal.
                    objSalesMaster.objSalesH.personNum = objSalesMaster.lstSalesHExt[0].personNum == null ? null : (decimal)objSalesMaster.lstSalesHExt[0].personNum;
                }
                dal.doPrintKitchen(objSalesMaster);
            }
        }

        /// <summary>
        /// 打印单据
        /// </summary>
        private static void PrintSalesByPrintData(object printData)
        {
            // Reloads the sale by header Id and prints it in the layout chosen by PrintType,
            // optionally adding an invoice link, discount markers and a text overlay. The object
            // parameter lets it serve as a thread start; any exception is logged, never rethrown.
            DrasaRia.ItemManage.Entity.SalesCommonMaster objSalesMaster = (DrasaRia.ItemManage.Entity.SalesCommonMaster)printData;
            try
            {
                if (objSalesMaster != null && objSalesMaster.objSalesH != null)
                {
                    // Reloaded with details so the print reflects what is stored in the database.
                    var objSalesMasterPrint = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(objSalesMaster.objSalesH.Id, true, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    if (objSalesMasterPrint != null && objSalesMasterPrint.objSalesH != null)
                    {
                        // Table fields are copied onto the caller's object, which the caller still
                        // holds; the next line then switches to the reloaded sale for printing.
                        objSalesMaster.objSalesH.tableNo = objSalesMasterPrint.objSalesH.tableNo;
                        objSalesMaster.objSalesH.tableName = objSalesMasterPrint.objSalesH.tableName;
                        objSalesMaster.objSalesH.personNum = objSalesMasterPrint.objSalesH.personNum;
                    }
                    // From here on the reloaded sale is used; if the reload returned null, the
                    // exception is caught and logged below.
                    objSalesMaster = objSalesMasterPrint;
                    Device.Printer.PrintInvoiceMaster PrintInvoiceURL = null;
                    // The invoice link is built only for sales of type "S" when IsPrintSaleCode is
                    // on and an invoice configuration exists.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsPrintSaleCode && objSalesMaster.objSalesH.SalesType == "S" && DrasaRia.SysConfig.GetInstance().InvoiceConfig != null)
                    {
                        PrintInvoiceURL = new Device.Printer.PrintInvoiceMaster();
                        // The URL appends fixed query values, the store's StoreSysCode and the
                        // sale number to HttpPrintInvoiceURL.
                        string getInvoiceInfo = DrasaRia.API.APICommonData.GetInstance().HttpPrintInvoiceURL + "?osc=CSY&ssc=" + DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "&salesNo=" + objSalesMaster.objSalesH.SalesNo + "&ch=CSY";
                        PrintInvoiceURL.InvoiceUrl = getInvoiceInfo;
                        PrintInvoiceURL.Salesid = objSalesMaster.objSalesH.Id;
                    }

                    // With IsDisplayDiscount and SalesMode on, discounted lines get a "【惠】" prefix
                    // and ".." markers are removed from Define3.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsDisplayDiscount && DrasaRia.SysConfig.GetInstance().SalesMode)
                    {
                        objSalesMaster.lstSalesDetail.ForEach(p =>
                        {
                            // 菜品优惠
                            if (p.SingleTTLDiscAmt != 0)
                            {
                                // Lines with their own discount (SingleTTLDiscAmt not 0) are
                                // always prefixed; lines discounted only by a whole-order discount
                                // are handled in the else branch.
                                p.ItemName = "【惠】" + p.ItemName;
                                // 终止菜品下面第二个优惠打印
                                if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                {
                                    p.Define3 = p.Define3.Replace("..", "");
                                }
                            }
                            else
                            {
                                // 整单优惠
                                if (p.FullOrderTTLDiscAmt != 0)
                                {
                                    if (!string.IsNullOrEmpty(p.Define3) && !p.Define3.Contains(".."))
                                    {
                                        p.ItemName = "【惠】" + p.ItemName;
                                    }
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                    if (string.IsNullOrEmpty(p.Define3) || (!string.IsNullOrEmpty(p.Define3) && !p.Define3.Contains("..")))
                                        p.ItemName = "【惠】" + p.ItemName;
                                }
                                else
                                {
                                    // 终止菜品下面第二个优惠打印
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                }
                            }
                        });
                    }
                    using (FrmCommonPrint frm = new FrmCommonPrint())
                    {
                        // PrintType "1" or "2" uses the command printer, "3" and "4" two
                        // fixed-model layouts, and any other value the default print.
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintType == "1" || DrasaRia.SysConfig.GetInstance().SysINIData.PrintType == "2")
                        {
                            frm.doSalesPrintCmd(objSalesMaster);
                        }
                        else if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintType == "3")
                        {
                            frm.doSalesPrintCmdYK80(objSalesMaster, "3");
                        }
                        else if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintType == "4")
                        {
                            frm.doSalesPrintCmdYKMYJ58(objSalesMaster, false);
                        }
                        else
                        {
                            // Only the default layout receives the invoice link; the other three
                            // ignore it.
                            frm.doSalesPrint(objSalesMaster, PrintInvoiceURL);
                        }

                        //覆盖字符
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                        {
                            // OSDstr is read from the form after printing, so it holds the text
                            // the print just produced.
                            string OSDstr = frm.OSDstr;
                            string strOverlayIp = DrasaRia.SysConfig.GetInstance().SysINIData.StrOverlayIp;
                            string strOverlayPort = DrasaRia.SysConfig.GetInstance().SysINIData.StrOverlayPort;
                            StringBuilder strOSDstr = new StringBuilder();
                            // StrOverlayType "1" sends nothing and logs an empty string; other
                            // values send each CRLF-separated line separately.
                            if (DrasaRia.SysConfig.GetInstance().SysINIData.StrOverlayType != "1")
                            {
                                foreach (string str in System.Text.RegularExpressions.Regex.Split(OSDstr, "\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                {
                                    DrasaRia.Common.DrasaRiaBarCode.OSDStrOverlay.OSDText(strOverlayIp, strOverlayPort, str);     //（回车不补长，打印回车+）
                                    strOSDstr.Append(str);
                                }
                            }
                            // The lines are logged concatenated without their line breaks.
                            DrasaRia.TLog.Log.SaveLogByBusiness(strOSDstr.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers load, discount marking, printing and overlay sending alike.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("打印错误 PrintSalesByPrintData：{0}.", ex.Message));
            }

        }

        /// <summary>
        /// Prints item labels for a sale. A configured JZGD template prints one label from the
        /// first line; trade types HP and kc reload the sale and merge label fields before
        /// printing; other trade types print the given lines as they are.
        /// </summary>
        private static void PrintSalesLabel(object printData)
        {
            // Cleared on every call and set to "1" only in the JZGD branch, so it reflects the
            // latest label print.
            SysConfig.GetInstance().SalesPrintGDJZLabel = "";
            //标签打印
            DrasaRia.ItemManage.Entity.SalesCommonMaster objSalesMaster = (DrasaRia.ItemManage.Entity.SalesCommonMaster)printData;
            if (objSalesMaster != null)
            {
                // The template name "无" counts as not configured, the same as an empty value.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.JZGDLabel) && SysConfig.GetInstance().SysINIData.JZGDLabel != "无")
                {
                    SysConfig.GetInstance().SalesPrintGDJZLabel = "1";

                    //过滤数据
                    List<ItemManage.Entity.SalesDetailMaster> list = Common.CommonClone.ObjClone<List<ItemManage.Entity.SalesDetailMaster>>.DeepClone(objSalesMaster.lstSalesDetail);
                    //第一笔订单字节流共用，所以不影响
                    if (list != null && list.Count > 1)
                    {
                        // The deep clone leaves the sale's own list untouched; for example 4 lines
                        // become RemoveRange(1, 3), leaving 1.
                        list.RemoveRange(1, list.Count - 1);
                    }

                    DrasaRia.CommonLablePrint.PrintRLItemLabelTep(list);
                    // Returns here, so the general PrintSalesLabel call at the end never runs for
                    // the JZGD template.
                    return;
                }
                else if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "HP", true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "kc", true) == 0)
                {
                    // 按照销售单子表明细打印
                    var lstSalesDetail = objSalesMaster.lstSalesDetail;
                    // Production date, validity days, component, grade and plus material are
                    // captured per line id before the reload.
                    var listSalesLabelItem = new List<SalesLabelItem>();
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                    {
                        foreach (var s in lstSalesDetail)
                        {
                            var entity = new SalesLabelItem();
                            entity.id = s.id;
                            entity.ProductionDate = s.ProductionDate;
                            entity.ValidityDays = s.ValidityDays;
                            entity.Component = s.Component;
                            entity.Grade = s.Grade;
                            entity.PlusMaterial = s.PlusMaterial;
                            listSalesLabelItem.Add(entity);
                        }
                    }
                    //标签处理：重新查询销售单数据，处理标签数据字段
                    objSalesMaster = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(objSalesMaster.objSalesH.Id, true, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    // The reload replaces the lines with database copies; the captured label
                    // fields are written back onto the line with the same id, so the in-memory
                    // values win.
                    if (listSalesLabelItem != null && listSalesLabelItem.Count > 0 && objSalesMaster != null && objSalesMaster.lstSalesDetail != null && objSalesMaster.lstSalesDetail.Count > 0)
                    {
                        for (int i = 0; i < listSalesLabelItem.Count; i++)
                        {
                            string lineId = listSalesLabelItem[i].id;
                            for (int j = 0; j < objSalesMaster.lstSalesDetail.Count; j++)
                            {
                                if (lineId == objSalesMaster.lstSalesDetail[j].id)//行ID相同
                                {
                                    objSalesMaster.lstSalesDetail[j].ProductionDate = listSalesLabelItem[i].ProductionDate;
                                    objSalesMaster.lstSalesDetail[j].ValidityDays = listSalesLabelItem[i].ValidityDays;
                                    objSalesMaster.lstSalesDetail[j].Component = listSalesLabelItem[i].Component;
                                    objSalesMaster.lstSalesDetail[j].Grade = listSalesLabelItem[i].Grade;
                                    objSalesMaster.lstSalesDetail[j].PlusMaterial = listSalesLabelItem[i].PlusMaterial;
                                    // Only the first reloaded line with a matching id receives the
                                    // fields.
                                    break;
                                }
                            }
                        }
                    }
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0 && objSalesMaster != null && objSalesMaster.lstSalesDetail != null && objSalesMaster.lstSalesDetail.Count > 0)
                    {
                        for (int i = 0; i < objSalesMaster.lstSalesDetail.Count; i++)
                        {
                            string lineId = objSalesMaster.lstSalesDetail[i].id;
                            // Addition lists are taken from the original lines by id; reloaded
                            // lines without a match keep what the reload gave them.
                            var temp = lstSalesDetail.FirstOrDefault(p => p.id == lineId);
                            if (temp != null)
                            {
                                objSalesMaster.lstSalesDetail[i].LstAdditionSales = temp.LstAdditionSales;
                            }
                        }
                    }
                }
                // For trade types other than HP and kc this prints the caller's lines without any
                // reload.
                DrasaRia.CommonLablePrint.PrintSalesLabel(objSalesMaster.lstSalesDetail, objSalesMaster.objSalesH);
            }
        }

        /// <summary>
        /// Carries the sale to doPrintWeights, which takes no argument; PrintSalesByModel and
        /// PrintdoWeight set it.
        /// </summary>
        public static ItemManage.Entity.SalesCommonMaster currSales { get; set; }
        /// <summary>
        /// 重新打印小票标签
        /// </summary>
        public static void PrintdoWeight(ItemManage.Entity.SalesCommonMaster objSalesMaster)
        {
            // Sets the shared sale and reprints its weight labels on a background thread that is
            // not joined.
            currSales = objSalesMaster;
            System.Threading.Thread printWeight = new System.Threading.Thread(doPrintWeights);
            //设置 线程
            printWeight.IsBackground = true;
            //启动 线程
            printWeight.Start();
        }
        /// <summary>
        /// 重新打印小票标签
        /// </summary>
        private static void doPrintWeights()
        {
            // Reads currSales when the thread runs; a sale without detail lines prints nothing.
            if (currSales != null && currSales.lstSalesDetail != null)
                CommonSales.GetInstance().doPrintWeight(currSales.lstSalesDetail);
        }

        /// <summary>
        /// 打印外卖标签
        /// </summary>
        /// <param name="waimaiListStr"></param>
        public static void PrintWMSales(ItemManage.Entity.WaimaiMaster waimaiListStr, string acType)
        {

            // IsNeedOrderPrint decides when it has text; when it is empty IsNeedPrint is used. For
            // example "" and "1" enable printing, while "0" disables it whatever IsNeedPrint
            // holds.
            if ((string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.IsNeedOrderPrint.ToString()) ? DrasaRia.SysConfig.GetInstance().SysINIData.IsNeedPrint.ToString() : DrasaRia.SysConfig.GetInstance().SysINIData.IsNeedOrderPrint.ToString()) == "1")//判断是否启用网店打印机

            {
                // Only the Xingshi and Summer trade types turn each line's attributes JSON into a
                // flavor text.
                if (DrasaRia.SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.Xingshi || DrasaRia.SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.Summer)
                {
                    //添加口味
                    if (waimaiListStr.waimaiDetailList != null && waimaiListStr.waimaiDetailList.Count > 0)
                    {
                        foreach (ItemManage.Entity.WaimaiDetailMaster item in waimaiListStr.waimaiDetailList)
                        {
                            string waimaikouwei = "";
                            string attributes = item.attributes;
                            if (!string.IsNullOrEmpty(attributes))
                            {
                                // The attribute values are joined with commas, no trailing comma;
                                // for example values "hot" and "no ice" give "hot,no ice".
                                List<ItemManage.Entity.ItemDynamicAttrDetailMaster> luAttributes = JsonConvert.DeserializeObject<List<ItemManage.Entity.ItemDynamicAttrDetailMaster>>(attributes);
                                //组织口味
                                if (luAttributes != null && luAttributes.Count > 0)
                                {
                                    for (int m = 0; m < luAttributes.Count; m++)
                                    {
                                        if (m == luAttributes.Count - 1)
                                        {
                                            waimaikouwei += luAttributes[m].value;
                                        }
                                        else
                                        {
                                            waimaikouwei += luAttributes[m].value + ",";
                                        }
                                    }
                                }
                                // Set whenever attributes is non-empty, so a JSON empty list
                                // produces an empty flavor.
                                item.flavor = waimaikouwei;
                            }
                        }
                    }
                }

                //确认收单
                bool isNewTypePrint = false;
                // Either label or kitchen printing switches the conversion below to the new type.
                if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintLabel == "1")
                {
                    isNewTypePrint = true;
                }
                if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintKit == "1")
                {
                    isNewTypePrint = true;
                }
                // The takeaway order is converted into a sales header whose salesDetailMasterslist
                // serves as the lines for the label and kitchen prints.
                var objSalesMaster = CommonSales.GetSalesHMaster(waimaiListStr, isNewTypePrint);// 转入销售单
                // acType "mdmPay" prints only labels and kitchen tickets, and only when
                // MdmPayPrintLabel is "1"; no customer copy or stub is printed.
                if (acType == "mdmPay")
                {
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.MdmPayPrintLabel == "1")
                    {
                        //条码条标签打印
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintLabel == "1")
                        {
                            CommonSales.WMTagImportPrint(objSalesMaster);//调用标签打印机方法
                        }
                        //厨打打印
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintKit == "1")  //启用厨打打印
                        {
                            if (objSalesMaster != null)
                            {
                                // The kitchen printer takes a SalesCommonMaster, so header and
                                // converted lines are wrapped in a new one.
                                ItemManage.Entity.SalesCommonMaster sales = new ItemManage.Entity.SalesCommonMaster();
                                sales.objSalesH = objSalesMaster;
                                sales.lstSalesDetail = objSalesMaster.salesDetailMasterslist;
                                using (FrmCommonPrint frm = new FrmCommonPrint())
                                {
                                    frm.doPrintKitchen(sales);
                                }
                            }
                        }
                    }
                }
                else if (acType == "reprint")
                {
                    #region 网店订单打印打印单据
                    // Begin 打印顾客联
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintCustomer == "1")
                    {
                        // Reprint issues each enabled item: customer copy, thermal stub, labels
                        // and kitchen ticket. The two forms differ only in the fourth argument, ""
                        // for the customer copy and "cgd" for the stub.
                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "", null, 0))
                        {
                        }
                    }
                    // End 打印顾客联
                    // Begin 打印热敏票据
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintStub == "1")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "cgd", null, 0))
                        {
                        }
                    }
                    #endregion
                    #region 网店订单打印标签
                    // Begin 条码条标签打印
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintLabel == "1")
                    {
                        CommonSales.WMTagImportPrint(objSalesMaster);//调用标签打印机方法
                    }

                    //厨打打印
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintKit == "1" && objSalesMaster != null)
                    {
                        ItemManage.Entity.SalesCommonMaster sales = new ItemManage.Entity.SalesCommonMaster();
                        sales.objSalesH = objSalesMaster;
                        sales.lstSalesDetail = objSalesMaster.salesDetailMasterslist;
                        using (FrmCommonPrint frm = new FrmCommonPrint())
                        {
                            frm.doPrintKitchen(sales);
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 网店订单打印打印单据
                    //  Begin 打印顾客联
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintCustomer == "1")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "", null, 0))
                        {
                        }
                    }
                    // End 打印顾客联
                    // Begin 打印热敏票据
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintStub == "1")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "cgd", null, 0))
                        {
                        }
                    }
                    #endregion
                    #region 网店订单打印打印标签
                    // On order acceptance, labels and kitchen tickets are skipped when
                    // MdmPayPrintLabel is "1", because the mdmPay call prints them then.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.MdmPayPrintLabel != "1")
                    {
                        // Begin 条码条标签打印
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintLabel == "1")
                        {
                            CommonSales.WMTagImportPrint(objSalesMaster);//调用标签打印机方法
                        }

                        //厨打打印
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.WMPrintKit == "1" && objSalesMaster != null)
                        {
                            ItemManage.Entity.SalesCommonMaster sales = new ItemManage.Entity.SalesCommonMaster();
                            sales.objSalesH = objSalesMaster;
                            sales.lstSalesDetail = objSalesMaster.salesDetailMasterslist;
                            using (FrmCommonPrint frm = new FrmCommonPrint())
                            {
                                frm.doPrintKitchen(sales);
                            }
                        }
                    }
                    //如果启用mdmPay打印的话，接单就设置为不打印，
                    #endregion
                }
            }
            else
            {
                // With the shop printer switched off nothing is printed for any acType; only this
                // error is logged.
                DrasaRia.TLog.Log.SaveLogByError("外卖接单:网店打印机未启用!");
            }
        }

        /// <summary>
        /// 优惠券推送（收银）
        /// </summary>
        /// <param name="objSalesMaster"></param>
        public static List<DrasaRia.ItemManage.Entity.CouponH> NewDoCouponSend(DrasaRia.ItemManage.Entity.SalesCommonMaster objSalesMaster)
        {
            // Builds the coupon push request from the sale header, its detail lines and its
            // payments, and returns NewDoCouponSendApi's result. Any exception, including a sale
            // without a header, is swallowed and yields null.
            try
            {
                DrasaRia.ItemManage.Entity.NewCouponSendData couponSendData = new DrasaRia.ItemManage.Entity.NewCouponSendData();
                couponSendData.storeId = objSalesMaster.objSalesH.StoreId;// 门店Id
                couponSendData.custId = objSalesMaster.objSalesH.CustId;// 会员号Id
                couponSendData.salesId = objSalesMaster.objSalesH.Id;//流水单主单Id
                couponSendData.salesNo = objSalesMaster.objSalesH.SalesNo;//流水单号
                couponSendData.salesTotalAmt = objSalesMaster.objSalesH.PayAmt;// 流水单总金额
                couponSendData.salesId = objSalesMaster.objSalesH.Id;
                // The request always goes out with sendChannel "1".
                couponSendData.sendChannel = "1";
                // 订单明细
                if (objSalesMaster.lstSalesDetail != null && objSalesMaster.lstSalesDetail.Count > 0)
                {
                    List<DrasaRia.ItemManage.Entity.CouponSalesDetail> couponSalesDetailList = new List<DrasaRia.ItemManage.Entity.CouponSalesDetail>();
                    foreach (var item in objSalesMaster.lstSalesDetail)
                    {
                        DrasaRia.ItemManage.Entity.CouponSalesDetail couponSalesDetail = new DrasaRia.ItemManage.Entity.CouponSalesDetail();
                        couponSalesDetail.itemId = item.ItemId;//商品Id
                        couponSalesDetail.itemName = item.ItemName;//商品名称
                        couponSalesDetail.salesAmt = item.SalesAmt;//流水明细现金金额
                        couponSalesDetailList.Add(couponSalesDetail);
                    }
                    // The detail list is attached only when the sale has lines; otherwise the
                    // request keeps the property's default.
                    couponSendData.salseDetailList = couponSalesDetailList;
                }
                //支付方式
                if (objSalesMaster.lstSalesPay != null && objSalesMaster.lstSalesPay.Count > 0)
                {
                    List<DrasaRia.ItemManage.Entity.NewCouponSalesPay> couponSalesPayList = new List<DrasaRia.ItemManage.Entity.NewCouponSalesPay>();
                    foreach (var item in objSalesMaster.lstSalesPay)
                    {
                        DrasaRia.ItemManage.Entity.NewCouponSalesPay couponSalesPay = new DrasaRia.ItemManage.Entity.NewCouponSalesPay();
                        couponSalesPay.payId = item.PayId;//支付方式Id
                        couponSalesPay.payCode = item.PayCode;// 支付方式编号
                        couponSalesPay.payName = item.PayName;//支付方式名字
                        couponSalesPay.payAmt = item.PayAmt;//支付金额
                        couponSalesPayList.Add(couponSalesPay);
                    }
                    // Payments are attached the same way, only when there is at least one.
                    couponSendData.salesPayList = couponSalesPayList;
                }
                // NewDoCouponSendApi blocks on a modal waiting dialog, so this method does not
                // return until the server call ends.
                return NewDoCouponSendApi(couponSendData);
            }
            catch
            {

            }
            return null;
        }
        //优惠券推送API
        public static List<DrasaRia.ItemManage.Entity.CouponH> NewDoCouponSendApi(DrasaRia.ItemManage.Entity.NewCouponSendData newCouponSendData)
        {
            // Sends the coupon request behind a modal waiting dialog and returns the coupons the
            // server granted. A message from the dialog, a failed call, missing data, a "False"
            // data value or a non-"0" code each give null; message boxes appear on most failure
            // paths.
            try
            {
                DrasaRia.ResultModel<DrasaRia.ItemManage.Entity.ResultCouponDataBinDing> rm = null;
                // The server call runs inside FrmWaiting with the value 30; rm is assigned by that
                // callback.
                DrasaRia.FrmWaiting frm = new FrmWaiting((object obj, EventArgs args) =>
                {
                    rm = DrasaRia.ItemManage.BLL.CouponBLL.GetInstance().NewDoCouponSend(newCouponSendData);
                }, 30, "正在推送优惠券,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                // The message is read before the form and its timers are disposed below.
                string msg = frm.Message ?? "";
                // Both timers are disposed and cleared before the form itself, then a full
                // collection and a 10 ms sleep follow before the result is examined.
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);

                // A non-empty message from the waiting form counts as a failure and is handled
                // before rm is looked at.
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness(msg);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(msg);
                    return null;
                }
                else if (!rm.IsSuccess)
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("收银端推送优惠券失败！请稍后再试.", "提示");
                    return null;
                }
                else if (rm.Data == null)
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                    return null;
                }
                else
                {
                    if (rm.Data.code.Equals("0"))//接口调用OK
                    {
                        // The literal text "False" in data means no coupons were granted; it is
                        // only logged, no message box is shown.
                        if (!string.IsNullOrEmpty(rm.Data.data) && rm.Data.data == "False")
                        {
                            DrasaRia.TLog.Log.SaveLogByBusiness(rm.Data.msg);
                            return null;
                        }
                        else
                        {
                            // Returns an empty list when parsing yields null, otherwise
                            // sendCoupondetails exactly as parsed.
                            List<DrasaRia.ItemManage.Entity.CouponH> list = new List<ItemManage.Entity.CouponH>();
                            var _model = new DrasaRia.Common.JsonFile<DrasaRia.ItemManage.Entity.sendCouponH>();
                            DrasaRia.ItemManage.Entity.sendCouponH model = _model.GetInstanceByStr(rm.Data.data);
                            if (model != null)
                            {
                                list = model.sendCoupondetails;
                            }
                            return list;

                        }
                    }
                    else
                    {
                        // After the message box the method falls through to the null return.
                        DrasaRia.TLog.Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("收银端推送优惠券失败", "提示");
                    }
                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Prints a service ticket from header, lines and payments on the caller's thread, then
        /// starts label printing on a background thread with a new SalesCommonMaster that has no
        /// payments. isRePrint does not change either step.
        /// </summary>
        public static void PrintServiceByModel(ItemManage.Entity.SalesHMaster objSalesH, List<ItemManage.Entity.SalesDetailMaster> lstSalesDetail, List<ItemManage.Entity.SalesPayMaster> lstSalesPay, bool isRePrint)
        {
            using (FrmCommonPrint frm = new FrmCommonPrint(objSalesH, lstSalesDetail, lstSalesPay, false))
            {
            }
            ItemManage.Entity.SalesCommonMaster objSalesMaster = new ItemManage.Entity.SalesCommonMaster();
            objSalesMaster.objSalesH = objSalesH;
            objSalesMaster.lstSalesDetail = lstSalesDetail;
            //标签打印
            System.Threading.Thread printSalesLabel = new System.Threading.Thread(PrintSalesLabel);
            //设置 打印标签
            printSalesLabel.IsBackground = true;
            //启动线程
            printSalesLabel.Start(objSalesMaster);
        }

        // 退菜打印
        public static void PrintCancelOrder(List<ItemManage.Entity.SalesDetailMaster> lstSales, string cashier)
        {
            // 打印失效单
            try
            {
                // Nothing is printed for a null or empty list; errors are logged under the same
                // text as sale printing.
                if (lstSales != null && lstSales.Count > 0)
                {
                    using (FrmCommonPrint frm = new FrmCommonPrint(lstSales, cashier, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreName))
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("打印错误 PrintSalesByPrintData：{0}.", ex.Message));
            }
        }

    }
}
