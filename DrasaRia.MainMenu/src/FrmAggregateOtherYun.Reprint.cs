/*
 * Handles the one shortcut button on this form, whose current caption selects the workflow. Four
 * captions start exception workflows: resubmitting a distribution record, replaying a times-card
 * consumption, rebuilding a sale after checking its payment ("补单"), and re-running a cloud return
 * or cancel. Any other caption reprints a receipt chosen by the selected tab and grid row. The
 * workflows read selection state set elsewhere on the form, such as selectCustPromoterRecord,
 * selectDocycLog, lstSelect, objSalesHMaster and curSvApiHandOverH, and then reload the matching
 * grid. GetTTLscRemainAmt looks up the customer of objSalesHMaster, stores it in curCustMaster,
 * and returns its remaining balance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using PaymentMaster = DrasaRia.ItemManage.Entity.PaymentMaster;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        #region 重印

        /// <summary>
        /// Each caption comparison ignores case, and the first match wins. Early returns in a
        /// branch skip the grid refresh that the branch runs when it succeeds.
        /// </summary>
        private void btnRePrint_Click(object sender, EventArgs e)
        {
            // Distribution exception path. The selected record's salesDetail JSON is turned back
            // into a CalcPromotTerminal and resubmitted. The local record is updated only when
            // PostCalcPromotByTerminal returns true.
            if (string.Compare(btnRePrint.Text, "分销异常单F2", true) == 0)
            {
                // Only the grid's row count is checked. The lines below read
                // selectCustPromoterRecord directly, so they rely on it being set whenever the
                // grid has rows.
                if (dgvPromoterRecord.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认提交异常单!") != DialogResult.Yes)
                {
                    return;
                }
                // GetInstanceByStr deserializes the stored JSON string into the requested type.
                JsonFile<API.CalcPromotTerminal> file = new JsonFile<API.CalcPromotTerminal>();
                API.CalcPromotTerminal model = file.GetInstanceByStr(selectCustPromoterRecord.salesDetail);

                if (PostCalcPromotByTerminal(model))
                {
                    // This runs only after the remote post has succeeded. If the local update
                    // fails, the error is logged and the handler returns, with no message to the
                    // user and no list reload.
                    var resCustPG = CustBLL.GetInstance().UpdateCustPromoterRecord(selectCustPromoterRecord);
                    if (!resCustPG.IsSuccess)
                    {
                        Log.SaveLogByError($"分销异常单处理成功,更新异常单状态出错:{resCustPG.ErrorMessage}");
                        return;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("分销异常单处理成功.");
                        GetPromoterRecord();
                    }
                }
            }
            else if (string.Compare(btnRePrint.Text, "次卡异常单F2", true) == 0)
            {
                // Times-card exception path. The serialized CustItemTimesMaster kept in the
                // selected exception log is replayed as a "TU" request. The reprint path below
                // treats "TU" as times-card consumption.
                if (dgvCustTimeAnomaly.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认提交次卡异常单!") != DialogResult.Yes)
                {
                    return;
                }
                var file = new JsonFile<CustItemTimesMaster>();
                CustItemTimesMaster model = file.GetInstanceByStr(selectDocycLog.ycContent);
                ResultModel<CustReturnData> rm = null;
                // The outcome comes in two layers. IsSuccess false means the call itself failed.
                // Otherwise rm.Data.code decides: "0" continues, "1" shows the server's msg, and
                // any other code shows a generic failure.
                rm = CustomerBLL.GetInstance()
                    .DoCusttimesRechargeMore(model, "TU");
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("会员次卡消费失败！", "提示");
                    return;
                }
                if (rm.Data.code.Equals("0"))
                {
                    var addFlag = false;
                    // This runs before the returned ledger rows are parsed or inserted, so it
                    // takes effect even if the later inserts fail.
                    CommonSales.CustTimeDeductionAmtAUpdate(selectDocycLog.docId, "1");
                    var file1 = new JsonFile<List<CustItemTimesLedger>>();
                    // The response's data string holds the ledger rows that were created. Each one
                    // gets the current handover id before it is stored locally.
                    var data = file1.GetInstanceByStr(rm.Data.data);
                    data.ForEach(p => { p.handoverId = SysConfig.GetInstance().HandoverHId; });
                    // addFlag is true only when every insert succeeds. An empty list leaves it
                    // false, so nothing is shown or printed.
                    addFlag = data.Count > 0;
                    foreach (var item in data)
                    {
                        // The insert call is on the left of &&, so it still runs for every row
                        // after an earlier row has failed. A single failure is enough to make the
                        // final flag false.
                        addFlag = CustBLL.GetInstance().AddCustItemTimesLedger(item) && addFlag;//插入本地会员次卡流水
                    }

                    if (addFlag)
                    {
                        DrasaRiaMessageBox.ShowMsg("次卡异常单处理成功.");
                        // Reloads the times-card exception list, but only when every ledger row
                        // was inserted.
                        GetConsumeCustTimes();

                        #region 是否打印

                        // Voice playback is switched on only when the CustVoiceBroadcast setting
                        // is exactly "1".
                        if (SysConfig.GetInstance().SysINIData.CustVoiceBroadcast == "1")
                        {
                            Voice.CTSVoice();
                        }
                        // Printing is on by default. A missing or empty CustTimesSavePrint value
                        // counts as yes, and any other value is judged by GetBoolValue.
                        if (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.CustTimesSavePrint.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.CustTimesSavePrint.ToString())))
                        {
                            foreach (var item in data)
                            {
                                // Each ledger row is set to one copy. Because the using body is
                                // empty, the print form is only constructed and disposed. It is
                                // never shown as a dialog here.
                                item.printTickerNum = "1";
                                using (var fm = new FrmCommonPrint(item, false, "次卡消费")) ;
                            }
                        }

                        #endregion
                    }
                }
                else if (rm.Data.code.Equals("1"))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("次卡消费失败", "提示");
                    return;
                }
            }
            else if (string.Compare(btnRePrint.Text, "补单", true) == 0)
            {
                // Make-up order path. The payment is first confirmed by the check that matches the
                // selected log's PayCode. isQueryOk and ThirdOrderId then carry the result into
                // ReplacementOrder.
                if (dgvAbnormalDeils.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认手动补单:[{lstSelect.CreatedTime}]") != DialogResult.Yes) return;

                bool isQueryOk = false;
                String ThirdOrderId = string.Empty;
                // paymenObj is null when PayCode is not in G_LstPayment. In that case the first
                // branch and both XFJ branches are skipped. If no branch matches, the code still
                // reaches ReplacementOrder, with isQueryOk false and an empty ThirdOrderId.
                var paymenObj = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == lstSelect.PayCode);

                #region 支付查询

                // Because && binds tighter than ||, this reads as (online payment, not XFJ) or
                // (code is KLXFJ). Neither part is tested when paymenObj is null.
                if (paymenObj != null && ((!string.IsNullOrEmpty(paymenObj.PayCode) && paymenObj.OnlinePay == "1" && paymenObj.PayCode != "XFJ") || paymenObj.PayCode == "KLXFJ"))
                {
                    // The query runs inside the FrmWaiting callback while ShowDialog blocks this
                    // handler. The lambda writes the captured isQueryOk and ThirdOrderId, which
                    // are read once the dialog closes.
                    FrmWaiting waiting = new FrmWaiting((objYun, args) =>
                    {
                        isQueryOk = OnlinePayQuery(out ThirdOrderId);
                    },
                    60, "正在补单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                    waiting.ShowDialog(this);

                    // When the online query fails, iSRepOrder decides what happens. If it is set,
                    // the user may go on as a bookkeeping entry after confirming. That also needs
                    // the PayEnforce flag or a BYONLINE authorization, and the order then proceeds
                    // with isQueryOk still false.
                    if (!isQueryOk) //支付查询失败
                    {
                        //线上支付查询失败是否允许补单
                        if (SysConfig.GetInstance().iSRepOrder)
                        {
                            //进行提示
                            if (DrasaRiaMessageBox.ShowConfirmMsg($"未查询到该订单,是否继续以记账方式进行补单") != DialogResult.Yes)
                            {
                                return;
                            }
                            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.BYONLINE, StaffCode))//是否允许强制交易
                            {
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg($"未查询到该订单", "确认", new int[] { 20 });
                            return;
                        }
                    }
                }
                else if (String.Compare(lstSelect.PayCode, SysConfig.ADPayCode, true) == 0)
                {
                    FrmWaiting waiting = new FrmWaiting((objYun, args) =>
                    {
                        isQueryOk = CustPayQuery(out ThirdOrderId);
                    },
                    60, "正在补单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                    waiting.ShowDialog(this);
                    if (!isQueryOk) //支付查询失败
                    {
                        DrasaRiaMessageBox.ShowMsg($"未查询到该订单", "确认", new int[] { 20 });
                        return;
                    }
                }
                else if (paymenObj?.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "1")
                {
                    ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
                    var paymasrt = new PayMaster();
                    paymasrt.PayAmt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                    paymasrt.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                    paymasrt.PayOrdNo = ThirdOrderId;
                    paymasrt.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                    paymasrt.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    paymasrt.pattern = 1;
                    var datamaster = YGZXFJPayBLL.YXFJPay(paymasrt);
                    if (datamaster != null)
                    {
                        var sub_code = datamaster.sub_code;
                        var code = datamaster.code;
                        var msg = datamaster.msg;
                        // Success needs both code "200" and sub_code equal to GZXFJSUCCESS,
                        // compared ignoring case. A null code or sub_code falls into the failure
                        // message.
                        if (sub_code != null && code != null
                        && string.Compare(code, "200", true) == 0
                        && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS.ToString(), true) == 0)
                        {
                            // The submit time is copied into create_date, which becomes the
                            // PayTime of the order report sent after a successful make-up.
                            lstSelect.GZXFJLogMaster.create_date = paymasrt.Paytime;
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(msg, "补单", new int[] { 20 });
                            return;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", new int[] { 20 });
                        return;
                    }
                }
                else if (paymenObj?.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "0")
                {
                    #region 挂账消费金交易查询

                    var qm = new QueryPayMaster();
                    qm.PayOrder = lstSelect.GZXFJLogMaster.order_no;
                    var data = YGZXFJPayBLL.tradeQuery(qm);
                    if (data != null)
                    {
                        var code = data.code;
                        var sub_code = data.sub_code;
                        var msg = data.msg;
                        if (string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS, true) == 0)
                        {
                            ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(msg))
                            {
                                DrasaRiaMessageBox.ShowMsg(msg, "补单", new int[] { 20 });
                                return;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", new int[] { 20 });
                                return;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", new int[] { 20 });
                        return;
                    }
                    #endregion
                }
                else if (paymenObj?.PayCode == SysConfig.YFKPayCode)
                {
                    #region 储值卡查询

                    FrmWaiting waiting = new FrmWaiting((objYun, args) =>
                    {
                        isQueryOk = YFKQuery(out ThirdOrderId);
                    },
                    60, "正在补单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                    waiting.ShowDialog(this);
                    if (!isQueryOk) //支付查询失败
                    {
                        DrasaRiaMessageBox.ShowMsg($"未查询到该订单", "确认", new int[] { 20 });
                        return;
                    }

                    #endregion
                }

                #endregion

                string SalesNo = string.Empty;

                // ReplacementOrder gets isQueryOk, which is false after a bookkeeping fallback or
                // when no branch matched, plus the third-party order id. It returns the new sales
                // number through SalesNo for printing.
                if (ReplacementOrder(isQueryOk, ThirdOrderId, out SalesNo))
                {
                    DrasaRiaMessageBox.ShowMsg("手动补单成功", new int[] { 1 });
                    // For the YGZXFJ or XFJ pay codes, the logged order is also reported through
                    // CommPostPayOrder, but only when a GZXFJLogMaster exists. A failed report is
                    // not logged, and the make-up still counts as successful.
                    if ((string.Compare(lstSelect.PayCode, SysConfig.YGZXFJPayCode, true) == 0) || string.Compare(lstSelect.PayCode, SysConfig.XFJPayCode, true) == 0)
                    {
                        //上报订单数据到中台
                        if (lstSelect.GZXFJLogMaster != null)
                        {
                            var querpaymaster = new QueryPayMaster();
                            querpaymaster.Amt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                            querpaymaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                            querpaymaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                            querpaymaster.PayOrder = lstSelect.GZXFJLogMaster.order_no;
                            querpaymaster.PayTime = lstSelect.GZXFJLogMaster.create_date;
                            // The pattern is stored as a string in the log and converted with
                            // DataParse.GetInt for the report.
                            querpaymaster.pattern = DataParse.GetInt(lstSelect.GZXFJLogMaster.pattern);
                            querpaymaster.PayWay = "YGZXFJ";
                            querpaymaster.PayUserCode = lstSelect.GZXFJLogMaster.user_no;
                            var returndata = commPayBLL.CommPostPayOrder(querpaymaster);
                            if (string.Compare(returndata.return_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returndata.result_code, PayCode.PaySUCCESS, true) == 0)
                            {
                                Log.SaveLogOnlinePay($"提交订单成功");
                            }
                        }
                    }
                    #region 补单处理才打印小票
                    //需要打印小票
                    if (isprintSalesDetailExend && SalesNo != "" && !string.IsNullOrEmpty(SalesNo))
                    {
                        //需要打印
                        int chkTransType = 0;
                        string kptType = "M";
                        PRINTDOCTYPE printDocType = PRINTDOCTYPE.SALESORDER;
                        // The reprint path further down also passes Invalid, unless it switches a
                        // "W" sale to D.
                        SalesStatusEnum changeSalesStatus = SalesStatusEnum.Invalid;
                        CommonPrintSales(changeSalesStatus, SalesNo, printDocType, chkTransType, kptType, null);
                    }
                    #endregion
                    //开启线程上传数据到中心库
                    ExecuteInfo info = new ExecuteInfo() { Flag = true, ExecuteTime = Utils.CDTToStringByMillisecond, Remark = $"{SysConfig.POSTypeRemark}手动补单后台线程自动上传销售数据" };
                    // The sales upload runs on its own thread and receives the ExecuteInfo as its
                    // start parameter. IsBackground means the thread does not keep the process
                    // alive when the app exits.
                    Thread threadUploadSaleData = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData)) { IsBackground = true };
                    threadUploadSaleData.Start(info);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("手动补单失败");
                }
                //刷新列表
                AbnormalData(null);
            }
            else if (string.Compare(btnRePrint.Text, "重新执行F2", true) == 0)
            {
                // Re-execute path. It needs a current cell in dgvOrderSheet, and ToString on
                // oldSalesNo needs that cell to hold a value.
                if (dgvOrderSheet.CurrentCell != null && dgvOrderSheet.CurrentCell.RowIndex > -1)
                {
                    int RowIndex = dgvOrderSheet.CurrentCell.RowIndex;

                    string salesNR = dgvOrderSheet.Rows[RowIndex].Cells["oldSalesNo"].Value.ToString();

                    // t3dStatus is a form field and is set to "0" before the waiting callback
                    // passes it to GetYunReturn.
                    t3dStatus = "0";

                    ResultModel<WaimaiReturnData> rmWrite = new ResultModel<WaimaiReturnData>();
                    FrmWaiting fWaiting = new FrmWaiting((objReturn, args) =>
                    {
                        rmWrite = ItemBLL.getInstance().GetYunReturn(salesNR, t3dStatus);
                    }, 60, "正在加载数据,请稍后...", false, true);

                    fWaiting.StartPosition = FormStartPosition.CenterScreen;
                    // Unlike the make-up path, no owner window is passed to ShowDialog here.
                    fWaiting.ShowDialog();

                    // A non-empty Message on the waiting form is treated as failure of the
                    // callback. It is kept in the Msg field and shown to the user.
                    if (!string.IsNullOrEmpty(fWaiting.Message))
                    {
                        Msg = fWaiting.Message;
                        DrasaRiaMessageBox.ShowMsg(Msg);
                        return;
                    }

                    if (!rmWrite.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg(rmWrite.ErrorMessage, "异常单");
                        return;
                    }
                    // Code "0" means data holds a serialized YunReturnPrintMaster. SalesType "R"
                    // is stored as a return and "V" as a cancel, each through InsertSales with its
                    // own remark.
                    if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("0"))
                    {
                        var data = rmWrite.Data;
                       var file = new JsonFile<YunReturnPrintMaster>();
                        YunReturnPrintMaster model = file.GetInstanceByStr(data.data);
                        if (model != null)
                        {
                            #region 退货数据处理

                            if (model.posSalesh.SalesType == "R")
                            {
                                var addSalesResult = InsertSales(model, "异常退货单处理");
                                if (addSalesResult.IsSuccess)
                                {
                                    // Only the return case writes a business log entry with the
                                    // sales number. The cancel case shows the success message
                                    // without logging.
                                    Log.SaveLogByBusiness("异常单处理成功,单号为:" + model.salesNo);
                                    DrasaRiaMessageBox.ShowMsg(string.Format("异常单处理成功"));
                                    //刷新数据
                                    Bind();
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("单号[{0}] 异常单处理失败", model.salesNo), "退货异常单");
                                    return;
                                }
                            }

                            #endregion

                            #region 取消数据处理

                            else if (model.posSalesh.SalesType == "V")
                            {
                                var addSalesResult = InsertSales(model, "异常取消单处理");
                                if (addSalesResult.IsSuccess)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("异常单处理成功"));
                                    //刷新数据
                                    Bind();
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("单号[{0}] 异常单处理失败", model.salesNo), "取消异常单");
                                    return;
                                }
                            }

                            #endregion
                        }
                        // The order sheet is reloaded after a successful insert. It is also
                        // reloaded when the model is null or has another SalesType, and in those
                        // cases no message is shown.
                        BindOrderSheet();
                    }
                    else if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("1"))
                    {
                        DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg, "异常单");
                        return;
                    }
                    else
                    {
                        // Any code other than "0" or "1" ends the handler with no message.
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }
            }
            else
            {
                //重印权限
                if (!SysConfig.GetInstance().G_LoginStaff.ReprintTicket && !GetStaffRule(DrasaRia.BaseForm.Authorize.ZY, StaffCode))
                {
                    btnRePrint.Enabled = true;
                    btnRePrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB");
                    return;
                }
                //云模式重印
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0
                    && tabControl.SelectedIndex == 0) //获取当前小票数据
                {
                    //获取交易信息
                    SalesHMaster model = SetSalesReplaceWM(objSalesHMaster);

                    //支付飞易付交易数据
                    var payDetail = SetSalesPayReplaceWM(objSalesHMaster);

                    using (FrmCommonPrint fp = new FrmCommonPrint(objSalesHMaster, model.salesDetailMasterslist, payDetail, true))
                        ;
                }
                else if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0
                    && tabControl.SelectedIndex == 1) // 盲交接班
                {
                    int interpolation = 0;
                    // This is an exact, case-sensitive string test, unlike the GetBoolValue check
                    // used for the times-card print setting. Only "true" makes interpolation 1.
                    if (INIFile.GetInstance().IniReadValue("POS", INIType.printHandover.ToString()) == "true")
                    {
                        interpolation = 1;
                    }
                    // Nothing is printed when curSvApiHandOverH is null.
                    if (curSvApiHandOverH != null)
                    {
                        using (var fp = new FrmCommonPrint(curSvApiHandOverH, PRINTDOCTYPE.HANDOVERVOUCHERS, new int[] {interpolation}))
                            ;
                    }
                }
                else
                {
                    // Generic reprint. Each tab fills in strSalesId, a message and a document
                    // type: 0 is sales, 1 is recharge under "sv" or handover otherwise, 2 is
                    // recharge, 7 prints the day-end at once, and any other tab is treated as
                    // times-card.
                    PRINTDOCTYPE printDocType = PRINTDOCTYPE.SALESORDER;
                    string cMsg = "";
                    string strSalesId = "";
                    string strSalesNo = "";
                    string strSalesStatus = "";
                    string POSType = "";
                    int formType = 0;
                    if (tabControl.SelectedIndex == 0)
                    {
                        printDocType = PRINTDOCTYPE.SALESORDER;

                        cMsg = "打印销售单据";
                        if (null != dgvH.SelectedCells && dgvH.SelectedCells.Count > 0 && null != dgvH.CurrentRow.Cells["SalesId"].Value)
                        {
                            strSalesId = dgvH.CurrentRow.Cells["SalesId"].Value.ToString(); ;
                            strSalesNo = dgvH.CurrentRow.Cells["SalesN"].Value.ToString();
                            // A null saleStatus counts as "W", which lets the print step below
                            // switch the sale to D.
                            strSalesStatus = dgvH.CurrentRow.Cells["saleStatus"].Value == null ? "W" : dgvH.CurrentRow.Cells["saleStatus"].Value.ToString();
                            // ToString on the POSType cell needs that cell to hold a value
                            // whenever a SalesId is present.
                            POSType = dgvH.CurrentRow.Cells["POSType"].Value.ToString();
                        }
                    }
                    else if (tabControl.SelectedIndex == 1)
                    {
                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                        {
                            printDocType = PRINTDOCTYPE.RECHARGEVOUCHERS;
                            cMsg = "打印充值单据";
                            
                            if (dgvRecharge.DataSource != null && dgvRecharge.Rows.Count > 0 && null != dgvRecharge.SelectedCells 
                                && dgvRecharge.SelectedCells.Count > 0 && null != dgvRecharge.CurrentRow.Cells["RechargeNo"].Value)
                            {
                                strSalesId = dgvRecharge.CurrentRow.Cells["RechargeNo"].Value.ToString();
                            }
                        }
                        else
                        {
                            // Staff with the BlindHandOver flag cannot reprint handover records
                            // outside the "sv" trade type.
                            if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                            {
                                DrasaRiaMessageBox.ShowMsg("此员工是盲交权限,不允许查看交班记录!");
                                return;
                            }
                            printDocType = PRINTDOCTYPE.HANDOVERVOUCHERS;
                            //大盘勾打印交班会打印销售单明细
                            if (isprintSalesDetail)
                            {
                                // formType 2 is passed to CommonPrintSales as its fourth argument
                                // when isprintSalesDetail is set.
                                formType = 2;
                            }
                            cMsg = "打印交班记录";
                            if (dgvHandover.SelectedCells != null && dgvHandover.SelectedCells.Count > 0 && null != dgvHandover.CurrentRow.Cells["HandId"].Value)
                            {
                                strSalesId = dgvHandover.CurrentRow.Cells["HandId"].Value.ToString();
                            }
                        }
                    }
                    else if (tabControl.SelectedIndex == 2)
                    {
                        printDocType = PRINTDOCTYPE.RECHARGEVOUCHERS;
                        cMsg = "打印充值单据";
                        if (dgvRecharge.DataSource != null && dgvRecharge.Rows.Count > 0 && dgvRecharge.SelectedCells != null && dgvRecharge.SelectedCells.Count > 0
                            && dgvRecharge.CurrentRow.Cells["RechargeNo"].Value != null)
                        {
                            strSalesId = dgvRecharge.CurrentRow.Cells["RechargeNo"].Value.ToString();
                        }
                    }
                    else if (tabControl.SelectedIndex == 7)
                    {
                        // Tab 7 prints sHandOverDayEnd straight away, with no row selection or
                        // confirmation.
                        using (var fp = new FrmCommonPrint(sHandOverDayEnd, "1", true));
                        return;
                    }
                    else
                    {
                        // If timesTypeName is neither value, cMsg stays empty and the confirmation
                        // prompt shows a blank action. On any of these tabs other than 3, the
                        // print step below uses the generic sales call with SalesProductTrading.
                        printDocType = PRINTDOCTYPE.SalesProductTrading;
                        if (dgvCustTimes.CurrentRow != null)
                        {
                            if (dgvCustTimes.CurrentRow.Cells["timesTypeName"].Value.ToString() == "购买")
                            {
                                cMsg = "打印次卡购买单据";
                            }
                            else if (dgvCustTimes.CurrentRow.Cells["timesTypeName"].Value.ToString() == "消费")
                            {
                                cMsg = "打印次卡消费单据";
                            }
                        }
                        if (dgvCustTimes.DataSource != null && dgvCustTimes.Rows.Count > 0 && dgvCustTimes.SelectedCells != null && dgvCustTimes.SelectedCells.Count > 0
                            && dgvCustTimes.CurrentRow.Cells["id"].Value != null)
                        {
                            strSalesId = dgvCustTimes.CurrentRow.Cells["id"].Value.ToString();
                        }
                    }
                    // When no id was found for the current tab, the handler returns silently.
                    if (!string.IsNullOrEmpty(strSalesId))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg($"您确认需要{cMsg}吗?", cMsg) == DialogResult.Yes)
                        {
                            //云模式充值重印
                            if (tabControl.SelectedIndex == 1 && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                            {
                                // The selected row is looked up by rechargeNo in the grid's
                                // DataSource. This requires that DataSource to be a List of
                                // CustPrintData.
                                CustPrintData model = (dgvRecharge.DataSource as List<CustPrintData>).Find(p => p.rechargeNo.Equals(strSalesId));
                                if (model != null)
                                {
                                    // Example: "A-B-RCR001" splits into three parts, so rechargeNo
                                    // becomes "RCR001". A number with two or fewer parts is kept
                                    // as it is. The assignment changes the item held in the grid's
                                    // list.
                                    string[] printRecharge = model.rechargeNo.Split('-');
                                    if (printRecharge != null && printRecharge.Length > 2)
                                    {
                                        model.rechargeNo = printRecharge[2];
                                    }
                                    object objCustRcTpye = new object();
                                    // The "RCR" marker is passed to FrmCommonPrint when the
                                    // trimmed number contains it, and null otherwise. The initial
                                    // new object() is always replaced before use.
                                    if (model.rechargeNo.Contains("RCR"))//加载数据来自异常充值对接表
                                    {
                                        objCustRcTpye = "RCR";
                                    }
                                    else
                                    {
                                        objCustRcTpye = null;
                                    }
                                    if (model != null)
                                    {
                                        using (FrmCommonPrint fp = new FrmCommonPrint(model, true, objCustRcTpye))
                                            ;
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg("在线退货界面:重印充值单对象为null,重印失败!");
                                        return;
                                    }
                                }
                            }
                            //线下充值重印
                            else if (tabControl.SelectedIndex == 2)
                            {
                                // Tab 2 takes the same lookup, trimming and marker steps as the
                                // "sv" recharge case above.
                                CustPrintData model = (dgvRecharge.DataSource as List<CustPrintData>).Find(p => p.rechargeNo.Equals(strSalesId));
                                if (model != null)
                                {
                                    string[] printRecharge = model.rechargeNo.Split('-');
                                    if (printRecharge != null && printRecharge.Length > 2)
                                    {
                                        model.rechargeNo = printRecharge[2];
                                    }
                                    object objCustRcTpye = new object();
                                    if (model.rechargeNo.Contains("RCR"))//加载数据来自异常充值对接表
                                    {
                                        objCustRcTpye = "RCR";
                                    }
                                    else//本地充值
                                    {
                                        objCustRcTpye = null;
                                    }
                                    if (model != null)
                                    {
                                        using (FrmCommonPrint fp = new FrmCommonPrint(model, true, objCustRcTpye))
                                            ;
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg("在线退货界面:重印充值单对象为null,重印失败!");
                                        return;
                                    }
                                }
                            }
                            else if (tabControl.SelectedIndex == 3)
                            {
                                // Times-card reprint. "TP" prints as a purchase and "TU" as a
                                // consumption. A ledger row of any other type prints nothing, and
                                // no message is shown.
                                CustItemTimesLedger model = (dgvCustTimes.DataSource as List<CustItemTimesLedger>).Find(p => p.id.Equals(strSalesId));
                                if (model != null)
                                {
                                    if (model.timesType == "TP")//购买次卡
                                    {
                                        using (FrmCommonPrint fp = new FrmCommonPrint(model, true, "购买次卡"))
                                            ;
                                    }
                                    else if (model.timesType == "TU")//次卡消费
                                    {
                                        using (FrmCommonPrint fp = new FrmCommonPrint(model, true, "次卡消费"))
                                            ;
                                    }
                                }
                            }
                            else
                            {
                                // A sale with a sales number whose status is "W" is passed as D.
                                // Every other sale is passed as Invalid.
                                SalesStatusEnum changeSalesStatus = SalesStatusEnum.Invalid;
                                if (!string.IsNullOrEmpty(strSalesNo) && strSalesStatus == SalesStatusEnum.W.ToString())
                                {
                                    changeSalesStatus = SalesStatusEnum.D;
                                }
                                //打印详细小票
                                CommonPrintSales(changeSalesStatus, strSalesId, printDocType, formType, POSType);
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets curCustMaster as a side effect. The remaining balance is returned only when the
        /// customer comes from comCust after VerifyLogin succeeds. Every other path, including a
        /// customer found through the local lookup, returns 0.
        /// </summary>
        private decimal GetTTLscRemainAmt()
        {
            decimal ttlscRemainAmt = 0;
            // Without a custId on objSalesHMaster, curCustMaster is left unchanged and 0 is
            // returned.
            if (!string.IsNullOrEmpty(objSalesHMaster.custId))
            {
                // An empty API userId or a missing store system code means only the local lookup
                // is used.
                if (string.IsNullOrEmpty(APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.custId);
                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    }
                }
                else
                {
                    string loginMsg = "";
                    // The message from VerifyLogin is not used. A failed login check falls back to
                    // the local lookup, which returns no balance.
                    if (!VerifyLogin(ref loginMsg))
                    {
                        curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.custId);
                    }
                    else
                    {
                        curCustMaster = comCust.GetLstCustById(objSalesHMaster.custId);
                        if (curCustMaster != null)
                        {
                            ttlscRemainAmt = curCustMaster.ttlscRemainAmt;
                        }
                    }
                    // The missing-customer message is shown, but the method still returns 0, so
                    // callers see the same value as a zero balance.
                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    }
                }
            }
            return ttlscRemainAmt;
        }
    }
}
