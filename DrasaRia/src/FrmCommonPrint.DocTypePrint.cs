/*
 * Prints point-of-sale documents while the form is being built. Most constructor overloads take
 * one kind of document each: a sale or handover, a card top-up, a coupon purchase, a voucher, a
 * gift package, a coupon sale, or a pre-packed card sale or consumption. Most of them first choose
 * the sales printer from configuration, falling back to the system default, and stop with a
 * message when that printer is not valid. The sales path loads the sale through SalesCommonBLL and
 * can net later returns out of it with RePrintRemainItemInfo. It also marks discounted lines,
 * picks a print routine from the configured PrintType and sends a kitchen ticket on first prints.
 * The constructors set the private PrintId, PrintObj and _rePrint fields before any print routine
 * runs. Failures on the sales and handover paths are logged and not shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.Report;
using DrasaRia.Device.Printer;
using System.Drawing.Printing;
using gregn6Lib;
using DrasaRia.Device;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage.Entity;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        public SalesHMaster salesmaster { get; set; }
        /// <summary>
        /// 商品流转master
        /// </summary>
        public DoStockFlowMgrMaster jhmaster { get; set; }
        /// <summary>
        /// 商品报损master
        /// </summary>
        public Stockadjh bsmaster { get; set; }
        /// <summary>
        /// 调货申请单master
        /// </summary>
        public API.record dhsqmaster { get; set; }
        /// <summary>
        /// 调货申请单detailmaster
        /// </summary>
        public List<recordDetail> dhsqdetailmaster { get; set; }
        /// <summary>
        /// 调货配货单master
        /// </summary>
        public recordAllocating jhreprintmaster { get; set; }

        /// <summary>
        /// 外带打印对象
        /// </summary>
        public List<ItemMaster> PrintItemMaster { get; set; }

        /// <summary>
        /// 预打印对象
        /// </summary>
        public List<ItemMaster> PrintPreItemMaster { get; set; }

        /// <summary>
        /// 预打印称重数量
        /// </summary>
        public int PrintPreWeightNumber { get; set; }
        /// <summary>
        /// 打印单号
        /// </summary>
        private string PrintId { get; set; }
        /// <summary>
        /// 打印对象
        /// </summary>
        private ItemMaster PrintObj { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        private string PrintNo { get; set; }

        /// <summary>
        /// 重打印
        /// </summary>
        private bool Reprint
        {
            // Reprint reads and writes the backing field _rePrint. The constructors assign
            // _rePrint directly, and the kitchen-ticket check reads the same value back through
            // this getter.
            get { return _rePrint; }
            set { _rePrint = value; }
        }
        private System.Data.DataTable data = new System.Data.DataTable();
        public string OSDstr = "";
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmCommonPrint(string strId, ItemMaster itemMaster, PRINTDOCTYPE docType, bool isRePrint, PrintInvoiceMaster PrintInvoiceURL = null, params int[] isSalesDetail)
        {
            // Controls are built before the printer check. If the check fails below, the form
            // still exists with its controls but holds no document data.
            InitializeComponent();

            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                // The configured sales printer is used when it is set. An empty or null name falls
                // back to the system default printer, and IsValid is then tested against whichever
                // name was chosen.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                // With PrintType "3" the validity check is skipped. That mode goes on to print
                // even when the chosen printer name is not valid on this machine.
                if (SysConfig.GetInstance().SysINIData.PrintType != "3")
                {
                    if (!pd.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        // This early return leaves the form built but prints nothing. PrintId and
                        // the other fields stay unset.
                        return;
                    }
                }
            }
            // The document id and item are stored only after the printer check passes. The sales
            // and handover routines below are given PrintId.
            PrintId = strId;
            PrintObj = itemMaster;
            // This writes the field, not the Reprint property. The kitchen-ticket check later
            // reads the same value through Reprint, and doSalesPrintCmdYKMYJ58 receives isRePrint
            // directly.
            _rePrint = isRePrint;
            string stime = string.Empty;
            // Everything from loading the sale to printing runs inside this try. A failure at any
            // step ends the constructor quietly, and the later steps, such as the kitchen ticket
            // and labels, are skipped.
            try
            {
                #region 输出小票
                // Only SALES and HANDOVER produce output here. Any other document type leaves the
                // form built with nothing printed.
                if (docType == PRINTDOCTYPE.SALES)
                {
                    ////判断厨打
                    //从配置文档中取出是否厨打
                    bool isCook = SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook == "1" ? true : false;

                    // In the VipHemaning trade type, the kitchen-print flag is always on. The
                    // receipt data is then loaded with kitchen details, and the kitchen ticket is
                    // sent below.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.VipHemaning)
                    {
                        //盒马鲜生模式下：小票改成不走厨打，走本地厨打逻辑
                        isCook = true;
                    }

                    //获取数据
                    SalesCommonMaster salesData = SalesCommonBLL.GetInstance().GetModelById(PrintId, isCook, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    #region 处理订单退货退整单的情况需要打印明细
                    //只有退货退整单的情况才会走重打印
                    if (SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem == "1" && salesData != null && salesData.objSalesH != null && salesData.lstSalesDetail != null&& salesData.lstSalesDetail.Count>0 && salesData.objSalesH.SalesType=="S")
                    {
                        // RePrintRemainItemInfo edits salesData in place, lowering header totals
                        // and removing or shrinking detail and payment lines. When it returns
                        // false the constructor stops here, so no receipt, kitchen ticket or label
                        // is printed.
                        if (!RePrintRemainItemInfo(salesData,isCook))
                        {
                            return;
                        }
                    }
                    #endregion
                    // Discounted lines get the 【惠】 prefix. Only lines whose SalesNo contains "S"
                    // or "W" are touched. A ".." in Define3 is stripped in every branch, so it
                    // never reaches the printout.
                    if (SysConfig.GetInstance().SysINIData.IsDisplayDiscount && SalesMode)
                    {
                        // ForEach changes the detail objects in place. The altered names and
                        // Define3 values reach whichever print routine is chosen below, and the
                        // labels printed at the end as well.
                        salesData.lstSalesDetail.ForEach((p) =>
                        {
                            // The test is case-sensitive and matches the letter anywhere in
                            // SalesNo. Lines that fail it keep their name and their Define3,
                            // including any "..".
                            if (p.SalesNo.Contains("S") || p.SalesNo.Contains("W"))
                            {
                                // A per-item discount always adds the prefix, whatever Define3
                                // holds.
                                if (p.SingleTTLDiscAmt != 0)
                                {
                                    p.ItemName = "【惠】" + p.ItemName;
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                }
                                else if (p.FullOrderTTLDiscAmt != 0)
                                {
                                    // hasDefine3 is taken before Define3 is stripped, so the
                                    // outcome depends on the original value. "A.." gets no prefix
                                    // and becomes "A". "A" gets the prefix once, above. An empty
                                    // Define3 gets the prefix through the check further down.
                                    bool hasDefine3 = !string.IsNullOrEmpty(p.Define3);
                                    if (!string.IsNullOrEmpty(p.Define3))
                                    {
                                        if (!p.Define3.Contains(".."))
                                        {
                                            p.ItemName = "【惠】" + p.ItemName;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                    if (!hasDefine3)
                                    {
                                        p.ItemName = "【惠】" + p.ItemName;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                }
                            }
                        });
                    }

                    //新小票打印
                    SysConfig.GetInstance().SysINIData.NewSalesPrint = "0";
                    // This path takes the first front print setting whose printType equals "SP",
                    // ignoring case. It prints with the "POS-80C" name and width 80. If
                    // FrontPrintsettingList is null, nothing is printed on this path.
                    if (SysConfig.GetInstance().SysINIData.NewSalesPrint == "1")
                    {
                        StoreFrontprintsettingMaster storeFrontprintsetting = null;
                        if (SysConfig.GetInstance().FrontPrintsettingList != null)
                        {
                            // FirstOrDefault gives null when no "SP" entry exists, and that null
                            // is passed on to PrintBySales as it is.
                            storeFrontprintsetting = SysConfig.GetInstance().FrontPrintsettingList.FirstOrDefault(p => string.Compare(p.printType, "SP", true) == 0);
                            DrasaRia.Report.CommonQdPrint.PrintBySales(salesData, SysConfig.GetInstance().G_StoreInfo, "POS-80C", 80, storeFrontprintsetting);
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "1" || SysConfig.GetInstance().SysINIData.PrintType == "2")
                    {//原打印
                        // PrintType "1" and "2" share the command-based routine. It gets the sale
                        // only, with no invoice data and no card balance.
                        doSalesPrintCmd(salesData);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "3")
                    {
                        // PrintType "3" and "4" print through a separate default-constructed form.
                        // It is disposed as soon as it has printed.
                        using (FrmCommonPrint frm = new FrmCommonPrint())
                        {
                            // The mode string "3" is passed to the YK80 routine on the separate
                            // form, whose own fields stay at their defaults.
                            frm.doSalesPrintCmdYK80(salesData, "3");
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "4")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint())
                        {
                            //饮酒机MYJ58打印
                            frm.doSalesPrintCmdYKMYJ58(salesData, isRePrint);
                        }
                    }
                    else
                    {
                        // Only this fallback branch takes a card balance out of Define1. The other
                        // print modes receive salesData without ttlscRemainAmt being set here.
                        if (salesData != null)
                        {
                            // The remaining balance is cut out of Define1, between the character 额
                            // and the character 元. For "购物卡总余额120.50元", the substring starts after
                            // 额 and runs len-1 characters, which gives "120.50".
                            decimal ttlscRemainAmt = 0;
                            string Define1 = salesData.objSalesH.Define1;
                            if (!string.IsNullOrEmpty(Define1))
                            {
                                if (Define1.Contains("购物卡总余额"))
                                {
                                    int amtLabelPos = Define1.IndexOf("额");
                                    int len = Define1.IndexOf("元") - amtLabelPos;
                                    // This guards Substring against a length past the end of the
                                    // string. It does not check that 元 was found.
                                    if (Define1.Length > len)
                                    {
                                        string TempStr = Define1.Substring(amtLabelPos + 1, len - 1);
                                        if (!string.IsNullOrEmpty(TempStr))
                                        {
                                            // The parsed value is stored on salesData, so
                                            // doSalesPrint below receives it with the rest of the
                                            // sale.
                                            ttlscRemainAmt = DataParse.GetDecimal(TempStr);
                                            salesData.ttlscRemainAmt = ttlscRemainAmt;
                                        }
                                    }
                                }
                            }
                        }
                        // PrintInvoiceURL comes from the caller and keeps its default of null when
                        // none is given.
                        doSalesPrint(salesData, PrintInvoiceURL);
                    }

                    // The kitchen ticket goes out only on the first print, so a reprint never
                    // sends the order to the kitchen again.
                    if (isCook == true && Reprint == false)
                    {
                        //厨打
                        doPrintKitchen(salesData, false);
                    }

                    // Labels are printed after every sales receipt, whichever print mode was used.
                    CommonLablePrint.PrintSalesLabel(salesData.lstSalesDetail, salesData.objSalesH);
                }
                else if (docType == PRINTDOCTYPE.HANDOVER)
                {//交班打印
                    // PrintType "1" and "2" print handovers as printer commands. Every other type
                    // uses the report path.
                    if (SysConfig.GetInstance().SysINIData.PrintType == "1" || SysConfig.GetInstance().SysINIData.PrintType == "2")
                    {
                        // isSalesDetail is passed on unchanged. When the caller gives no extra
                        // arguments it is an empty array, not null, as with any params parameter.
                        doHandoverPrintCmd(PrintId, isSalesDetail);
                    }
                    else
                    {
                        doHandoverPrint(PrintId, isSalesDetail);
                    }
                }
                #endregion
            }
            catch (Exception aaa)
            {
                // Only the exception message is logged, behind a fixed prefix. The user sees no
                // message and the form stays open to its caller.
                DrasaRia.TLog.Log.SaveLogByError("打印问题. " + aaa.Message);
            }
        }
        /// <summary>
        /// 处理订单退货退整单的情况需要打印明细
        /// </summary>
        private bool RePrintRemainItemInfo(SalesCommonMaster objCommon,bool boolPrintKit)
        {
            // Starts out true, so printing goes ahead unless the user declines a whole-order
            // reprint.
            bool boolFlag = true;
            // The order counts as partly returned when the summed allReturnQty over all detail
            // lines is above zero but differs from the summed SalesQty. For example, 5 sold with 2
            // returned is partial and is netted line by line. 5 sold with 5 returned goes to the
            // whole-order prompt at the end.
            try
            {
                //判断退过一次或多次
                if (objCommon.lstSalesDetail.Sum(p=>p.allReturnQty) > 0&&objCommon.lstSalesDetail.Sum(p=>p.allReturnQty)!= objCommon.lstSalesDetail.Sum(p=>p.SalesQty))
                {//部分退货
                    
                    // Each row's first column is the id of a sale linked to this sales number.
                    // Each one is loaded in full, and its quantities and amounts are taken off the
                    // original receipt.
                    DataTable tableSalesId = SalesHBLL.GetInstance().GetSalesId(objCommon.objSalesH.SalesNo);
                    // When no linked sale ids come back, nothing is changed and the method returns
                    // true, so the original receipt prints as stored.
                    if(tableSalesId!=null&&tableSalesId.Rows.Count > 0)
                    {
                        for (int t = 0; t < tableSalesId.Rows.Count; t++)
                        {
                            // The id is read as text from the first column. The linked sale is
                            // then loaded with the same kitchen flag and quantity precision as the
                            // original.
                            string strSalesId = tableSalesId.Rows[t][0].ToString();
                            SalesCommonMaster linkedSale = SalesCommonBLL.GetInstance().GetModelById(strSalesId, boolPrintKit, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            // A linked sale with no detail lines is skipped entirely, its payments
                            // included.
                            if (linkedSale != null && linkedSale.lstSalesDetail != null && linkedSale.lstSalesDetail.Count > 0)
                            {
                                //还原原小票中的商品等信息
                                objCommon.objSalesH.SalesQty = objCommon.objSalesH.SalesQty - Math.Abs(linkedSale.objSalesH.SalesQty);
                                // Once nothing is left, the user chooses between reprinting the
                                // whole order and cancelling. Answering No makes the method return
                                // false, and the caller then prints nothing.
                                if(objCommon.objSalesH.SalesQty <= 0)
                                {
                                    // After a No the loop goes on, so a later linked sale that
                                    // also leaves the quantity at or below zero asks again.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("该订单已整单退货,需要重印整单信息吗?", "重印提示") == System.Windows.Forms.DialogResult.Yes)
                                    {//重印整单
                                        // On Yes the original sale is reloaded by its header Id.
                                        // Its header totals, detail lines and payment lines then
                                        // replace the ones reduced so far, so the whole order
                                        // prints as first sold.
                                        SalesCommonMaster objWhole = SalesCommonBLL.GetInstance().GetModelById(objCommon.objSalesH.Id + "", boolPrintKit, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                        // If the reload fails any of these checks, objCommon keeps
                                        // its reduced quantity and any earlier netting. Printing
                                        // still goes ahead, since boolFlag stays true.
                                        if (objWhole != null && objWhole.objSalesH != null && objWhole.lstSalesDetail != null && objWhole.lstSalesPay != null)
                                        {
                                            objCommon.objSalesH.SalesQty = objWhole.objSalesH.SalesQty;
                                            objCommon.objSalesH.RetailAmt = objWhole.objSalesH.RetailAmt;
                                            objCommon.objSalesH.SalesAmt = objWhole.objSalesH.SalesAmt;
                                            objCommon.objSalesH.PayAmt = objWhole.objSalesH.PayAmt;
                                            objCommon.objSalesH.CostAmt = objWhole.objSalesH.CostAmt;
                                            // Clear and AddRange keep the same list objects, so
                                            // anything else holding these lists sees the restored
                                            // lines.
                                            objCommon.lstSalesDetail.Clear();
                                            objCommon.lstSalesDetail.AddRange(objWhole.lstSalesDetail);
                                            objCommon.lstSalesPay.Clear();
                                            objCommon.lstSalesPay.AddRange(objWhole.lstSalesPay);
                                        }
                                        // break leaves the loop over linked sales, so no later
                                        // return is applied to the restored order.
                                        break;
                                    }
                                    else
                                    {
                                        // Nothing later sets boolFlag back to true, so one No is
                                        // enough to stop the print.
                                        boolFlag = false;
                                    }
                                }
                                else
                                {
                                    // Header amounts are reduced only while some quantity remains.
                                    // If the quantity reaches zero, the amounts stay as they were.
                                    objCommon.objSalesH.RetailAmt = objCommon.objSalesH.RetailAmt - Math.Abs(linkedSale.objSalesH.RetailAmt);
                                    // Math.Abs makes each subtraction the same whether the linked
                                    // sale stores its figures as negative or positive. For
                                    // example, 100.00 with a linked 30.00 or -30.00 leaves 70.00
                                    // either way.
                                    objCommon.objSalesH.SalesAmt = objCommon.objSalesH.SalesAmt - Math.Abs(linkedSale.objSalesH.SalesAmt);
                                    objCommon.objSalesH.PayAmt = objCommon.objSalesH.PayAmt - Math.Abs(linkedSale.objSalesH.PayAmt);
                                    objCommon.objSalesH.CostAmt = objCommon.objSalesH.CostAmt - Math.Abs(linkedSale.objSalesH.CostAmt);
                                    // Each returned detail line is matched against the current
                                    // receipt lines by ItemId and taken off them in list order.
                                    for (int i = 0; i < linkedSale.lstSalesDetail.Count; i++)
                                    {
                                        string strItemId = linkedSale.lstSalesDetail[i].ItemId;
                                        decimal tempQyt = 0;
                                        // remainQty is the returned quantity still to take off. It
                                        // is made positive so the comparisons below work with
                                        // either sign.
                                        decimal remainQty = Math.Abs(linkedSale.lstSalesDetail[i].SalesQty);
                                        for (int j = 0; j < objCommon.lstSalesDetail.Count; j++)
                                        {
                                            // This checks whether any line of the returned item
                                            // still exists. If none does, a quantity carried over
                                            // in tempQyt is taken only from lines of the same item.
                                            List<SalesDetailMaster> lstSpInfo = objCommon.lstSalesDetail.Where(p => p.ItemId == strItemId).ToList();
                                            // lstSpInfo is rebuilt on every pass of j. Once all
                                            // lines of the item have been removed, the scan falls
                                            // to the carry-over branch below.
                                            if (lstSpInfo != null && lstSpInfo.Count > 0)
                                            {
                                                if (objCommon.lstSalesDetail[j].ItemId == strItemId)
                                                {
                                                    //已经退了零星的数量,这里直接减
                                                    if (objCommon.lstSalesDetail[j].SalesQty > remainQty)
                                                    {
                                                        // The line holds more than was returned, so it
                                                        // shrinks in place. For example, a line of 3 with 1
                                                        // returned keeps 2, and its amounts drop by the
                                                        // returned amounts.
                                                        objCommon.lstSalesDetail[j].SalesQty = objCommon.lstSalesDetail[j].SalesQty - remainQty;
                                                        // The full returned amounts are subtracted, not a
                                                        // share per unit. For example, a line of 3 at 30.00
                                                        // with 1 returned at 10.00 is left as 2 at 20.00.
                                                        objCommon.lstSalesDetail[j].SalesAmt = objCommon.lstSalesDetail[j].SalesAmt - Math.Abs(linkedSale.lstSalesDetail[i].SalesAmt);
                                                        objCommon.lstSalesDetail[j].ShopAmt = objCommon.lstSalesDetail[j].ShopAmt - Math.Abs(linkedSale.lstSalesDetail[i].ShopAmt);
                                                        // break ends the scan for this returned line once
                                                        // one receipt line has absorbed all of it.
                                                        break;
                                                    }
                                                    else if (objCommon.lstSalesDetail[j].SalesQty == remainQty)
                                                    {
                                                        // The line is used up exactly. Stepping j back stops
                                                        // the loop skipping the element that has shifted
                                                        // into slot j.
                                                        objCommon.lstSalesDetail.RemoveAt(j);
                                                        j--;
                                                        break;
                                                    }
                                                    else//第一次退超出一部分
                                                    {
                                                        // The return is larger than this line. The excess is
                                                        // carried in tempQyt, and the line is dropped. For
                                                        // example, a line of 2 against a return of 5 carries
                                                        // 3. j = -1 makes the scan restart at index 0 after
                                                        // the loop increments.
                                                        tempQyt = remainQty - objCommon.lstSalesDetail[j].SalesQty;
                                                        remainQty = tempQyt;
                                                        objCommon.lstSalesDetail.RemoveAt(j);
                                                        j = -1;
                                                    }
                                                }
                                            }
                                            else if (tempQyt > 0 && objCommon.lstSalesDetail[j].ItemId == strItemId)//表示改商品总退货会超过一次
                                            {
                                                // The carried excess is taken from this line. Only
                                                // the quantity uses tempQyt; the amount subtracted
                                                // is the full amount of the returned line.
                                                if (objCommon.lstSalesDetail[j].SalesQty > Math.Abs(tempQyt))
                                                {
                                                    // For example, a carried 3 against a line of 5
                                                    // leaves 2, and the line's amount drops by the
                                                    // returned line's amount.
                                                    objCommon.lstSalesDetail[j].SalesQty = objCommon.lstSalesDetail[j].SalesQty - Math.Abs(tempQyt);
                                                    objCommon.lstSalesDetail[j].SalesAmt = objCommon.lstSalesDetail[j].SalesAmt - Math.Abs(linkedSale.lstSalesDetail[i].SalesAmt);
                                                }
                                                else if (objCommon.lstSalesDetail[j].SalesQty == Math.Abs(tempQyt))
                                                {
                                                    objCommon.lstSalesDetail.RemoveAt(j);
                                                    j--;
                                                }
                                                else//第一次退超出一部分
                                                {
                                                    // The carried excess is still larger than this line,
                                                    // so the line is removed and the remainder goes on
                                                    // to the lines after it.
                                                    tempQyt = Math.Abs(tempQyt) - objCommon.lstSalesDetail[j].SalesQty;
                                                    objCommon.lstSalesDetail.RemoveAt(j);
                                                    j = -1;
                                                }
                                            }
                                        }
                                    }
                                    #region 付款方式部分
                                    //处理付款方式
                                    for (int i = 0; i < linkedSale.lstSalesPay.Count; i++)
                                    {
                                        // Payment lines are netted the same way as the detail
                                        // lines. They are matched by PayCode and use amounts in
                                        // place of quantities.
                                        string strPayCode = linkedSale.lstSalesPay[i].PayCode;
                                        // tempAmt may be negative in the linked sale, and each
                                        // comparison below uses its absolute value.
                                        decimal tempAmt = linkedSale.lstSalesPay[i].PayAmt;
                                        decimal tempQyt = 0;
                                        for (int j = 0; j < objCommon.lstSalesPay.Count; j++)
                                        {
                                            List<SalesPayMaster> lstSpInfo = objCommon.lstSalesPay.Where(p => p.PayCode == strPayCode).ToList();
                                            if (lstSpInfo != null && lstSpInfo.Count > 0)
                                            {
                                                if (objCommon.lstSalesPay[j].PayCode == strPayCode)
                                                {
                                                    //已经退了零星的数量,这里直接减
                                                    if (objCommon.lstSalesPay[j].PayAmt > Math.Abs(tempAmt))
                                                    {
                                                        // A larger payment line shrinks by the returned
                                                        // amount. For example, cash of 50.00 with 20.00
                                                        // returned leaves 30.00, and the scan stops.
                                                        objCommon.lstSalesPay[j].PayAmt = objCommon.lstSalesPay[j].PayAmt - Math.Abs(tempAmt);
                                                        break;
                                                    }
                                                    else if (objCommon.lstSalesPay[j].PayAmt == Math.Abs(tempAmt))
                                                    {
                                                        // The amount is zeroed before RemoveAt. This has no
                                                        // effect on the receipt, because the line leaves the
                                                        // list straight afterwards.
                                                        objCommon.lstSalesPay[j].PayAmt = objCommon.lstSalesPay[j].PayAmt - Math.Abs(tempAmt);
                                                        objCommon.lstSalesPay.RemoveAt(j);
                                                        j--;
                                                        break;
                                                    }
                                                    else//第一次退超出一部分
                                                    {
                                                        // The return is larger than this payment line. For
                                                        // example, 30.00 paid against 50.00 returned carries
                                                        // 20.00 in both tempQyt and tempAmt. The line is
                                                        // removed and the scan restarts at index 0.
                                                        tempQyt = Math.Abs(tempAmt) - Math.Abs(objCommon.lstSalesPay[j].PayAmt);
                                                        tempAmt = tempQyt;

                                                        objCommon.lstSalesPay.RemoveAt(j);
                                                        j = -1;
                                                    }
                                                }
                                            }
                                            else if (tempQyt > 0)//表示改商品总退货会超过一次
                                            {
                                                if (objCommon.lstSalesPay[j].PayAmt > Math.Abs(tempQyt))
                                                {
                                                    objCommon.lstSalesPay[j].PayAmt = objCommon.lstSalesPay[j].PayAmt - Math.Abs(tempQyt);
                                                }
                                                else if (objCommon.lstSalesPay[j].PayAmt == Math.Abs(tempQyt))
                                                {
                                                    objCommon.lstSalesPay[j].PayAmt = objCommon.lstSalesPay[j].PayAmt - Math.Abs(tempQyt);
                                                    objCommon.lstSalesPay.RemoveAt(j);
                                                    j--;
                                                }
                                                else//第一次退超出一部分
                                                {
                                                    tempQyt = Math.Abs(tempQyt) - Math.Abs(objCommon.lstSalesPay[j].PayAmt);
                                                    objCommon.lstSalesPay.RemoveAt(j);
                                                    j = -1;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                
                            }
                        }
                    }
                }
                else
                {
                    // The whole order is returned (or nothing is). The user decides whether to
                    // reprint the full receipt. Answering No returns false and stops printing.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("该订单已整单退货,需要重印整单信息吗?", "重印提示") == System.Windows.Forms.DialogResult.Yes)
                    {//重印整单
                        objCommon.objSalesH.SalesQty = objCommon.objSalesH.SalesQty;
                    }
                    else
                    {
                        boolFlag = false;
                    }
                }
            }
            catch
            { }
            // This is also reached after the catch. Any exception is swallowed and boolFlag keeps
            // the value it had, so the receipt prints with whatever netting was done before the
            // failure.
            return boolFlag;
        }
        /// <summary>
        /// 初始化默认
        /// </summary>
        public FrmCommonPrint()
        {
            // This overload builds only the controls and sets no document data. The sales paths
            // for PrintType "3" and "4" create one of these just to call a print routine on it.
            InitializeComponent();
        }
        /// <summary>
        /// 单赠券打印
        /// </summary>
        /// <param name="strId">对应单据id号</param>
        public FrmCommonPrint(string strId)
        {
            // This overload skips InitializeComponent and the printer check. It loads the sale
            // without kitchen details and passes its detail lines to CommonLablePrint.doPrintAmt.
            PrintId = strId;
            SalesCommonMaster sale = SalesCommonBLL.GetInstance().GetModelById(PrintId, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            CommonLablePrint.doPrintAmt(sale.lstSalesDetail);
        }
        /// <summary>
        /// 外带打印
        /// </summary>
        public FrmCommonPrint(string strId, ItemMaster itemMaster, PRINTDOCTYPE docType, params int[] isSalesDetail)
        {
            // This overload repeats the sales and handover flow of the first one, with some
            // differences. Reprint is always off, kitchen printing is forced by the store's "HP"
            // trade type, and the invoice address is built here instead of coming from the caller.
            // CommonLablePrint is not called after the receipt.
            InitializeComponent();

            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (SysConfig.GetInstance().SysINIData.PrintType != "3")
                {
                    if (!pd.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }
                }
            }
            PrintId = strId;
            PrintObj = itemMaster;
            // This is fixed to false, so the Reprint check further down always lets the kitchen
            // ticket through when kitchen printing is on.
            _rePrint = false;
            string stime = string.Empty;
            try
            {
                #region 输出小票
                if (docType == PRINTDOCTYPE.SALES)
                {
                    ////判断厨打
                    //从配置文档中取出是否厨打
                    bool isCook = SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook == "1" ? true : false;
                    // Store trade type "HP" (case-insensitive) forces kitchen printing.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "HP", true) == 0)
                    {
                        isCook = true;
                    }
                    //获取数据
                    SalesCommonMaster salesData = SalesCommonBLL.GetInstance().GetModelById(PrintId, isCook, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    #region 会员折扣的商品名称前加【惠】
                    // Here discount marking runs before the return netting, the reverse of the
                    // other sales constructor. Netting then works on names that already carry the
                    // prefix.
                    if (SysConfig.GetInstance().SysINIData.IsDisplayDiscount && SalesMode)
                    {
                        salesData.lstSalesDetail.ForEach((p) =>
                        {
                            if (p.SalesNo.Contains("S") || p.SalesNo.Contains("W"))
                            {
                                if (p.SingleTTLDiscAmt != 0)
                                {
                                    p.ItemName = "【惠】" + p.ItemName;
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                }
                                else if (p.FullOrderTTLDiscAmt != 0)
                                {
                                    if (!string.IsNullOrEmpty(p.Define3))
                                    {
                                        if (!p.Define3.Contains(".."))
                                        {
                                            p.ItemName = "【惠】" + p.ItemName;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                    if (string.IsNullOrEmpty(p.Define3) || (!string.IsNullOrEmpty(p.Define3) && !p.Define3.Contains("..")))
                                    {
                                        p.ItemName = "【惠】" + p.ItemName;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Contains(".."))
                                    {
                                        p.Define3 = p.Define3.Replace("..", "");
                                    }
                                }
                            }
                        });
                    }
                    #endregion
                    #region 处理订单退货退整单的情况需要打印明细
                    //只有退货退整单的情况才会走重打印
                    if (SysConfig.GetInstance().SysINIData.RPrintOrderDReturnItem == "1" && salesData != null && salesData.objSalesH != null && salesData.lstSalesDetail != null && salesData.lstSalesDetail.Count > 0 && salesData.objSalesH.SalesType == "S")
                    {
                        // As in the first overload, false from RePrintRemainItemInfo ends the
                        // constructor before any receipt or kitchen ticket is printed.
                        if (!RePrintRemainItemInfo(salesData,isCook))
                        {
                            return;
                        }
                    }
                    #endregion
                    //新小票打印
                    if (SysConfig.GetInstance().SysINIData.NewSalesPrint == "1")
                    {
                        StoreFrontprintsettingMaster storeFrontprintsetting = null;
                        if (SysConfig.GetInstance().FrontPrintsettingList != null)
                        {
                            storeFrontprintsetting = SysConfig.GetInstance().FrontPrintsettingList.FirstOrDefault(p => string.Compare(p.printType, "SP", true) == 0);
                            // The new-style print uses the 58 mm layout, where the other
                            // constructor uses 80 mm.
                            DrasaRia.Report.CommonQdPrint.PrintBySales(salesData, SysConfig.GetInstance().G_StoreInfo, "POS58", 58, storeFrontprintsetting);
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "1" || SysConfig.GetInstance().SysINIData.PrintType == "2")
                    {//原打印
                        // Command-based printing for PrintType "1" and "2", given the sale alone.
                        doSalesPrintCmd(salesData);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "3")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint())
                        {
                            frm.doSalesPrintCmdYK80(salesData, "3");
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintType == "4")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint())
                        {
                            //饮酒机MYJ58打印
                            frm.doSalesPrintCmdYKMYJ58(salesData, false);
                        }
                    }
                    else
                    {
                        // This stays null unless sale-code printing is on, the sale has SalesType
                        // "S" and an invoice configuration exists. Otherwise null is passed to
                        // doSalesPrint.
                        PrintInvoiceMaster printInvoice = null;
                        //开发票功能，是否开启打印销售小票的二维码的是否可以开票的地址
                        if (SysConfig.GetInstance().SysINIData.IsPrintSaleCode && salesData.objSalesH.SalesType == "S" && SysConfig.GetInstance().InvoiceConfig != null)
                        {
                            //发票接口
                            printInvoice = new PrintInvoiceMaster();
                            // The address carries the store system code and the sales number as
                            // query parameters.
                            string url = API.APICommonData.GetInstance().HttpPrintInvoiceURL + "?osc=CSY&ssc=" + SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "&salesNo=" + salesData.objSalesH.SalesNo + "&ch=CSY";
                            printInvoice.InvoiceUrl = url;
                            // The sale's header Id goes with the address, so the invoice data
                            // carries both the sales number and the record id.
                            printInvoice.Salesid = salesData.objSalesH.Id;
                        }

                        doSalesPrint(salesData, printInvoice);
                    }
                    if (isCook == true && Reprint == false)
                    {
                        //厨打
                        doPrintKitchen(salesData, false);
                    }
                }
                else if (docType == PRINTDOCTYPE.HANDOVER)
                {//交班打印
                    // Handover printing uses the same PrintType split as the first overload:
                    // commands for "1" and "2", and the report path for any other value.
                    if (SysConfig.GetInstance().SysINIData.PrintType == "1" || SysConfig.GetInstance().SysINIData.PrintType == "2")
                    {
                        doHandoverPrintCmd(PrintId, isSalesDetail);
                    }
                    else
                    {
                        doHandoverPrint(PrintId, isSalesDetail);
                    }
                }
                #endregion
            }
            catch (Exception aaa)
            {
                DrasaRia.TLog.Log.SaveLogByError("打印问题. " + aaa.Message);
            }
        }
        /// <summary>
        /// This handover print takes the handover record directly and always checks the printer,
        /// whatever the PrintType. It prints only for HANDOVER; any other docType does nothing.
        /// </summary>
        public FrmCommonPrint(API.SvAPIHandOverH handOverH, PRINTDOCTYPE docType, params int[] isSalesDetail)
        {
            InitializeComponent();

            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }

            _rePrint = false;
            string stime = string.Empty;
            try
            {
                #region 输出小票
                if (docType == PRINTDOCTYPE.HANDOVER)
                {//交班打印
                    // PrintId and PrintObj are never set in this overload. The handover record
                    // itself goes to doHandoverPrint, together with isSalesDetail.
                    doHandoverPrint(handOverH, isSalesDetail);
                }
                #endregion
            }
            catch (Exception aaa)
            {
                DrasaRia.TLog.Log.SaveLogByError("打印问题. " + aaa.Message);
            }
        }
        /// <summary>
        /// 储值卡充值、开卡打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.CustManage.Entity.CustPrintData cpd, bool isRePrint, params object[] Ptype)
        {
            // A null argument returns before InitializeComponent, so nothing is printed and no
            // controls are built. The later constructors follow the same rule.
            if (cpd == null)
            {
                return;
            }

            InitializeComponent();


            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // This is set only after the printer check passes. On failure _rePrint keeps its
            // default and nothing is printed.
            _rePrint = isRePrint;

            //把充值类型转换成字符串
            string strPtype = null;
            // Only the first extra argument is used, as the top-up type. It is turned into a
            // string, and stays null when no argument is given.
            if (Ptype != null && Ptype.Count() > 0)
            {
                // Concatenating with "" gives the object's string form. A null first element
                // becomes an empty string, not null.
                strPtype = Ptype[0] + "";
            }
            // PrintType "1" and "2" use printer commands. Any other value uses the report layout.
            if (SysConfig.GetInstance().SysINIData.PrintType == "1" || SysConfig.GetInstance().SysINIData.PrintType == "2")
            {
                // The command-based top-up print gets the card data and the top-up type string,
                // which is null when no type was passed.
                doChargePrintCmd(cpd, strPtype);
            }
            else
            {
                doChargePrint(cpd, strPtype);
            }
        }
        /// <summary>
        /// 充值券打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.ItemManage.Entity.CouponHBuy cpd, bool isRePrint)
        {
            if (cpd == null)
            {
                return;
            }

            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;
            // The coupon purchase goes to a single routine, so PrintType is not consulted here.
            doCouponBuyPrint(cpd);
        }
        /// <summary>
        /// 代金券打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.ItemManage.Entity.PosCoupondetail posCoupondetail, bool isRePrint)
        {
            if (posCoupondetail == null)
            {
                return;
            }

            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;

            // The voucher detail goes straight to doCouponPrint. PrintType plays no part in this
            // overload either.
            doCouponPrint(posCoupondetail);
        }
        /// <summary>
        /// 礼包打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster cpg, bool isRePrint)
        {
            if (cpg == null)
            {
                return;
            }

            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;

            // The gift package print, like the voucher, runs only after the null check and the
            // printer check both pass.
            doGiftPackagePrint(cpg);
        }
        /// <summary>
        /// 优惠券打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.ItemManage.Entity.CouponH couponH)
        {
            // This coupon print does not set _rePrint, so the field keeps its default.
            if (couponH == null) return;
            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doCouponSalesPrint(couponH);
        }
        /// <summary>
        /// 预包卡销售单打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.CustManage.Entity.buyPreCardMaster cpd, bool isRePrint, string printTickerNum)
        {
            if (cpd == null)
            {
                return;
            }

            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;
            // printTickerNum is passed unchanged to doBuyPerCardPrint together with the card sale.
            doBuyPerCardPrint(cpd, printTickerNum);
        }
        /// <summary>
        /// 预包卡消费单打印
        /// </summary>
        public FrmCommonPrint(string strContent, bool isRePrint,string obj)
        {
            // Empty or null content returns before the form is built, so nothing is printed.
            if (strContent == null||strContent =="")
            {
                return;
            }

            InitializeComponent();
            //判断打印机
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    pd.PrinterSettings.PrinterName = printerName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            _rePrint = isRePrint;
            // The content string goes to doPerCardPrint as given. Only its null or empty check
            // happens in this constructor.
            doPerCardPrint(strContent);
        }
    }
}
