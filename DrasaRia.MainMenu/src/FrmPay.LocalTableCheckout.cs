/*
 * Settles a table order at the till by paying its pre-sale order. The order's detail lines are
 * checked first: a line still clocked in, or a timed item never clocked in, stops checkout before
 * any payment is sent. The lines also get the current handover id and a default salesperson. The
 * payment runs inside a waiting dialog. On success, some of the table's own payments are merged
 * back into the screen's payment list, the cash drawer may be opened, and one payment type is
 * written to the operation log.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Sockets;
using FrmHelper;

namespace DrasaRia.MainMenu
{
	public partial class FrmPay : BaseForm
	{
        #region 桌台方法
        /// <summary>
        /// 桌台业务—收银处理
        /// </summary>
        private bool SaveLiveServerDataLocal()
        {
            // Any exception thrown in the block below sets IsError, shows the exception message
            // and returns false.
            try
            {
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    TableSalesHMaster preSalesMaster = new TableSalesHMaster();
                    // The local now refers to the table's own pre-sale object, so the handoverId,
                    // remark and salesperson edits below change
                    // TableParam.apiStoreTable.preSaleshDto itself.
                    preSalesMaster = TableParam.apiStoreTable.preSaleshDto;

                    if (preSalesMaster != null)
                    {
                        // Both lists are loaded once, before the loop, so each detail line finds
                        // its time programme and rule in memory.
                        List<TimeprogrameMaster> lstTimeprogramme = TimeruleBLL.GetInstance().GetTimeProgrammeList("", 9999, 1);
                        List<TimeruleMaster> lstTimerule = TimeruleBLL.GetInstance().GetList("", 9999, 1);
                        preSalesMaster.handoverId = SysConfig.GetInstance().HandoverHId;
                        preSalesMaster.remark = this.txtRemark.Text;
                        if (preSalesMaster.posPreSalesdetailList != null && preSalesMaster.posPreSalesdetailList.Count > 0)
                        {
                            // Every line is stamped before any validation runs. If a later check
                            // fails, earlier lines keep their edits.
                            preSalesMaster.posPreSalesdetailList.ForEach(p => { p.handoverId = SysConfig.GetInstance().HandoverHId; });
                            foreach (TableSalesDetailMaster detail in preSalesMaster.posPreSalesdetailList)
                            {
                                // A line with define2 set but define3 empty refuses checkout. The
                                // first such line found returns false, and no payment call is
                                // made.
                                if (!string.IsNullOrEmpty(detail.define2))
                                {
                                    if (string.IsNullOrEmpty(detail.define3))
                                    {
                                        DrasaRiaMessageBox.ShowMsg("存在未下钟商品！不允许收款(" + detail.itemName + ")");
                                        return false;
                                    } 
                                }
                                else
                                {
                                    // A line with no time programme is not timed and skips the
                                    // checks below. It still gets the salesperson fill-in.
                                    var mTimeprogramme = lstTimeprogramme.Find(p => p.itemId == detail.itemId);
                                    if (mTimeprogramme != null)
                                    {
                                        // The checks below block checkout in two cases: ruleType
                                        // "0" with isOpenLadder "1", and any ruleType "1". A
                                        // ruleType "0" rule without ladder lets the line through.
                                        var mTimerule = lstTimerule.Find(s => s.id == mTimeprogramme.ruleId);
                                        if (mTimerule.ruleType == "0" && mTimerule.isOpenLadder == "1")
                                        {
                                            DrasaRiaMessageBox.ShowMsg("存在未起钟的阶梯计费商品！不允许收款(" + detail.itemName + ")");
                                            return false;
                                        }
                                        else if (mTimerule.ruleType == "1")
                                        {
                                            DrasaRiaMessageBox.ShowMsg("存在未起钟的计时计费商品！不允许收款(" + detail.itemName + ")");
                                            return false;
                                        }
                                    }
                                }
                                //如果此销售单有业绩义工，但明细带出的业绩义工为空，则将此业绩义工赋值给明细
                                if (!string.IsNullOrEmpty(preSalesMaster.salesmanId1) && string.IsNullOrEmpty(detail.salespersonId))
                                {
                                    // The order-level salesperson fills only lines that have none
                                    // of their own. The deduct rate comes with it; lines that
                                    // already have a salesperson are left as they are.
                                    detail.salespersonId = preSalesMaster.salesmanId1;
                                    detail.salespersonCode = preSalesMaster.salesmanCode1;
                                    detail.salespersonName = preSalesMaster.salesmanName1;
                                    detail.salesDeductRate = preSalesMaster.salesDeductRate;
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }

                    // The request is built from the screen's payments (lstSalesPay) and the order
                    // edited above.
                    TableSalesPay tableSalesPay = GetTableSalesPay(lstSalesPay, preSalesMaster);

                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();

                    string perror = "";
                    // The waiting dialog runs the payment as its callback. rm is captured by the
                    // lambda and replaced with the call's result, so it is read only after
                    // ShowDialog returns.
                    FrmWaiting fw = new FrmWaiting((obj, args) =>
                    {
                        rm = XxMainLocalSalesPay(tableSalesPay, preSalesMaster);
                    }, 100, "正在收银中,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                    fw.ShowDialog(this);
                    // A null message counts as no error.
                    perror = fw.Message ?? "";
                    // The dialog's two timers are disposed and cleared before the form itself. A
                    // full collection, and a wait for finalizers, follows.
                    fw._Timer.Dispose();
                    fw._Timer = null;
                    fw.timer1.Dispose();
                    fw.timer1 = null;
                    fw.Dispose();
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    // An error text from the dialog takes precedence: checkout fails and rm is
                    // never examined.
                    if (!string.IsNullOrEmpty(perror))
                    {
                        IsError = true;
                        TLog.Log.SaveLogByBusiness(perror);
                        DrasaRiaMessageBox.ShowMsg(perror, "提示");
                        return false;
                    }
                    if (rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("收银成功");
                        //桌台消费方式中没有预授权记录补回收银界面
                        if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preAmt > 0 &&
                            TableParam.apiStoreTable.preAmt <= TableParam.apiStoreTable.preSaleshDto.salesAmt &&
                            lstSalesPay != null && lstSalesPay.Count > 0)
                        {
                            //先删除 收银界面重复的收款方式
                            for (int i = 0; i < tableSalesPay.proSalesPayList.Count; i++)
                            {
                                // Removes every table payment whose code is already on screen.
                                // After RemoveAt, i-- re-reads the same index. With the table list
                                // [A,B,C] and B on screen, i=1 removes B, i becomes 0, and the
                                // next pass checks C at index 1.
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
                            // Only table payments with codes missing from the screen get here.
                            // Each one is added to lstSalesPay with a new id, and takes AllowBonus
                            // from the matching configured payment if one exists.
                            if (tableSalesPay.proSalesPayList != null && tableSalesPay.proSalesPayList.Count > 0)
                            {
                                //再添加
                                foreach (TableSalesPayDetail salespay in tableSalesPay.proSalesPayList)
                                {
                                    SalesPayMaster payDetail = new SalesPayMaster();
                                    payDetail.Id = Common.Utils.GuidToStringID();
                                    payDetail.PayId = salespay.payId;
                                    payDetail.PayCode = salespay.payCode;
                                    payDetail.PayName = salespay.payName;
                                    PaymentMaster fyp = orgLstPayment.Find(p => p.PayCode.Equals(salespay.payCode));
                                    if (fyp != null)
                                    {
                                        payDetail.AllowBonus = fyp.AllowBonus;
                                    }
                                    payDetail.PayAmt = DataParse.GetDecimal(salespay.payAmt);
                                    payDetail.Remark = salespay.remark;
                                    lstSalesPay.Add(payDetail);
                                }
                                // Zero-amount payments are dropped only here, after the merge. The
                                // same list drives the drawer and log checks below.
                                lstSalesPay = lstSalesPay.Where(p => p.PayAmt != 0).ToList();
                            }
                        }

                        // The drawer opens only when a payment uses ChangePayCode, compared
                        // case-insensitively, and a cash box is configured as linked.
                        if (lstSalesPay.Where(p => string.Compare(p.PayCode, this.ChangePayCode, true) == 0).FirstOrDefault() != null && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox == true)
                        {
                            using (PrintDocument pd = new PrintDocument())
                            {
                                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                // A blank configured sale printer falls back to the default
                                // printer's name.
                                pd.PrinterSettings.PrinterName = (string.IsNullOrEmpty(printerName))
                                    ? pd.DefaultPageSettings.PrinterSettings.PrinterName
                                    : printerName;
                                // If the printer settings are not valid, no drawer command is sent
                                // and checkout still succeeds.
                                if (pd.PrinterSettings.IsValid)
                                {
                                    PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                    PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OpenCashBox);
                                }
                            }
                        }


                        // Only the first payment with code "RB" that allows change is logged, as
                        // operation type "22".
                        SalesPayMaster salesPayM = lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.IsAllowChange);
                        if (salesPayM != null)
                        {
                            // The placeholders are swapped: {1} puts the sales number first and
                            // {0} the remark second. For sales number S1 and remark "x", the text
                            // is "销售单S1，备注：x".
                            string remark = string.Format("销售单{1}，备注：{0}", salesPayM.Remark, CurrentSalesCommmon.objSalesH.SalesNo);
                            DailyOperateLog.SaveOpeLog("22", remark, null, null);
                        }

                        return true;

                    }
                    else
                    {
                        // A failed result logs and shows the message carried in rm.Data.
                        IsError = true;
                        TLog.Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return false;
                    }

                }
                // This is reached only when the table, its store table or its pre-sale order is
                // missing.
                return false;
            }
            catch (Exception ex)
            {
                IsError = true;
                DrasaRiaMessageBox.ShowMsg(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
