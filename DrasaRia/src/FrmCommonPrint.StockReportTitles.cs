/*
 * Fills gregn6Lib report templates for store documents (order, loss, transfer, purchase and sales
 * or wholesale slips) and for prepackaged weighing labels. Each public constructor stores its
 * input in form fields, then runs a print routine on a background STA thread. The Report...Title
 * methods and ReportInitialize write header values into whichever named parameters the loaded
 * template defines, and skip any parameter the template lacks. ReportFetchRecord and
 * ItemPreReportFetchRecord hand the detail rows to Utility.FillRecordToReportData. The label path
 * first expands items by their print counts, then builds one text row per label, with prices,
 * weights and a scale barcode assembled from SysConfig settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using gregn6Lib;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;

namespace DrasaRia
{
    /// <summary>
    /// AiBao共用打印页面
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        #region 如瑞打印


        /// <summary>
        /// Copies the order header from dhsqmaster into the report. Each parameter is written only
        /// when ParameterByName finds it, so one method serves templates that have different header
        /// fields.
        /// </summary>
        private void ReportOrderGoodTitle()
        {
            try
            {
                //打印报表

                if (dhsqmaster == null)
                {
                    // Without an order master nothing is written, and the parameters keep their
                    // template values.
                    return;
                }

                if (Report.ParameterByName("订货单号") != null)
                {
                    Report.ParameterByName("订货单号").AsString = dhsqmaster.purchaseCode;
                }

                if (Report.ParameterByName("制单店铺") != null)
                {
                    // Store name and operator come from the SysConfig singleton, which holds the
                    // current login, not from the order record.
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }

                if (Report.ParameterByName("订货时间") != null)
                {
                    Report.ParameterByName("订货时间").AsString = dhsqmaster.createdTime;
                }

                if (Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }

                if (Report.ParameterByName("打印时间") != null)
                {
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }

                if (Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = dhsqmaster.remark;
                }

                if (Report.ParameterByName("单据类型") != null)
                {
                    // A fixed document-type label, so one shared template can show which kind of
                    // document it is printing.
                    Report.ParameterByName("单据类型").AsString = "订货凭证";
                }
                if (Report.ParameterByName("期望发货") != null)
                {
                    Report.ParameterByName("期望发货").AsString = dhsqmaster.expertSendGoodsDate;
                }
            }
            catch (Exception dd)
            {
                // An exception part-way leaves the later parameters unset. It is logged with its
                // full text and does not reach the caller.
                Log.SaveLogByError("瑞浪报表参数传递错误：" + dd);
            }

        }


        /// <summary>
        /// 报损RL 打印使用
        /// </summary>
        /// <param name="dt">报表使用的数据参数</param>
        /// <param name="bsMaster">报损报表使用的数据参数</param>
        /// <param name="type">类型</param>
        public FrmCommonPrint(DataTable dt, Stockadjh bsMaster, string type)
        {
            // Null data or a null master ends construction before InitializeComponent, so no
            // controls are created and no print thread starts. The caller still receives the form
            // object.
            if (dt == null || bsMaster == null)
            {
                Log.SaveLogByBusiness("报损报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                // The inputs go into fields before the thread starts, because Start passes no data
                // to the thread entry method.
                data = dt;
                bsmaster = bsMaster;

                Thread t = new Thread(RLBSPrint);
                // The apartment must be set before Start. COM components such as the gregn6Lib
                // report, and Windows Forms dialogs, need a single-threaded apartment.
                t.SetApartmentState(ApartmentState.STA);
                // As a background thread, it does not keep the process alive on exit, and the
                // constructor returns without waiting for printing to finish.
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                // Only failures while creating or starting the thread are caught here. Errors
                // inside RLBSPrint occur on the new thread.
                Log.SaveLogByError(string.Format("打印错误 瑞浪报损报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }

        /// <summary>
        /// Writes the loss-document header from bsmaster, using the same skip-if-absent pattern as
        /// the order header.
        /// </summary>
        private void ReportBSTitle()
        {
            try
            {
                if (bsmaster == null)
                {
                    return;
                }

                if (Report.ParameterByName("报损单号") != null)
                {
                    Report.ParameterByName("报损单号").AsString = bsmaster.docNo;
                }

                if (Report.ParameterByName("制单店铺") != null)
                {
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }

                if (Report.ParameterByName("报损日期") != null)
                {
                    // The loss date is bsmaster.createTime, passed through as a string without
                    // parsing.
                    Report.ParameterByName("报损日期").AsString = bsmaster.createTime; ;
                }

                if (Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }

                if (Report.ParameterByName("打印时间") != null)
                {
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }

                if (Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = bsmaster.remark;
                }
                if (Report.ParameterByName("单据类型") != null)
                {
                    Report.ParameterByName("单据类型").AsString = "店铺报损单";
                }
                if (Report.ParameterByName("报损原因") != null)
                {
                    // The loss-reason parameter is filled from the master's vendorName field.
                    Report.ParameterByName("报损原因").AsString = bsmaster.vendorName;
                }
            }
            catch (Exception dd)
            {
                Log.SaveLogByError("瑞浪报表参数传递错误：" + dd);
            }

        }

        /// <summary>
        /// 货流调货 RL 打印使用
        /// </summary>
        /// <param name="dt">报表使用的数据参数</param>
        /// <param name="jhMaster">批发使用的数据参数</param>
        /// <param name="type">类型</param>
        public FrmCommonPrint(DataTable dt, DoStockFlowMgrMaster jhMaster, string type)
        {
            // A null table or master logs the problem and returns before InitializeComponent, so
            // nothing prints.
            if (dt == null || jhMaster == null)
            {
                Log.SaveLogByBusiness("批发报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                data = dt;
                jhmaster = jhMaster;

                // This overload runs RLDHPrint. The overload without the type argument runs
                // RLJHPrint. Both store the master in the same jhmaster field.
                Thread t = new Thread(RLDHPrint);
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 瑞浪批发单报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }

        /// <summary>
        /// Writes the transfer header from jhmaster. 制单时间 gets the current time string, the same
        /// value as 打印时间, and not a time taken from the record.
        /// </summary>
        private void ReportDHTitle()
        {
            try
            {
                //打印报表

                if (jhmaster == null)
                {
                    return;
                }

                if (Report.ParameterByName("货流单号") != null)
                {
                    Report.ParameterByName("货流单号").AsString = jhmaster.stockFlowMgrNo;
                }

                if (Report.ParameterByName("制单店铺") != null)
                {
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }

                if (Report.ParameterByName("制单时间") != null)
                {
                    Report.ParameterByName("制单时间").AsString = SysConfig.CurrentDateTimeString;
                }

                if (Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }

                if (Report.ParameterByName("打印时间") != null)
                {
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }

                if (Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = jhmaster.remark;
                }
                if (Report.ParameterByName("单据类型") != null)
                {
                    Report.ParameterByName("单据类型").AsString = "店铺调货单";
                }
                if (Report.ParameterByName("收货店铺") != null)
                {
                    // The receiving store comes from inStoreName on the master.
                    Report.ParameterByName("收货店铺").AsString = jhmaster.inStoreName;
                }
            }
            catch (Exception dd)
            {
                Log.SaveLogByError("瑞浪报表参数传递错误：" + dd);
            }

        }

        /// <summary>
        /// 批发 RL 打印使用
        /// </summary>
        /// <param name="dt">报表使用的数据参数</param>
        /// <param name="jhMaster">批发使用的数据参数</param>
        public FrmCommonPrint(DataTable dt, DoStockFlowMgrMaster jhMaster)
        {
            // Same null guard as the transfer overload. Construction stops before
            // InitializeComponent when either input is missing.
            if (dt == null || jhMaster == null)
            {
                Log.SaveLogByBusiness("批发报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                data = dt;
                jhmaster = jhMaster;

                // Same inputs as the transfer overload, but printing goes through RLJHPrint.
                Thread t = new Thread(RLJHPrint);
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 瑞浪批发单报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }

        /// <summary>
        /// Writes the purchase header from jhmaster. It differs from the transfer header in its
        /// document label, a logged creation time and the print-count parameter.
        /// </summary>
        private void ReportJHTitle()
        {
            try
            {
                //打印报表

                if (jhmaster == null)
                {
                    return;
                }

                if (Report.ParameterByName("货流单号") != null)
                {
                    Report.ParameterByName("货流单号").AsString = jhmaster.stockFlowMgrNo;
                }

                if (Report.ParameterByName("制单店铺") != null)
                {
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }

                if (Report.ParameterByName("制单时间") != null)
                {
                    Report.ParameterByName("制单时间").AsString = SysConfig.CurrentDateTimeString;
                    // The creation-time value is also written to the business log each time this
                    // header is filled.
                    Log.SaveLogByBusiness("制单时间:" + SysConfig.CurrentDateTimeString);
                }

                if (Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }

                if (Report.ParameterByName("打印时间") != null)
                {
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }

                if (Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = jhmaster.remark;
                }
                if (Report.ParameterByName("单据类型") != null)
                {
                    Report.ParameterByName("单据类型").AsString = "店铺进货单";
                }

                if (Report.ParameterByName("当前打印次数") != null)
                {
                    // A null printNum prints as an empty string instead of failing the assignment.
                    Report.ParameterByName("当前打印次数").AsString = jhmaster.printNum ?? "";
                }
            }
            catch (Exception dd)
            {
                Log.SaveLogByError("瑞浪报表参数传递错误：" + dd);
            }

        }



        /// <summary>
        /// 批发 RL 打印使用
        /// </summary>
        /// <param name="dt">报表使用的数据参数</param>
        /// <param name="Sales">批发使用的数据参数</param>
        public FrmCommonPrint(DataTable dt, SalesHMaster Sales)
        {
            // Null data or a null sales master ends construction before InitializeComponent, so
            // nothing prints.
            if (dt == null || Sales == null)
            {
                Log.SaveLogByBusiness("批发报表参数为null，跳出打印流程!");
                return;
            }

            // Return slips (SalesType "R") are checked against the configured return-ticket count.
            // Unless returnIsRePrint is "1", a count of zero or less ends construction before the
            // print thread. Example: count 0 with returnIsRePrint "0" is logged and returns. With
            // returnIsRePrint "1", construction continues whatever the count.
            if (Sales != null && Sales.SalesType == "R")
            {
                int PrintTickerReturnNum = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;
                if (Sales.returnIsRePrint == "1")
                {
                    PrintTickerReturnNum = 1;
                }
                else
                {
                    if (PrintTickerReturnNum <= 0)
                    {
                        Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                        return;
                    }
                }
            }

            InitializeComponent();
            try
            {
                data = dt;
                salesmaster = Sales;

                //预览修改销售单经常提示语句导致打印程序不继续往下面跑了，
                //微软对于.NET中进程/线程通讯方面的支持明显不足，
                //这样写可能有细微效果，目前我们电脑打印预览控件偶有关闭后打印界面未关闭
                Thread t = new Thread(Print);
                // Same STA and background-thread setup as the other constructors. The constructor
                // returns at once while Print runs.
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 瑞浪批发单报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }

        /// <summary>
        /// Passes the rows of data to the report through Utility.FillRecordToReportData. Any
        /// exception is discarded without logging.
        /// </summary>
        private void ReportFetchRecord()
        {
            try
            {
                Utility.FillRecordToReportData(this.Report, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the sales or wholesale header from salesmaster. Null or empty string fields become
        /// "", so no parameter is assigned a null string.
        /// </summary>
        private void ReportInitialize()
        {
            try
            {
                //打印报表

                if (salesmaster == null)
                {
                    return;
                }
                // CreatedTime is parsed with Convert.ToDateTime, and an empty value falls back to
                // now. An unparseable value throws into the catch below before any parameter of
                // this method is set.
                DateTime createTime = !string.IsNullOrEmpty(salesmaster.CreatedTime) ? Convert.ToDateTime(salesmaster.CreatedTime) : DateTime.Now;
                if (Report.ParameterByName("店铺名称") != null)
                {
                    Report.ParameterByName("店铺名称").AsString = string.IsNullOrEmpty(salesmaster.StoreName) ? "" : salesmaster.StoreName;
                }

                if (Report.ParameterByName("销售日期") != null)
                {
                    // Only the date part is printed, in yyyy-MM-dd form.
                    Report.ParameterByName("销售日期").AsString = createTime.ToString("yyyy-MM-dd");
                }

                if (Report.ParameterByName("付款方式") != null)
                {
                    Report.ParameterByName("付款方式").AsString = string.IsNullOrEmpty(salesmaster.PayInfo) ? "" : salesmaster.PayInfo;
                }

                if (Report.ParameterByName("批发单号") != null)
                {
                    Report.ParameterByName("批发单号").AsString = string.IsNullOrEmpty(salesmaster.SalesNo) ? "" : salesmaster.SalesNo;
                }

                if (Report.ParameterByName("客户名称") != null)
                {
                    Report.ParameterByName("客户名称").AsString = string.IsNullOrEmpty(salesmaster.CustName) ? "" : salesmaster.CustName;
                }

                if (Report.ParameterByName("客户电话") != null)
                {
                    Report.ParameterByName("客户电话").AsString = string.IsNullOrEmpty(salesmaster.CustPhone) ? "" : salesmaster.CustPhone;
                }

                if (Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = string.IsNullOrEmpty(salesmaster.CashierName) ? "" : salesmaster.CashierName;
                }

                if (Report.ParameterByName("客户地址") != null)
                {
                    Report.ParameterByName("客户地址").AsString = string.IsNullOrEmpty(salesmaster.CustAddr) ? "" : salesmaster.CustAddr;
                }
                if (Report.ParameterByName("收货地址") != null)
                {
                    Report.ParameterByName("收货地址").AsString = salesmaster.recipientAddress ?? "";
                }
                if (Report.ParameterByName("收货姓名") != null)
                {
                    Report.ParameterByName("收货姓名").AsString = salesmaster.recipientName ?? "";
                }
                if (Report.ParameterByName("收货电话") != null)
                {
                    Report.ParameterByName("收货电话").AsString = salesmaster.recipientPhone ?? ""; ;
                }
                if (Report.ParameterByName("自提点地址") != null)
                {
                    Report.ParameterByName("自提点地址").AsString = salesmaster.selfAddr ?? ""; ;
                }

                if (Report.ParameterByName("导购员") != null)
                {
                    Report.ParameterByName("导购员").AsString = string.IsNullOrEmpty(salesmaster.SalesmanName1) ? "" : salesmaster.SalesmanName1;
                }

                if (Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = string.IsNullOrEmpty(salesmaster.Remark) ? "" : salesmaster.Remark;
                }

                if (Report.ParameterByName("打印时间") != null)
                {
                    // The print time is the current time of day in long time format, with no date.
                    Report.ParameterByName("打印时间").AsString = string.IsNullOrEmpty(DateTime.Now.ToLongTimeString()) ? "" : DateTime.Now.ToLongTimeString();
                }

                if (Report.ParameterByName("批发流水号") != null)
                {
                    // The serial is the last six characters of SalesNo, and only when SalesNo has
                    // at least ten characters. Example: "SO12345678901" gives "678901", while a
                    // nine-character number gives "".
                    Report.ParameterByName("批发流水号").AsString = string.IsNullOrEmpty(salesmaster.SalesNo) ? "" : salesmaster.SalesNo.Length >= 10 ? salesmaster.SalesNo.Substring(salesmaster.SalesNo.Length - 6, 6) : "";
                }
                if (Report.ParameterByName("会员余额") != null)
                {
                    Report.ParameterByName("会员余额").AsString = string.Format("{0}", salesmaster.CustBalance);
                }
                if (Report.ParameterByName("单据类型") != null)
                {
                    // An empty SaleStatus prints 批发单. A status containing "S" prints 销售单. Any
                    // other status prints 批发单.
                    Report.ParameterByName("单据类型").AsString = string.IsNullOrEmpty(salesmaster.SaleStatus) ? "批发单" : salesmaster.SaleStatus.Contains("S") ? "销售单" : "批发单";
                }
                if (Report.ParameterByName("找零金额") != null)
                {
                    Report.ParameterByName("找零金额").AsString = string.Format("{0}", salesmaster.ChangeAmt);
                }
                if (Report.ParameterByName("会员积分") != null)
                {
                    // The points shown are the sum of TTLPointValue and BeforeTTLPoint, e.g. 20 +
                    // 180 prints 200.
                    Report.ParameterByName("会员积分").AsString = string.Format("{0}", salesmaster.TTLPointValue + salesmaster.BeforeTTLPoint);
                }
                if (Report.ParameterByName("会员余额") != null)
                {
                    Report.ParameterByName("会员余额").AsString = salesmaster.CustBalance.ToString();
                }
                if (Report.ParameterByName("发票参数") != null)
                {
                    Report.ParameterByName("发票参数").AsString = salesmaster.InvoiceUrlData.ToString();
                }

            }
            catch (Exception dd)
            {
                // The error is logged and swallowed. Parameters assigned before the failure keep
                // their values.
                Log.SaveLogByError("瑞浪报表参数传递错误：" + dd);
            }
        }

        /// <summary>
        /// 根据数量重新获取商品的实际预览条数
        /// 因为如果设置了数量打印状态那么数量大于1那么需要打印N个标签
        /// </summary>
        /// <returns></returns>
        private List<ItemMaster> GetPrintItemList(List<ItemMaster> item)
        {

            // Builds a new list and leaves the input list unchanged. Each entry later becomes one
            // label row.
            List<ItemMaster> pritemMaster = new List<ItemMaster>();
            try
            {
                foreach (ItemMaster d in item)
                {
                    // A count of exactly 1 in either PrintCount or printNum keeps the item once.
                    // PrintCount is tested for expansion before printNum. So PrintCount 3 with
                    // printNum "5" gives three entries, while PrintCount 3 with printNum "1" gives
                    // one.
                    if (d.PrintCount == 1 || DataParse.GetInt(d.printNum) == 1)
                    {
                        pritemMaster.Add(d);
                    }
                    else if (d.PrintCount > 1)
                    {
                        // The object returned by DeepClone gets PrintCount 1 and is appended
                        // PrintCount times. The list therefore holds that one object repeatedly,
                        // and the original item keeps its count.
                        ItemMaster id = CommonClone.ObjClone<ItemMaster>.DeepClone(d);
                        id.PrintCount = 1;
                        for (int i = 0; i < d.PrintCount; i++)
                        {
                            pritemMaster.Add(id);
                        }
                    }
                    else if (DataParse.GetInt(d.printNum) > 1)
                    {
                        ItemMaster id = CommonClone.ObjClone<ItemMaster>.DeepClone(d);
                        id.printNum = "1";
                        // The same expansion, driven by printNum. The loop bound reads the
                        // original d.printNum, not the clone's "1". Example: printNum "4" appends
                        // the clone four times.
                        for (int i = 0; i < DataParse.GetInt(d.printNum); i++)
                        {
                            pritemMaster.Add(id);
                        }
                    }
                    else
                    {
                        // Any other case, such as PrintCount 0 with printNum "0", still keeps the
                        // item once.
                        pritemMaster.Add(d);
                    }
                }
            }
            catch { }

            // An exception mid-loop is swallowed and the partly built list is returned.
            return pritemMaster;
        }

        /// <summary>
        /// 预包装 RL 打印使用
        /// 因为需要打印预览设置重量的小数点 而且无论如果都时直接打印数据，而且无论是他报表或者功能打印报表都需要重量设计尾数，所以特意添加弹幕重量
        /// </summary>
        /// <param name="item">报表使用的商品数据</param>
        /// <param name="weightNumber">重量小数位数</param>
        public FrmCommonPrint(List<ItemMaster> item, params int[] weightNumber)
        {
            // A null or empty item list logs the problem and returns before InitializeComponent,
            // so no labels print.
            if (item == null || item.Count <= 0)
            {
                Log.SaveLogByBusiness("RL预包装报表参数为null，跳出打印流程!");
                return;
            }

            InitializeComponent();
            try
            {
                // The expanded list is used when it has entries. Otherwise the original list is
                // printed as given.
                List<ItemMaster> pritemMaster = GetPrintItemList(item);
                if (pritemMaster == null || pritemMaster.Count <= 0)
                {
                    PrintPreItemMaster = item;
                }
                else
                {
                    PrintPreItemMaster = pritemMaster;
                }
                if (weightNumber == null || weightNumber.Length <= 0)
                {
                    // With no weightNumber argument, two weight decimals are used. Only the first
                    // of several arguments counts.
                    PrintPreWeightNumber = 2;
                }
                else
                {
                    PrintPreWeightNumber = weightNumber[0];
                }

                Thread t = new Thread(ItemPrePrint);
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
                // Unlike the other constructors, Join blocks the constructor until ItemPrePrint
                // finishes. The form is handed back only after the label run ends.
                t.Join();

            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 瑞浪预包装报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }

        /// <summary>
        /// 预览，打印的时候也是
        /// </summary>
        public void ItemPreReportFetchRecord()
        {
            // Instance entry point that passes the prepared list and weight decimals to the static
            // row builder.
            ItemPreReportFetchRecord(Report, PrintPreItemMaster, PrintPreWeightNumber);
        }

        /// <summary>
        /// 预览，打印的时候也是
        /// </summary>
        public static void ItemPreReportFetchRecord(gregn6Lib.IGridppReport Report, List<ItemMaster> itemMaster, int weightNumber)
        {
            // A null list returns without touching the report. An empty list still reaches
            // FillRecordToReportData with zero rows.
            if (itemMaster == null)
            {
                return;
            }
            #region 数据表格
            // Columns added by name alone are string columns, so every value below is preformatted
            // text. Each accepted item becomes one row.
            DataTable dt = new DataTable("tableName");
            dt.Columns.Add("StoreName");//店铺名称
            dt.Columns.Add("ItemName");//商品名称
            dt.Columns.Add("Weight");//重量
            dt.Columns.Add("Price");//单价
            dt.Columns.Add("ItemCode");//条码
            dt.Columns.Add("TotalAmt");//金额
            dt.Columns.Add("ProductionDate");//生产日期
            dt.Columns.Add("CreatedTime");//保质期
            dt.Columns.Add("ValidityDaysName");//保存期限
            dt.Columns.Add("NowData");//当前日期
            dt.Columns.Add("PlaceOrigin");//产地
            dt.Columns.Add("VipPrice1");//会员价
            dt.Columns.Add("Color");//颜色
            dt.Columns.Add("Size");//规格
            dt.Columns.Add("VendorName");//供应商名称
            dt.Columns.Add("userDefined1");
            dt.Columns.Add("userDefined2");
            dt.Columns.Add("userDefined3");
            dt.Columns.Add("userDefined4");
            dt.Columns.Add("userDefined5");
            dt.Columns.Add("Remark");
            dt.Columns.Add("PrintTime");
            dt.Columns.Add("GrossWeight");
            dt.Columns.Add("POSID");//pos机编号
            dt.Columns.Add("CustTotalAmt");//会员价总金额
            dt.Columns.Add("CustCode");//会员号
            dt.Columns.Add("CustName");//会员名称
            dt.Columns.Add("CistPhone");//会员电话
            dt.Columns.Add("LsQrCode");//当前二维码
            dt.Columns.Add("SrcQrCode");//原始二维码
            #endregion

            #region 获取设置金额小数点数据
            string salePrice = SysConfig.GetInstance().SysINIData.PrintPrice;
            // The price format is "N" plus the INI PrintPrice digit count, and defaults to N2.
            // Example: PrintPrice "3" gives N3, so 12.5 prints as 12.500.
            string strAmtFormat = string.Format("N{0}", string.IsNullOrEmpty(salePrice) ? "2" : salePrice);
            string strAmtFormatTMCC = "";
            int JePlace = SysConfig.LinkElecJEPlace;
            // The amount-place setting picks the format passed to ElecJeBarMult: 10 gives N1, 100
            // gives N2, 1000 gives N3, and any other value gives N2.
            if (JePlace == 10)
                strAmtFormatTMCC = "N1";
            else if (JePlace == 100)
                strAmtFormatTMCC = "N2";
            else if (JePlace == 1000)
                strAmtFormatTMCC = "N3";
            else
                strAmtFormatTMCC = "N2";
            #endregion

            // The currency flag is prefixed to every price and amount, and becomes "" when it is
            // not configured.
            string strCurrencyFlag = string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
            // Shared across iterations, but every barcode branch below assigns it before it is
            // copied into LsQrCode.
            string barcodeText = "";
            itemMaster.ForEach(d =>
            {
                #region 赋值
                // Items whose code is not exactly five characters show a message and are skipped.
                // The return leaves only this lambda call, so ForEach moves on to the next item
                // and no row is added.
                if (d.ItemCode.Length != 5)
                {
                    DrasaRiaMessageBox.ShowMsg("条码:" + d.ItemCode + ",标签打印条码必须是5位,请检查条码位数是否正确!");
                    return;
                }
                DataRow dr = dt.NewRow();
                dr["StoreName"] = SysConfig.GetInstance().G_StoreInfo.StoreName;
                dr["ItemName"] = d.ItemName;

                //小数点重量，和预览根据数量打印列表同步
                if (d.FlagType == MeasureFlagType.Amount)
                {
                    // For weighed items, OrgPrice1 is the value shown as weight. The jin setting
                    // doubles it and the K setting multiplies it by 1000, e.g. 0.75 becomes 1.5,
                    // then 1500. The result goes through DataParse.GetDecimal with weightNumber.
                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")
                    {
                        decimal woight = d.OrgPrice1 * 2;
                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                        {
                            woight = woight * 1000;
                        }
                        dr["Weight"] = DataParse.GetDecimal(DataParse.ToDBC(woight.ToString()), weightNumber).ToString();
                        Log.SaveLogByAi("商品条码" + d.ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(woight.ToString()), weightNumber).ToString());
                    }
                    else
                    {
                        decimal woight = d.OrgPrice1;
                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                        {
                            woight = woight * 1000;
                        }
                        dr["Weight"] = DataParse.GetDecimal(DataParse.ToDBC(woight.ToString()), weightNumber).ToString();
                        Log.SaveLogByAi("商品条码" + d.ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(woight.ToString()), weightNumber).ToString());
                    }
                }
                else
                {
                    // For non-weighed items, the weight column shows the currency flag, OrgPrice1
                    // after DataParse.GetDecimal, a slash and the unit name.
                    dr["Weight"] = string.Format("{0}", strCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(d.OrgPrice1.ToString()), weightNumber)) + "/" + d.UnitName;
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",数量" + string.Format("{0}", strCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(d.OrgPrice1.ToString()), weightNumber)));
                }
                // The barcode quantity field is OrgPrice1 scaled by LinkElecZLPlace, rounded to a
                // whole number and forced to five digits by GetLengthString.
                string retailAmt = GetLengthString((Math.Round(d.OrgPrice1 * SysConfig.LinkElecZLPlace, 0)).ToString(), 5);
                bool pcsDecimal = SysConfig.GetInstance().G_hardwareConfig.LinkUsePcsDecimal == "1" ? true : false;
                // Piece items without the decimal-piece setting use OrgPrice1 itself, rounded,
                // e.g. 3 gives "00003".
                if (d.FlagType == MeasureFlagType.PCS && !pcsDecimal)
                {
                    retailAmt = GetLengthString(Math.Round(d.OrgPrice1, 0).ToString(), 5);
                }
                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && d.FlagType == MeasureFlagType.Amount)
                {

                    // Under the jin setting, weighed items show half the unit price, matching the
                    // doubled weight, e.g. a RetailPrice of 20 prints as 10.00 with N2.
                    decimal nprie = d.RetailPrice / 2;
                    dr["Price"] = string.Format("{0}", strCurrencyFlag + Math.Round(nprie, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",单价" + strCurrencyFlag + Math.Round(nprie, 2).ToString(strAmtFormat));

                }
                else
                {


                    dr["Price"] = string.Format("{0}", strCurrencyFlag + Math.Round(d.RetailPrice, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",单价" + string.Format("{0}", strCurrencyFlag + Math.Round(d.RetailPrice, 2).ToString(strAmtFormat)));

                }
                string barPrice = string.Empty;
                string jePrice = string.Empty;
                // ElecJeBarMult returns the barcode amount digits first and the displayed total
                // second. If it returns fewer than two parts, both stay empty.
                string[] barPricelist = ElecJeBarMult(d, strAmtFormatTMCC);
                if (barPricelist != null && barPricelist.Length >= 2)
                {
                    barPrice = barPricelist[0];
                    jePrice = barPricelist[1];
                }
                // When no total was returned, this column holds only the currency flag.
                dr["TotalAmt"] = string.Format("{0}", strCurrencyFlag + jePrice);
                Log.SaveLogByAi("商品条码" + d.ItemCode + ",总价" + string.Format("{0}", strCurrencyFlag + jePrice));
                // The rule is compared case-insensitively. Each rule puts barPrice where the
                // pattern has E and retailAmt where it has N, after the prefix and the
                // five-character item code.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0)
                {
                    // The 13-position rules build a prefix, code and amount string and pass it
                    // through getENA13Code to get the printed code.
                    string ena13 = getENA13Code(SysConfig.ElecPrefixItem + d.ItemCode + barPrice);
                    dr["ItemCode"] = ena13;
                    barcodeText = ena13;
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {

                    string ena13 = getENA13Code(SysConfig.ElecPrefixItem + d.ItemCode + retailAmt);
                    dr["ItemCode"] = ena13;
                    barcodeText = ena13;
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                {
                    // The 18-position rule joins quantity, then amount, then a literal "0",
                    // without calling getENA13Code.
                    string ena13 = SysConfig.ElecPrefixItem + d.ItemCode + retailAmt + barPrice + "0";
                    dr["ItemCode"] = ena13;
                    barcodeText = ena13;
                }
                else
                {
                    // Any unrecognised rule falls back to amount before quantity, followed by "0".
                    string ena13 = SysConfig.ElecPrefixItem + d.ItemCode + barPrice + retailAmt + "0";
                    dr["ItemCode"] = ena13;
                    barcodeText = ena13;
                }
                // A missing production date prints the current date string.
                dr["ProductionDate"] = (d.ProductionDate == null || string.IsNullOrEmpty(d.ProductionDate)) ? Utils.CurrentDateTiemToString : d.ProductionDate;


                dr["CreatedTime"] = d.CreatedTime;
                dr["ValidityDaysName"] = d.ValidityDaysName;
                dr["NowData"] = Utils.CurrentDateTiemToString;
                dr["PlaceOrigin"] = d.PlaceOrigin;

                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && d.FlagType == MeasureFlagType.Amount)
                {
                    // Under the jin setting, the member price is also halved for weighed items,
                    // like the retail price above.
                    decimal njianprie = d.VipPrice1 / 2;
                    dr["VipPrice1"] = string.Format("{0}", strCurrencyFlag + Math.Round(njianprie, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",会员价" + strCurrencyFlag + Math.Round(njianprie, 2).ToString(strAmtFormat));
                }
                else
                {


                    dr["VipPrice1"] = string.Format("{0}", strCurrencyFlag + Math.Round(d.VipPrice1, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",会员价" + string.Format("{0}", strCurrencyFlag + Math.Round(d.VipPrice1, 2).ToString(strAmtFormat)));
                }

                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && d.FlagType == MeasureFlagType.Amount)
                {

                    decimal njianprie = d.VipPrice1 / 2;
                    // With the jin setting, the member total uses the doubled weight times the
                    // halved member price. The non-jin branch multiplies the full weight by the
                    // full member price.
                    decimal nCustTotalAmt = DataParse.GetDecimal(d.OrgPrice1 * 2 * njianprie, 2);
                    // Example: weight 0.5 and member price 30 give 0.5 × 2 × 15 = 15.00, the same
                    // figure as 0.5 × 30 in the branch below.
                    dr["CustTotalAmt"] = string.Format("{0}", strCurrencyFlag + Math.Round(nCustTotalAmt, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",会员价总金额" + strCurrencyFlag + Math.Round(nCustTotalAmt, 2).ToString(strAmtFormat));
                }
                else
                {

                    decimal nCustTotalAmt = DataParse.GetDecimal(d.OrgPrice1 * d.VipPrice1, 2);
                    dr["CustTotalAmt"] = string.Format("{0}", strCurrencyFlag + Math.Round(nCustTotalAmt, 2).ToString(strAmtFormat));
                    Log.SaveLogByAi("商品条码" + d.ItemCode + ",会员价总金额" + string.Format("{0}", strCurrencyFlag + Math.Round(nCustTotalAmt, 2).ToString(strAmtFormat)));
                }
                dr["Color"] = d.Color;
                dr["Size"] = d.Size;
                dr["VendorName"] = d.VendorName;
                dr["userDefined1"] = d.userDefined1;
                dr["userDefined2"] = d.userDefined2;
                dr["userDefined3"] = d.userDefined3;
                dr["userDefined4"] = d.userDefined4;
                dr["userDefined5"] = d.userDefined5;
                dr["Remark"] = d.Remark;
                dr["PrintTime"] = Utils.CurrentDateTimeToString;

                //重量计算，重量+附加重量
                if (d.FlagType == MeasureFlagType.Amount)
                {
                    // Gross weight is the weight plus the absolute extra weight (null counts as
                    // 0), each through DataParse.GetDecimal. It uses the unscaled OrgPrice1,
                    // without the jin or K factors. Example: 1.25 + 0.05 prints "1.30/kg" when the
                    // unit is kg.
                    decimal woight = DataParse.GetDecimal(DataParse.ToDBC(d.OrgPrice1.ToString()), weightNumber);
                    decimal grossWeight = DataParse.GetDecimal(DataParse.ToDBC(Math.Abs(d.grossWeight ?? 0).ToString()), weightNumber);
                    decimal grossWei = woight + grossWeight;
                    if (!string.IsNullOrEmpty(grossWei.ToString()))
                    {
                        string danwei = string.IsNullOrEmpty(d.UnitName) ? "" : "/" + d.UnitName;
                        dr["GrossWeight"] = grossWei.ToString() + danwei;
                    }
                }
                // The terminal id goes on every label row.
                dr["POSID"] = SysConfig.POSId;

                // Customer columns are filled only while a current customer is set. Otherwise they
                // stay empty (DBNull).
                if (SysConfig.GetInstance().CurCustMaster != null)
                {
                    dr["CustCode"] = SysConfig.GetInstance().CurCustMaster.custCode;
                    dr["CustName"] = SysConfig.GetInstance().CurCustMaster.custName;
                    dr["CistPhone"] = SysConfig.GetInstance().CurCustMaster.custMobile;
                }
                // The QR column repeats the barcode text just built for this row.
                dr["LsQrCode"] = barcodeText;
                dt.Rows.Add(dr);
                #endregion
            });

            // All rows are handed to the report in one call, after the loop ends.
            Utility.FillRecordToReportData(Report, dt);
        }
        /// <summary>
        /// Forces src to exactly len characters. A shorter string is left-padded with zeros, e.g.
        /// "123" becomes "00123". A longer string keeps its last len characters, e.g. "123456"
        /// becomes "23456".
        /// </summary>
        public static string GetLengthString(string src, int len)
        {
            if (src.Length == len)
            {
                return src;
            }
            else if (src.Length < len)
            {
                return "".PadLeft(len - src.Length, '0') + src;
            }
            else
            {
                //取后几位
                return src.Substring(src.Length - len, len);

            }
        }

        #endregion
    }
}
