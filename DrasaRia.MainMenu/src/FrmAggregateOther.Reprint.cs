/*
 * Handles the F2 button on the aggregate records form, which does one of four jobs chosen by the
 * button's current caption. It can resubmit a distribution anomaly record, resubmit a times-card
 * consumption anomaly, reprint a document from the selected tab, or perform a manual make-up order
 * for a payment or refund anomaly. The work reads selection fields the form keeps elsewhere:
 * selectCustPromoterRecord, selectDocycLog, lstSelect, lstRefundSelect and the per-tab grids. For
 * make-up orders the payment is first verified inside a modal waiting dialog, then
 * ReplacementOrder books the sale, then sales data is uploaded on a background thread. Reprinting
 * of sales temporarily switches the shared CommonParam query flags and restores them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YGZXFJBLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        //销售单据异常重印
        private void btnRePrint_Click(object sender, EventArgs e)
        {
            // Captions are compared case-insensitively. The branches are tested in order:
            // distribution anomaly, then times-card anomaly, then any caption other than "补单F2"
            // (reprint), and finally exactly "补单F2" (make-up order). So any unrecognised caption
            // is treated as a reprint.
            if (string.Compare(btnRePrint.BtnText, "分销异常单F2", true) == 0)
            {
                // An empty grid means there is nothing selected to submit, so the user is told and
                // nothing is posted.
                if (dgvPromoterRecord.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认提交分销异常单!"), "确认") != DialogResult.Yes)
                {
                    return;
                }
                JsonFile<DrasaRia.API.CalcPromotTerminal> jSonObj = new JsonFile<DrasaRia.API.CalcPromotTerminal>();
                // The stored salesDetail JSON of the selected record is deserialized back into the
                // terminal calculation request so it can be posted again unchanged.
                CalcPromotTerminal pterminal = jSonObj.GetInstanceByStr(selectCustPromoterRecord.salesDetail);
                // The record's status is updated only when the post succeeds; on failure this
                // branch shows nothing here and simply ends.
                if (PostCalcPromotByTerminal(pterminal))
                {
                    // If the status update fails the error is only logged and the grid is not
                    // refreshed, so the record still appears as pending.
                    ResultModel<string> result = CustBLL.GetInstance().UpdateCustPromoterRecord(selectCustPromoterRecord);
                    if (!result.IsSuccess)
                    {
                        Log.SaveLogByError("分销异常单处理成功,更新异常单状态出错:" + result.ErrorMessage);
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("分销异常单处理成功.");
                    // Reloads the distribution anomaly list so the handled record drops out of it.
                    GetPromoterRecord();
                    return;
                }
            }
            else if (string.Compare(btnRePrint.BtnText, "次卡异常单F2", true) == 0)
            {
                if (dgvCustTimeAnomaly.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无单据信息");
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认提交次卡异常单!"), "确认") != DialogResult.Yes)
                {
                    return;
                }
                JsonFile<CustItemTimesMaster> jSonObj = new JsonFile<CustItemTimesMaster>();
                // The anomaly log's ycContent holds the original times-card request as JSON; it is
                // replayed as-is.
                CustItemTimesMaster times = jSonObj.GetInstanceByStr(selectDocycLog.ycContent);
                ResultModel<CustReturnData> result = null;               
                // "TU" is the consumption type; the same code later selects the "次卡消费" ticket when
                // reprinting ledgers, while "TP" means a purchase.
                result = CustomerBLL.GetInstance().DoCusttimesRechargeMore(times, "TU");

                // A transport-level failure (IsSuccess false) shows a generic failure message,
                // while business results are read from result.Data.code below.
                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("会员次卡消费失败！", "提示");
                    return;
                }
                // Business code "0" means success; code "1" shows the server's own message; any
                // other code shows a generic failure.
                if (result.Data.code.Equals("0"))
                {
                    // The document's deduction flag is set to "1" before the ledgers are saved, so
                    // it stays set even if a ledger insert below fails.
                    CommonSales.CustTimeDeductionAmtAUpdate(selectDocycLog.docId, "1");
                    JsonFile<List<CustItemTimesLedger>> jsonObj = new JsonFile<List<CustItemTimesLedger>>();
                    // The response's data field carries a JSON list of ledger entries produced by
                    // the server.
                    List<CustItemTimesLedger> ledgers = jsonObj.GetInstanceByStr(result.Data.data);
                    ledgers.ForEach(p =>
                    {
                        // Each ledger is stamped with the current handover id so it is counted in
                        // this shift.
                        p.handoverId = SysConfig.GetInstance().HandoverHId;
                    });
                    // success starts as false for an empty list, so an empty response produces no
                    // success message.
                    bool success = ledgers.Count > 0;
                    foreach (CustItemTimesLedger ledger in ledgers)
                    {
                        // The insert is on the left of the && so every ledger is still saved after
                        // an earlier failure. For example, with three ledgers where the second
                        // fails, all three inserts run and success ends false.
                        success = CustBLL.GetInstance().AddCustItemTimesLedger(ledger) && success;
                    }
                    if (success)
                    {
                        DrasaRiaMessageBox.ShowMsg("次卡异常单处理成功.");
                        // Refreshes the times-card consumption list after the ledgers are stored.
                        GetConsumeCustTimes();
                        // Voice broadcast is on only when the INI setting is exactly "1".
                        if (SysConfig.GetInstance().SysINIData.CustVoiceBroadcast == "1")
                        {
                            Common.Voice.CTSVoice();
                        }
                        if (SysConfig.GetInstance().SysINIData.IsPrintRecharge)
                        {
                            foreach (CustItemTimesLedger item in ledgers)
                            {
                                // Each ledger is marked as one ticket copy and handed to the print
                                // form; the form is only constructed and disposed, and no dialog
                                // is shown here.
                                item.printTickerNum = "1";
                                //打印会员次卡消费数据
                                using (var f = new FrmCommonPrint(item, false, "次卡消费"))
                                {
                                }
                            }
                        }
                    }
                }
                else if (result.Data.code.Equals("1"))
                {
                    DrasaRiaMessageBox.ShowMsg(result.Data.msg, "提示");
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("次卡消费失败", "提示");
                    return;
                }
            }
            else if (string.Compare(btnRePrint.BtnText, "补单F2", true) != 0)
            {
                // Reprinting needs the staff's ReprintTicket flag or an authorization granted
                // through GetStaffRule. On refusal the button is re-enabled and nothing is
                // printed.
                if (!SysConfig.GetInstance().G_LoginStaff.ReprintTicket && !GetStaffRule(Authorize.ReprintTicket, StaffCode))
                {
                    this.btnRePrint.Enabled = true;
                    return;
                }
                // Defaults used by the generic print path at the end. type stays 0 except for
                // handover prints with sales detail, and strSalesId stays empty unless a tab
                // supplies an id, in which case the later confirm/print block is skipped.
                PRINTDOCTYPE printDocType = PRINTDOCTYPE.Sales;
                string info = string.Empty;
                string strSalesId = string.Empty;
                string salesNo = string.Empty;
                int type = 0;
                // Tab mapping used below: 0 sales, 1 handover, 2 recharge, 6 day-end, tabPage13
                // other coupons, tabPage12 points detail, and anything else is treated as times
                // card (index 3 in the later print step).
                if (tabControl.SelectedIndex == 0)
                {//销售单
                    printDocType = PRINTDOCTYPE.Sales;
                    info = "打印销售单据";

                    // Both SalesId and SalesNo come from the current row; SalesNo is later checked
                    // for "W" to detect a return document.
                    if (dgvH.SelectedCells.Count != 0 && dgvH.CurrentRow.Cells["SalesId"].Value != null)
                    {
                        strSalesId = dgvH.CurrentRow.Cells["SalesId"].Value.ToString();
                        salesNo = dgvH.CurrentRow.Cells["SalesNo"].Value.ToString();
                    }
                }
                else if (tabControl.SelectedIndex == 1)
                {//交班记录
                    // Staff with blind-handover permission may not see handover records at all, so
                    // printing is refused.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        DrasaRiaMessageBox.ShowMsg("此员工是盲交权限,不允许查看交班记录!");
                        return;
                    }

                    // For trade type "sv" the cached curSvApiHandOverH is printed directly, with a
                    // detail flag of 1 when IsPrintSalesDetail is set. strSalesId stays empty, so
                    // the generic print step is skipped.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        int priDetail = 0;
                        if (SysConfig.GetInstance().SysINIData.IsPrintSalesDetail)
                        {
                            priDetail = 1;
                        }
                        if (curSvApiHandOverH != null)
                        {
                            using (var f = new FrmCommonPrint(curSvApiHandOverH, PRINTDOCTYPE.HandOver, new int[] { priDetail }))
                            {
                            }
                        }
                       
                    }
                    else
                    {
                        printDocType = PRINTDOCTYPE.HandOver;
                        info = "打印交班记录";
                        // With isprintSalesDetail set, type 2 is passed to CommonPrintSales so the
                        // handover print includes sales detail.
                        if (isprintSalesDetail)
                        {
                            type = 2;
                        }
                        if (dgvHandover.SelectedCells.Count != 0 && dgvHandover.CurrentRow.Cells["HandId"].Value != null)
                        {
                            strSalesId = dgvHandover.CurrentRow.Cells["HandId"].Value.ToString();
                        }
                    }

                }
                else if (tabControl.SelectedIndex == 2)
                {//充值   
                    printDocType = PRINTDOCTYPE.Recharge;
                    info = "打印充值单据";
                    // All four checks guard against an unbound or empty grid and a null cell
                    // before reading RechargeNo.
                    if (dgvRecharge.DataSource != null && dgvRecharge.Rows.Count > 0 && dgvRecharge.SelectedCells.Count != 0 && dgvRecharge.CurrentRow.Cells["RechargeNo"].Value != null)
                    {
                        strSalesId = dgvRecharge.CurrentRow.Cells["RechargeNo"].Value.ToString();
                    }
                }
                else if (tabControl.SelectedIndex == 6)
                {
                    // The day-end tab prints the selected sHandOverDayEnd record directly and
                    // returns without the generic confirm step.
                    if (sHandOverDayEnd == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请选中需要重印的日结记录!");
                        return;
                    }
                    using (var f = new FrmCommonPrint(sHandOverDayEnd, "1", true))
                    {
                    }
                    return;
                }
                else if (tabControl.SelectedTab == tabPage13)
                {//其他劵
                    // The coupon grid must be bound to a List of CustExItemDetailMaster; any other
                    // or empty source ends silently.
                    List<CustExItemDetailMaster> dataList = dgvExtItem.DataSource as List<CustExItemDetailMaster>;
                    if (dataList == null || dataList.Count == 0)
                    {
                        return;
                    }
                    if (dgvExtItem.SelectedRows == null)
                    {
                        return;
                    }
                    // Only the first selected row is used to find which transaction to reprint.
                    CustExItemDetailMaster model = dgvExtItem.SelectedRows[0].DataBoundItem as CustExItemDetailMaster;
                    if (model == null)
                    {
                        return;
                    }
                    // All rows sharing the selected row's transCode are printed together as one
                    // document, since one transaction can span several coupon rows.
                    List<CustExItemDetailMaster> customers = dataList.FindAll(p => p.transCode.Equals(model.transCode));
                    info = "重印当前单据";
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认需要{0}吗?", info), info) == DialogResult.Yes)
                    {
                        // The reprint flag and copy count are set only on the first item of the
                        // group, which the print form receives as the list head.
                        customers[0].ExtReprint = true;// 重印单据
                        customers[0].printTickerNum = "1";
                        // Missing pointValue counts as zero. For example, rows with 10, null and 5
                        // give an amount of 15.
                        decimal amt = customers.Sum(p => p.pointValue.GetValueOrDefault());
                        using (var f = new FrmCommonPrint(customers, amt, 0m))
                        {
                        }
                    }
                    return;
                }
                else if (tabControl.SelectedTab == tabPage12)
                {//积分详情
                    // The points detail reprint needs at least two entries in lstSalesInfo;
                    // otherwise "no goods sales data" is shown.
                    if (salesinfoPrint != null && salesinfoPrint.lstSalesInfo != null && salesinfoPrint.lstSalesInfo.Count >= 2)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认需要{0}吗?", info), info) == DialogResult.Yes)
                        {
                            using (var f = new FrmCommonPrint(salesinfoPrint))
                            {
                            }
                        }
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("无商品销售数据!");
                    return;
                }
                else
                {//次卡
                    // The prompt text depends on the row's timesTypeName, "购买" (purchase) or "消费"
                    // (consumption); any other value leaves info empty.
                    printDocType = PRINTDOCTYPE.Times;
                    if (dgvCustTimes.CurrentRow != null && dgvCustTimes.CurrentRow.Cells["timesTypeName"].Value.ToString() == "购买")
                    {
                        info = "打印次卡购买单据";
                    }
                    else if (dgvCustTimes.CurrentRow != null && dgvCustTimes.CurrentRow.Cells["timesTypeName"].Value.ToString() == "消费")
                    {
                        info = "打印次卡消费单据";
                    }

                    // The ledger id is taken only when the grid is bound, has rows, has a
                    // selection and the id cell is not null.
                    if (dgvCustTimes.DataSource != null && dgvCustTimes.Rows.Count > 0 && dgvCustTimes.SelectedCells.Count != 0 && dgvCustTimes.CurrentRow.Cells["id"].Value != null)
                    {
                        strSalesId = dgvCustTimes.CurrentRow.Cells["id"].Value.ToString();
                    }
                }

                // Only tabs that supplied an id reach the confirmation and print step below.
                if (!string.IsNullOrEmpty(strSalesId))
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认需要{0}吗?", info), info) == DialogResult.Yes)
                    {
                        // These two values are used only by the sales reprint path.
                        SalesStatusEnum salesStatus;//零售返销状态
                        decimal ttlScRemainAmt;//零售返销单据的充值总额  
                        if (tabControl.SelectedIndex == 2)
                        {
                            //充值重印
                            CustPrintData cust = (dgvRecharge.DataSource as List<CustPrintData>).Find(p => p.rechargeNo.Equals(strSalesId));
                            // The recharge row is looked up in the grid's List of CustPrintData by
                            // the full recharge number read from the grid cell.
                            if (cust != null)
                            {
                                // A composite number is split on '-' and its third segment kept.
                                // For example, "A-B-RCR01" becomes "RCR01". This overwrites
                                // rechargeNo on the object held in the grid's list.
                                string[] sArray = cust.rechargeNo.Split('-');
                                if (sArray != null && sArray.Length > 1)
                                {
                                    cust.rechargeNo = sArray[2];
                                }
                                object rechargeNo = new object();
                                // Recharge numbers containing "RCR" pass the marker "RCR" to the
                                // print form; all others pass null.
                                if (cust.rechargeNo.Contains("RCR"))
                                {
                                    rechargeNo = "RCR";
                                }
                                else
                                {
                                    rechargeNo = null;
                                }
                                if (cust != null)
                                {
                                    using (var f = new FrmCommonPrint(cust, true, new object[] { rechargeNo }))
                                    {
                                    }
                                    return;
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("本地退货界面:重印充值单对象为null,重印失败!");
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (tabControl.SelectedIndex == 3)
                        {//次卡重印
                            // The times ledger is found by id; "TP" prints a purchase ticket, "TU"
                            // a consumption ticket, and any other type prints nothing.
                            CustItemTimesLedger cit = (dgvCustTimes.DataSource as List<CustItemTimesLedger>).Find(p => p.id.Equals(strSalesId));

                            if (cit != null)
                            {
                                if (cit.timesType == "TP")
                                {
                                    using (var f = new FrmCommonPrint(cit, true, "购买次卡"))
                                    {
                                    }
                                }
                                else if (cit.timesType == "TU")
                                {
                                    using (var f = new FrmCommonPrint(cit, true, "次卡消费"))
                                    {
                                    }
                                }
                            }
                            return;
                        }
                        else
                        {//销售重印
                            // 0 is the normal sales status; a sales number containing "W" is
                            // printed as a web return.
                            salesStatus = 0;
                            if (!string.IsNullOrEmpty(salesNo) && salesNo.Contains("W"))
                            {//返销单
                                salesStatus = SalesStatusEnum.webreturn;
                            }
                            // Total stored-value remaining amount of the document, passed through
                            // to the print routine.
                            ttlScRemainAmt = GetTTLscRemainAmt();
                            // CommonParam is a shared singleton read by the print query. Index 0
                            // of CbbSelectDB means the current business day; any other choice
                            // switches the query to the selected historical database. The flags
                            // are reset right after printing so later queries see the defaults
                            // again.
                            CommonParam.GetInstance().QueryAllOrder = true; //不追查历史营业日
                            CommonParam.GetInstance().SelectDB = "";
                            if (CbbSelectDB.SelectedIndex != 0) //追查历史营业日
                            {
                                CommonParam.GetInstance().QueryAllOrder = false;
                                CommonParam.GetInstance().SelectDB = CbbSelectDB.SelectedValue.ToString();
                            }
                            CommonPrintSales(salesStatus, strSalesId, printDocType, type, ttlScRemainAmt);
                            CommonParam.GetInstance().QueryAllOrder = true; //不追查历史营业日
                            CommonParam.GetInstance().SelectDB = "";
                        }
                    }
                }
            }
            else if (string.Compare(btnRePrint.BtnText, "补单F2", true) == 0)
            {
                //退款补单
                if (tabControl.SelectedIndex == 8)
                {
                    #region refund
                    // Refund make-up (tab 8) works on lstRefundSelect, the record chosen in the
                    // refund grid.
                    if (dgvRefundList.Rows.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("无单据信息");
                        return;
                    }
                    // The confirmation shows the anomaly's creation time so the operator can
                    // identify the record.
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认手动补单:[{0}]", lstRefundSelect.CreatedTime), "确认") != DialogResult.Yes)
                    {
                        return;
                    }
                    bool isRefundQueryOk = false;
                    // The delegate runs while the waiting dialog is shown modally. It writes the
                    // captured isRefundQueryOk, which is read only after ShowDialog returns.
                    FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        #region 汇米退款查询
                        // The refund query uses the configured HLMPayCode with the record's
                        // tableId, Remark, tableName and PayAmt.
                        isRefundQueryOk = RefundQuery(SysConfig.HLMPayCode, lstRefundSelect.tableId, lstRefundSelect.Remark, lstRefundSelect.tableName, "汇来米", lstRefundSelect.PayAmt);
                        #endregion
                    }, 60, "正在补单，请稍后...", false, true)
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    waitingSaveInfo.ShowDialog(this);
                    waitingSaveInfo.Dispose();

                    // After the dialog is disposed, a full collection and finalizer wait run,
                    // followed by a 10 ms pause, before the query result is examined; the same
                    // sequence follows every waiting dialog below.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                    string payinfo = string.Empty;
                    if (!isRefundQueryOk)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                        return;
                    }
                    else if (isRefundQueryOk)
                    {
                        // This note is stored with the refund so the document shows it was
                        // completed by manual make-up after a successful query.
                        payinfo = "该单据是手动补单支付退款异常单(已查询到)";

                        #region item 01 获取退款异常信息
                        JsonFile<SalesRefundCommonMaster> jsonSales = new JsonFile<SalesRefundCommonMaster>();
                        // The record's content holds the full refund context as JSON. PayRefund
                        // receives the detail lines, the return form's sales header and the
                        // original sales header.
                        SalesRefundCommonMaster CommonMaster = jsonSales.GetInstanceByStr(lstRefundSelect.content);
                        PayRefund(CommonMaster.lstDetail, CommonMaster.returnFormModel.objSalesH, CommonMaster.objSalesH, lstRefundSelect.TableSalesNo, payinfo);
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region billing
                    // Any tab other than 8 handles billing anomalies from lstSelect.
                    if (dgvAbnormalDeils.Rows.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("无单据信息");
                        return;
                    }
                    string abnormal = string.Empty;
                    // compareDate decides, from the creation time, which wording the prompt uses;
                    // the wording marks records not created today.
                    if (compareDate(lstSelect.CreatedTime))
                    {
                        abnormal = "是否确认手动补单";
                    }
                    else
                    {
                        abnormal = "该单据不是当天异常单,是否确认手动补单";
                    }
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("{0}:[{1}]", abnormal, lstSelect.CreatedTime), "确认") != DialogResult.Yes)
                    {
                        return;
                    }

                    bool isQueryOk = false;
                    string ThirdOrderId = string.Empty;

                    string abc = string.Empty;
                    // The payment method is matched by pay code in the global payment list and may
                    // be null.
                    PaymentMaster oPayMaster = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == lstSelect.PayCode);//当前支付方式

                    // && binds tighter than ||, so this reads as: an online payment whose code is
                    // neither "XFJ" nor ABHYPayCode, or any payment with code "KLXFJ". When
                    // oPayMaster is null, both sides are false.
                    if (oPayMaster != null && !string.IsNullOrEmpty(oPayMaster.PayCode) && oPayMaster.OnlinePay == "1" && oPayMaster.PayCode != "XFJ" && oPayMaster.PayCode != DrasaRia.SysConfig.ABHYPayCode || oPayMaster != null && oPayMaster.PayCode == "KLXFJ")//汇来米二维码支付
                    {
                        #region 一、汇来米支付
                        FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // The query also yields the third-party order id, which is passed to
                            // ReplacementOrder.
                            isQueryOk = OnlinePayQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        waitingSaveInfo.ShowDialog(this);
                        waitingSaveInfo.Dispose();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        if (!isQueryOk)
                        {
                            // With iSRepOrder enabled, an unconfirmed order can still be booked as
                            // a charge if the operator confirms and has PayEnforce by flag or
                            // authorization. isQueryOk then stays false when ReplacementOrder is
                            // called.
                            if (SysConfig.GetInstance().iSRepOrder)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("未查询到该订单,是否继续以记账方式进行补单"), "确认") != DialogResult.Yes)
                                {
                                    return;
                                }
                                if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, StaffCode))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                                return;
                            }
                        }
                        // Only this branch passes the record's tableName to ReplacementOrder;
                        // every other branch passes an empty string.
                        abc = lstSelect.tableName;
                        #endregion
                    }
                    else if (string.Compare(lstSelect.PayCode, DrasaRia.SysConfig.ADPayCode, true) == 0)
                    {
                        #region 二、会员卡支付
                        // This branch tests lstSelect.PayCode directly, so it runs even when no
                        // PaymentMaster matched.
                        FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isQueryOk = CustPayQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        waitingSaveInfo.ShowDialog(this);
                        waitingSaveInfo.Dispose();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        if (!isQueryOk)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                            return;
                        }
                        #endregion
                    }
                    else if (oPayMaster != null && oPayMaster.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "1")
                    {
                        #region 三、小付宝支付单
                        // Pattern "1" records do not query; they run the agreement payment now,
                        // using the amount, card and order number from the stored log.
                        ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
                        PayMaster model = new PayMaster();
                        model.PayAmt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                        model.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                        model.PayOrdNo = ThirdOrderId;
                        model.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                        // The payment time is taken as now and, on success, copied to the log's
                        // create_date, which later becomes PayTime in the ticket post.
                        model.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        model.pattern = 1;  //（0零售1）
                        YGZXFJReturnDataMaster code = YGZXFJPayBLL.YXFJPay(model);   //协议付款
                        if (code != null)
                        {
                            string subcode = code.sub_code;
                            string codes = code.code;
                            string sg = code.msg;
                            // Success needs code "200" and a sub_code equal to GZXFJSUCCESS, both
                            // compared case-insensitively. isQueryOk is not set in this branch, so
                            // ReplacementOrder receives false along with the order id.
                            if (subcode != null && codes != null && string.Compare(codes, "200", true) == 0 && string.Compare(subcode, YGZXFJCode.GZXFJSUCCESS.ToString(), true) == 0)
                            {
                                lstSelect.GZXFJLogMaster.create_date = model.Paytime;
                            }
                            else
                            {
                                // The server's message is preferred; if it is empty, a generic
                                // "order not found" is shown.
                                if (!string.IsNullOrEmpty(sg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(sg, "补单", 20);
                                    return;
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                            return;
                        }
                        #endregion
                    }
                    else if (oPayMaster != null && oPayMaster.PayCode == "XFJ" && (lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "0"))
                    {
                        #region 四、小付宝支付
                        // Pattern "0" records only query the trade by order number; no new payment
                        // is made.
                        YGZXFJReturnDataMaster code = YGZXFJPayBLL.tradeQuery(new QueryPayMaster() { PayOrder = lstSelect.GZXFJLogMaster.order_no });
                        if (code != null)
                        {
                            string codes = code.code;
                            string subcodes = code.sub_code;
                            string sg = code.msg;
                            // On success only ThirdOrderId is set, and isQueryOk stays false here
                            // as well.
                            if (string.Compare(codes, "200", true) == 0 && string.Compare(subcodes, YGZXFJCode.GZXFJSUCCESS, true) == 0)
                            {
                                ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(sg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(sg, "补单", 20);
                                    return;
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                            return;
                        }
                        #endregion
                    }
                    else if (oPayMaster != null && oPayMaster.PayCode == DrasaRia.SysConfig.YFKPayCode)//预付卡
                    {
                        #region 五、添加：预付卡
                        // Prepaid-card orders are verified with YFKQuery in the same
                        // waiting-dialog pattern.
                        FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isQueryOk = YFKQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        waitingSaveInfo.ShowDialog(this);
                        waitingSaveInfo.Dispose();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        if (!isQueryOk)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                            return;
                        }
                        #endregion
                    }
                    else if (oPayMaster != null && oPayMaster.PayCode == DrasaRia.SysConfig.ABHYPayCode)
                    {
                        // ABHYPayCode is excluded from the first branch by its own condition, so
                        // it is verified here by ABHYQuery.
                        FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isQueryOk = ABHYQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        waitingSaveInfo.ShowDialog(this);
                        waitingSaveInfo.Dispose();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        if (!isQueryOk)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                            return;
                        }
                    }
                    else if (oPayMaster != null && oPayMaster.PayCode == DrasaRia.SysConfig.XKXFJPayCode)//新快小付
                    {
                        #region 七、新快小付
                        // This branch allows the same charge-booking fallback as the online branch
                        // when iSRepOrder is enabled.
                        FrmWaiting waitingSaveInfo = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isQueryOk = XKXFJQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        waitingSaveInfo.ShowDialog(this);
                        waitingSaveInfo.Dispose();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        if (!isQueryOk)
                        {
                            if (SysConfig.GetInstance().iSRepOrder)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("未查询到该订单,是否继续以记账方式进行补单"), "确认") != DialogResult.Yes)
                                {
                                    return;
                                }
                                if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, StaffCode))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                                return;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Pay codes matched by no branch cannot be made up, and the method ends.
                        DrasaRiaMessageBox.ShowMsg(string.Format("不支持该支付方式补单"), "确认", 4);
                        return;
                    }

                    #region 八、判断单据是否入库和是否开小票（当单据没入库时，开小票打印存在单据为null的情况，特别是礼券的情况）
                    // Every branch that reaches this point calls ReplacementOrder, which books the
                    // sale and returns its id. AbnormalData(null) runs after either outcome, but
                    // all earlier returns skip it.
                    string saleId = string.Empty;
                    if (ReplacementOrder(isQueryOk, ThirdOrderId, abc, out saleId))
                    {
                        #region 8.2 check item券和积分
                        // For YGZXFJ and XFJ payments with a stored log, the order is also posted
                        // to the payment service so it issues its ticket. The result is only
                        // logged; a failure does not undo the make-up.
                        if (string.Compare(lstSelect.PayCode, DrasaRia.SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(lstSelect.PayCode, DrasaRia.SysConfig.XFJPayCode, true) == 0)
                        {
                            if (lstSelect.GZXFJLogMaster != null)
                            {
                                QueryPayMaster model = new QueryPayMaster();
                                model.Amt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                                model.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                                model.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                                model.PayOrder = lstSelect.GZXFJLogMaster.order_no;
                                model.PayTime = lstSelect.GZXFJLogMaster.create_date;
                                // The stored pattern string is parsed to an int for the request.
                                model.pattern = DataParse.GetInt(lstSelect.GZXFJLogMaster.pattern); //零售（C端标签）
                                model.PayWay = "YGZXFJ";
                                model.PayUserCode = lstSelect.GZXFJLogMaster.user_no;
                                QueryReturnMaster returnMaster = commPayBLL.CommPostPayOrder(model);   //支付成功发送小票
                                // Logging happens only when both return_code and result_code equal
                                // PaySUCCESS.
                                if (string.Compare(returnMaster.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnMaster.result_code, PayCode.PaySUCCESS, true) == 0)
                                {
                                    Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                                }
                            }
                        }
                        #endregion
                        DrasaRiaMessageBox.ShowMsg("手动补单成功", 1); 
                        // The sales ticket is printed only when isprintSalesDetailexend is set and
                        // ReplacementOrder returned a non-empty sale id.
                        if (isprintSalesDetailexend && saleId != "" && !string.IsNullOrEmpty(saleId))
                        {
                            CommonPrintSales(0, saleId, PRINTDOCTYPE.Sales);//打印销售单                              
                        }

                        #region 8.3 上传数据
                        // The upload runs on a background thread so the UI returns at once; being
                        // a background thread, it does not keep the process alive on exit.
                        ExecuteInfo model1 = new ExecuteInfo();
                        model1.Flag = true;
                        model1.ExecuteTime = Utils.CDTToStringByMillisecond;
                        model1.Remark = DrasaRia.SysConfig.POSTypeRemark + "手动补单后台线程自动上传销售数据";
                        System.Threading.Thread thread = new System.Threading.Thread(CommonSales.GetInstance().AutoUploadSaleData);
                        thread.IsBackground = true;
                        thread.Start(model1);
                        #endregion
                    }
                    else
                    {
                        // When booking fails, only a message is shown, and the abnormal data
                        // submission that follows still runs.
                        DrasaRiaMessageBox.ShowMsg("手动补单失败");
                    }
                    #endregion
                    //异常销售数据提交
                    AbnormalData(null);
                    #endregion
                }
            }
        }
    }
}
