/*
 * Drives the main sales form's keyboard shortcuts, switches a table into item-ordering mode, and
 * takes payment for either a table bill or the shop cart. The form's shared state decides what
 * each handler does: JsMode is "BtnBill" (table billing) or "BtnPos" (cart sales), IsBillOrder
 * marks order entry, TableParam holds the selected table, and ShopSalesDetailList holds the cart
 * lines. BtnOrderClick opens the table if needed, then calls PlayOrder, which sets IsBillOrder.
 * While IsBillOrder is set, BtnPayClick saves the order; otherwise it validates the sale, opens
 * FrmPay, resets state and uploads sales on a background thread. ShowTTLSales computes the total
 * and labels the pay button, and RefreshTable reloads and rebinds the table grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Threading;
using System.Web.Caching;
using System.Windows.Forms;
using AForge.Video;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.DAL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using FrmHelper;
using DrasaRia.Sockets;
using Newtonsoft.Json;
using CommonHelper;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : DrasaRia.BaseForm
    {
        /// <summary>
        /// F1 focuses the search box and F2 runs the add-table button's handler. Return is handled
        /// only when the form itself raised the event: it pays when the search box is empty and
        /// searches otherwise.
        /// </summary>
        private void FrmXxMainKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.txtKeyWord.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                BtnTableAddClick(null, null);
            }

            if (e.KeyCode == Keys.Return && sender is FrmXxMainLocal)
            {
                // Trimming makes a keyword of only spaces count as empty, so Return with "   " in
                // the box goes to payment, not search.
                string keyWord = this.txtKeyWord.Text.Trim();
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F1)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (string.IsNullOrEmpty(keyWord))
                        {
                            this.BtnPayClick(null, null);
                        }
                        else
                        {
                            this.BtnSearchClick(null, null);
                        }
                    }
                }
            }
        }

        private void BtnProgrammeRuleClick(object sender, EventArgs e)
        {
            // The handler returns silently only when the staff has AddItem set and GetStaffRule
            // denies Authorize.表台设置. Staff without AddItem pass straight through to the dialog.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem && !DrasaRia.BaseForm.GetStaffRule(Authorize.表台设置, base.StaffCode))
            {
                return;
            }
            else
            {
                // The rule button is highlighted before the modal list opens. On Cancel the
                // highlight moves back to the BtnBill or BtnPos button, whichever matches JsMode.
                CommonSales.SetMsBtnStyle(this.tableLeft, this.BtnProgrammeRule);

                SetPanelBeginToEnd(false, true);
                Form pgList = new FrmTableProgrammeRuleList("计时方案列表");
                pgList.StartPosition = FormStartPosition.CenterScreen;
                pgList.ShowDialog();

                // Only Cancel restores the highlight and panels; any other dialog result leaves
                // the rule button highlighted.
                if (pgList.DialogResult == DialogResult.Cancel)
                {
                    if (this.JsMode == "BtnBill")
                    {
                        CommonSales.SetMsBtnStyle(this.tableLeft, this.BtnBill);
                    }
                    else
                    {
                        CommonSales.SetMsBtnStyle(this.tableLeft, this.BtnPos);
                    }
                    SetPanelBeginToEnd(false, true);
                }
            }

        }

        private void BtnOrderClick(object sender, EventArgs e)
        {
            // Order entry is refused in cart mode and needs a selected table. A null TableParam
            // returns with no message, while an empty TableId shows one.
            if (this.JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需操作桌台,请切换开单模式!");
                return;
            }
            if (this.TableParam == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.TableParam.TableId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要操作的桌台!");
                return;
            }
            // Status 0 is an unopened table, so it must first be opened through FrmTableBilling.
            // Only DialogResult.Yes goes on; any other result returns with nothing changed.
            if (this.TableParam.TableStatus == 0)
            {
                this.TableParam.Title = "开台";
                Form form = new FrmTableBilling(TableParam, CommonParam.GetInstance().TradeSVIsLocal);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();

                if (form.DialogResult == DialogResult.Yes)
                {
                    // The table list and selected table are reloaded here, before TableParam's
                    // pre-sale details are inspected just below.
                    this.RefreshTable();

                    // needIgnoreMsg is set when the opened table already has pre-sale detail
                    // lines, for example items entered in the billing dialog. The method then
                    // returns after the upload without offering to continue ordering.
                    bool needIgnoreMsg = false;
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                    {
                        needIgnoreMsg = true;
                    }

                    // The upload runs only while online. Only a reply equal to the literal success
                    // text is logged; any other reply is neither logged nor shown.
                    if (SysConfig.IsNetworkOnline)
                    {
                        string returnMsg = UploadStoreTable();
                        if (!string.IsNullOrEmpty(returnMsg) && returnMsg.Equals("上传成功"))
                        {
                            TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},上传桌台成功", base.StaffName));
                        }
                    }
                    if (needIgnoreMsg)
                    {
                       return;
                    }
                    // Answering No leaves the table opened but does not enter order mode.
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否继续点单?"), "提示") == DialogResult.No)
                    {
                        return;
                    }
                    // Hides the clock and table-management buttons, empties the cart and grid, and
                    // shows a zero total on the pay button. This lets BtnPayClick, with
                    // IsBillOrder set by PlayOrder, save the order instead of collecting payment.
                    this.btnStartClock.Visible = false;
                    this.btnEndClock.Visible = false;
                    this.btnResetClock.Visible = false;
                    btnZengsong.Visible = true;
                    this.ShopSalesDetailList = null;
                    this.dgvTableDetailInfo.DataSource = null;
                    this.dgvTableDetailInfo.Refresh();
                    this.BtnOrder.Visible = false;
                    this.BtnBillingP.Visible = false;
                    this.BtnHzTable.Visible = false;
                    this.BtnMerger.Visible = false;
                    this.BtnClearTable.Visible = false;
                    this.BtnPay.BtnText = string.Concat("下单    " + SysConfig.GetInstance().paySymbol, (0.00M).ToString("N2"));

                    this.PlayOrder();
                    return;
                }
                return;
            }
            // An already-opened table must have status 1 or 2; for example, status 3 is rejected
            // here with a message.
            if (this.TableParam.TableStatus != 2)
            {
                if (this.TableParam.TableStatus != 1)
                {
                    DrasaRiaMessageBox.ShowMsg("只有开台或者点单的桌才允许下单!");
                    return;
                }
            }
            if (this.TableParam.TableStatus == 5)
            {
                DrasaRiaMessageBox.ShowMsg("待清桌状态不允许点单!");
                return;
            }
            // Same reset as the opening branch, so both paths enter order mode with an empty cart
            // and grid.
            this.btnStartClock.Visible = false;
            this.btnEndClock.Visible = false;
            this.btnResetClock.Visible = false;
            btnZengsong.Visible = true;
            this.ShopSalesDetailList = null;
            this.dgvTableDetailInfo.DataSource = null;
            this.dgvTableDetailInfo.Refresh();
            this.BtnOrder.Visible = false;
            this.BtnBillingP.Visible = false;
            this.BtnHzTable.Visible = false;
            this.BtnMerger.Visible = false;
            this.BtnClearTable.Visible = false;
            this.BtnPay.BtnText = string.Concat("下单    " + SysConfig.GetInstance().paySymbol, (0.00M).ToString("N2"));

            this.PlayOrder();
        }

        /// <summary>
        /// 进入点单模式
        /// </summary>
        private void PlayOrder()
        {
            // Setting IsBillOrder switches BtnPayClick and ShowTTLSales from payment to order
            // saving.
            IsBillOrder = true;
            this.txtKeyWord.SetWatermark("条码/拼音码/名称[F1]");
            this.BtnAreaAdd.Visible = false;
            this.BtnTableAdd.Visible = true;
            // The button that F2 triggers is shown and relabelled while ordering; the area,
            // refresh and table-count labels are hidden.
            this.BtnTableAdd.BtnText = "无码商品F2";
            this.BtnRefresh.Visible = false;
            this.lblZeroTable.Visible = false;
            this.lblTwoTalbe.Visible = false;
            this.lblOneTable.Visible = false;
            this.label16.Visible = false;
            this.label10.Visible = false;
            this.label11.Visible = false;
            this.label13.Visible = false;
            this.label15.Visible = false;

            // The control at index 2 of the right menu is removed before itemPanel goes into
            // column 0, row 1. A repeat call therefore replaces that control rather than adding
            // another.
            if (this.tableRightMenu != null && this.tableRightMenu.Controls.Count > 2)
            {
                this.tableRightMenu.Controls.RemoveAt(2);
            }
            this.tableRightMenu.Controls.Add(this.itemPanel, 0, 1);

            // Categories are loaded only when the list is null or empty, so later calls reuse
            // them.
            if (this.RightCateList == null || this.RightCateList.Count <= 0)
            {
                LoadItemCateList();
            }

            // Paging restarts at page 1 for categories, then the first area is selected and page 1
            // of its items is bound.
            nCatePageIndex = 1;
            BindCateMenu(1);
            this.FirstAreaClick();
            this.BindRightItem(1);
            this.txtKeyWord.Focus();
        }

        /// <summary>
        /// 收银
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            // In order mode a non-null but empty cart just returns to bill view and clears
            // IsBillOrder. A null cart is not caught by this test and goes on to BtnBillSave.
            if (IsBillOrder)
            {
                try
                {
                    if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count <= 0)
                    {
                        this.BtnBillClick(null, null);
                        IsBillOrder = false;
                        return;
                    }
                    // Saves the order, returns to bill view and shows the table-management buttons
                    // again. Any exception in this branch is caught and discarded with no message.
                    this.BtnBillSave();
                    this.BtnBillClick(null, null);
                    this.BtnOrder.Visible = true;
                    this.BtnBillingP.Visible = true;
                    this.BtnHzTable.Visible = true;
                    this.BtnMerger.Visible = true;
                    this.BtnClearTable.Visible = true;
                    TableParam.isPBilling = false;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Payment needs the CreateSales permission; without it focus goes back to the
                    // search box.
                    if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
                    {
                        this.txtKeyWord.Focus();
                        DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                        return;
                    }
                    // ShowTTLSales also updates the pay button text. The absolute value bounds
                    // negative totals too: 100,000,000.00 exceeds 99,999,999.99 and is rejected.
                    if (Math.Abs(ShowTTLSales()) > 99999999.99M)
                    {
                        DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿");
                        return;
                    }

                    if (this.JsMode == "BtnBill")
                    {
                        TableParam.jsMode = JsMode;
                        int? tableStatus = this.TableParam == null ? 0 : this.TableParam.TableStatus;
                        // Status 0 (free) and status 5 tables cannot be paid, and neither can a
                        // table with no pre-sale detail lines.
                        if (tableStatus == 0 || tableStatus == 5)
                        {
                            DrasaRiaMessageBox.ShowMsg("该桌为空闲或待清桌状态,不允许收款.");
                            return;
                        }
                        if (TableParam == null || TableParam.apiStoreTable == null || TableParam.apiStoreTable.preSaleshDto == null || TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList == null || TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("消费明细为空,不允许收款!");
                            return;
                        }
                        foreach (TableSalesDetailMaster lstSales in TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList)
                        {
                            // A line with define2 set and define3 empty is treated as still on the
                            // clock. Each such line asks for confirmation, and a No on any of them
                            // aborts the whole payment.
                            if (!string.IsNullOrEmpty(lstSales.define2) && string.IsNullOrEmpty(lstSales.define3))//还未下钟的商品 下钟
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("检测有未下钟的商品,确认要收款吗?确认收款后,会自动下钟."), "提示") == DialogResult.No)
                                {
                                    return;
                                }
                                // The selected detail is set from the table line before
                                // TimeStock("3") is called. When TimeStock returns true, the table
                                // info and amounts are refreshed before FrmPay opens.
                                this.selectSalesDetail = this.SetSalesDetail(lstSales);

                                if (this.JsMode != "BtnPos" && this.TableParam != null && this.TableParam.TableStatus == 5)//已结账的单不允许操作
                                {
                                    DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                                    return;
                                }
                                // A free line (IsFree "1") on the clock aborts the payment rather
                                // than being skipped.
                                if (this.selectSalesDetail.IsFree == "1")
                                {
                                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许下钟!");
                                    return;
                                }
                                if (this.TimeStock("3"))//结账前进行金额和下钟操作
                                {
                                    this.RefreshSelectedTableInfo();
                                    this.RefreshTableAmt();
                                }
                            }
                        }

                    }
                    else
                    {
                        // Cart mode requires at least one cart line. The cart is copied onto
                        // TableParam with jsMode "BtnPos" so that FrmPay, which receives
                        // TableParam, pays the cart lines.
                        if (this.ShopSalesDetailList == null || this.ShopSalesDetailList.Count <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                            return;
                        }
                        if (this.TableParam != null)//将门店购物车签单金额和签单明细传入桌台的支付
                        {
                            this.TableParam.lstSalesDetail = this.ShopSalesDetailList;
                            this.TableParam.jsMode = "BtnPos";
                        }
                        foreach (SalesDetailMaster sm in this.ShopSalesDetailList)
                        {
                            // Each line is checked with VerifyAmt, and the first failure aborts
                            // before FrmPay opens.
                            if (!CommonSales.VerifyAmt(false, null, sm))
                            {
                                return;
                            }
                        }
                    }
                    // FrmPay is disposed when the using block ends. Both Yes and OK count as a
                    // completed payment.
                    using (FrmPay frmPay = new FrmPay(TableParam,this))
                    {
                        frmPay.StartPosition = FormStartPosition.CenterScreen;
                        frmPay.ShowDialog();
                        if (frmPay.DialogResult == System.Windows.Forms.DialogResult.Yes || frmPay.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            CommonSales.PlayVoice(frmPay.lstSalesPayReturn);
                            if (this.JsMode == "BtnBill")
                            {
                                // In table mode the upload starts on a background thread when no
                                // data swap is running and the network is up. Being a background
                                // thread, it does not keep the process alive on exit.
                                if (!DrasaRia.API.DataSwap.GetInstance().Isswapdata && DrasaRia.SysConfig.GetInstance().NetWorkState)
                                {
                                    ExecuteInfo info = new ExecuteInfo() { Flag = true, ExecuteTime = Common.Utils.CDTToStringByMillisecond, Remark = "生活服务版本收银模式后台线程自动上传销售数据" };
                                    Thread t = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData)) { IsBackground = true };
                                    t.Start(info);
                                }

                                //更新下钟状态                   
                                UpdateDetailRemindStatus(this.TableParam);
                                // After the clock status is updated, the tables are reloaded, the
                                // button total is reset to zero and the customer is cleared.
                                this.RefreshTable();
                                this.BtnPay.BtnText = "收款    " + DrasaRia.SysConfig.GetInstance().paySymbol + 0.00M.ToString("N2");
                                this.ClearCustInfo();

                            }
                            else
                            {
                                // Cart mode restores SalesMode, so ShowTTLSales shows the collect
                                // label, not refund. It also replaces the cart with a new empty
                                // list rather than null.
                                DrasaRia.BaseForm.SalesMode = true;
                                this.ShopSalesDetailList = new List<SalesDetailMaster>();
                                this.dgvTableDetailInfo.DataSource = null;
                                this.BtnPay.BtnText = "收款    " + DrasaRia.SysConfig.GetInstance().paySymbol + 0.00M.ToString("N2");
                                this.ClearCustInfo();
                                this.RefreshShopCart();
                                //下单完成后 后台线程上传销售记录
                                if (SysConfig.GetInstance().IsUploadSalesData && SysConfig.GetInstance().NetWorkState && (!DataSwap.GetInstance().Isswapdata && (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))))
                                {
                                    ExecuteInfo info = new ExecuteInfo() { Flag = true, ExecuteTime = Common.Utils.CDTToStringByMillisecond, Remark = "生活服务版本收银模式后台线程自动上传销售数据" };
                                    Thread t = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData));
                                    t.IsBackground = true;
                                    t.Start(info);
                                }
                            }
                        }
                        else
                        {
                            // When payment is cancelled in table mode the tables are reloaded to
                            // restore their state; in cart mode the cart is kept as it is.
                            if (this.JsMode != "BtnPos")//确认桌台在取消支付时还原原有状态
                            {
                                this.RefreshTable();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 返回开单模式合计
        /// </summary>
        /// <returns></returns>
        private decimal ShowTTLSales()
        {
            decimal ttl = 0.00M;
            // Outside order entry in table mode, the total is the table's pre-sale salesAmt. It is
            // 0 when the table has status 5 or no detail list.
            if (this.JsMode == "BtnBill" && !this.IsBillOrder)
            {
                if (this.TableParam != null)
                {
                    if (TableParam.TableStatus != 5 && this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                    {
                        ttl = this.TableParam.apiStoreTable.preSaleshDto.salesAmt.GetDecimal();
                    }
                }
            }
            else
            {
                // The cart total excludes free lines. For example, 2 × 12.50 plus a free 1 × 8.00
                // gives 25.00, and a null cart gives 0.00.
                ttl = this.ShopSalesDetailList == null ? 0.00M : this.ShopSalesDetailList.Where(p => p.IsFree != "1").Sum(p => p.SalesPrice * p.SalesQty);
            }

            // SalesMode false labels the button as a refund. Otherwise IsBillOrder chooses the
            // order label or the collect label, and the same total is shown in each case.
            if (SalesMode)
            {
                if (IsBillOrder)
                {
                    this.BtnPay.BtnText = string.Concat("下单    " + DrasaRia.SysConfig.GetInstance().paySymbol, ttl.ToString("N2"));
                }
                else
                {
                    this.BtnPay.BtnText = string.Concat("收款    " + DrasaRia.SysConfig.GetInstance().paySymbol, ttl.ToString("N2"));
                }
            }
            else
            {
                this.BtnPay.BtnText = string.Concat("退款    " + DrasaRia.SysConfig.GetInstance().paySymbol, ttl.ToString("N2"));
            }
            return ttl;
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        private void ClearCustInfo()
        {
            // The customer is cleared from the form and from the global config, and UcCustomer is
            // then redrawn with null.
            this.SelectedCustomer = null;
            SysConfig.GetInstance().CurCustMaster = null;
            // The table's customer is cleared only when a table is loaded.
            if (this.TableParam != null)
            {
                this.TableParam.SelectedCustomer = null;
            }
            UcCustomer.SetCustData(this.SelectedCustomer);
        }

        /// <summary>
        /// 清台 
        /// </summary>
        private bool ClearTable()
        {
            // Expects TableParam to be set. Success needs both a successful call and a reply code
            // of "0".
            ResultModel<TableReturnData> resUpdateTableStatus = new ResultModel<TableReturnData>();

            resUpdateTableStatus = APITableRuleBLL.PosTableDelete(this.StoreId, this.TableParam.TableId);
            if (!resUpdateTableStatus.IsSuccess)
            {
                // A failed call shows a generic message. A failure reported in the reply's code is
                // logged and its msg shown, and both cases return false.
                DrasaRiaMessageBox.ShowMsg("清理桌台信息失败");
                return false;
            }

            if (resUpdateTableStatus.IsSuccess)
            {
                if (resUpdateTableStatus.Data.code.Equals("0"))
                {
                    return true;
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(resUpdateTableStatus.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(resUpdateTableStatus.Data.msg);
                    return false;
                }
            }
            return false;
        }

        public void RefreshTable()
        {
            // Reloads every table (empty filter), every table's sales, and the global table item
            // list before filtering.
            RightTableList = GetTableList(string.Empty);
            //获取所有桌台的销售单
            GetAllTableSalesList();
            DrasaRia.SysConfig.GetInstance().lstTableItem = DrasaRia.SysManage.BLL.TableBLL.GetInstance().GetAllTableItemList();
            // The first selected area item's Name is matched against each table's areaId. With no
            // tables or an empty name, the whole list is used.
            string FristSelectAreaId = this.FristSelectAreaItem.Name;
            if (RightTableList != null && RightTableList.Count > 0 && !string.IsNullOrEmpty(FristSelectAreaId))
            {
                SelectTableList = RightTableList.Where(p => p.areaId == FristSelectAreaId).ToList();
            }
            else
            {
                SelectTableList = RightTableList;
            }

            if (SelectTableList != null && SelectTableList.Count > 0)
            {
                // Tables are renumbered from 1 in list order, so three tables get lineNo 1, 2, 3.
                // The current page is then bound and the selected table's info refreshed. An empty
                // list binds nothing.
                int nSeq = 1;
                SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                SelectTableList.OrderBy(p => p.lineNo);
                BindRightTable(this.nRightPageIndex);
                RefreshSelectedTableInfo();
            }
        }
    }
}
