/*
 * Handles the payment, save and member-card steps of a POS sale. OnLineAdPay runs a combined
 * online payment behind a modal waiting form and, when the outcome is not clear, lets the cashier
 * confirm it through an order-status form. SaveSalesData then assigns a meal number (GetMealNo
 * picks cloud-shared or local numbering), saves and prints the sale, may open the cash drawer, and
 * starts background threads for promotion commission and data upload. QueryCustomerPay reads a
 * member card through one of two reader APIs; on the rf_ reader it chains GetSeekCard, GetAuth and
 * GetReadData, which share the icdev handle and the sec sector number. Each card code these paths
 * obtain is passed to QueryCustomer, which looks the member up in the cloud and rejects disabled
 * or expired members.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows.Forms;

using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;

using DrasaRia.Device;
using DrasaRia.Device.Printer;

using DrasaRia.TBLog;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Sockets;

#endregion

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 扩展

        /// <summary>
        /// 线上支付(四合一)
        /// </summary>
        /// <param name="salesPay"></param>
        /// <param name="selectedCustomer"></param>
        /// <param name="rt"></param>
        /// <param name="nAdPayAmt">广告储值支付金额</param>
        /// <param name="nGwkPayAmt">顾客卡支付金额</param>
        /// <param name="gwkPay">顾客卡支付</param>
        /// <param name="nFreePayAmt">支付宝免密支付</param>
        /// <param name="pointValue">积分</param>
        public bool OnLineAdPay(SalesPayMaster salesPay, ref CustMaster selectedCustomer, ref ReturnType rt,
            decimal nAdPayAmt, decimal nGwkPayAmt, List<CustCardPay> gwkPay,
            decimal nFreePayAmt, decimal pointValue = 0, List<OtherRcuCustfeeDto> otherCustPays = null
        )
        {
            //支付参数
            AdvertPayParam param = new AdvertPayParam()
            {
                nFreePayAmt = nFreePayAmt,
                nAdPayAmt = nAdPayAmt,
                salesPay = salesPay,
                nGwkPayAmt = nGwkPayAmt,
                otherCustPays = otherCustPays,
                resultType = ReturnType.Fail,

                queryCrl = new CustRechargeLedgerMaster(),
                objCust = CommonClone.ObjClone<CustMaster>.DeepClone(selectedCustomer),
                currentRecharge = selectedCustomer.ttlUseRecharge
            };

            //保存结算前余额
            decimal nNowAmt = param.currentRecharge;

            //结算参数
            param.model = new CustRechargeLedgerMaster();
            // The settlement model carries the handover and cashier identity from the current
            // shift and sale, plus the customer-card payment lines passed in.
            param.model.handoverId = SysConfig.GetInstance().HandoverHId;
            param.model.cashierId = param.salesPay.CashierId;
            param.model.cashierCode = param.salesPay.CashierCode;
            param.model.cashierName = param.salesPay.CashierName;
            param.model.custCardPays = gwkPay;
            // A point value of zero leaves remarkCustUseAddPoint at its default, so only non-zero
            // point usage is recorded.
            if (pointValue != 0)
            {
                param.model.remarkCustUseAddPoint = pointValue;
            }

            // The remark names the card code taken from the cloned customer and is only written
            // when some advertising stored value is actually being paid.
            if (param.nAdPayAmt > 0)
            {
                param.model.remark = string.Format("会员卡：{0}，付款{1}元 ", param.objCust.custCode, param.nAdPayAmt);
            }

            // The result fields are reset before the waiting form opens, so the branches below
            // only see what was set while the dialog was shown.
            param.rm = null;
            param.strMsg = "";
            param.queryResult = true;

            // The waiting form gets param.elt, a 30-second setting and the in-progress text;
            // ShowDialog blocks until the form closes, and only then is param.resultType read.
            using (FrmWaiting fw = new FrmWaiting(param.elt, 30, "正在飞速付款中,请稍后...", false, true))
            {
                fw.AllowEnabled = false;
                fw.StartPosition = FormStartPosition.CenterScreen;
                fw.ShowDialog();

                // After the modal dialog returns, queryResult is cleared, and the form's timer is
                // disposed and nulled before the form itself is disposed.
                param.queryResult = false;
                fw._Timer.Dispose();
                fw._Timer = null;
                fw.Dispose();

                #region
                //回收
                GC.Collect();
                // Forces a full collection and waits for finalizers, then pauses 50 ms before the
                // result is handled.
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                #endregion

                //执行结果
                rt = param.resultType;

                // On success the caller's customer is replaced by the deep clone held in
                // param.objCust, so any balance changes made to the clone during payment reach the
                // caller only here.
                if (param.resultType == ReturnType.Success)
                {
                    //结算成功
                    selectedCustomer = param.objCust;

                    //如果有线上付款单先删除
                    TBLog.BLog.GetInstance().DeleteOrderByOrderId(param.salesPay.SalesId);
                    // The pending online payment record for this sales id is deleted before
                    // returning, in both the success and exception branches.
                    return true;
                }
                else if (param.resultType == ReturnType.Exception)
                {
                    //如果有线上付款单先删除
                    TBLog.BLog.GetInstance().DeleteOrderByOrderId(param.salesPay.SalesId);

                    // On an exception result the stored message is shown and false is returned; rt
                    // has already been set to Exception above.
                    DrasaRiaMessageBox.ShowMsg(param.strMsg);
                    return false;
                }
                else
                {
                    //处理未知异常信息
                    using (var frm = new FrmBusinessOrder())
                    {
                        // For any other result (Fail is the starting value), the cashier is shown
                        // the order-status form for this sales id with business type "S" and
                        // decides how the sale ends.
                        frm.OrderId = param.salesPay.SalesId;
                        frm.BusinessType = "S";
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.WindowState = FormWindowState.Normal;
                        frm.ShowDialog();
                        // If the form is not confirmed with OK, false is returned and rt keeps the
                        // value copied from param.resultType.
                        if (frm.DialogResult != DialogResult.OK)
                        {
                            return false;
                        }
                        else
                        {
                            // On confirmation the balance is worked out locally from the balance
                            // saved before payment: for example, 100 usable with 30 paid by
                            // advertising stored value gives ttlRecharge = 70; rt is then forced
                            // to Success.
                            selectedCustomer.ttlRecharge = nNowAmt - (param.nAdPayAmt);
                            rt = ReturnType.Success;
                            return true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询牌号
        /// </summary>
        /// <returns></returns>
        private string GetMealNo()
        {
            // Errors are logged and turned into an empty meal number, so a failed lookup never
            // blocks the sale.
            try
            {
                string mealNo = string.Empty;
                // The cloud-shared number takes priority when BaseShareNo is "1"; local numbering
                // is used only when that is off and IsMealNo is set; otherwise the result stays
                // empty.
                if (SysConfig.GetInstance().BaseShareNo == "1")
                {
                    // The cloud request is keyed by the current store id and this POS id.
                    mealNo = GetAPIBaseShareNo(APICommonData.GetInstance().PosStore.id, SysConfig.POSId);
                }
                else if (SysConfig.GetInstance().SysINIData.IsMealNo)
                {
                    mealNo = GetMaxMealNo(SysConfig.POSId);
                }
                return mealNo;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("快速支付获取牌号失败:" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 获得POS机当前的最大小票号
        /// </summary>
        /// <param name="posId"></param>
        public string GetMaxMealNo(string posId)
        {
            // Any exception is logged and yields an empty string, the same value callers get when
            // numbering is off.
            try
            {
                string resStr = string.Empty;
                // When this POS has no saved sales, the last issued meal number is cleared in both
                // the INI file and the in-memory config, so numbering starts again from the
                // configured default.
                if (SalesHBLL.GetInstance().GetMaxSalesNoCount(posId) == 0)
                {
                    Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.PosCurrentMaxMealNo, "");
                    SysConfig.GetInstance().SysINIData.SalesMaxMealNo = "";
                }
                // The local sales layer gets the default value, prefix, maximum and last issued
                // number from the INI data; SaveSalesData writes the last issued number back after
                // each successful save.
                return SalesHBLL.GetInstance().GetMaxMealNo(posId, SysConfig.GetInstance().SysINIData.DefaultMealNo, SysConfig.GetInstance().SysINIData.PrefixMealNo, SysConfig.GetInstance().SysINIData.MaxMealNo, SysConfig.GetInstance().SysINIData.SalesMaxMealNo);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("快速支付获取本地牌号失败:" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 获得POS机当前的最大小票号
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="posId"></param>
        public string GetAPIBaseShareNo(string storeId, string posId)
        {
            // Every failure path returns an empty string and logs the most specific message
            // available.
            try
            {
                ResultModel<ResultComDataState> result = new ResultModel<ResultComDataState>();
                // Parameters are sent as a form-style body of storeId and posId joined with '&'.
                string body = "storeId=" + storeId + "&posId=" + posId;
                result = WMCommonlBLL.getInstance().GetAPIBaseShareNo(body);

                // A transport-level failure is logged with ErrorMessage when it has one, or a
                // generic text otherwise.
                if (!result.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.ErrorMessage);
                    }
                    else
                    {
                        TLog.Log.SaveLogByError("获取云端共享牌号失败");
                    }
                    return "";
                }
                // Only a response code of "0" counts as success, and even then an empty data value
                // is logged and returned as "".
                if ((result.Data != null) && result.Data.code.Equals("0"))
                {
                    string mealNo = result.Data.data;
                    if (!string.IsNullOrEmpty(mealNo))
                    {
                        TLog.Log.SaveLogByBusiness("获取云端共享牌号:" + mealNo);
                        return mealNo;
                    }
                    TLog.Log.SaveLogByBusiness("获取云端共享牌号,api返回为空!");
                    return "";
                }
                // For a non-zero code the API's own msg is preferred, then the transport
                // ErrorMessage, then a generic text.
                if ((result.Data != null) && !string.IsNullOrEmpty(result.Data.msg))
                {
                    TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.Data.msg);
                }
                else if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.ErrorMessage);
                }
                else
                {
                    TLog.Log.SaveLogByError("获取云端共享牌号失败");
                }
                return "";
            }
            catch (Exception exception)
            {
                // Exceptions are logged with a separate prefix, so they can be told apart from
                // failures the API reported.
                TLog.Log.SaveLogByError("快速支付获取云端共享牌号失败:" + exception.Message);
                return "";
            }
        }

        /// <summary>
        /// 更新销售数据
        /// </summary>
        /// <param name="salesCommon"></param>
        /// <param name="allowPrint"></param>
        /// <param name="objCust"></param>
        /// <returns></returns>
        public bool SaveSalesData(SalesCommonMaster salesCommon, bool allowPrint, CustMaster objCust)
        {
            //定义表头
            var objSalesH = salesCommon.objSalesH;
            // The customer's usable recharge balance is stored on the header before saving, so it
            // is saved and printed with the sale.
            if (objCust != null)
            {
                objSalesH.CustBalance = objCust.ttlUseRecharge;
            }
            // The meal number is fetched before saving so that it is persisted as part of the
            // sale.
            if (objSalesH != null)
            {
                objSalesH.mealNo = GetMealNo();
            }
            // Everything that follows, including printing, the cash drawer and uploads, runs only
            // if this save succeeds.
            ResultModel<string> result = SalesCommonBLL.GetInstance().SaveSalesNo(salesCommon, salesCommon.InsertStock, SysConfig.GetInstance().StoreSysCodeIsNull, 0);
            if (result.IsSuccess)
            {
                // Only a non-empty meal number is written back as the last issued one, in the INI
                // file and in memory, for the next GetMaxMealNo call.
                if (objSalesH != null && !string.IsNullOrEmpty(objSalesH.mealNo))
                {
                    // Persisting the number to the INI file keeps the sequence across restarts,
                    // while the in-memory copy feeds the next call directly.
                    Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.PosCurrentMaxMealNo, objSalesH.mealNo);
                    SysConfig.GetInstance().SysINIData.SalesMaxMealNo = objSalesH.mealNo;

                }
                //清空数据
                CommonSales.GetInstance().LstItemStock.Clear();

                //打印销售小票
                CommonBasePrint.PrintSalesByModel(salesCommon, SysConfig.GetInstance().G_SalesStatusEnum, allowPrint, objCust);
                // When the overlay option is "1", the header is sent to the overlay display with
                // type "3" after printing; the drawer branch below sends type "9".
                if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                {
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "3", objSalesH);
                }
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SalesSuccessVoice();
                }

                //调用中台功能，计算销售业绩信息
                PosCalcPromotTerminal(salesCommon);

                // The drawer is only opened when the open-cash option is "1" and the hardware
                // config says a cash box is linked.
                if (SysConfig.GetInstance().SysINIData.YdPayOpenCash == "1"
                            &&
                    SysConfig.GetInstance().G_hardwareConfig.LinkCashBox == true
                )
                {
                    using (var printDoc = new PrintDocument())
                    {
                        string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                        // The configured sale printer is used, falling back to the system default
                        // printer when none is set.
                        printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                        // PrintIsValid is a cached flag: once a printer check has returned true it
                        // is not checked again, while a false result is re-checked on the next
                        // sale.
                        if (!PrintIsValid)
                        {
                            PrintIsValid = printDoc.PrinterSettings.IsValid;
                        }
                        if (PrintIsValid)
                        {
                            // The drawer command is loaded from the hardware config before the
                            // open-drawer command is sent to the chosen printer.
                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            PrinterCmd.SendCmd(printDoc.PrinterSettings.PrinterName, CMDTYPE.OpenCashDrawer);
                            if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                            {
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "9", objSalesH);
                            }
                            if (SysConfig.GetInstance().SysINIData.YdPayOpenCash == "1")
                            {
                                // UpdateQxNum runs on a background thread, so it will not keep the
                                // process alive on exit.
                                Thread qxThread = new Thread(CommonFormSet.UpdateQxNum);
                                qxThread.IsBackground = true;
                                qxThread.Start();
                            }
                        }
                    }
                }

                // The business log records staff code, sales number, amount with two decimals,
                // line count and points for each successful sale.
                TLog.Log.SaveLogByBusiness(string.Format("销售成功 操作人员:{0}; 销售单号:{1},销售金额:{2},销售行数:{3},积分:{4}",
                    SysConfig.GetInstance().G_LoginStaff.StaffCode,
                    salesCommon.objSalesH.SalesNo,
                    salesCommon.objSalesH.SalesAmt.ToString("N2"),
                    salesCommon.lstSalesDetail.Count.ToString(),
                    salesCommon.objSalesH.TTLPointValue));

                // Automatic upload needs a store system code, upload switched on and no data swap
                // already running; otherwise nothing is started here.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    if (SysConfig.GetInstance().IsUploadSalesData)
                    {
                        if (!DataSwap.GetInstance().Isswapdata)
                        {
                            ExecuteInfo info = new ExecuteInfo()
                            {
                                Flag = true,
                                ExecuteTime = Utils.CDTToStringByMillisecond,
                                Remark = "收银后台线程自动上传销售数据"
                            };
                            // The upload runs on a background thread with an ExecuteInfo that
                            // stamps the time to the millisecond and marks it as the automatic
                            // post-sale upload.
                            Thread th = new Thread(GetInstance().AutoUploadSaleData);
                            th.IsBackground = true;
                            th.Start(info);
                            
                        }
                    }
                }

                return true;
            }
            else
            {
                // A failed save shows a message and returns false without printing, clearing the
                // item stock list or touching the meal number.
                DrasaRiaMessageBox.ShowMsg("销售失败", "销售");
                return false;
            }
        }

        /// <summary>
        /// 调用PosCalcPromot
        /// </summary>
        public void PosCalcPromotTerminal(SalesCommonMaster salesCommon)
        {
            // Commission is calculated only when the store's bought products include
            // PROMOT_OFFLINE and the sale header carries a superCustId; otherwise the method does
            // nothing.
            if (SysConfig.GetInstance().G_StoreInfo.buyProducts != null &&
              SysConfig.GetInstance().G_StoreInfo.buyProducts.Contains("PROMOT_OFFLINE") &&
              salesCommon != null && salesCommon.objSalesH != null && !string.IsNullOrEmpty(salesCommon.objSalesH.superCustId)
            )
            {
                // All the work runs on a background thread, so SaveSalesData returns without
                // waiting for the commission service.
                var posCalcPromotThread = new Thread(() =>
                {
                    CalcPromotTerminal calcPromot = GetCalcPromotTerminal(salesCommon);
                    // If the online call fails, the request is serialized to JSON and saved
                    // locally as a CustPromoterRecord keyed by the sales number in salesH.
                    if (!PostCalcPromotByTerminal(calcPromot))
                    {
                        var jsonItem = new JsonFile<CalcPromotTerminal>();
                        var terJson = jsonItem.GetJsonString(calcPromot);

                        // The local record takes its new id from a GUID and copies store, creator
                        // and creation time from the sale header.
                        var model = new CustPromoterRecord()
                        {
                            id = Utils.GuidToStringID(),
                            storeId = salesCommon.objSalesH.StoreId,
                            salesH = calcPromot.waimaiOrderId,
                            salesDetail = terJson,
                            createdBy = salesCommon.objSalesH.CreatedBy,
                            createdTime = salesCommon.objSalesH.CreatedTime,
                        };

                        //保存数据
                        ResultModel<string> rs = CustBLL.GetInstance().AddCustPromoterRecordMaster(model);
                        // The outcome of the local save is only logged; nothing is reported to the
                        // cashier.
                        if (rs.IsSuccess)
                        {
                            TLog.Log.SaveLogByBusiness("销售分佣写入本地成功!");
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(rs.ErrorMessage))
                            {
                                TLog.Log.SaveLogByError(rs.ErrorMessage);
                            }
                            else
                            {
                                TLog.Log.SaveLogByError("销售分佣写入本地失败!");
                            }
                        }
                    }
                });
                posCalcPromotThread.IsBackground = true;
                posCalcPromotThread.Start();
            }
        }

        /// <summary>
        /// Support多合一终端销售，销售提成分佣
        /// </summary>
        /// <param name="calcPromotTerminal"></param>
        /// <returns></returns>
        private bool PostCalcPromotByTerminal(CalcPromotTerminal calcPromotTerminal)
        {
            // Returns true only when the call succeeds and the response code is "0"; every other
            // case logs the response message and returns false.
            bool retValue = false;
            ResultModel<CustReturnData> RmCalcPromot = new ResultModel<CustReturnData>();
            // The terminal commission request is sent through the customer business layer.
            RmCalcPromot = CustomerBLL.GetInstance().DoCalcPromotByTerminal(calcPromotTerminal);
            if (!RmCalcPromot.IsSuccess)
            {
                TLog.Log.SaveLogByBusiness(RmCalcPromot.Data.msg);
                retValue = false;
            }
            else
            {
                // A successful call with a non-zero code is still a failure; a null msg is logged
                // as an empty string.
                if (RmCalcPromot.IsSuccess && RmCalcPromot.Data.code.Equals("0"))
                {
                    retValue = true;
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(RmCalcPromot.Data.msg ?? "");
                    retValue = false;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 获取计算分佣参数
        /// </summary>
        private CalcPromotTerminal GetCalcPromotTerminal(SalesCommonMaster salesCommon)
        {
            // Returns null when there is no sale or no header; PosCalcPromotTerminal has already
            // checked both before calling.
            if (salesCommon != null && salesCommon.objSalesH != null)
            {
                CalcPromotTerminal retValue = new CalcPromotTerminal();
                retValue.storeId = salesCommon.objSalesH.StoreId;
                // The sale's customer is sent as the promoter, and the superCust fields are sent
                // as given on the header.
                retValue.promoterCustId = salesCommon.objSalesH.CustId;
                retValue.promoterCustCode = salesCommon.objSalesH.CustCode;
                retValue.superCustId = salesCommon.objSalesH.superCustId;
                retValue.superCustCardNo = salesCommon.objSalesH.superCustCardNo;
                // The sales number goes in waimaiOrderId, which is also the key
                // PosCalcPromotTerminal uses for the local fallback record.
                retValue.waimaiOrderId = salesCommon.objSalesH.SalesNo;
                retValue.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                retValue.salesTime = salesCommon.objSalesH.SalesTime;
                retValue.payName = salesCommon.objSalesH.PayInfo;
                // Each sales line becomes one detail in the same order; with no lines,
                // itemdetailList is left unset.
                if (salesCommon.lstSalesDetail != null && salesCommon.lstSalesDetail.Count > 0)
                {
                    List<CalcPromotTerminalDetail> list = new List<CalcPromotTerminalDetail>();
                    for (int i = 0; i < salesCommon.lstSalesDetail.Count; i++)
                    {
                        CalcPromotTerminalDetail model = new CalcPromotTerminalDetail();
                        model.salesDetailId = salesCommon.lstSalesDetail[i].id;
                        model.promotItemId = salesCommon.lstSalesDetail[i].ItemId;
                        model.promotItemCode = salesCommon.lstSalesDetail[i].ItemCode;
                        model.promotItemName = salesCommon.lstSalesDetail[i].ItemName;
                        model.salesPrice = salesCommon.lstSalesDetail[i].SalesPrice;
                        model.promotCateId = salesCommon.lstSalesDetail[i].CategoryId;
                        model.qty = salesCommon.lstSalesDetail[i].SalesQty;
                        list.Add(model);
                    }
                    retValue.itemdetailList = list;
                }
                return retValue;
            }
            return null;
        }

        /// <summary>
        /// 会员点支付信息查询
        /// </summary>
        /// <returns></returns>
        public CustMaster QueryCustomerPay(out string strMsg)
        {
            // ICEquipmentType "1" or "2" uses the Common.Card reader; any other value uses the rf_
            // reader API below.
            strMsg = "";
            CustMaster objCust = null;
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                try
                {
                    string chipCode = "";
                    // When the device is not connected, this is only logged and null is returned
                    // with an empty strMsg.
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        // The first read gets the card's chip code and the second read, with three
                        // configured keys, gets the customer code; a failed read returns null at
                        // once.
                        result = Common.Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            chipCode = CommonClone.ObjClone<string>.DeepClone(result.Result);
                            result = Common.Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    // The reader beeps and the IC state is refreshed before the
                                    // cloud lookup.
                                    string custCode = result.Result;
                                    result = Common.Card.DevBeep();
                                    RefreshICStateByProm();
                                    objCust = QueryCustomer(custCode, chipCode, out strMsg);
                                    // A resolved customer gets the chip code and sets IsKbdInput,
                                    // so later steps know the member came from a card.
                                    if (objCust != null)
                                    {
                                        IsKbdInput = true;
                                        objCust.chipCode = chipCode;
                                    }
                                    if (!string.IsNullOrEmpty(strMsg))
                                    {
                                        // Only a message containing "芯片ID有误" is shown to the
                                        // cashier; other lookup messages are just returned in
                                        // strMsg.
                                        if (strMsg.Contains("芯片ID有误"))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(strMsg);
                                        }
                                    }
                                   
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness("设备未连接,请检查设备连接状态!");
                    }
                    return objCust;
                }
                catch (Exception ex)
                {
                    // On an exception the message is returned and logged, along with whatever
                    // customer had been found.
                    strMsg = ex.Message;
                    TLog.Log.SaveLogByError(ex.Message);
                    return objCust;
                }
            }
            else
            {
                try
                {
                    #region 增加IC机具参数变更
                    // The handle is reset on every call, so the reader below is always opened
                    // fresh with rf_init.
                    icdev = 0;
                    string strICReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                    int ICType = string.IsNullOrEmpty(strICReadType) ? 0 : DataParse.GetInt(strICReadType);
                    // A read type of "0" or empty means the IC function is off, so the method
                    // stops with a setup message before touching the reader.
                    if (strICReadType == "0" || string.IsNullOrEmpty(strICReadType))
                    {
                        strMsg = "IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！";
                        return null;
                    }
                    string strICSec = SysConfig.GetInstance().SysINIData.ICSec;
                    // The configured sector number is shifted by one: ICSec "3" gives sec 4 and an
                    // empty value gives 1; GetReadData then reads block sec*4+1, so 17 for sec 4.
                    sec = string.IsNullOrEmpty(strICSec) ? 1 : DataParse.GetInt(strICSec) + 1;
                    string strICPort = SysConfig.GetInstance().SysINIData.ICPort;
                    // An empty port setting means port 0.
                    short port = string.IsNullOrEmpty(strICPort) ? (short)0 : (short)DataParse.GetInt(strICPort);
                    string strICBaud = SysConfig.GetInstance().SysINIData.ICBaud;
                    // Baud setting "1" gives 57600, "2" gives 38400 and "3" gives 19200; "0",
                    // empty or any other value keeps 115200.
                    int baud = 115200;
                    if (!string.IsNullOrEmpty(strICBaud))
                    {
                        if (strICBaud == "0")
                        {
                            baud = 115200;
                        }
                        else if (strICBaud == "1")
                        {
                            baud = 57600;
                        }
                        else if (strICBaud == "2")
                        {
                            baud = 38400;
                        }
                        else if (strICBaud == "3")
                        {
                            baud = 19200;
                        }
                    }
                    string strICSecPass = SysConfig.GetInstance().SysINIData.ICSecPass;
                    if (!string.IsNullOrEmpty(strICSecPass))
                    {
                        // A sector password stored as this literal is encrypted with strkey and
                        // written back to the in-memory config, so the decrypt below always works
                        // on the encrypted form.
                        if (strICSecPass.Equals("ffffffffffff"))
                        {
                            strICSecPass = DrasaRia.Common.JsonFile<string>.AesEncrypt(strICSecPass, strkey);
                            SysConfig.GetInstance().SysINIData.ICSecPass = strICSecPass;
                        }
                    }
                    string skey = DrasaRia.Common.JsonFile<string>.AesDecrypt(strICSecPass, strkey);
                    // The decrypted key text and its length are passed to GetAuth, which converts
                    // 12 characters into a 6-byte key.
                    int keylen = skey.Length;
                    #endregion

                    if (icdev == 0)
                    {
                        icdev = DrasaRia.Common.ICInfo.rf_init(port, baud);
                    }

                    // A positive handle means rf_init opened the reader; zero or negative values
                    // are error codes handled below.
                    if (icdev > 0)
                    {
                        //step 1.
                        if (GetSeekCard(ICType, out strMsg, out objCust))
                        {
                            //step 2.
                            if (ICType == 2)
                            {
                                // Only read type 2 goes on to authenticate and read a block; for
                                // type 1, GetSeekCard already looked up the customer from the card
                                // serial.
                                if (GetAuth(skey, keylen, out strMsg))
                                {
                                    string strChipCode = string.Empty;
                                    if (objCust != null)
                                    {
                                        // The chip code found during seeking, if any, is passed on
                                        // so the block read can query with it.
                                        strChipCode = objCust.chipCode;
                                    }
                                    //step 3.
                                    GetReadData(strChipCode, out strMsg, out objCust);
                                }
                            }
                        }
                    }
                    else
                    {

                        // Known rf_init error codes are turned into messages; any other code
                        // leaves strMsg empty.
                        if (icdev == -10)
                        {
                            strMsg = "PC与读写器通讯错误!";
                        }
                        else if (icdev == -11)
                        {
                            strMsg = "通讯超时!";
                        }
                        else if (icdev == -20)
                        {
                            strMsg = "打开通信口失败!";
                        }
                        else if (icdev == -24)
                        {
                            strMsg = "串口已被占用!";
                        }
                        else if (icdev == -30)
                        {
                            strMsg = "地址格式错误!";
                        }
                        else if (icdev == -31)
                        {
                            strMsg = "该块数据不是值格式!";
                        }
                        else if (icdev == -32)
                        {
                            strMsg = "长度错误!";
                        }
                        else if (icdev == -40)
                        {
                            strMsg = "值操作失败!";
                        }
                        else if (icdev == -50)
                        {
                            strMsg = "卡中的值不够减!";
                        }
                        // The reader is closed with rf_exit, and the handle is only zeroed when
                        // the close returns 0.
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                    // With no error the result is whatever the card steps produced, which may
                    // still be null along with a message.
                    return objCust;
                }
                catch (Exception ex)
                {
                    strMsg = ex.Message;
                    TLog.Log.SaveLogByError(ex.Message);
                    return objCust;
                }
            }

        }

        /// <summary>
        /// IC读写器句柄
        /// </summary>
        public int icdev
        {
            // Zero means no reader is open; every card step zeroes it again after a successful
            // rf_exit.
            get;
            set;
        }

        /// <summary>
        /// 如启用IC读卡后是否只读取卡而不让用户选择、
        /// </summary>
        public bool IsKbdInput { get; set; }

        /// <summary>
        /// 读数据（与卡类型无关,因为已经选卡）
        /// </summary>
        private void GetReadData(string strChipCode, out string strMsg, out CustMaster objCust)
        {
            // Outputs start empty, so any path that fails before a lookup returns a null customer.
            strMsg = string.Empty;
            objCust = null;
            try
            {
                int i = 0;
                int pass = DataParse.GetInt(SysConfig.GetInstance().SysINIData.ICWriteDate);
                byte[] Databuf = new byte[16];
                byte[] Databuf1 = new byte[32];
                for (i = 0; i < 16; i++)
                {
                    Databuf[i] = 0;

                }
                for (i = 0; i < 32; i++)
                {
                    Databuf1[i] = 0;
                }
                // Reads block sec*4+1, the block after the first block of the chosen sector: for
                // sec 1 that is block 5.
                st = DrasaRia.Common.ICInfo.rf_read(icdev, sec * 4 + 1, Databuf);
                if (st == 0)
                {
                    // hex_a fills the 32-byte buffer from the 16 bytes read, and the result is
                    // taken as ASCII text.
                    DrasaRia.Common.ICInfo.hex_a(Databuf, Databuf1, 16);
                    string ms = System.Text.Encoding.ASCII.GetString(Databuf1);
                    string icpassCode = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                    // When password checking is on ("1") but no card password is configured, the
                    // card is rejected before its content is checked.
                    if (string.IsNullOrEmpty(icpassCode) && (SysConfig.GetInstance().SysINIData.IsIcPass == "1"))
                    {
                        strMsg = "未设置卡密码！";
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                    else
                    {
                        // A card is accepted when its text contains "F" and, with password
                        // checking on, also contains the configured password; with checking off,
                        // the "F" alone is enough.
                        if ((SysConfig.GetInstance().SysINIData.IsIcPass == "1" && ms.Contains(icpassCode) && ms.Contains("F")) || SysConfig.GetInstance().SysINIData.IsIcPass != "1" && ms.Contains("F"))
                        {
                            isReadCard = true;
                            // The customer code is the text before the first "F": a block text of
                            // "00012345FFFF…" gives "00012345".
                            ms = ms.Substring(0, ms.IndexOf("F"));
                            // The reader is closed before the cloud lookup, so it is not held open
                            // during the network call.
                            st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            RefreshICStateByProm();
                            objCust = QueryCustomer(ms, strChipCode, out strMsg);
                            if (objCust != null)
                            {
                                IsKbdInput = true;
                            }

                        }
                        else
                        {

                            // Content without "F", or without the password when one is required,
                            // is reported as an unrecognised card and the reader is closed.
                            strMsg = "未识别的卡！";
                            st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // A non-zero rf_read status reports a read failure and closes the reader.
                    strMsg = "读卡失败！";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only returned as the message; the reader is still closed, and the
                // handle is zeroed if the close works.
                strMsg = ex.Message;
                st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }

            }
        }

        /// <summary>
        /// 认证
        /// </summary>
        /// <param name="skey"></param>
        /// <param name="keylen"></param>
        /// <returns></returns>
        private bool GetAuth(string skey, int keylen, out string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                byte[] CardKeyBuff = new byte[12];
                byte[] Key = new byte[6];
                int i = 0;
                //认证密码
                for (i = 0; i < keylen; i++)
                {
                    if ((skey[i]) < '0' || (skey[i] > '9'))
                        if ((skey[i]) < 'a' || (skey[i] > 'f'))
                            if ((skey[i]) <= 'A')
                                continue;
                }
                if (i != keylen)
                {
                    strMsg = "密码必须为十六进制数！";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // The 12-character key text is packed into 6 key bytes, which are loaded into key
                // slot 0 for the chosen sector.
                DrasaRia.Common.ICInfo.a_hex(System.Text.Encoding.ASCII.GetBytes(skey), Key, 12);
                st = DrasaRia.Common.ICInfo.rf_load_key(icdev, 0, sec, Key);
                if (st != 0)
                {
                    strMsg = "装载密码失败！";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // Authentication uses the same slot and sector; each failure closes the reader and
                // returns false with its own message.
                st = DrasaRia.Common.ICInfo.rf_authentication(icdev, 0, sec);
                if (st != 0)
                {
                    strMsg = "认证失败！";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                strMsg = ex.Message;
                st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                return false;
            }

        }

        /// <summary>
        /// 搜寻卡
        /// </summary>
        /// <param name="ICType"></param>
        /// <param name="strMsg"></param>
        /// <param name="objCust"></param>
        /// <returns></returns>
        private bool GetSeekCard(int ICType, out string strMsg,out CustMaster objCust)
        {
            // IsKbdInput is cleared first, so it is true afterwards only if this read resolves a
            // customer.
            IsKbdInput = false;
            strMsg = string.Empty;
            objCust = null;
            try
            {
                ushort TagType = 0;
                byte Size = 0;
                uint snr = 0;
                // Reset, request and anticollision must run in this order; anticollision gives
                // snr, the card serial used for ID cards and for rf_select.
                DrasaRia.Common.ICInfo.rf_reset(icdev, 3);
                st = DrasaRia.Common.ICInfo.rf_request(icdev, 1, ref TagType);
                if (st != 0)
                {
                    strMsg = "没有检测到卡片'或'读写器通讯错误!";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                st = DrasaRia.Common.ICInfo.rf_anticoll(icdev, 0, ref snr);
                if (st != 0)
                {
                    strMsg = "没有检测到卡片'或'读写器通讯错误!";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // For type 1 (ID) cards the serial is the customer code: snr 305419896 becomes
                // "12345678" through ToString("X"), uppercase and without leading zeros.
                if (ICType == 1) //ID卡
                {
                    string cardSerial = "";
                    cardSerial = snr.ToString("X");
                    TLog.Log.SaveLogByElec("ID卡原始字符从左边读取序列:" + cardSerial);
                    //取反从右边读取
                    if (SysConfig.GetInstance().SysINIData.IdReverse.Equals("1"))
                    {
                        // When IdReverse is "1", the serial is rearranged by
                        // IcChangeCharPositionByRight, and both forms are logged.
                        cardSerial = DrasaRia.Common.Utils.IcChangeCharPositionByRight(cardSerial);
                        TLog.Log.SaveLogByElec("ID卡原始字符从右边读取后序列:" + cardSerial);
                    }
                    //刷卡声音
                    if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                    {
                        DrasaRia.Common.ICInfo.rf_beep(icdev, 10);
                    }
                    string strChipCode = cardSerial;
                    // The reader is closed before the lookup, and the same serial is passed as
                    // both the customer code and the chip code.
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    RefreshICStateByProm();
                    objCust = QueryCustomer(cardSerial, strChipCode, out strMsg);
                    if (objCust != null)
                    {
                        IsKbdInput = true;
                        objCust.chipCode = strChipCode;
                        return true;
                    }
                }
                // Cards that need a block read are selected by serial so GetAuth and GetReadData
                // can work on them; the optional beep confirms the select.
                st = DrasaRia.Common.ICInfo.rf_select(icdev, snr, ref Size);
                if (st != 0)
                {
                    strMsg = "没有检测到卡片'或'读写器通讯错误!";
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                //刷卡声音
                if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                {
                    DrasaRia.Common.ICInfo.rf_beep(icdev, 10);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged, the reader is closed, and false is returned with the
                // message.
                strMsg = ex.Message;
                TLog.Log.SaveLogByError(ex.Message);
                st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                return false;
            }
        }

        /// <summary>
        /// 取得顾客信息
        /// </summary>
        /// <param name="strCustCode">IC卡信息</param>
        /// <returns></returns>
        public CustMaster QueryCustomer(string strCustCode, string strChipCode, out string strMsg, bool isOk = true)
        {
            // custstring is cleared on entry and set only when a member is rejected for being
            // disabled or expired.
            custstring = string.Empty;
            strMsg = string.Empty;
            // Passing isOk as false, or an empty code, returns null without a lookup and with an
            // empty message.
            if (!isOk)
            {
                return null;
            }
            if (string.IsNullOrEmpty(strCustCode))
            {
                return null;
            }
            string searchtype = comCust.AccurateQuery;
            // For any staff other than code 1001, either the accurate-only flag or the no-card
            // flag forces search type "1".
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
            {
                searchtype = "1";
            }
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.StaffCode) && !SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
            {
                searchtype = "1";
            }
            // The label is only for the log: "1" is the IC card number search, "2" is IC card
            // number or phone, and anything else is logged as fuzzy.
            string btnquerytext = "模糊查询";
            if (searchtype == "1")
                btnquerytext = "IC卡号精准查询";
            if (searchtype == "2")
                btnquerytext = "IC卡号|电话精准查询";

            // The format places the staff code first, then the code searched for, then the search
            // label.
            TLog.Log.SaveLogByBusiness(string.Format("工号：{0}，查询条件：{2}， 按：{1}，会员信息！",
                SysConfig.GetInstance().G_LoginStaff.StaffCode,
                btnquerytext,
                strCustCode
            ));

            AccessType access = default(AccessType);

            string msg = "";
            // A chip code forces search type "1" after the log line, so the logged label can
            // differ from the search actually run.
            if (!string.IsNullOrEmpty(strChipCode))
            {
                searchtype = "1";
            }
            CustMaster customer = comCust.GetCustomerForCloud(
                strCustCode, searchtype,
                strChipCode,
                ref msg, ref access, false
            );

            // When no customer is found, the lookup's message is passed back in strMsg.
            if (customer == null)
            {
                strMsg = msg;
                return null;
            }
            else
            {
                if (customer != null && !string.IsNullOrEmpty(customer.status))
                {
                    // Status "N" rejects the member as disabled; any other or empty status is
                    // allowed.
                    if (customer.status.Equals("N"))
                    {
                        custstring = strMsg = "会员被禁用!";
                        return null;
                    }
                }
                string custOpenExpire = customer.custOpenExpire ?? "";
                if (!string.IsNullOrEmpty(customer.memberEndDate))
                {
                    // Only the date part is compared: an end date of today gives 0 days and
                    // passes, yesterday gives -1 and is rejected.
                    DateTime endDate = ConvertData.GetDateTimeValue(customer.memberEndDate).Date;
                    TimeSpan span = endDate.Subtract(DateTime.Today);
                    if (span.Days < 0)
                    {
                        // An expired member is always rejected, but the expiry message is only set
                        // when custOpenExpire is "0"; otherwise null comes back with an empty
                        // strMsg.
                        if (custOpenExpire.Equals("0"))
                        {
                            custstring = strMsg = "会员卡有效期已经到期";
                        }
                        return null;
                    }
                }
            }
            return customer;
        }

        #endregion
    }
}
