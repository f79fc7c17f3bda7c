/*
 * Runs the dining-table workflow of the main sales form: opening the table picker, holding the
 * current sale to a table, appending to a held table order, clearing the sale, and keeping the
 * table-mode button panel in step with it. The button handlers lead into OperatingTable or
 * FrmTable. Each shows the picker modally, takes back its TableParam and then, by TableType,
 * clears, deletes, loads or prints the sale. After most of these steps TableBtnShow is called to
 * rebuild the panel from TableParam, the sales rows and the IsTableSuspend setting. TableParam,
 * SelectedCustomer and UcMsSalesRowList.SalesItemList are the shared state these handlers read and
 * rewrite. Two helpers rebuild held orders: one from the table extension records, one from .bat
 * files in the suspend directory.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SalesCommonMaster = DrasaRia.ItemManage.Entity.SalesCommonMaster;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// 操作桌台
        /// </summary>
        /// <param name="actype"></param>
        private void OperatingTable(ActionTypes actype)
        {

            // Return mode (SalesMode false) refuses the table list before any state is touched, so
            // a refused call leaves the sale and TableParam unchanged.
            if (!SysConfig.GetInstance().SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式不允许访问桌台,请切换成销售模式!");
                return;
            }

            // A TableParam with a table number means a table is still bound to the current sale,
            // and the list opens only once it is cleared. Past this check TableParam is either
            // null or has an empty TableNo.
            if (TableParam != null && !string.IsNullOrEmpty(TableParam.TableNo))
            {
                DrasaRiaMessageBox.ShowMsg("请先清空选中桌台再跳转桌台列表!");
                return;
            }
            FrmTable frmTable = null;
            // This default object is replaced in every branch below; the object that results is
            // the parameter FrmTable receives.
            TransferParam tranferParam = new TransferParam();
            // For 取清洗盘 the existing TableParam is handed to the picker, so its type carries over.
            // Any other action gets a fresh 取单 request with empty table fields.
            if (actype == ActionTypes.取清洗盘)
            {
                if (this.TableParam != null)
                {
                    // Append modes and 拆台 keep their own bill bound, so picking another table is
                    // refused while one of them is active.
                    if (TableParam.TableType == TableTypes.追加 || TableParam.TableType == TableTypes.追加挂单)
                    {
                        DrasaRiaMessageBox.ShowMsg("追加模式不允许选择桌号！");
                        return;
                    }

                    if (TableParam.TableType == TableTypes.拆台)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前单据尚未收银，不允许选择桌号！");
                        return;
                    }

                    //营业中的桌台，当前有商品，点击右侧“取单”按钮，直接切换，无需再提示确认是否挂起当前商品
                    if (TableParam.TableType == TableTypes.营业桌台 && this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
                    {
                        // An open business table with items is dropped before switching. If
                        // TableParam is null after clearing, a blank TransferParam is created so
                        // the picker still receives a parameter.
                        this.ClearTableInfo();
                        this.SalesCompleteByClear();
                        this.TableBtnShow();
                        if (this.TableParam == null) this.TableParam = new TransferParam(); ;
                    }
                    tranferParam = TableParam;

                }
                else
                {
                    // With no table context yet, the picker gets a blank 取清洗盘 request that carries
                    // only the current customer.
                    tranferParam = new TransferParam { ActionType = ActionTypes.取清洗盘, SelectedCustomer = SelectedCustomer, TableId = "", TableNo = "", TablePeople = "" };
                }
                // The customer is copied onto the parameter in both branches, so the picker sees
                // the form's current SelectedCustomer.
                if (tranferParam != null)
                    tranferParam.SelectedCustomer = SelectedCustomer;
            }
            else
            {
                tranferParam = new TransferParam { ActionType = ActionTypes.取单, SelectedCustomer = SelectedCustomer, TableId = "", TableNo = "", TablePeople = "" };
            }
            // The picker runs modal and maximized. The TableParam it ends with, possibly null,
            // replaces the form's own even when the dialog is cancelled.
            frmTable = new FrmTable(tranferParam);
            frmTable.StartPosition = FormStartPosition.Manual;
            frmTable.WindowState = FormWindowState.Maximized;
            frmTable.ShowInTaskbar = false;
            frmTable.ShowDialog();
            this.TableParam = frmTable.TableParam;

            if (frmTable.DialogResult == DialogResult.OK)
            {
                if (this.TableParam != null)
                {
                    // Items already on the sales list are cleared before the chosen table's data
                    // is loaded.
                    if (this.UcMsSalesRowList.SalesItemList != null
                        && this.UcMsSalesRowList.SalesItemList.Count > 0
                        )
                    {
                        this.SalesCompleteByClear();
                    }
                    // The customer chosen in the picker becomes the form's customer, and the panel
                    // is refreshed for the returned table type before the type-specific handling
                    // below.
                    this.SelectedCustomer = this.TableParam.SelectedCustomer;
                    this.TableBtnShow();
                    // When the picker returns 桌清单, everything table-related is cleared and the
                    // panel is reset; nothing is loaded.
                    if (this.TableParam.TableType == TableTypes.桌清单)
                    {
                        this.ClearTableInfo();
                        this.SalesCompleteByClear();
                        this.TableBtnShow();
                        return;
                    }
                    else if (this.TableParam.TableType == TableTypes.挂起桌单删除)
                    {
                        // 挂起桌单删除 is handed to DeleteTable and nothing else runs.
                        this.DeleteTable();
                        return;
                    }
                    else if (!string.IsNullOrEmpty(this.TableParam.TableNo) && this.TableParam.TableType == TableTypes.拆台)
                    {
                        // A split bill (拆台) with a table number loads its stored detail lines from
                        // SalesCommon onto the sales list, with the picked customer.
                        this.RefreshSalesBySpecial(null, new SalesDetailEventArgs { CustInfo = this.SelectedCustomer, SalesDetails = this.TableParam.SalesCommon.lstSalesDetail });
                    }
                    // When SuspendPrintOut is "1", a FrmCommonPrint is built from the split bill
                    // with mode "1" and disposed at once. Only its constructor and Dispose run
                    // here.
                    if (this.TableParam.TableType == TableTypes.拆台 && SysConfig.GetInstance().SysINIData.SuspendPrintOut == "1")
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(this.TableParam.SalesCommon, "1", ""))
                        {
                        }
                    }
                    if (this.TableParam.TableType == TableTypes.营业桌台) //加载桌台Item到右侧销售列表
                    {
                        // Open-table items arrive through OpenTableItemList, not SalesCommon, and
                        // are loaded with the picked customer.
                        this.RefreshSalesByOpenTableItem(null, new SalesDetailEventArgs { CustInfo = this.SelectedCustomer, SalesDetails = this.TableParam.OpenTableItemList });
                    }
                }
            }
            else //没选择桌台
            {
                // On a cancelled picker only the panel is refreshed, but TableParam already holds
                // whatever the picker returned.
                this.TableBtnShow();
            }

        }

        /// <summary>
        /// 控制桌台按钮界面显示切换
        /// </summary>
        private void TableBtnShow(bool isInit = false)
        {
            // In table-suspend mode the normal cancel and hold buttons are hidden. The branches
            // swap TableSuspend and TableSuspendCancel in PanelsAction by removing one before
            // adding the other; removing a control that is not in the collection has no effect.
            if (SysConfig.GetInstance().IsTableSuspend)
            {
                this.BtnCancel.Visible = false;
                this.BtnSuspend.Visible = false;
                // isInit resets the panel to idle whatever TableParam holds: the plain
                // TableSuspend panel, no customer or table shown, and pay enabled.
                if (isInit)
                {
                    PanelsAction.Controls.Remove(TableSuspendCancel);
                    PanelsAction.Controls.Add(TableSuspend);
                    TableSuspend.Dock = DockStyle.Fill;
                    this.UcCustomer.SetCustData(null);
                    UcCustomer.SetTableData(null);
                    this.BtnPay.Enabled = true;
                    return;
                }
                // Table types not handled by the three branches below leave the panels, captions
                // and pay button as they were; only the two buttons above are hidden.
                if (this.TableParam != null)
                {
                    // Held-order and cleared states use the standard captions, and the cancel
                    // panel replaces the plain one only when the list has items. Example: a 挂单
                    // TableParam with three rows shows TableSuspendCancel, and with zero rows it
                    // shows TableSuspend.
                    if (TableParam.TableType == TableTypes.桌清单 || TableParam.TableType == TableTypes.挂单 || TableParam.TableType == TableTypes.挂起桌单删除)
                    {
                        PanelsAction.Controls.Remove(TableSuspendCancel);
                        PanelsAction.Controls.Add(TableSuspend);
                        TableSuspend.Dock = DockStyle.Fill;
                        BtnTableTakeOrder.BtnText = "取单";
                        BtnTableClear.BtnText = "清空";
                        BtnTableSuspend.BtnText = "挂单";
                        if (this.UcMsSalesRowList.SalesItemList != null
                             && this.UcMsSalesRowList.SalesItemList.Count > 0)
                        {
                            PanelsAction.Controls.Remove(TableSuspend);
                            PanelsAction.Controls.Add(TableSuspendCancel);
                            TableSuspendCancel.Dock = DockStyle.Fill;
                        }
                        UcCustomer.SetCustData(this.SelectedCustomer);
                        UcCustomer.SetTableData(this.TableParam);
                        this.BtnPay.Enabled = true;
                        return;
                    }
                    else if (TableParam.TableType == TableTypes.拆台 || TableParam.TableType == TableTypes.营业桌台 || TableParam.TableType == TableTypes.挂起桌单恢复)
                    {
                        // A split bill, an open business table or a restored held table shows the
                        // cancel panel whatever the item count is.
                        PanelsAction.Controls.Remove(TableSuspend);
                        PanelsAction.Controls.Add(TableSuspendCancel);
                        TableSuspendCancel.Dock = DockStyle.Fill;
                        UcCustomer.SetCustData(this.SelectedCustomer);
                        UcCustomer.SetTableData(this.TableParam);
                        BtnTableTakeOrder.BtnText = "取单";
                        BtnTableClear.BtnText = "清空";
                        BtnTableSuspend.BtnText = "挂单";
                        this.BtnPay.Enabled = true;
                        return;
                    }
                    else if (TableParam.TableType == TableTypes.追加 || TableParam.TableType == TableTypes.追加挂单)
                    {
                        // Append modes relabel the buttons. The take-order button reads 取消追加 while
                        // the list is empty and 取单 once it has items, the other two read 取消 and
                        // 追加, and pay is disabled in both cases.
                        PanelsAction.Controls.Remove(TableSuspendCancel);
                        PanelsAction.Controls.Add(TableSuspend);
                        TableSuspend.Dock = DockStyle.Fill;
                        UcCustomer.SetCustData(this.SelectedCustomer);
                        UcCustomer.SetTableData(this.TableParam);
                        BtnTableTakeOrder.BtnText = "取消追加";
                        if (this.UcMsSalesRowList.SalesItemList != null
                           && this.UcMsSalesRowList.SalesItemList.Count > 0)
                        {
                            PanelsAction.Controls.Remove(TableSuspend);
                            PanelsAction.Controls.Add(TableSuspendCancel);
                            TableSuspendCancel.Dock = DockStyle.Fill;
                            UcCustomer.SetCustData(this.SelectedCustomer);
                            UcCustomer.SetTableData(this.TableParam);
                            BtnTableTakeOrder.BtnText = "取单";
                        }

                        BtnTableClear.BtnText = "取消";
                        BtnTableSuspend.BtnText = "追加";
                        this.BtnPay.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // With no table bound, the captions and the item-count rule match the
                    // held-order case, but no table is shown.
                    PanelsAction.Controls.Remove(TableSuspendCancel);
                    PanelsAction.Controls.Add(TableSuspend);
                    TableSuspend.Dock = DockStyle.Fill;
                    BtnTableTakeOrder.BtnText = "取单";
                    BtnTableClear.BtnText = "清空";
                    BtnTableSuspend.BtnText = "挂单";
                    if (this.UcMsSalesRowList.SalesItemList != null
                        && this.UcMsSalesRowList.SalesItemList.Count > 0)
                    {
                        PanelsAction.Controls.Remove(TableSuspend);
                        PanelsAction.Controls.Add(TableSuspendCancel);
                        TableSuspendCancel.Dock = DockStyle.Fill;
                    }
                    UcCustomer.SetCustData(this.SelectedCustomer);
                    UcCustomer.SetTableData(null);
                    this.BtnPay.Enabled = true; ;
                    return;
                }
            }
            else //取消桌台模式
            {
                // With table mode off, the normal cancel and hold buttons come back and both table
                // panels are taken out of PanelsAction.
                this.BtnCancel.Visible = true;
                this.BtnSuspend.Visible = true;
                PanelsAction.Controls.Remove(TableSuspend);
                PanelsAction.Controls.Remove(TableSuspendCancel);
                UcCustomer.SetCustData(this.SelectedCustomer);
                UcCustomer.SetTableData(null);
                this.BtnPay.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// 取单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTableTakeOrderClick(object sender, EventArgs e)
        {
            // With a table bound, the button acts only in 追加挂单 with an empty list, where it works
            // as 取消追加 and drops the append binding. Any other bound state makes this click do
            // nothing.
            if (this.TableParam != null)
            {
                if (TableParam.TableType == TableTypes.追加挂单 && UcMsSalesRowList.SalesItemList.Count <= 0)
                {
                    this.ClearTableInfo();
                    this.TableBtnShow();
                    return;
                }
            }
            else
            {

                // With no table bound, the button opens the table list as 取单, after the optional
                // click sound.
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SuspendVoice2();
                }
                this.OperatingTable(ActionTypes.取单);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTableClearClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.CancelSalesVoice();
            }
            // Answering No leaves everything unchanged; the sound above has already played either
            // way.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否取消", "取消提示") == DialogResult.No)
                return;
            // The cancel slip and both logs read SalesItemList, so they must run before
            // ClearTableInfo and SalesCompleteByClear empty the sale.
            if (SysConfig.GetInstance().SysINIData.PrintCancelOrder == "1")
            {
                CommonBasePrint.PrintCancelOrder(this.UcMsSalesRowList.SalesItemList, StaffCode);
            }
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2");

            TLog.Log.SaveLogByBusiness(string.Format("桌台模式清空商品，操作人员:{0}.", StaffCode));
            // The operation log records type "7" with the removed items and strauthorizer.
            DailyOperateLog.SaveOpeLog("7", string.Format("桌台模式清空商品，操作人员:{0}", StaffCode), this.UcMsSalesRowList.SalesItemList,strauthorizer);
            this.ClearTableInfo();
            // SalesCompleteByClear receives false here, while the other callers in this file use
            // its default.
            SalesCompleteByClear(false);
            this.TableBtnShow();
        }

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTableSuspendClick(object sender, EventArgs e)
        {

            // Return mode blocks holding and appending before any sound or permission check runs.
            if (!SysConfig.GetInstance().SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式不允许挂单,追加等操作,请切换成销售模式!");
                return;
            }

            // Holding needs at least one item. An empty list instead redirects or warns at the end
            // of the method.
            if (this.UcMsSalesRowList.SalesItemList != null
                && this.UcMsSalesRowList.SalesItemList.Count > 0)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SuspendVoice();
                }
                // Staff code "1001" bypasses this check. Other staff flagged ProhibitBills need
                // the 禁止单据前后台查看 rule from GetStaffRule, otherwise the method returns without a
                // message.
                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")
                    && SysConfig.GetInstance().G_LoginStaff.ProhibitBills
                    && !GetStaffRule(Authorize.禁止单据前后台查看, StaffCode))
                    return;
                // Any exception in the hold flow is caught, shown as 桌台挂单失败 and logged with its
                // message, so it does not propagate to the form.
                try
                {
                    if (this.TableParam != null)
                    {
                        // A bound table number decides the action directly. Open or restored
                        // tables and split bills are held to that table through SetAddSuspend, and
                        // an append in progress goes to TableAppendItem. Each asks for
                        // confirmation first, and No leaves the sale as it is.
                        if (!string.IsNullOrEmpty(this.TableParam.TableNo))
                        {
                            if (this.TableParam.TableType == TableTypes.营业桌台 || this.TableParam.TableType == TableTypes.挂起桌单恢复)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg("您确认挂单到'" + this.TableParam.TableNo + "'?", "桌台") == DialogResult.No)
                                    return;
                                this.SetAddSuspend();
                                return;
                            }
                            else if (this.TableParam.TableType == TableTypes.追加挂单)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg("确认继续追加挂单到桌台'" + this.TableParam.TableNo + "'?", "追加挂单") == DialogResult.No)
                                    return;
                                this.TableAppendItem();
                                return;
                            }
                            else if (this.TableParam.TableType == TableTypes.拆台)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg("确认挂单到桌台'" + this.TableParam.TableNo + "'?", "挂单") == DialogResult.No)
                                    return;
                                this.SetAddSuspend();
                                return;
                            }
                        }
                        // Without a table number only the 挂单 type opens the picker; any other type
                        // leaves the method without action.
                        if (this.TableParam.TableType == TableTypes.挂单)
                        {
                            // A fresh 挂单 request carries the current rows and customer into the
                            // picker, and it replaces TableParam before the dialog runs.
                            this.TableParam = new TransferParam { ActionType = ActionTypes.挂单, SalesItemList = this.UcMsSalesRowList.SalesItemList, SelectedCustomer = this.SelectedCustomer };

                            FrmTable frmTable = new FrmTable(this.TableParam);
                            frmTable.StartPosition = FormStartPosition.Manual;
                            frmTable.WindowState = FormWindowState.Maximized;
                            frmTable.ShowInTaskbar = false;
                            frmTable.ShowDialog();
                            this.TableParam = frmTable.TableParam;
                            // The sale is cleared only when the picker reports 桌清单 or 追加挂单.
                            // Otherwise the rows stay while TableParam holds what the picker
                            // returned.
                            if (frmTable.DialogResult == DialogResult.OK
                                && this.TableParam != null && (this.TableParam.TableType == TableTypes.桌清单 || this.TableParam.TableType == TableTypes.追加挂单))
                            {
                                this.ClearTableInfo();
                                this.SalesCompleteByClear();
                                this.TableBtnShow();
                            }
                            this.txtKeyWord.Focus();
                        }
                    }
                    else
                    {
                        // With no table bound the picker request is the same as in the 挂单 branch,
                        // but an 追加挂单 result also rebuilds and prints the held order below.
                        this.TableParam = new TransferParam { ActionType = ActionTypes.挂单, SalesItemList = this.UcMsSalesRowList.SalesItemList, SelectedCustomer = this.SelectedCustomer };

                        FrmTable frmTable = new FrmTable(this.TableParam);
                        frmTable.StartPosition = FormStartPosition.Manual;
                        frmTable.WindowState = FormWindowState.Maximized;
                        frmTable.ShowInTaskbar = false;
                        frmTable.ShowDialog();
                        this.TableParam = frmTable.TableParam;
                        if (frmTable.DialogResult == DialogResult.OK
                            && this.TableParam != null)
                        {
                            if (this.TableParam.TableType == TableTypes.追加挂单)
                            {
                                TransferParam param = frmTable.TableParam;
                                // The held order for the chosen table is loaded from the table
                                // extension records. Its detail lines are replaced by the rows the
                                // picker returned, and each row is flagged IsNewItem.
                                SalesCommonMaster oldCommon = this.GetSuspendOld(param.TableNo);
                                oldCommon.lstSalesDetail = null;
                                oldCommon.lstSalesDetail = param.SalesItemList;
                                if (oldCommon.lstSalesDetail != null && oldCommon.lstSalesDetail.Count > 0)
                                    oldCommon.lstSalesDetail.ForEach(p => p.IsNewItem = true);
                                // When SuspendPrint is "1", a FrmCommonPrint is built from the
                                // merged order with mode "0" and disposed at once; only its
                                // constructor and Dispose run.
                                if (SysConfig.GetInstance().SysINIData.SuspendPrint == "1")
                                {
                                    using (FrmCommonPrint frm = new FrmCommonPrint(oldCommon, "0", ""))
                                    {
                                    }
                                }
                                //配置全部打印为1，执行打印
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
                                {
                                    // Kitchen printing keeps only lines flagged IsNewItem. Every
                                    // line was flagged above, so this filter keeps them all: three
                                    // returned rows give three kitchen lines.
                                    if (oldCommon != null && oldCommon.lstSalesDetail != null && oldCommon.lstSalesDetail.Count > 0)
                                    {
                                        oldCommon.lstSalesDetail = oldCommon.lstSalesDetail.Where(p => p.IsNewItem).ToList();
                                        if (oldCommon != null)
                                        {
                                            // Header fields are filled only when they are empty,
                                            // so values already saved with the held order are
                                            // kept. SalesNo and SerialNum both fall back to
                                            // TableSalesNo, and table code and name fall back to
                                            // storeTable.
                                            if (oldCommon.objSalesH != null && string.IsNullOrEmpty(oldCommon.objSalesH.SalesNo))
                                            {
                                                oldCommon.objSalesH.SalesNo = oldCommon.TableSalesNo;
                                            }
                                            if (oldCommon.objSalesH != null && string.IsNullOrEmpty(oldCommon.objSalesH.SerialNum))
                                            {
                                                oldCommon.objSalesH.SerialNum = oldCommon.TableSalesNo;
                                            }
                                            if (oldCommon.storeTable != null && !string.IsNullOrEmpty(oldCommon.storeTable.tableCode)
                                                && oldCommon.objSalesH != null && string.IsNullOrEmpty(oldCommon.objSalesH.tableNo))
                                            {
                                                oldCommon.objSalesH.tableNo = oldCommon.storeTable.tableCode;
                                            }
                                            if (oldCommon.storeTable != null && !string.IsNullOrEmpty(oldCommon.storeTable.tableName)
                                                && oldCommon.objSalesH != null && string.IsNullOrEmpty(oldCommon.objSalesH.tableName))
                                            {
                                                oldCommon.objSalesH.tableName = oldCommon.storeTable.tableName;
                                            }
                                            // The number of diners is always copied from
                                            // EatNumber, unlike the fields around it, whenever
                                            // objSalesH is present.
                                            if (oldCommon.objSalesH != null)
                                                oldCommon.objSalesH.personNum = oldCommon.EatNumber;
                                            // CashierId alone decides all three cashier fields. A
                                            // header that has an id keeps its code and name even
                                            // if those are blank; one without an id gets the
                                            // logged-in staff.
                                            if (oldCommon.objSalesH != null && string.IsNullOrEmpty(oldCommon.objSalesH.CashierId))
                                            {
                                                oldCommon.objSalesH.CashierId = this.StaffId;
                                                oldCommon.objSalesH.CashierCode = this.StaffCode;
                                                oldCommon.objSalesH.CashierName = this.StaffName;
                                            }
                                        }
                                        using (FrmCommonPrint printUtils = new FrmCommonPrint())
                                        {
                                            printUtils.doPrintKitchen(oldCommon, true);
                                        }
                                    }
                                }
                            }

                            // After 桌清单 or 追加挂单 the sale and the table binding are reset and the
                            // panel is redrawn; other results keep the rows on screen.
                            if (this.TableParam.TableType == TableTypes.桌清单
                                || this.TableParam.TableType == TableTypes.追加挂单)
                            {
                                this.ClearTableInfo();
                                this.SalesCompleteByClear();
                                this.TableBtnShow();
                            }
                        }
                        this.txtKeyWord.Focus();
                    }
                }
                catch (Exception ex)
                {
                    DrasaRiaMessageBox.ShowMsg("桌台挂单失败.");
                    TLog.Log.SaveLogByError("桌台挂单失败:" + ex.Message);
                }
            }
            else
            {
                if (sender is FrmMsMain) //收银界面的桌台按钮执行跳转
                {
                    // The main form's own table button, sent with no items, opens the take-order
                    // flow; a click from any other sender only shows the warning.
                    BtnTableTakeOrderClick(null, null);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("当前单据没有商品，请先从右侧列表中添加商品！");
                }
            }
        }

        /// <summary>
        /// 根据挂单文件夹桌号获取信息
        /// </summary>
        /// <param name="tableNo"></param>
        /// <returns></returns>
        private SalesCommonMaster GetSuspendOld(string tableNo)
        {
            // The held order comes from the table extension list. The first record whose tableCode
            // equals tableNo (ordinal, case-sensitive) supplies businessContent, which is
            // deserialized into a SalesCommonMaster.
            var list = SysManage.BLL.TableExtBLL.GetInstance().GetTableExtList();
            if (list != null && list.Count > 0)
            {
                TableExt ext = list.FirstOrDefault(p => p.tableCode == tableNo);
                if (ext != null)
                {
                    string context = ext.businessContent;
                    if (!string.IsNullOrEmpty(context))
                    {
                        JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
                        return json.GetInstanceByStr(context);
                    }
                }
            }
            // Returns null for a null or empty list, no matching table, or empty content; no error
            // is raised in these cases.
            return null;
        }

        /// <summary>
        /// 根据挂单文件夹获取所有挂单信息
        /// </summary>
        /// <returns></returns>
        private List<SalesCommonMaster> GetSuspendData()
        {
            // A missing suspend directory yields an empty list rather than an exception.
            List<SalesCommonMaster> list = new List<SalesCommonMaster>();
            string suspendPath = Utils.GetSuspendDir();
            if (!System.IO.Directory.Exists(suspendPath))
                return list;
            List<System.IO.FileInfo> fileInfoList = new List<System.IO.FileInfo>();
            var fils = System.IO.Directory.GetFiles(suspendPath);
            foreach (var item in fils)
            {
                // Only files whose names end in .bat, in any letter case, are read as held orders.
                if (item.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    fileInfoList.Add(new System.IO.FileInfo(item));
                }
            }
            // Numbering starts at 1001 and advances only for files that deserialize, so the
            // numbers stay consecutive when files are skipped.
            int i = 1001;
            JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
            // Files are read newest first, so the most recently created held order gets 1001.
            foreach (var item in fileInfoList.OrderByDescending(p => p.CreationTime))
            {
                string path = item.FullName;
                if (!string.IsNullOrEmpty(path))
                {
                    SalesCommonMaster common = json.GetInstance(path);
                    if (common != null)
                    {
                        common.LineNo = i;
                        common.CreatedTime = item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        common.FilePath = item.FullName;
                        common.FileName = item.Name;
                        // DocNo is T plus the number, an underscore and the creation time, so the
                        // first order becomes T1001_ followed by its creation time. PadLeft would
                        // only pad values below 1000, which this counter never reaches.
                        common.DocNo = "T" + i.ToString().PadLeft(4, '0') + "_" + item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        i++;
                        list.Add(common);
                    }
                }
            }
            return list;
        }
    }
}
