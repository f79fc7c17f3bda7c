/*
 * Turns a table order held by the cloud service (the preSaleshDto inside TableParam.apiStoreTable)
 * into local sales data, settles it through the cloud API and handles a few related pay-screen
 * controls. RefreshServerPayAmt loads the order's lines into the pay screen and works out the
 * amount due after any table deposit. SaveLiveServerData writes the handover, remark and
 * salesperson onto that same cloud object and builds the payment request with GetTableSalesPay. It
 * then posts the request behind a waiting dialog, re-checks the order if the call times out, and
 * on success merges the server's pay lines into lstSalesPay and opens the cash drawer.
 * SetSalesReplaceWM maps the same cloud header and lines onto SalesHMaster and SalesDetailMaster,
 * and the remaining methods toggle and persist the DisorderSalesNo setting and its checkbox icon.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        #region 餐饮Rest转为ai的 数据

        /// <summary>
        /// 将云端拿到外卖，美团等的销售数据进行转换处理
        /// (方法名保持一至，为了公共处理)
        /// </summary>
        /// <param name="tableParam"></param>
        /// <returns></returns>
        private SalesHMaster SetSalesReplaceWM(TableTransferParam tableParam)
        {
            // Reads the form's TableParam property; if the table, its cloud store table or its
            // pre-sale header is missing, the method falls through and returns null.
            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
            {
                TableSalesHMaster preSaleshDto = TableParam.apiStoreTable.preSaleshDto;

                // Built fresh on every call; the store name comes from local configuration, and
                // nearly every other header field is copied from the cloud header.
                SalesHMaster objSaleH = new SalesHMaster();
                objSaleH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                objSaleH.SerialNum = preSaleshDto.serialNum;
                objSaleH.SalesTime = preSaleshDto.salesTime;
                objSaleH.SalesDate = preSaleshDto.salesDate;
                objSaleH.SalesNo = preSaleshDto.salesNo;
                objSaleH.CustName = preSaleshDto.custName;
                objSaleH.CustCode = preSaleshDto.custCode;
                objSaleH.CustId = preSaleshDto.custId;
                // A null cloud balance becomes zero here, and the next block may overwrite it.
                objSaleH.CustBalance = preSaleshDto.custBalance == null ? decimal.Zero : preSaleshDto.custBalance.Value;

                objSaleH.Id = preSaleshDto.id;
                // For a sale with a customer, when lstSalesPay has a line with PayCode "AD" and a
                // customer is selected, the balance is replaced by that customer's ttlUseRecharge
                // instead of the cloud value.
                if (!string.IsNullOrEmpty(objSaleH.CustId))
                {
                    SalesPayMaster salesmaster = lstSalesPay.Find(p => p.PayCode.Equals("AD"));
                    if (salesmaster != null && SelectedCustomer != null)
                    {
                        objSaleH.CustBalance = SelectedCustomer.ttlUseRecharge;
                    }
                }

                objSaleH.CustPhone = preSaleshDto.custPhone;
                objSaleH.CustAddr = preSaleshDto.custAddr;
                objSaleH.TTLPointValue = DataParse.GetDecimal(preSaleshDto.ttlpointValue);
                objSaleH.BeforeTTLPoint = DataParse.GetDecimal(preSaleshDto.beforeTTLPoint);
                objSaleH.SalesAmt = DataParse.GetDecimal(preSaleshDto.salesAmt);
                objSaleH.Remark = preSaleshDto.remark;
                objSaleH.SalesQty = DataParse.GetDecimal(preSaleshDto.salesQty);
                objSaleH.CreatedBy = preSaleshDto.createdBy;
                objSaleH.CreatedTime = preSaleshDto.createdTime;
                objSaleH.PayInfo = preSaleshDto.payInfo;
                objSaleH.CashierId = preSaleshDto.cashierId;
                objSaleH.CashierCode = preSaleshDto.cashierCode;
                objSaleH.CashierName = preSaleshDto.cashierName;
                // 内部数据
                objSaleH.SalesmanCode1 = preSaleshDto.salesmanCode1;
                objSaleH.SalesmanName1 = preSaleshDto.salesmanName1;

                objSaleH.tableNo = TableParam.TableCode;
                objSaleH.tableName = TableParam.TableName;
                objSaleH.personNum = preSaleshDto.personNum;

                objSaleH.HandoverId = SysConfig.GetInstance().HandoverHId;
                objSaleH.FullOrderTTLDiscAmt = DataParse.GetDecimal(preSaleshDto.fullOrderTTLDiscAmt);
                objSaleH.FullMarkdownAmt = DataParse.GetDecimal(preSaleshDto.fullMarkdownAmt);
                objSaleH.DiscountAmt = DataParse.GetDecimal(preSaleshDto.discountAmt);
                objSaleH.TTLDiscAmt = DataParse.GetDecimal(preSaleshDto.tTLDiscAmt);
                objSaleH.SingleTTLDiscAmt = DataParse.GetDecimal(preSaleshDto.singleTTLDiscAmt);

                // The detail list is only created when the cloud sends one; otherwise
                // salesDetailMasterslist stays as SalesHMaster initialises it. Lines are added in
                // cloud order.
                if (preSaleshDto.posPreSalesdetailList != null)
                {
                    objSaleH.salesDetailMasterslist = new List<SalesDetailMaster>();
                    for (int i = 0; i < preSaleshDto.posPreSalesdetailList.Count; i++)
                    {
                        SalesDetailMaster objSaleDetail = new SalesDetailMaster();
                        objSaleDetail.id = preSaleshDto.posPreSalesdetailList[i].id;
                        objSaleDetail.SalesNo = preSaleshDto.posPreSalesdetailList[i].salesNo;
                        objSaleDetail.ItemName = preSaleshDto.posPreSalesdetailList[i].itemName;
                        objSaleDetail.CreatedTime = preSaleshDto.posPreSalesdetailList[i].createdTime;
                        objSaleDetail.RetailPrice = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].retailPrice);
                        objSaleDetail.VIPPrice = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].vipprice);
                        objSaleDetail.SalesPrice = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].salesPrice);
                        objSaleDetail.SalesQty = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].salesQty);
                        objSaleDetail.SalesAmt = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].salesAmt);
                        objSaleDetail.LineNo = DataParse.GetInt(preSaleshDto.posPreSalesdetailList[i].lineNo);
                        objSaleDetail.ItemCode = preSaleshDto.posPreSalesdetailList[i].itemCode;
                        objSaleDetail.ItemId = preSaleshDto.posPreSalesdetailList[i].itemId;
                        objSaleDetail.ReturnQty = preSaleshDto.posPreSalesdetailList[i].returnQty;
                        objSaleDetail.ItemType = preSaleshDto.posPreSalesdetailList[i].itemType;
                        objSaleDetail.allReturnQty = preSaleshDto.posPreSalesdetailList[i].allReturnQty;
                        objSaleDetail.CostPrice = DataParse.GetDecimal(preSaleshDto.posPreSalesdetailList[i].costPrice);
                        objSaleDetail.CategoryId = preSaleshDto.posPreSalesdetailList[i].categoryId;
                        objSaleDetail.CategoryName = preSaleshDto.posPreSalesdetailList[i].categoryName;
                        objSaleDetail.BrandId = preSaleshDto.posPreSalesdetailList[i].brandId;
                        objSaleDetail.BrandName = preSaleshDto.posPreSalesdetailList[i].brandName;
                        objSaleDetail.VendorId = preSaleshDto.posPreSalesdetailList[i].vendorId;
                        objSaleDetail.VendorName = preSaleshDto.posPreSalesdetailList[i].vendorName;
                        objSaleDetail.UnitName = preSaleshDto.posPreSalesdetailList[i].unitName;
                        objSaleDetail.SelfNum = preSaleshDto.posPreSalesdetailList[i].selfNum;
                        objSaleDetail.Define1 = preSaleshDto.posPreSalesdetailList[i].define1;
                        objSaleDetail.Define2 = preSaleshDto.posPreSalesdetailList[i].define2;
                        objSaleDetail.Define3 = preSaleshDto.posPreSalesdetailList[i].define3;
                        objSaleDetail.Define4 = preSaleshDto.posPreSalesdetailList[i].define4;
                        objSaleDetail.Define5 = preSaleshDto.posPreSalesdetailList[i].define5;
                        objSaleDetail.SalespersonId = preSaleshDto.posPreSalesdetailList[i].salespersonId;
                        objSaleDetail.SalespersonCode = preSaleshDto.posPreSalesdetailList[i].salespersonCode;
                        objSaleDetail.SalespersonName = preSaleshDto.posPreSalesdetailList[i].salespersonName;
                        // Null deduct rate and deduct value both become 0 so the non-nullable
                        // detail fields always get a number.
                        objSaleDetail.SalesDeductRate = preSaleshDto.posPreSalesdetailList[i].salesDeductRate == null ? 0 : preSaleshDto.posPreSalesdetailList[i].salesDeductRate.Value;
                        objSaleDetail.DeductType = preSaleshDto.posPreSalesdetailList[i].deductType;
                        objSaleDetail.DeductValue = preSaleshDto.posPreSalesdetailList[i].deductValue == null ? 0 : preSaleshDto.posPreSalesdetailList[i].deductValue.Value;
                        objSaleDetail.IsLabelPrint = preSaleshDto.posPreSalesdetailList[i].isLabelPrint;
                        objSaleDetail.PrintKitSeting = preSaleshDto.posPreSalesdetailList[i].printKitSeting;
                        objSaleDetail.PrintLabSeting = preSaleshDto.posPreSalesdetailList[i].printLabSeting;
                        // Each line is stamped with the current local handover id, the same value
                        // as the header.
                        objSaleDetail.HandoverId = SysConfig.GetInstance().HandoverHId;

                        //云端目前未计价格体系
                        objSaleDetail.ShopPrice = objSaleDetail.SalesPrice;
                        // For example, a line with SalesPrice 12, qty 2 and SalesAmt 24 gets
                        // ShopPrice 12 and ShopAmt 24.
                        objSaleDetail.ShopAmt = objSaleDetail.SalesAmt;

                        objSaleH.salesDetailMasterslist.Add(objSaleDetail);
                    }
                }

                return objSaleH;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// 线上单据保存
        /// </summary>
        /// <returns></returns>
        private bool SaveLiveServerData()
        {
            // Any exception below shows its message, sets IsError and returns false.
            try
            {
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    // The cloud header is changed in place, so the handover id and the text typed
                    // in txtRemark travel inside the object TableParam holds and are later read by
                    // GetTableSalesPay.
                    TableSalesHMaster tableSalesH = TableParam.apiStoreTable.preSaleshDto;
                    tableSalesH.handoverId = SysConfig.GetInstance().HandoverHId;
                    tableSalesH.remark = txtRemark.Text;

                    if (tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0)
                    {
                        // Every detail line gets the current handover id before settlement.
                        tableSalesH.posPreSalesdetailList.ForEach(p => { p.handoverId = SysConfig.GetInstance().HandoverHId; });
                        // When the header has a salesman, only lines with no salesperson of their
                        // own inherit the header's id, code, name and deduct rate; lines that
                        // already have one keep it.
                        if (!string.IsNullOrEmpty(tableSalesH.salesmanId1))
                        {
                            foreach (var detail in tableSalesH.posPreSalesdetailList)
                            {
                                if (string.IsNullOrEmpty(detail.salespersonId))
                                {
                                    detail.salespersonId = tableSalesH.salesmanId1;
                                    detail.salespersonCode = tableSalesH.salesmanCode1;
                                    detail.salespersonName = tableSalesH.salesmanName1;
                                    detail.salesDeductRate = tableSalesH.salesDeductRate;
                                }
                            }
                        }
                    }

                    // The change amount is published to MainXxChangeAmt before settlement is
                    // attempted.
                    this.MainXxChangeAmt = ChangeAmt;

                    // GetTableSalesPay returns null when lstSalesPay is null or empty.
                    TableSalesPay tableSalesPay = GetTableSalesPay(lstSalesPay, tableSalesH);

                    bool IsTuneSheet = false;
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    // The delegate runs while the waiting dialog is shown; rm and IsTuneSheet are
                    // captured by it and read after ShowDialog returns.
                    FrmWaiting pf = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        rm = APITableRuleBLL.PosBillSettlement(tableSalesPay);
                        if (rm != null && rm.Data != null)
                        {
                            Log.SaveLogByBusiness("msg:" + rm.Data.msg + ";code:" + rm.Data.code + ";errorCode:" + rm.Data.errorCode);

                        }

                        if (!string.IsNullOrEmpty(rm.ErrorCode) || !string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            Log.SaveLogByBusiness("错误代码:" + rm.ErrorCode + ";错误提示:" + rm.ErrorMessage);
                        }

                        // A null error code is treated as an empty string so the comparison below
                        // cannot throw.
                        string errCode = rm.ErrorCode ?? "";

                        // An error code of "504" means the settlement call timed out, so the order
                        // may still have been recorded; the sales-number lookup decides.
                        if (!string.IsNullOrEmpty(errCode) && errCode.Equals("504")) //超时确认订单
                        {
                            for (int i = 0; i < 2; i++) //两次调用查询单据接口
                            {
                                try
                                {
                                    ResultModel<TableReturnData> rmOrderStatus = APITableRuleBLL.GetSalesBySalesno(StoreId, tableSalesH.salesNo);

                                    // The lookup counts only when it succeeds and its code is "0";
                                    // then rm is forced to success and IsTuneSheet marks that the
                                    // result came from the lookup rather than from the settlement
                                    // reply.
                                    if (rmOrderStatus.IsSuccess && rmOrderStatus.Data.code.Equals("0"))
                                    {
                                        rm.IsSuccess = true;
                                        IsTuneSheet = true;
                                        break;
                                    }
                                }
                                catch
                                {
                                }

                                // The 6-second pause follows every lookup that does not succeed,
                                // including the second, so a timeout adds at least about 12
                                // seconds when the order is never found.
                                System.Threading.Thread.Sleep(6 * 1000);
                            }
                        }
                    }, 100, "正在收银中,请稍后...", false, true);

                    pf.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    pf.ShowDialog(this);

                    // The waiting form's message is read before the form is disposed; a non-empty
                    // message is treated as a failure and ends the method.
                    string ioteMsg = pf.Message ?? "";
                    // Both timers are disposed and cleared before the form, and a forced
                    // collection follows.
                    pf._Timer.Dispose();
                    pf._Timer = null;
                    pf.timer1.Dispose();
                    pf.timer1 = null;
                    pf.Dispose();
                    pf = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    if (!string.IsNullOrEmpty(ioteMsg))
                    {
                        this.IsError = true;
                        Log.SaveLogByBusiness(ioteMsg);
                        DrasaRiaMessageBox.ShowMsg(ioteMsg, "提示");
                        return false;
                    }

                    // On failure the user sees a generic message, while the API error text and the
                    // reply's msg are written to the error log.
                    if (!rm.IsSuccess)
                    {
                        this.IsError = true;
                        DrasaRiaMessageBox.ShowMsg("收银失败");
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            Log.SaveLogByError(rm.ErrorMessage);
                        }
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            Log.SaveLogByError(rm.Data.msg);
                        }
                        return false;
                    }

                    if (rm.IsSuccess)
                    {
                        // The direct success path needs a settlement reply with code "0" that did
                        // not come from the timeout lookup; every other success goes to the else
                        // branch.
                        if (!IsTuneSheet && rm.Data.code.Equals("0"))//正在为强制确认单，不执行这里
                        {

                            DrasaRiaMessageBox.ShowMsg("收银成功");
                            // The reply's data string is parsed as APIStoreTable JSON and adopted
                            // only if it carries a preSaleshDto; otherwise the previous store
                            // table is kept.
                            if (this.TableParam.apiStoreTable != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.data))
                            {
                                JsonFile<APIStoreTable> jsonClass = new JsonFile<APIStoreTable>();
                                APIStoreTable apiStoreTable = jsonClass.GetInstanceByStr(rm.Data.data);

                                if (apiStoreTable != null && apiStoreTable.preSaleshDto != null)
                                {
                                    this.TableParam.apiStoreTable = apiStoreTable;
                                }

                                if (TableParam != null && TableParam.apiStoreTable != null)
                                {
                                    // Merging runs only when there is a positive deposit no larger
                                    // than the order's sales amount and at least one local pay
                                    // line exists.
                                    if (TableParam.apiStoreTable.preAmt > 0 &&
                                  (TableParam.apiStoreTable.preAmt <= TableParam.apiStoreTable.preSaleshDto.salesAmt) &&
                                  lstSalesPay != null && lstSalesPay.Count > 0)
                                    {
                                        // Removes each request line whose payCode matches any
                                        // local line; i-- keeps the index on the element that
                                        // moved into the freed slot. For example, request lines
                                        // RB, X and WX with local lines RB and WX leave only X.
                                        for (int i = 0; i < tableSalesPay.proSalesPayList.Count; i++)
                                        {
                                            for (int j = 0; j < lstSalesPay.Count; j++)
                                            {
                                                if (tableSalesPay.proSalesPayList[i].payCode == lstSalesPay[j].PayCode)
                                                {
                                                    tableSalesPay.proSalesPayList.RemoveAt(i);
                                                    i--;
                                                    break;
                                                }
                                            }
                                        }

                                        if (tableSalesPay.proSalesPayList != null && tableSalesPay.proSalesPayList.Count > 0)
                                        {
                                            // The remaining request lines are added to lstSalesPay
                                            // with new ids, then zero-amount entries are dropped
                                            // from the whole list.
                                            foreach (var item in tableSalesPay.proSalesPayList)
                                            {
                                                SalesPayMaster sp = new SalesPayMaster();
                                                sp.Id = Utils.GuidToStringID();
                                                sp.PayId = item.payId;
                                                sp.PayCode = item.payCode;
                                                sp.PayName = item.payName;
                                                sp.PayAmt = DataParse.GetDecimal(item.payAmt);
                                                sp.Remark = item.remark;
                                                this.lstSalesPay.Add(sp);
                                            }
                                            this.lstSalesPay = lstSalesPay.Where(p => p.PayAmt != decimal.Zero).ToList();
                                        }
                                    }
                                }
                            }

                            // Looks for a pay line whose code equals ChangePayCode, ignoring case.
                            SalesPayMaster salesPayMaster = this.lstSalesPay.FirstOrDefault(p =>
                            {
                                return string.Compare(p.PayCode, this.ChangePayCode, true) == 0;
                            });

                            // The cash drawer opens only when such a line exists and the hardware
                            // config links a cash box.
                            if (salesPayMaster != null && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                            {
                                using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
                                {
                                    string salePrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                                    // An empty SalePrinter setting falls back to the default
                                    // printer's name.
                                    p.PrinterSettings.PrinterName = string.IsNullOrEmpty(salePrinter) ? p.DefaultPageSettings.PrinterSettings.PrinterName : salePrinter;
                                    // No drawer command is sent when the chosen printer name is
                                    // not valid.
                                    if (p.PrinterSettings.IsValid)
                                    {
                                        PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                        PrinterCmd.SendCmd(p.PrinterSettings.PrinterName, CMDTYPE.OPENCAHSDRAW);
                                    }
                                }
                            }

                            // A "RB" line that allows change writes operation log "22" with its
                            // remark and the current sale's number.
                            SalesPayMaster rbSalesPayMaster = this.lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.IsAllowChange);
                            if (rbSalesPayMaster != null)
                            {
                                string rbLog = string.Format("销售单{1}，备注：{0}", rbSalesPayMaster.Remark, CurrentSalesCommmon.objSalesH.SalesNo);
                                DailyOperateLog.SaveOpeLog("22", rbLog, null, null);
                            }

                            return true; //收银成功
                        }
                        else
                        {
                            // A result confirmed only by the timeout lookup shows the
                            // unknown-status message, closes the form and then reaches the final
                            // return false.
                            if (IsTuneSheet)
                            {
                                this.IsError = true;
                                Log.SaveLogByBusiness(rm.ErrorMessage);
                                DrasaRiaMessageBox.ShowMsg("因网络波动导致支付超时,状态不明！!\r\n请移步所有单据或者云后台查询结果!", 20);
                                this.Close();
                            }
                            else
                            {
                                // Settlement succeeded but the reply code was not "0": the
                                // server's msg is logged and shown, and false is returned.
                                this.IsError = true;
                                Log.SaveLogByBusiness(rm.Data.msg);
                                DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                                return false;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                this.IsError = true;
                DrasaRiaMessageBox.ShowMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 处理支付的入参数据
        /// </summary>
        /// <param name="lstSalesPay"></param>
        /// <param name="tableSalesH"></param>
        /// <returns></returns>
        private TableSalesPay GetTableSalesPay(List<SalesPayMaster> lstSalesPay, TableSalesHMaster tableSalesH)
        {
            // Returns null when there are no local pay lines.
            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                TableSalesPay tableSalesPay = new TableSalesPay();
                tableSalesPay.storeId = tableSalesH.storeId;
                tableSalesPay.storeSysCode = tableSalesH.storeSysCode;
                tableSalesPay.custId = tableSalesH.custId;
                // POS id and handover id come from this terminal; the other header values are
                // copied from the cloud header.
                tableSalesPay.posId = this.POSId;
                tableSalesPay.salesManId = tableSalesH.salesmanId1;
                tableSalesPay.salesManCode = tableSalesH.salesmanCode1;
                tableSalesPay.salesManName = tableSalesH.salesmanName1;
                tableSalesPay.preSalesId = tableSalesH.id;
                tableSalesPay.remark = tableSalesH.remark;
                tableSalesPay.createdBy = tableSalesH.createdBy;
                tableSalesPay.createdByTime = tableSalesH.createdTime;
                tableSalesPay.cashierId = tableSalesH.cashierId;
                tableSalesPay.cashierCode = tableSalesH.cashierCode;
                tableSalesPay.cashierName = tableSalesH.cashierName;
                tableSalesPay.handoverId = SysConfig.GetInstance().HandoverHId;
                tableSalesPay.tableCode = tableSalesH.tableCode;

                // adjustOrderAmt is set only when the current sale has a non-zero fwDiscountAmt;
                // otherwise it keeps its default.
                if (CurrentSalesCommmon.objSalesH.fwDiscountAmt != decimal.Zero)
                {
                    tableSalesPay.adjustOrderAmt = true;
                }

                bool isChange = false;
                // Change is sent only when ChangeAmt is positive and the sole pay line has code
                // "RB"; mixed payments never report change.
                if (ChangeAmt > decimal.Zero && lstSalesPay.Count == 1 && lstSalesPay[0].PayCode == "RB")
                {
                    tableSalesPay.changeAmt = ChangeAmt;
                    isChange = true;
                }

                List<TableSalesPayDetail> proSalesPayList = new List<TableSalesPayDetail>();
                for (int i = 0; i < lstSalesPay.Count; i++)
                {
                    // Zero-amount pay lines are not sent.
                    if (lstSalesPay[i].PayAmt == decimal.Zero) continue;
                    TableSalesPayDetail tableSalesPayDetail = new TableSalesPayDetail();
                    tableSalesPayDetail.payId = lstSalesPay[i].PayId;
                    tableSalesPayDetail.payCode = lstSalesPay[i].PayCode;
                    tableSalesPayDetail.payName = lstSalesPay[i].PayName;

                    if (isChange)
                    {
                        string remark = "现金支付" + lstSalesPay[i].PayAmt + ",找零-" + ChangeAmt;
                        // For example, an RB payment of 100 with change 12.5 is sent as 87.5 with
                        // remark "现金支付100,找零-12.5".
                        tableSalesPayDetail.payAmt = lstSalesPay[i].PayAmt - ChangeAmt;
                        tableSalesPayDetail.remark = remark;
                    }
                    else
                    {
                        tableSalesPayDetail.payAmt = lstSalesPay[i].PayAmt;
                    }

                    // transPayNo is the local transaction id, and salesPayId is a new GUID on
                    // every call, so building the request twice gives different ids.
                    tableSalesPayDetail.transPayNo = lstSalesPay[i].PayTransId;
                    tableSalesPayDetail.salesPayId = Utils.GuidToStringID();
                    proSalesPayList.Add(tableSalesPayDetail);
                }

                // A deposit line is added only when IsPreAmtBigSalesAmt is set, the store table
                // names a deposit pay code and the payment list is loaded.
                if (IsPreAmtBigSalesAmt && TableParam != null && TableParam.apiStoreTable != null && !string.IsNullOrEmpty(TableParam.apiStoreTable.preAmtPayName) && lstPayment != null && lstPayment.Count > 0)
                {
                    // preAmtPayName is matched against PayCode; if no payment matches, no deposit
                    // line is added.
                    PaymentMaster payment = lstPayment.FirstOrDefault(p => p.PayCode == TableParam.apiStoreTable.preAmtPayName);

                    if (payment != null)
                    {
                        TableSalesPayDetail tableSalesPayDetail = new TableSalesPayDetail();
                        tableSalesPayDetail.payId = payment.Id;
                        tableSalesPayDetail.payCode = payment.PayCode;
                        tableSalesPayDetail.payName = payment.PayName;
                        // The deposit line carries the full preAmt, with fresh GUIDs for both its
                        // transaction number and pay id.
                        tableSalesPayDetail.payAmt = TableParam.apiStoreTable.preAmt;
                        tableSalesPayDetail.transPayNo = Utils.GuidToStringID();
                        tableSalesPayDetail.salesPayId = Utils.GuidToStringID();
                        tableSalesPayDetail.remark = "开台押金小于销售金额,写一笔押金流水平账";
                        proSalesPayList.Add(tableSalesPayDetail);
                    }
                }

                tableSalesPay.proSalesPayList = proSalesPayList;

                return tableSalesPay;
            }

            return null;
        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remark box moves focus to the payment amount box.
            if (e.KeyCode == Keys.Enter)
            {
                this.txtPayValue.Focus();
            }
        }

        private void btnZW_Click(object sender, EventArgs e)
        {
            new wp_store_payconfigDAL();
            // Nothing happens unless the user answers Yes.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认开通支付", "确认", null) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            string message = string.Empty;
            bool isSuccus = false;
            // The waiting form runs an empty delegate with 90 and the loading text.
            FrmWaiting pf = new FrmWaiting(delegate (object obj, EventArgs args)
            {
            }, 90, "正在获取支付信息,请稍后...");
            pf.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            pf.ShowDialog(this);

            // Any message left by the waiting form is shown first.
            if (!string.IsNullOrEmpty(pf.Message))
            {
                DrasaRiaMessageBox.ShowMsg(pf.Message);
            }

            // The outcome message follows isSuccus; on failure the message variable is appended to
            // the text.
            if (isSuccus)
            {
                DrasaRiaMessageBox.ShowMsg("开通支付成功");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("开通支付失败,错误描述:" + message);
            }

            // The waiting form is cleaned up the same way as in SaveLiveServerData: timers first,
            // then the form, then a forced collection.
            pf._Timer.Dispose();
            pf._Timer = null;
            pf.timer1.Dispose();
            pf.timer1 = null;
            pf.Dispose();
            pf = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void RefreshServerPayAmt()
        {
            // Any exception is swallowed, so the screen keeps whatever values were set before the
            // failure.
            try
            {
                // Switches the cash type to DC and clears the markdown and shop total before the
                // cloud order is loaded.
                cashType = CashType.DC;
                FullMarkdownAmt = 0.00M;
                mShopTTLSalesAmt = 0.00M;

                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    if (TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null &&
                        TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                    {
                        // Only an order with at least one detail line is loaded; its cloud header
                        // id is kept in svSalesHId.
                        this.svSalesHId = TableParam.apiStoreTable.preSaleshDto.id;
                        listSalesDetail = CommonSales.SetSalesDetailList(TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList);

                        if (listSalesDetail != null && listSalesDetail.Count > 0)
                        {
                            // Selling amount, shop price and shop sales price are all set from the
                            // cloud line's sales values.
                            listSalesDetail.ForEach(p => p.SellingAmt = p.SalesAmt);
                            listSalesDetail.ForEach(p => p.ShopPrice = p.SalesPrice);
                            listSalesDetail.ForEach(p => p.ShopSalesPrice = p.SalesPrice);

                            // The amount due starts as the sum of the line SalesAmt values.
                            decimal almostRealAmt = listSalesDetail.Sum(p => p.SalesAmt);

                            if (TableParam != null && TableParam.apiStoreTable != null)
                            {
                                // A deposit smaller than the total is subtracted: lines of 180
                                // with a 50 deposit leave 130 due. A deposit of 200 leaves 180 due
                                // and puts 200 in the pay amount box.
                                if (TableParam.apiStoreTable.preAmt > 0)
                                {
                                    if (TableParam.apiStoreTable.preAmt < almostRealAmt)
                                    {
                                        almostRealAmt -= DataParse.GetDecimal(TableParam.apiStoreTable.preAmt);
                                    }
                                    else
                                    {
                                        txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                                    }
                                }
                            }

                            // SetPayData gets the lines and the amount due; ShowPayInfo runs only
                            // if lstSalesDetail then holds lines.
                            SetPayData(listSalesDetail, almostRealAmt);
                            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                            {
                                this.ShowPayInfo(lstSalesDetail, mShopTTLSalesAmt);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void SetIsDisorderSalesNot()
        {
            // Flips the flag, stores it as "1" or "0" in the POS section of the INI file and in
            // the in-memory config, then redraws the icon from that config.
            this.isDisorderSalesNo = !this.isDisorderSalesNo;
            string svDisorderSalesNo = this.isDisorderSalesNo ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.DisorderSalesNo, svDisorderSalesNo);
            SysConfig.GetInstance().SysINIData.DisorderSalesNo = svDisorderSalesNo;
            this.SetIsDisorderSalesNots();
        }

        private void SetIsDisorderSalesNots()
        {
            // An empty setting counts as "0", and only "1" turns the flag on.
            string isDisorderSalesNoValue = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.DisorderSalesNo) ? "0" : SysConfig.GetInstance().SysINIData.DisorderSalesNo;

            if (isDisorderSalesNoValue == "1")
            {
                this.isDisorderSalesNo = true;
            }
            else
            {
                this.isDisorderSalesNo = false;
            }

            string imgpath = "";
            string isCheck = string.Empty;
            // Skin 2 and skin 3 have their own checked and unchecked icons; every other skin uses
            // the login_check1 pair.
            if (SysConfig.GetInstance().Skin == 2)
            {
                isCheck = "login_uncheck1_cizuan";

                if (this.isDisorderSalesNo)
                    isCheck = "login_check1_cizuan";
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                isCheck = "uncheck_blue";

                if (this.isDisorderSalesNo)
                    isCheck = "check_blue";
            }
            else
            {
                isCheck = "login_uncheck1";

                if (this.isDisorderSalesNo)
                    isCheck = "login_check1";
            }

            imgpath = Utils.GetFilePath(string.Format(@"icon/salespic/{0}.png", isCheck));
            // The icon is loaded only when Utils.GetFilePath returns a non-empty path.
            if (!string.IsNullOrEmpty(imgpath))
            {
                picDisorderSalesNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                picDisorderSalesNo.BackgroundImage = Image.FromFile(imgpath);
            }
        }

        private void picDisorderSalesNo_Click(object sender, EventArgs e)
        {
            // Each click flips the setting, saves it and redraws the icon.
            this.SetIsDisorderSalesNot();
        }
    }
}
