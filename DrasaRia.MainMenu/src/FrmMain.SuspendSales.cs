/*
 * Implements the main form's park/recall button for a point-of-sale sale. When the cart has lines,
 * it writes them to a JSON parked-order file, can first ask for a table number and merge into that
 * table's existing parked order, can print kitchen tickets, then clears the sale and logs it. When
 * the cart is empty, it recalls a parked order, either directly or through a list dialog. It then
 * restores the customer, sales status and mode, re-adds each line with a new id, and re-runs
 * promotion and stock checks. Unless a check returns early, both paths end by starting a
 * background thread for UpdateSuspendQty and refocusing the keyword box.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// One handler serves both directions, and the cart decides which one runs. A null or empty
        /// SalesItemList means recall, and any other list means park. The outer try re-enables the
        /// four navigation buttons on failure, because the recall path disables them while it
        /// reloads lines.
        /// </summary>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a non-empty cart is parked, so parking never writes an order file with no
                // detail lines.
                if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
                {
                    // The hard-coded staff code skips this check. For anyone else flagged
                    // ProhibitBills, GetStaffRule must pass, or the handler returns with the cart
                    // untouched and no thread started.
                    if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") &&
                    SysConfig.GetInstance().G_LoginStaff.ProhibitBills && !GetStaffRule(Authorize.ProhibitBills, StaffCode))
                    {
                        return;
                    }

                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.SuspendVoice();
                    }

                    // Park failures land in the inner catch, which shows a message and logs the
                    // exception text. Execution then still reaches the thread start and focus
                    // below. The buttons are not touched here because the park path never disables
                    // them.
                    try
                    {
                        int num = 1;
                        // These defaults matter when the table-number prompt is off. The table
                        // number and remark stay empty and IsMerge stays false, so control goes to
                        // the plain-save branch with no dialog.
                        string tableNumber = "";
                        string a_remark = "";
                        string oldGDocNo = "";
                        bool IsMerge = false;

                        // The setting is read once before any saving. A value of "1" constructs
                        // FrmCommonPrint with mode "0" after the order is saved, in both the merge
                        // and plain paths.
                        string CommonPrint2 = SysConfig.GetInstance().SysINIData.SuspendPrint;

                        DrasaRia.ItemManage.Entity.SalesCommonMaster cur_salesCommonMaster = null;
                        // salesCommon is an alias for the record about to be saved. It lets the
                        // kitchen-print step mark lines as printed before the same object is
                        // written out.
                        DrasaRia.ItemManage.Entity.SalesCommonMaster salesCommon = null;

                        if (num == 0)
                        {
                            DrasaRia.ItemManage.Entity.SalesCommonMaster scm = new DrasaRia.ItemManage.Entity.SalesCommonMaster();
                            scm.TableNumberNo = tableNumber;
                            scm.Remark = a_remark;
                            DrasaRia.ItemManage.Entity.SalesHMaster salesHMaster = new DrasaRia.ItemManage.Entity.SalesHMaster();
                            salesHMaster.CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString;
                            salesHMaster.SalesType = "S";
                            salesHMaster.SaleStatus = "S";
                            if (SalesStatus == SalesStatusEnum.批发)
                            {
                                salesHMaster.SalesType = "W";
                                salesHMaster.SaleStatus = "W";
                            }

                            if (!SalesMode)
                            {
                                salesHMaster.SalesType = "R";
                                if (SalesStatus == SalesStatusEnum.销售) scm.SalesStatus = 0;
                                else if (SalesStatus == SalesStatusEnum.批发) scm.SalesStatus = 2;
                            }

                            if (string.IsNullOrEmpty(scm.GDocNo))
                            {
                                scm.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                            }
                            if (SelectedCustomer != null)
                            {
                                salesHMaster.CustId = SelectedCustomer.id;
                                salesHMaster.CustName = SelectedCustomer.custName;
                                salesHMaster.CustCode = SelectedCustomer.custCode;
                            }

                            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> salesItemList = ucSalesRowList1.SalesItemList;
                            scm.CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString;
                            scm.GDTimes = DrasaRia.SysConfig.CurrentDateTimeString;
                            scm.objSalesH = salesHMaster;
                            scm.lstSalesDetail = salesItemList;
                            scm.lstSalesDetail.ForEach(p => p.SalesAmt = (p.SalesPrice * p.SalesQty));

                            Common.JsonFile<SalesCommonMaster> jsonFile = new Common.JsonFile<SalesCommonMaster>();
                            jsonFile.fileName = DrasaRia.Common.Utils.GetSuspendFilePath();

                            SalesCommonMaster scm_old = GetSuspendOld(tableNo);

                            scm.GDocNo = scm_old.GDocNo;
                            scm.TableNumberNo = scm_old.TableNumberNo;
                            scm.tableId = scm_old.tableId;
                            scm.EatNumber = scm_old.EatNumber;
                            scm.tableStatus = 2;
                            DrasaRia.Common.Utils.DeleteSuspendByFileName(scm_old.FilePath, scm_old.FileName);
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},删除单号成功,单号:{1}.", StaffCode, scm_old.TableNumberNo));
                            jsonFile.Save(scm);

                            SalesCompleteByClear(true);
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, jsonFile.fileName));

                            if (CommonPrint2 == "1")
                            {
                                using (FrmCommonPrint cp = new FrmCommonPrint(scm, "0"))
                                {
                                }
                            }
                        }
                        else
                        {
                            // When TableNumber is "1", the dialog opens pre-filled with
                            // oldSupendTableNo, the table of the last recalled order. Cancelling
                            // returns from the whole handler, so nothing is saved, the cart stays
                            // and the background count thread is not started.
                            if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
                            {
                                using (FrmTableNumber frmTableNumber = new FrmTableNumber(oldSupendTableNo))
                                {
                                    frmTableNumber.StartPosition = FormStartPosition.CenterParent;
                                    frmTableNumber.ShowInTaskbar = false;
                                    frmTableNumber.ShowDialog();
                                    if (frmTableNumber.DialogResult == DialogResult.OK)
                                    {
                                        tableNumber = frmTableNumber.ReturnTableNumber;
                                        a_remark = frmTableNumber.ReturnRemark;
                                        IsMerge = frmTableNumber.IsMerge;
                                        cur_salesCommonMaster = frmTableNumber.SalesCommonMaster;

                                        // oldGDocNo is filled only when the dialog hands back an
                                        // existing parked record with a document number. The
                                        // merged record reuses that number instead of generating a
                                        // new one.
                                        if (cur_salesCommonMaster != null && !string.IsNullOrEmpty(cur_salesCommonMaster.GDocNo))
                                        {
                                            oldGDocNo = cur_salesCommonMaster.GDocNo;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            // Merging needs three things to match the record from the dialog. The
                            // customer must match (both none, or the same id). The sales type must
                            // match. In return mode, the stored SalesStatus must also match. Any
                            // mismatch shows a message and returns, leaving the cart and the old
                            // file as they were. The path relies on the dialog returning a record
                            // whenever it reports IsMerge.
                            if (IsMerge)
                            {
                                #region 合并挂单

                                //并单时判断客户是否一致，如果不一致则 提示 不能并单TableNumberMerge

                                if ((string.IsNullOrEmpty(cur_salesCommonMaster.objSalesH.CustId) && SelectedCustomer != null)
                                    || (SelectedCustomer == null && !string.IsNullOrEmpty(cur_salesCommonMaster.objSalesH.CustId)) ||
                                    (!string.IsNullOrEmpty(cur_salesCommonMaster.objSalesH.CustId) && SelectedCustomer != null &&
                                      cur_salesCommonMaster.objSalesH.CustId != SelectedCustomer.id))
                                {
                                    DrasaRiaMessageBox.ShowMsg("不满足并单条件!");
                                    return;
                                }

                                // The type is derived the same way as in the plain-save branch.
                                // "S" is the default, wholesale gives "W", and return mode
                                // overrides both with "R". A wholesale return is therefore "R"
                                // here and is told apart from a sale return by SalesStatus 2
                                // versus 0 below.
                                string salesType = "S";
                                if (SalesStatus == SalesStatusEnum.批发)
                                    salesType = "W";


                                if (!SalesMode)
                                    salesType = "R";

                                if (cur_salesCommonMaster.objSalesH.SalesType != salesType)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                    return;
                                }

                                if (!SalesMode)
                                {
                                    if (SalesStatus == SalesStatusEnum.销售 && cur_salesCommonMaster.SalesStatus != 0)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                        return;
                                    }
                                    if (SalesStatus == SalesStatusEnum.批发 && cur_salesCommonMaster.SalesStatus != 2)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                        return;
                                    }
                                }

                                // The merged record keeps the old order's document number, created
                                // and parked times, status, header and detail list. Only the table
                                // number comes from the dialog. The remark comes from the dialog
                                // when one was typed, otherwise from the old order.
                                DrasaRia.ItemManage.Entity.SalesCommonMaster salesCommonMaster = new DrasaRia.ItemManage.Entity.SalesCommonMaster();
                                salesCommonMaster.TableNumberNo = tableNumber;

                                if (!string.IsNullOrEmpty(a_remark))
                                {
                                    salesCommonMaster.Remark = a_remark;
                                }
                                else
                                {
                                    salesCommonMaster.Remark = cur_salesCommonMaster.Remark;
                                }

                                salesCommonMaster.GDocNo = oldGDocNo;
                                salesCommonMaster.CreatedTime = cur_salesCommonMaster.CreatedTime;
                                salesCommonMaster.GDTimes = cur_salesCommonMaster.GDTimes;
                                salesCommonMaster.SalesStatus = cur_salesCommonMaster.SalesStatus;
                                salesCommonMaster.objSalesH = cur_salesCommonMaster.objSalesH;
                                // lstSalesDetail is the old record's List instance, not a copy, so
                                // the Add calls below also grow cur_salesCommonMaster's list.
                                salesCommonMaster.lstSalesDetail = cur_salesCommonMaster.lstSalesDetail;

                                int tmpLineNo = 0;

                                // tmpLineNo becomes the highest LineNo already in the old order,
                                // or stays 0 when the old order has no lines.
                                if (salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
                                {
                                    tmpLineNo = salesCommonMaster.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                                }

                                // Cart lines are renumbered to continue after the old ones. If the
                                // old order's highest LineNo is 4 and the cart has three lines,
                                // they become 5, 6 and 7. The cart items themselves are changed in
                                // place before they are appended.
                                for (int i = 0; i < ucSalesRowList1.SalesItemList.Count; i++)
                                {
                                    ucSalesRowList1.SalesItemList[i].LineNo = tmpLineNo + (i + 1);
                                    salesCommonMaster.lstSalesDetail.Add(ucSalesRowList1.SalesItemList[i]);
                                }

                                // SalesAmt is recomputed on every merged line as price times
                                // quantity. For example, 12.50 × 2 gives 25.00. The old lines are
                                // recomputed too, not only the new ones.
                                salesCommonMaster.lstSalesDetail.ForEach(p => p.SalesAmt = (p.SalesPrice * p.SalesQty));

                                if (!string.IsNullOrEmpty(salesCommonMaster.GDocNo) && !IsMerge)
                                {
                                    salesCommonMaster.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                                }

                                DrasaRia.ItemManage.Entity.SalesCommonMaster curSc = cur_salesCommonMaster;
                                // The old parked file is deleted once the merged order is saved,
                                // so one table never has two files for it. If printing or saving
                                // fails first, the exception goes to the catch below and the old
                                // file is still in place.
                                Common.JsonFile<SalesCommonMaster> jsonFile = new Common.JsonFile<SalesCommonMaster>();
                                jsonFile.fileName = DrasaRia.Common.Utils.GetSuspendFilePath();

                                salesCommon = salesCommonMaster;

                                // When SupKitPrint is "1", kitchen tickets are printed for the
                                // whole merged record. Then every line is marked IsKitPrint "1"
                                // with KitPrintQty equal to its SalesQty, so the saved file
                                // records all lines as sent to the kitchen.
                                if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                                {
                                    using (var frm = new FrmCommonPrint())
                                    {
                                        frm.doPrintKitchen(salesCommon);

                                        if (salesCommon != null && salesCommon.lstSalesDetail != null && salesCommon.lstSalesDetail.Count > 0)
                                        {
                                            salesCommon.lstSalesDetail.ForEach(p => p.IsKitPrint = "1");
                                            salesCommon.lstSalesDetail.ForEach(p => p.KitPrintQty = p.SalesQty);
                                        }
                                    }
                                }

                                // salesCommon and salesCommonMaster are the same object here, so
                                // this assignment keeps the kitchen-print marks on the record that
                                // gets saved.
                                salesCommonMaster = salesCommon;

                                // The merged order goes to a new path from GetSuspendFilePath. The
                                // old file is removed only after this save succeeds.
                                jsonFile.Save(salesCommonMaster);

                                DrasaRia.Common.Utils.DeleteSuspendByFileName(curSc.FilePath, curSc.FileName);
                                // The log names the old record's table number, which may differ
                                // from the table number chosen in the dialog.
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},删除单号成功,单号:{1}.", StaffCode, curSc.TableNumberNo));
                                
                                // Operation log "8" receives the cart's lines, read before
                                // SalesCompleteByClear runs. The authorizer is then reset so the
                                // next logged operation does not inherit it.
                                DailyOperateLog.SaveOpeLog("8", string.Empty, ucSalesRowList1.SalesItemList, strauthorizer);
                                strauthorizer = string.Empty;
                                SalesCompleteByClear(true);
                                // Clearing oldSupendTableNo stops the next park from pre-filling
                                // the table dialog with a table that was just handled.
                                oldSupendTableNo = "";
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, jsonFile.fileName));

                                if (CommonPrint2 == "1")
                                {
                                    using (FrmCommonPrint cp = new FrmCommonPrint(salesCommonMaster, "0"))
                                    {
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // This is the plain park. It builds a fresh record and header from
                                // the current sales status, mode and customer, using the same "S",
                                // "W" and "R" rules as the merge check. In return mode,
                                // SalesStatus becomes 0 for sale or 2 for wholesale.
                                DrasaRia.ItemManage.Entity.SalesCommonMaster salesCommonMaster = new DrasaRia.ItemManage.Entity.SalesCommonMaster();
                                salesCommonMaster.TableNumberNo = tableNumber;
                                salesCommonMaster.Remark = a_remark;
                                DrasaRia.ItemManage.Entity.SalesHMaster salesHMaster = new DrasaRia.ItemManage.Entity.SalesHMaster();
                                salesHMaster.CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString;
                                salesHMaster.SalesType = "S";
                                salesHMaster.SaleStatus = "S";
                                if (SalesStatus == SalesStatusEnum.批发)
                                {
                                    salesHMaster.SalesType = "W";
                                    salesHMaster.SaleStatus = "W";
                                }

                                if (!SalesMode)
                                {
                                    salesHMaster.SalesType = "R";
                                    if (SalesStatus == SalesStatusEnum.销售) salesCommonMaster.SalesStatus = 0;
                                    else if (SalesStatus == SalesStatusEnum.批发) salesCommonMaster.SalesStatus = 2;
                                }

                                if (string.IsNullOrEmpty(salesCommonMaster.GDocNo))
                                {
                                    // The document number is "G", then POSId, then the
                                    // hour-resolution timestamp yyMMddHH, "_", and minutes and
                                    // seconds. For example, POSId 3 at 14:05:09 gives
                                    // G3<yyMMdd>14_0509. Its resolution is one second per POS.
                                    salesCommonMaster.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                                }
                                // Only id, name and code are copied from SelectedCustomer. A
                                // recall later looks the customer up again from these fields.
                                if (SelectedCustomer != null)
                                {
                                    salesHMaster.CustId = SelectedCustomer.id;
                                    salesHMaster.CustName = SelectedCustomer.custName;
                                    salesHMaster.CustCode = SelectedCustomer.custCode;
                                }

                                List<ItemManage.Entity.SalesDetailMaster> salesItemList = ucSalesRowList1.SalesItemList;
                                salesCommonMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                                salesCommonMaster.GDTimes = SysConfig.CurrentDateTimeString;
                                salesCommonMaster.objSalesH = salesHMaster;
                                salesCommonMaster.lstSalesDetail = salesItemList;
                                // SalesAmt is set to price times quantity on each cart line before
                                // saving, so the parked file carries line totals without discounts
                                // applied.
                                salesCommonMaster.lstSalesDetail.ForEach(p => p.SalesAmt = (p.SalesPrice * p.SalesQty));

                                Common.JsonFile<SalesCommonMaster> jsonFile = new Common.JsonFile<SalesCommonMaster>();
                                jsonFile.fileName = DrasaRia.Common.Utils.GetSuspendFilePath();

                                salesCommon = salesCommonMaster;

                                // This is the same kitchen-print step as in the merge path.
                                // Printed lines are marked IsKitPrint "1" with KitPrintQty equal
                                // to SalesQty before the file is written.
                                if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                                {
                                    using (var frm = new FrmCommonPrint())
                                    {
                                        frm.doPrintKitchen(salesCommon);

                                        if (salesCommon != null && salesCommon.lstSalesDetail != null && salesCommon.lstSalesDetail.Count > 0)
                                        {
                                            salesCommon.lstSalesDetail.ForEach(p => p.IsKitPrint = "1");
                                            salesCommon.lstSalesDetail.ForEach(p => p.KitPrintQty = p.SalesQty);
                                        }
                                    }
                                }

                                salesCommonMaster = salesCommon;

                                // The save happens before SalesCompleteByClear, so a save failure
                                // leaves the cart loaded for a retry.
                                jsonFile.Save(salesCommonMaster);

                                SalesCompleteByClear(true);
                                oldSupendTableNo = "";

                                // The header is given the detail list so DjStrOverlay receives the
                                // lines together with the header. Code "4" is used after parking,
                                // and the recall paths use "5".
                                salesCommonMaster.objSalesH.salesDetailMasterslist = salesCommonMaster.lstSalesDetail;
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", salesCommonMaster.objSalesH, null);

                                Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, jsonFile.fileName));
                                // Unlike the merge path, this logs the saved record's lines after
                                // the cart has been cleared.
                                DailyOperateLog.SaveOpeLog("8", string.Empty, salesCommonMaster.lstSalesDetail, strauthorizer);
                                strauthorizer = string.Empty;

                                if (CommonPrint2 == "1")
                                {
                                    using (FrmCommonPrint cp = new FrmCommonPrint(salesCommonMaster, "0"))
                                    {
                                    }
                                }
                            }
                        }
                        // This runs after a successful merge or plain park with zero and false.
                        // The recall paths call it with a computed amount and true instead.
                        ZFBPYPItem(decimal.Zero, false);
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is shown and logged. The cart is not cleared,
                        // so a partially built order can still be parked again.
                        DrasaRiaMessageBox.ShowMsg("销售挂单失败.");
                        Log.SaveLogByError($"销售挂单失败:{ex.Message}");
                    }
                }
                else
                {
                    // SuspendPrintOut set to "1" prints each recalled order with FrmCommonPrint
                    // mode "1".
                    string suspendprintout = SysConfig.GetInstance().SysINIData.SuspendPrintOut;
                    // Recall needs the TakeBackBills flag or a passing GetStaffRule. Unlike
                    // parking, no staff code bypasses this check.
                    if (!SysConfig.GetInstance().G_LoginStaff.TakeBackBills && !GetStaffRule(Authorize.TakeBackBills, StaffCode))
                    {
                        return;
                    }
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.SuspendVoice2();
                    }

                    #region 取回
                    // A null result skips the whole recall, including the promotion refresh at the
                    // end, but the background count thread below still starts.
                    var SalesItemMasterList = GetSuspendData();
                    if (SalesItemMasterList != null)
                    {
                        // This suffix is appended to the recall log line when a cloud customer
                        // lookup fails.
                        string AddMsgText = "，却因为商户修改信息或者网络状况，导致获取在线会员失败！";

                        // tempSucc starts true and is shared by both recall branches. It turns
                        // false only when a cloud customer lookup returns no customer.
                        bool tempSucc = true;
                        // A direct recall happens only when exactly one parked order exists and
                        // SuspendQuery is "0". Every other case opens the list dialog, including a
                        // count of zero.
                        if (SalesItemMasterList.Count == 1 && SysConfig.GetInstance().SysINIData.SuspendQuery == "0")
                        {
                            var sc = SalesItemMasterList[0];

                            if (sc == null) return;
                            // The recalled order's table is remembered so the next park's table
                            // dialog opens on it.
                            oldSupendTableNo = sc.TableNumberNo;

                            // The customer is restored only when the header has a CustId. With a
                            // local store code, the customer is looked up by id. Otherwise the
                            // cloud is queried by customer code. SelectedCustomer is overwritten
                            // even when the lookup returns null. With no CustId, the previous
                            // SelectedCustomer stays as it was.
                            if (sc.objSalesH != null && !string.IsNullOrEmpty(sc.objSalesH.CustId))
                            {
                                if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    SelectedCustomer = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(sc.objSalesH.CustId);
                                    DrasaRia.SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                                }
                                else
                                {
                                    DrasaRia.CustManageUI.AccessType _AccessType = 0;
                                    string cust_message = "";
                                    DrasaRia.CustManageUI.CommonCust _CommonCust = new DrasaRia.CustManageUI.CommonCust();
                                    SelectedCustomer = _CommonCust.GetCustomerForCloud(sc.objSalesH.CustCode, "1", "", ref cust_message, ref _AccessType, false);
                                    DrasaRia.SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                                }

                                // Only the cloud lookup is treated as a failure here. The recall
                                // still continues without a customer, and the log line gains the
                                // AddMsgText suffix.
                                if (SelectedCustomer == null && !DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    tempSucc = false;
                                    DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                }
                            }

                            string tempMsg = $"成功取回挂单单据:{sc.FileName}";
                            if (!tempSucc)
                            {
                                tempMsg = $"成功取回挂单单据:{sc.FileName}{AddMsgText}";
                            }
                            DrasaRia.TLog.Log.SaveLogByBusiness(tempMsg);

                            // Operation log "14" marks a recall and uses the order's stored lines.
                            // The log entry and the optional print both happen before the backup
                            // step.
                            DailyOperateLog.SaveOpeLog("14", string.Empty, sc.lstSalesDetail, strauthorizer);
                            strauthorizer = string.Empty;

                            if (suspendprintout == "1")
                            {
                                using (FrmCommonPrint cp = new FrmCommonPrint(sc, "1"))
                                {
                                }
                            }

                            // The file is backed up before it is deleted. If BackupSuspend returns
                            // false, the handler returns at once. The order stays parked, no lines
                            // are loaded and the count thread is not started, even though the
                            // recall was already logged and printed.
                            if (!CommonSales.BackupSuspend(sc.FileName, sc.FilePath))
                            {
                                return;
                            }

                            DrasaRia.Common.Utils.DeleteSuspendByFileName(sc.FilePath, sc.FileName);

                            // SaleStatus "S" maps to sale, and any other value maps to wholesale.
                            // The result is pushed to SysConfig, CommonParam and the customer
                            // control so all three agree.
                            SysConfig.GetInstance().G_SalesStatusEnum = sc.objSalesH.SaleStatus == "S" ? SalesStatusEnum.销售 : SalesStatusEnum.批发;
                            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                            ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);

                            // "S" and "W" switch to sale mode, and "R" switches to return mode
                            // with its button style. Any other SalesType leaves SalesMode
                            // unchanged before it is stored in SysConfig.
                            if (sc.objSalesH.SalesType == "S" || sc.objSalesH.SalesType == "W")
                            {
                                SalesMode = true;
                                SetSalesStus();
                            }

                            if (sc.objSalesH.SalesType == "R")
                            {
                                SalesMode = false;
                                this.SetBtnReturnStyle();
                            }

                            SysConfig.GetInstance().SalesMode = SalesMode;

                            // The buttons stay disabled while lines are re-added so another park,
                            // cancel or page action cannot run mid-load. If an exception occurs,
                            // the outer catch turns them back on.
                            btnSuspend.Enabled = false;
                            btnCancelSales.Enabled = false;
                            btnPageDown.Enabled = false;
                            btnPageUp.Enabled = false;

                            if (sc.lstSalesDetail != null)
                            {
                                foreach (DrasaRia.ItemManage.Entity.SalesDetailMaster item in sc.lstSalesDetail)
                                {
                                    if (item != null)
                                    {
                                        // Each restored line gets a new id from GuidToStringID
                                        // before AddSalesItem runs. The keyword box is cleared
                                        // after each line is added.
                                        item.id = DrasaRia.Common.Utils.GuidToStringID();
                                        ucSalesRowList1.AddSalesItem(item, true);
                                        txtKeyword.Text = string.Empty;
                                    }
                                }

                                if (sc.objSalesH.SalesType == "S")
                                {
                                    // Only plain sales ("S") run this. The amount passed is the
                                    // absolute shop total minus the FullMarkdownAmt of lines that
                                    // have FixedFullOrgPrice and are not TimesDKGoods. For
                                    // example, a total of 100 with one such line marked down by 15
                                    // passes 85.
                                    ZFBPYPItem(Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt), true);
                                }
                            }

                            btnSuspend.Enabled = true;
                            btnCancelSales.Enabled = true;
                            btnPageDown.Enabled = true;
                            btnPageUp.Enabled = true;
                            // As on the park path, the header gets the detail list before
                            // DjStrOverlay, here with code "5".
                            sc.objSalesH.salesDetailMasterslist = sc.lstSalesDetail;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", sc.objSalesH, null);

                            //取回清单后马上联动亮灭
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Suspend, true);

                            // The flag is reset before each check so a shortage from an earlier
                            // recall does not carry over. If CompareAllQty fails, the flag is set,
                            // any warning text is shown and focus returns to the keyword box.
                            SuspendStockQtyNotEnough = false;
                            string warningText = string.Empty;
                            if (!CommonSales.CompareAllQty(sc.lstSalesDetail, SalesMode, out warningText))
                            {
                                SuspendStockQtyNotEnough = true;
                                if (!string.IsNullOrEmpty(warningText))
                                {
                                    DrasaRiaMessageBox.ShowMsg(warningText);
                                }
                                txtKeyword.Focus();
                            }
                        }
                        else
                        {
                            using (FrmSuspendList frmSuspendList = new FrmSuspendList())
                            {
                                frmSuspendList.StartPosition = FormStartPosition.CenterParent;
                                frmSuspendList.ShowInTaskbar = false;
                                frmSuspendList.ShowDialog();
                                // If the dialog is cancelled or returns no record, nothing is
                                // restored, but the promotion refresh below still runs with the
                                // current customer.
                                if (frmSuspendList.DialogResult == DialogResult.OK && frmSuspendList.ReturnValue != null)
                                {
                                    // From here the list path repeats the direct path's customer,
                                    // logging, print, status, mode and line-restore steps. This
                                    // path itself runs no backup or file deletion.
                                    var sc = frmSuspendList.ReturnValue;

                                    oldSupendTableNo = sc.TableNumberNo;

                                    if (sc.objSalesH != null && !string.IsNullOrEmpty(sc.objSalesH.CustId))
                                    {
                                        if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
                                        {
                                            SelectedCustomer = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(sc.objSalesH.CustId);
                                            DrasaRia.SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                                        }
                                        else
                                        {
                                            DrasaRia.CustManageUI.AccessType _AccessType = 0;
                                            string cust_message = "";
                                            DrasaRia.CustManageUI.CommonCust _CommonCust = new DrasaRia.CustManageUI.CommonCust();
                                            SelectedCustomer = _CommonCust.GetCustomerForCloud(sc.objSalesH.CustCode, "1", "", ref cust_message, ref _AccessType, false);
                                            DrasaRia.SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                                        }

                                        if (SelectedCustomer == null && !DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
                                        {
                                            tempSucc = false;
                                            DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                        }
                                    }

                                    string tempMsg = $"成功取回挂单单据:{sc.FileName}";
                                    if (!tempSucc)
                                    {
                                        tempMsg = $"成功取回挂单单据:{sc.FileName}{AddMsgText}";
                                    }
                                    DrasaRia.TLog.Log.SaveLogByBusiness(tempMsg);

                                    DailyOperateLog.SaveOpeLog("14", string.Empty, sc.lstSalesDetail, strauthorizer);
                                    strauthorizer = string.Empty;

                                    if (suspendprintout == "1")
                                    {
                                        using (FrmCommonPrint cp = new FrmCommonPrint(sc, "1"))
                                        {
                                        }
                                    }

                                    SysConfig.GetInstance().G_SalesStatusEnum = sc.objSalesH.SaleStatus == "S" ? SalesStatusEnum.销售 : SalesStatusEnum.批发;
                                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                                    ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);

                                    if (sc.objSalesH.SalesType == "S" || sc.objSalesH.SalesType == "W")
                                    {
                                        SalesMode = true;
                                        SetSalesStus();
                                    }

                                    if (sc.objSalesH.SalesType == "R")
                                    {
                                        SalesMode = false;
                                        // In return mode, the button is styled inline here, and
                                        // the log says whether this is a sale return or a
                                        // wholesale return.
                                        btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
                                        btnReturn.BackgroundImage = ResourceMain.main_cate_check;
                                        btnReturn.BackColor = ColorTranslator.FromHtml("#F1802D");
                                        string sales_Status = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售 ? "销售" : "批发";
                                        Log.SaveLogByBusiness($"当前为 {sales_Status}【退货】状态！");
                                    }

                                    SysConfig.GetInstance().SalesMode = SalesMode;

                                    btnSuspend.Enabled = false;
                                    btnCancelSales.Enabled = false;
                                    btnPageDown.Enabled = false;
                                    btnPageUp.Enabled = false;

                                    if (sc.lstSalesDetail != null)
                                    {
                                        foreach (SalesDetailMaster item in sc.lstSalesDetail)
                                        {
                                            if (item != null)
                                            {
                                                item.id = DrasaRia.Common.Utils.GuidToStringID();
                                                ucSalesRowList1.AddSalesItem(item, true);
                                                txtKeyword.Text = string.Empty;
                                            }
                                        }

                                        if (sc.objSalesH.SalesType == "S")
                                        {
                                            // This is the same net-amount rule as the direct path,
                                            // applied only to "S" orders. For example, a total of
                                            // 100 with 15 of qualifying markdown passes 85.
                                            ZFBPYPItem(Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt), true);
                                        }
                                    }

                                    btnSuspend.Enabled = true;
                                    btnCancelSales.Enabled = true;
                                    btnPageDown.Enabled = true;
                                    btnPageUp.Enabled = true;
                                    sc.objSalesH.salesDetailMasterslist = sc.lstSalesDetail;
                                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", sc.objSalesH, null);

                                    SuspendStockQtyNotEnough = false;
                                    string warningText = string.Empty;
                                    // This is the same stock check as the direct path. A shortage
                                    // sets SuspendStockQtyNotEnough, shows any warning text and
                                    // refocuses the keyword box.
                                    if (!CommonSales.CompareAllQty(sc.lstSalesDetail, SalesMode, out warningText))
                                    {
                                        SuspendStockQtyNotEnough = true;
                                        if (!string.IsNullOrEmpty(warningText))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(warningText);
                                        }
                                        txtKeyword.Focus();
                                    }
                                }
                            }
                        }
                        // This runs after either recall branch whenever GetSuspendData returned a
                        // list. In the direct branch, promotions are therefore refreshed a second
                        // time.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Suspend, true);
                    }
                    #endregion
                }

                // The parked-order count is refreshed on a background thread after park or recall,
                // including after a caught park failure. IsBackground keeps this thread from
                // holding the process open at exit. Early returns above skip this step.
                new Thread(new ThreadStart(this.UpdateSuspendQty))
                {
                    IsBackground = true
                }.Start();
                txtKeyword.Focus();
            }
            catch (Exception ex)
            {
                // All four buttons are re-enabled because an exception during recall can leave
                // them disabled mid-load. Only the exception message is logged.
                btnSuspend.Enabled = true;
                btnCancelSales.Enabled = true;
                btnPageDown.Enabled = true;
                btnPageUp.Enabled = true;
                DrasaRiaMessageBox.ShowMsg("操作失败.");
                Log.SaveLogByError($"挂单/取回失败:{ex.Message}");
            }
        }
    }
}
