/*
 * Lets the cashier hold the current sale as a JSON file and take held sales back when the cart is
 * empty, with one click handler serving both directions. With items in the cart it optionally asks
 * for a table number and either appends the items to an existing held order (merge) or writes a
 * new held order with a generated number. With an empty cart it loads the held orders, checks
 * stock, and puts one back into the cart either directly or through a picker dialog. The field
 * oldSupendTableNo links the two directions: a restore records the table number and the next hold
 * offers it again. IsStock is the stock gate used before a restore.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        #region 挂单(F8)
        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnSuspendClick(object sender, EventArgs e)
        {
            // Any exception escaping the inner handlers is swallowed here, so the click never
            // crashes the form; early returns skip the tip text refresh and focus reset at the
            // end.
            try
            {
                // A non-empty cart means "hold this sale"; an empty or null cart means "take a
                // held sale back".
                if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.SuspendVoice();
                    }

                    // Apart from the staff code compared here, a logged-in staff member whose
                    // ProhibitBills flag is set must get approval through GetStaffRule, and a
                    // refusal cancels the hold before anything is written.
                    if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.ProhibitBills)
                    {
                        if (!GetStaffRule(Authorize.PROHIBITBILLS, base.StaffCode))
                        {
                            return;
                        }
                    }

                    // Failures while building or saving the held order are reported to the user
                    // and logged here, and the cart is left as it was, because
                    // SalesCompleteByClear runs only after the save call returns.
                    try
                    {
                        #region 挂单生成流程
                        #region u200连续弹出挂单页面分支
                        // These values come from the table number dialog; when that dialog is
                        // turned off they stay empty and isMerge stays false, so the code always
                        // takes the non-merge path.
                        string ReturnTableNumber = "";
                        string ReturnRemark = "";
                        string ReturnGDocNo = "";
                        bool isMerge = false;
                        SalesCommonMaster selectSalesCommonMaster = null;
                        #endregion

                        string SuspendPrintLT = SysConfig.GetInstance().SysINIData.SuspendPrint;//挂单打印

                        if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
                        {
                            // The dialog is seeded with the table number of the order last taken
                            // back, so re-holding it offers the same table; cancelling the dialog
                            // abandons the hold.
                            using (FrmTableNumber frmTable = new FrmTableNumber(oldSupendTableNo))
                            {
                                frmTable.StartPosition = FormStartPosition.CenterParent;
                                frmTable.ShowInTaskbar = false;
                                frmTable.ShowDialog();
                                if (frmTable.DialogResult == DialogResult.OK)
                                {
                                    ReturnTableNumber = frmTable.ReturnTableNumber;
                                    ReturnRemark = frmTable.ReturnRemark;
                                    isMerge = frmTable.IsMerge;
                                    selectSalesCommonMaster = frmTable.SalesCommonMaster;
                                    if (selectSalesCommonMaster != null)
                                    {
                                        // When an existing held order was picked, its document
                                        // number is kept so the merged order keeps it.
                                        if (!string.IsNullOrEmpty(selectSalesCommonMaster.GDocNo))
                                        {
                                            ReturnGDocNo = selectSalesCommonMaster.GDocNo;
                                        }
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        //并单
                        if (isMerge)
                        {
                            #region 并单
                            // Merging needs matching customers: both orders without a customer, or
                            // both with the same id. For example, a held order with CustId ""
                            // passes only when no customer is selected for the current sale.
                            if ((string.IsNullOrEmpty(selectSalesCommonMaster.objSalesH.CustId) && SelectedCustomer != null) ||
                               ((SelectedCustomer == null && !string.IsNullOrEmpty(selectSalesCommonMaster.objSalesH.CustId)) ||
                                (!string.IsNullOrEmpty(selectSalesCommonMaster.objSalesH.CustId) && SelectedCustomer != null && selectSalesCommonMaster.objSalesH.CustId != SelectedCustomer.id)))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("不满足并单条件!");
                                return;
                            }

                            // The held order's SalesType must equal the current mode, "S" for sale
                            // or "R" for return, so a sale is never merged into a return.
                            string strsalestype = "S";
                            if (SalesMode == false)
                            {
                                strsalestype = "R";
                            }
                            if (selectSalesCommonMaster.objSalesH.SalesType != strsalestype)
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("销售模式和退货模式不能并单!");
                                return;
                            }

                            // A normal-status return may only join a held order whose SalesStatus
                            // is 0, the value the non-merge path stores for normal returns.
                            if (SalesMode == false && SalesStatus == SalesStatusEnum.Normal && selectSalesCommonMaster.SalesStatus != 0)
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                return;
                            }
                            // The merged order reuses the held order's header object, creation
                            // time, hold time and status, so it keeps the original customer and
                            // mode; only the table number and remark can change, and an empty new
                            // remark keeps the old one.
                            SalesCommonMaster SelectedSalesCommonMaster = new SalesCommonMaster();
                            SelectedSalesCommonMaster.TableNumberNo = ReturnTableNumber;
                            if (!string.IsNullOrEmpty(ReturnRemark))
                            {
                                SelectedSalesCommonMaster.Remark = ReturnRemark;
                            }
                            else
                            {
                                SelectedSalesCommonMaster.Remark = selectSalesCommonMaster.Remark;
                            }

                            SelectedSalesCommonMaster.GDocNo = ReturnGDocNo;
                            SelectedSalesCommonMaster.CreatedTime = selectSalesCommonMaster.CreatedTime;
                            SelectedSalesCommonMaster.GDTimes = selectSalesCommonMaster.GDTimes;
                            SelectedSalesCommonMaster.SalesStatus = selectSalesCommonMaster.SalesStatus;
                            SelectedSalesCommonMaster.objSalesH = selectSalesCommonMaster.objSalesH;
                            SelectedSalesCommonMaster.lstSalesDetail = selectSalesCommonMaster.lstSalesDetail;

                            int LastLineNo = 0;
                            if (SelectedSalesCommonMaster.lstSalesDetail != null && SelectedSalesCommonMaster.lstSalesDetail.Count > 0)
                            {
                                LastLineNo = SelectedSalesCommonMaster.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                            }
                            for (int i = 0; i < UcMsSalesRowList.SalesItemList.Count; i++)
                            {
                                UcMsSalesRowList.SalesItemList[i].LineNo = LastLineNo + i + 1;
                                SelectedSalesCommonMaster.lstSalesDetail.Add(UcMsSalesRowList.SalesItemList[i]);
                            }

                            // Line amounts are recomputed for every line, old and new, as price
                            // times quantity. For example, 2.5 × 4 gives 10.
                            SelectedSalesCommonMaster.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });

                            // The old held file is removed once the merged order is saved, so
                            // the same order is not listed twice and a failed save keeps it.
                            JsonFile<SalesCommonMaster> JsonSuspend = new JsonFile<SalesCommonMaster>();
                            JsonSuspend.fileName = Utils.GetSuspendFilePath();
                            JsonSuspend.Save(SelectedSalesCommonMaster);
                            Utils.DeleteSuspendByFileName(selectSalesCommonMaster.FilePath, selectSalesCommonMaster.FileName);
                            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},删除单号成功,单号:{1}.", base.StaffCode, selectSalesCommonMaster.TableNumberNo));
                            // The cart is cleared and the remembered table number reset only after
                            // the merged file is written and the old one deleted.
                            SalesCompleteByClear(true);
                            oldSupendTableNo = "";
                            DrasaRia.DailyOperateLog.SaveOpeLog("8", string.Format("操作人员:{0},删除单号成功,单号:{1}.", base.StaffCode, selectSalesCommonMaster.TableNumberNo), SelectedSalesCommonMaster.lstSalesDetail, DrasaRia.BaseForm.strauthorizer);
                            // The authorizer name is cleared once it has been written to the
                            // operation log, so it is not carried into the next logged action.
                            DrasaRia.BaseForm.strauthorizer = string.Empty;
                            #region 挂单是否打印小票
                            if (SuspendPrintLT == "1")
                            {
                                string formname = "0";
                                using (FrmCommonPrint frmSalesLT = new FrmCommonPrint(SelectedSalesCommonMaster, formname))
                                {
                                }
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {

                            #region 非并单
                            // A new held order starts as sale type "S" with status "S"; pending
                            // status turns both into "W", and return mode then sets only SalesType
                            // to "R", so a pending return ends with SalesType "R" and SaleStatus
                            // "W".
                            SalesCommonMaster salesCommonMaster = new SalesCommonMaster();
                            salesCommonMaster.TableNumberNo = ReturnTableNumber;
                            salesCommonMaster.Remark = ReturnRemark;

                            SalesHMaster salesHMaster = new SalesHMaster();
                            salesHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                            salesHMaster.SalesType = "S";
                            salesHMaster.SaleStatus = "S";

                            if (this.SalesStatus == SalesStatusEnum.Pending)
                            {
                                salesHMaster.SalesType = "W";
                                salesHMaster.SaleStatus = "W";
                            }

                            if (SalesMode == false)
                            {
                                salesHMaster.SalesType = "R";
                                if (this.SalesStatus == SalesStatusEnum.Normal)
                                {
                                    // For returns, SalesStatus records whether the return was
                                    // normal (0) or pending (2); the merge path compares against
                                    // this value.
                                    salesCommonMaster.SalesStatus = 0;
                                }
                                else if (this.SalesStatus == SalesStatusEnum.Pending)
                                {
                                    salesCommonMaster.SalesStatus = 2;
                                }
                            }

                            #region 单号生成规则
                            // The held document number is "G", then the POS id, then the eight
                            // digits of year, month, day and hour, then "_" and the four digits of
                            // minutes and seconds.
                            if (string.IsNullOrEmpty(salesCommonMaster.GDocNo))
                            {
                                salesCommonMaster.GDocNo = string.Format("G{0}{1}_{2}", this.POSId, System.DateTime.Now.ToString("yyMMddHH"), System.DateTime.Now.ToString("mmss"));
                            }
                            #endregion
                            if (SelectedCustomer != null)
                            {
                                salesHMaster.CustId = SelectedCustomer.id;
                                salesHMaster.CustName = SelectedCustomer.custName;
                                salesHMaster.CustCode = SelectedCustomer.custCode;
                            }

                            // The cart's own list is stored, not a copy, so the amount
                            // recalculation below also updates the cart's line objects.
                            List<SalesDetailMaster> list_detail = UcMsSalesRowList.SalesItemList;
                            salesCommonMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                            salesCommonMaster.GDTimes = SysConfig.CurrentDateTimeString;
                            salesCommonMaster.objSalesH = salesHMaster;
                            salesCommonMaster.lstSalesDetail = list_detail;

                            salesCommonMaster.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });

                            JsonFile<SalesCommonMaster> JsonSuspend = new JsonFile<SalesCommonMaster>();
                            JsonSuspend.fileName = Utils.GetSuspendFilePath();
                            // The file is written before the cart is cleared and the hold is
                            // logged, so a failed write leaves the sale on screen.
                            JsonSuspend.Save(salesCommonMaster);
                            SalesCompleteByClear(true);
                            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", base.StaffCode, JsonSuspend.fileName));
                            DrasaRia.DailyOperateLog.SaveOpeLog("8", string.Format("操作人员:{0},销售挂单成功,文件:{1}.", base.StaffCode, JsonSuspend.fileName), salesCommonMaster.lstSalesDetail, DrasaRia.BaseForm.strauthorizer);
                            DrasaRia.SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", salesCommonMaster.objSalesH, null);
                            DrasaRia.BaseForm.strauthorizer = string.Empty;
                            #region 挂单是否打印小票
                            if (SuspendPrintLT == "1")
                            {
                                string formname = "0";
                                using (FrmCommonPrint frmSalesLT = new FrmCommonPrint(salesCommonMaster, formname))
                                {
                                }
                            }
                            #endregion
                            #endregion
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("销售挂单失败.");
                        DrasaRia.TLog.Log.SaveLogByError("销售挂单失败:" + ex.Message);
                    }
                }
                else
                {
                    // Taking a held order back needs the staff TakeBackBills right, or else
                    // approval through GetStaffRule.
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.SuspendVoice2();
                    }
                    string SuspendPrintOut = SysConfig.GetInstance().SysINIData.SuspendPrintOut;
                    if (!SysConfig.GetInstance().G_LoginStaff.TakeBackBills)
                    {
                        if (!GetStaffRule(Authorize.TakeBackBills, base.StaffCode))
                        {
                            return;
                        }
                    }
                    // A null result skips restoring and the promotion refresh; the tip text is
                    // still refreshed below.
                    List<SalesCommonMaster> lstSalesCommonMaster = CommonSales.GetSuspendData();
                    if (lstSalesCommonMaster != null)
                    {
                        // With exactly one held order and SuspendQuery set to "0", that order is
                        // restored at once without showing the picker.
                        if (lstSalesCommonMaster.Count == 1 && SysConfig.GetInstance().SysINIData.SuspendQuery == "0")
                        {
                            SalesCommonMaster selectSalesCommonMaster = lstSalesCommonMaster[0];
                            if (selectSalesCommonMaster != null)
                            {
                                // IsStock returns true when stock is short, and then the held
                                // order stays untouched on disk.
                                if (IsStock(selectSalesCommonMaster.lstSalesDetail))
                                {
                                    return;
                                }
                                oldSupendTableNo = selectSalesCommonMaster.TableNumberNo;
                            }
                            else
                            {
                                return;
                            }

                            // The held file is backed up first, and only then deleted and loaded
                            // into the cart; if the backup fails, nothing is deleted or restored.
                            if (!CommonSales.BackupSuspend(selectSalesCommonMaster.FileName, selectSalesCommonMaster.FilePath))
                            {
                                return;
                            }

                            Utils.DeleteSuspendByFileName(selectSalesCommonMaster.FilePath, selectSalesCommonMaster.FileName);
                            RestoreSuspend(selectSalesCommonMaster);

                            // Amount passed on after restoring: the absolute cart total minus the
                            // full-markdown amounts of lines with FixedFullOrgPrice set. For
                            // example, a total of -120 with 20 of such markdown gives 100.
                            decimal proDecimal = Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) - UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                            this.ZFBPYPItem(proDecimal, true);
                        }
                        else
                        {
                            // In the picker branch, removing the chosen order's file is left to
                            // the picker or to RestoreSuspend; here the order is only restored.
                            using (FrmSuspendList frmSuspend = new FrmSuspendList())
                            {
                                frmSuspend.StartPosition = FormStartPosition.CenterParent;
                                frmSuspend.ShowInTaskbar = false;
                                frmSuspend.ShowDialog();
                                if (frmSuspend.DialogResult == DialogResult.OK)
                                {
                                    if (frmSuspend.ReturnValue != null)
                                    {
                                        SalesCommonMaster salesCommonMaster = frmSuspend.ReturnValue;
                                        oldSupendTableNo = salesCommonMaster.TableNumberNo;
                                        RestoreSuspend(salesCommonMaster);
                                        decimal proDecimal = Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) - UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                                        this.ZFBPYPItem(proDecimal, true);
                                    }
                                }
                            }
                        }
                        // Promotions are recalculated for the selected customer after either
                        // restore branch, including when the picker is cancelled.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Normal);
                    }
                }
                // The button tip is refreshed after both holding and restoring, since either one
                // changes the number of held orders.
                BtnSuspend.TipsText = UpdateSuspendQty();
                txtKeyWord.Focus();
            }
            catch
            { }
        }
        /// <summary>
        /// 判断挂单单据库存是否满足
        /// </summary>
        /// <param name="lstSalesDetail">挂单明细</param>
        /// <returns>bool</returns>
        private bool IsStock(List<SalesDetailMaster> lstSalesDetail)
        {
            // Returns true when a held order must not be restored because stock is short. The
            // check runs only when negative-stock sales are disallowed; otherwise it always
            // returns false.
            if (SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales == false)
            {
                if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                {
                    foreach (SalesDetailMaster detail in lstSalesDetail)
                    {
                        // Only lines that track stock (IsStock 1) or have item type "G" are
                        // checked; the first line that fails stops the check and shows the
                        // message.
                        if (detail.IsStock == 1 || detail.ItemType.Equals("G"))
                        {
                            string msg = "";

                            decimal qty = 0;

                            // Weighed items (FlagType W) keep a quantity of 0. Other items are
                            // checked against the total quantity of all lines with the same item
                            // code, ignoring case. For example, lines "a01" with quantity 2 and
                            // "A01" with quantity 3 are checked as 5.
                            if (detail.FlagType != MeasureFlagType.W)
                            {
                                List<SalesDetailMaster> lst = lstSalesDetail;
                                if (lst != null && lst.Count > 0)
                                {
                                    qty = lst.FindAll(p => string.Compare(p.ItemCode, detail.ItemCode, true) == 0).Sum(p => p.SalesQty);
                                }
                                else
                                {
                                    qty = 1;
                                }
                            }
                            // CompareQty fills msg with the reason when the quantity cannot be
                            // covered; an empty msg blocks the restore without any message.
                            if (CommonSales.CompareQty(qty, detail.ItemId, detail.ItemType, detail.ItemCode, detail.strIsDiscount, ref msg) == false)
                            {
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(msg);
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
