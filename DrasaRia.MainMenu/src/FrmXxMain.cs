/*
 * Part of the sales form that drives the first-level menu strip, the right-hand table or item
 * grid, and several left-side function buttons. The strip has two roles chosen by JsMode and
 * IsBillOrder: in bill mode ("BtnBill" and not IsBillOrder) its items are table areas and a click
 * filters the table list; otherwise its items are item categories and a click filters the item
 * list. Area and table lists come from the cloud through APITableBLL and are numbered by lineNo
 * before use. The paging buttons rebind the strip and then call the parameterless FirstAreaClick,
 * which selects the first strip item so the right-hand list follows the new page. Mode, page
 * indexes and the selected lists are form fields shared across these handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DrasaRia.TControl;
using DrasaRia.TBLog;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage;
using DrasaRia.StockManage;
using DrasaRia.ReportUI;
using DrasaRia.StockManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.SysManage;
using System.Data;
using Newtonsoft.Json.Linq;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售窗口
    /// </summary>
    public partial class FrmXxMain : BaseForm
    {
        /// <summary>
        /// 首个菜品点击
        /// </summary>
        private void FirstAreaClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // A previously selected strip item is unselected only while it still exists; a
            // disposed control is skipped.
            if (FristSelectAreaItem != null && !FristSelectAreaItem.IsDisposed)
            {
                FristSelectAreaItem.SetSelect(false);
            }
            // The clicked item becomes the new selection, and its Name is the area or category id
            // used for filtering below; an empty Name means no filter.
            FristSelectAreaItem = sender as UCHorizontalItem;
            FristSelectAreaItem.SetSelect(true);
            string Id = FristSelectAreaItem.Name;
            // The tooltip label shows the Tag only when its text is longer than 5 characters: a
            // Tag of "abcdef" (6) is shown, while "abc" hides the label and clears its text.
            if (FristSelectAreaItem != null && FristSelectAreaItem.Tag != null && FristSelectAreaItem.Tag.ToString().Length > 5)
            {
                this.lblAreaTooltip.Visible = true;
                this.lblAreaTooltip.Text = FristSelectAreaItem.Tag.ToString();
            }
            else
            {
                this.lblAreaTooltip.Visible = false;
                this.lblAreaTooltip.Text = string.Empty;
            }

            // Bill mode: the strip holds table areas, so the table list is filtered and paged; any
            // other mode falls through to the category branch below.
            if (JsMode == "BtnBill" && !IsBillOrder)//开单模式
            {
                // A new filter always restarts the table grid at page 1.
                this.nRightPageIndex = 1;
                if (RightTableList != null && RightTableList.Count > 0)
                {

                    //条件过滤
                    if (!string.IsNullOrEmpty(Id))
                    {
                        // Only tables whose areaId equals the clicked item's Name are kept.
                        SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList<StoreTable>();
                    }
                    else
                    {
                        this.SelectTableList = this.RightTableList;
                    }
                    if (this.SelectTableList != null && this.SelectTableList.Count > 0)
                    {
                        // If any table in the current selection has status 1, the whole table list
                        // is pulled again from the cloud and the area filter is reapplied to the
                        // fresh list.
                        List<StoreTable> lstBussiness = SelectTableList.Where(p => p.status == 1).ToList();
                        if (lstBussiness != null && lstBussiness.Count > 0)
                        {
                            // An empty status asks for tables of every status; if the call fails
                            // and returns null, SelectTableList keeps the selection made from the
                            // earlier list.
                            RightTableList = GetTableList("");//从云端重新拉取
                            if (RightTableList != null && RightTableList.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(Id))
                                {
                                    SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList<StoreTable>();
                                }
                                else
                                {
                                    this.SelectTableList = this.RightTableList;
                                }

                            }
                        }
                        // lineNo is renumbered from 1 in the selection's current order.
                        int nSeq = 1;
                        SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                        SelectTableList.OrderBy(p => p.lineNo);
                    }

                    //当前桌台列表
                    nRightTTLPage = (int)Math.Ceiling(this.SelectTableList.Count * 1.0 / this.nRightPageSize);
                    // The keyword search list starts as the same list object as the current area
                    // selection.
                    this.SearchSelectTableList = this.SelectTableList;
                    // The page count is the table count divided by nRightPageSize, rounded up: 25
                    // tables at 12 per page gives 3 pages; page 1 is then drawn.
                    this.BindRightTable(1);
                    this.txtKeyWord.Focus();
                }
                else
                {
                    // With no tables loaded there are zero pages and the grid is not rebound.
                    this.nRightTTLPage = 0;
                }
            }
            else
            {
                // Category mode: the item grid restarts at page 1 for the new filter.
                this.nRightItemPageIndex = 1;
                if (this.RightItemList != null && this.RightItemList.Count > 0)
                {
                    //条件过滤
                    if (!string.IsNullOrEmpty(Id))
                    {
                        // The global item cache in SysConfig is preferred whenever it holds items;
                        // RightItemList is used only when the cache is null or empty.
                        if (DrasaRia.SysConfig.GetInstance().G_LstItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstItemCache.Count > 0)
                        {
                            // An item matches when either its CategoryId or its Pid equals the
                            // clicked id, so both fields are checked against the same value.
                            SelectCateItemList = DrasaRia.SysConfig.GetInstance().G_LstItemCache.Where(p => (p.CategoryId == Id || p.Pid == Id)).ToList();
                        }
                        else
                        {
                            SelectCateItemList = this.RightItemList.Where(
                            p => (p.CategoryId  == Id) || (p.Pid == Id))
                            .ToList<ItemMaster>();
                        }
                    }
                    else
                    {
                        // Without an id the whole cache, or else the whole RightItemList, becomes
                        // the selection.
                        if (DrasaRia.SysConfig.GetInstance().G_LstItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstItemCache.Count > 0)
                        {
                            this.SelectCateItemList = DrasaRia.SysConfig.GetInstance().G_LstItemCache;
                        }
                        else
                        {
                            this.SelectCateItemList = this.RightItemList;
                        }
                    }
                    if (SelectCateItemList != null && SelectCateItemList.Count > 0)
                    {

                        //排序
                        int nSeq = 1;
                        // LineNo is renumbered from 1 in the selection's current order.
                        SelectCateItemList.ToList().ForEach(p => p.LineNo = nSeq++);
                        SelectCateItemList.OrderBy(p => p.LineNo);
                    }

                    // FirstSelectCateItemList holds the same list object as SelectCateItemList at
                    // this point.
                    FirstSelectCateItemList = SelectCateItemList;

                    //当前菜品列表
                    nRightItemTTLPage = (int)Math.Ceiling(this.SelectCateItemList.Count * 1.0 / this.nRightItemPageSize);
                    // Item pages are the item count over nRightItemPageSize rounded up, e.g. 30
                    // items at 16 per page gives 2 pages; page 1 is drawn.
                    this.BindRightItem(1);
                    this.txtKeyWord.Focus();
                }
                else
                {
                    // With no items loaded the item page count is set to 0 and the grid is not
                    // rebound.
                    this.nRightItemTTLPage = 0;
                }
            }
        }
        /// <summary>
        /// 初始化第一个区域
        /// </summary>
        private void FirstAreaClick()
        {
            // Selects the first control of the strip, if there is one, by running the click
            // handler on it, so the right-hand list matches the page just bound.
            if (tableFirstTopMenu.Controls != null && tableFirstTopMenu.Controls.Count > 0)
            {
                object o = tableFirstTopMenu.Controls[0];
                UCHorizontalItem uc = o as UCHorizontalItem;
                if (o is UCHorizontalItem && uc != null)
                {
                    // The handler never reads its EventArgs, so passing null is enough.
                    this.FirstAreaClick(uc, null);
                }
            }
        }
        /// <summary>
        /// 获取区域列表
        /// </summary>
        /// <returns></returns>
        private List<StoreArea> GetAreaList()
        {
            // Fetches the store's areas synchronously; each failure shows a message and returns
            // null, so callers must handle null as well as an empty list.
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            // The query asks for storeId, page and limit in that order, filled with StoreId, 1
            // and 1000.
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}",
                StoreId, 1, 1000);

            rm = APITableBLL.GetAreaList(strWhere);
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("获取区域列表失败:云端返回数据为空!");
                return null;
            }
            else if (!rm.IsSuccess)
            {
                // A server message is preferred; a generic failure text is shown only when the
                // response carries none.
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("获取区域列表失败");
                }
                return null;
            }
            else if (rm.Data != null)
            {
                // The area list arrives as a JSON string in data and is deserialized into
                // StoreArea objects.
                string areaListStr = rm.Data.data;
                if (!string.IsNullOrEmpty(areaListStr))
                {
                    JsonFile<List<StoreArea>> jf = new JsonFile<List<StoreArea>>();
                    List<StoreArea> lstArea = jf.GetInstanceByStr(areaListStr).ToList<StoreArea>();

                    if (lstArea != null && lstArea.Count > 0)
                    {
                        foreach (StoreArea areaModel in lstArea)
                        {
                            // The area named "所有区域" gets lineNo 1; the loop stops at the first
                            // match, so any later area with that name keeps the lineNo it arrived
                            // with.
                            if (areaModel.areaName == "所有区域")
                            {
                                areaModel.lineNo = 1;
                                break;
                            }
                        }
                        // Every other area is numbered from 2 in server order. Example: [A, 所有区域,
                        // B] gives A=2, 所有区域=1, B=3, which sorts to [所有区域, A, B].
                        List<StoreArea> Area1 = lstArea.Where(p => p.areaName != "所有区域").ToList<StoreArea>();
                        for (int i = 0; i < Area1.Count; i++)
                        {
                            Area1[i].lineNo = i + 2;
                        }

                        // OrderBy is stable, so areas with equal lineNo keep their relative order.
                        lstArea = lstArea.OrderBy(p => p.lineNo).ToList();
                    }
                    return lstArea;
                }
                else
                {
                    // A successful response with an empty list string shows the response's msg and
                    // returns null rather than an empty list.
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches up to 1000 tables of the store from page 1, with empty areaId and tableName so
        /// all areas are included; strStatus is passed through as the status parameter. Returns
        /// null after showing a message on any failure.
        /// </summary>
        private List<StoreTable> GetTableList(string strStatus)
        {
            ResultModel<TableResultComData> rm = new ResultModel<TableResultComData>();
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}&areaId={3}&tableName={4}&isSearchSales=1&isDisable=0&status={5}",
                StoreId, 1, 1000, "", "", strStatus);
            // The request runs inside a modal waiting form; the delegate writes the captured rm,
            // so rm holds the result once ShowDialog returns.
            FrmWaiting frm = new FrmWaiting(delegate
            {
                rm = APITableBLL.GetTableList(strWhere);
            }, 300, "正在获取桌台信息,请稍后...", false, true);
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.ShowDialog(this);

            // A non-empty Message from the waiting form is logged and shown, and no list is
            // returned even if rm was filled.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(frm.Message);
                DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                return null;
            }

            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("获取桌台列表失败:云端返回数据为空!");
                return null;
            }
            else if (!rm.IsSuccess)
            {
                // On failure both the response's msg and the ErrorMessage can be shown, one after
                // the other.
                if (rm.Data != null)
                {
                    if (!string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("获取桌台列表失败");
                    }
                }
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                }

                return null;
            }
            else if (rm.Data != null)
            {
                // Tables are read from records, unlike areas, which are read from data.
                string tableListStr = rm.Data.records;
                if (!string.IsNullOrEmpty(tableListStr))
                {
                    JsonFile<List<StoreTable>> jf = new JsonFile<List<StoreTable>>();
                    List<StoreTable> lstTable = jf.GetInstanceByStr(tableListStr).ToList<StoreTable>();

                    if (lstTable != null && lstTable.Count > 0)
                    {
                        // lineNo is set 1..n in server order, so the sort that follows keeps that
                        // order.
                        int seq = 1;
                        lstTable.ForEach(p => p.lineNo = seq++);
                        //排序
                        lstTable = lstTable.OrderBy(p => p.lineNo).ToList();
                    }
                    return lstTable;
                }
                else
                {
                    // A successful response with an empty records string shows msg and returns
                    // null.
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 区域图片向右
        /// </summary>
        private void BtnFirstAreaRightClick(object sender, EventArgs e)
        {
            // Next-page button: in bill mode it pages the area strip, otherwise the category
            // strip.
            HiddenFrmKeyword();
            //向右
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                // Paging stops at the last page: on page 2 of 3 it moves to 3, and on page 3
                // nothing happens.
                if (nAreaPageIndex < nAreaTTLPage && (nAreaPageIndex + 1) <= nAreaTTLPage)
                {
                    nAreaPageIndex = nAreaPageIndex + 1;
                    BindTopMenu(nAreaPageIndex);
                    // After rebinding, the first item of the new page is selected, which refilters
                    // and redraws the right-hand list.
                    FirstAreaClick();
                }
            }
            else
            {
                if (nCatePageIndex < nCateTTLPage && (nCatePageIndex + 1) <= nCateTTLPage)
                {
                    nCatePageIndex = nCatePageIndex + 1;
                    BindCateMenu(nCatePageIndex);
                    this.FirstAreaClick();
                }
            }
            // Focus goes back to the keyword box after every paging attempt, even when the page
            // did not change.
            this.txtKeyWord.Focus();
        }
        /// <summary>
        /// 区域图片向左
        /// </summary>
        private void BtnFirstAreaLeftClick(object sender, EventArgs e)
        {
            // Previous-page button: it mirrors the next-page button and stops at page 1.
            HiddenFrmKeyword();
            //向左
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                if (nAreaPageIndex > 1 && (nAreaPageIndex - 1) >= 1)
                {
                    nAreaPageIndex = nAreaPageIndex - 1;
                    BindTopMenu(nAreaPageIndex);
                    FirstAreaClick();
                }
            }
            else
            {
                if (nCatePageIndex > 1 && (nCatePageIndex - 1) >= 1)
                {
                    nCatePageIndex = nCatePageIndex - 1;
                    BindCateMenu(nCatePageIndex);
                    FirstAreaClick();
                }
            }
            this.txtKeyWord.Focus();
        }
        /// <summary>
        /// 退赔
        /// </summary>
        private void BtnBackClick(object sender, EventArgs e)
        {
            // Highlights the button, then opens the return control for the current staff code in a
            // non-modal anchored window.
            CommonSales.SetMsBtnStyle(tableLeft, BtnBack);

            BackControl uc = new BackControl(StaffCode, "2");
            uc.RefreshCloudAccount -= new EventHandler(RefreshCloudAccount);
            // When the return control raises RefreshCloudAccount, VerLocation runs on this form.
            uc.RefreshCloudAccount += new EventHandler(RefreshCloudAccount);
            // The anchored window is kept in FrmUcAnchor and positioned relative to BtnBack.
            FrmUcAnchor = new FrmUCAnchor(BtnBack, uc, new Point(76, -59), true);
            FrmUcAnchor.Show(this.FindForm());
        }

        void RefreshCloudAccount(object sender, EventArgs e)
        {
            VerLocation();
        }

        private void BtnPosClick(object sender, EventArgs e)
        {
            // Already in order mode: only the button highlight is set and nothing is reset.
            if (JsMode == "BtnPos")//点单模式
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                return;
            }
            else
            {
                // Leaving another mode with rows in the grid, or with IsBillOrder set, does a full
                // reset: customer, grid, cart, the pre-sale detail list on TableParam, JsMode and
                // the cart display.
                if ((JsMode != "BtnPos" && this.dgvTableDetailInfo.Rows.Count > 0) ||
                    (JsMode != "BtnPos" && IsBillOrder == true))//收银模式切换时需提示
                {
                    IsBillOrder = false;
                    this.SelectedCustomer = null;
                    this.SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    this.UcCustomer.SetCustData(this.SelectedCustomer);
                    TableParam.SelectedCustomer = null;

                    this.dgvTableDetailInfo.DataSource = null;
                    this.dgvTableDetailInfo.Refresh();
                    if (ShopSalesDetailList != null)
                    {
                        ShopSalesDetailList.Clear();
                    }

                    JsMode = "BtnPos";

                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                    {
                        TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList = null;
                    }
                    RefreshShopCart();
                }
                else
                {
                    // Without grid rows or a bill order, only the customer, grid and cart are
                    // cleared.
                    this.SelectedCustomer = null;
                    this.SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    this.UcCustomer.SetCustData(this.SelectedCustomer);
                    TableParam.SelectedCustomer = null;

                    this.dgvTableDetailInfo.DataSource = null;
                    this.dgvTableDetailInfo.Refresh();
                    if (ShopSalesDetailList != null)
                    {
                        ShopSalesDetailList.Clear();
                    }
                }
            }

            SetPosBill("BtnPos");
            // A fresh cart list replaces the cleared one before items are shown.
            ShopSalesDetailList = new List<SalesDetailMaster>();

            CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            SetPanelBeginToEnd(false, true);

            // Categories are loaded only when none are cached yet.
            if (RightCateList == null || RightCateList.Count <= 0)
            {
                LoadItemCateList();
            }

            // The category strip restarts at page 1 and its first category is selected, which
            // binds item page 1; the item grid is then bound to page 1 again.
            nCatePageIndex = 1;
            BindCateMenu(1);
            FirstAreaClick();

            BindRightItem(1);
            // The pay button is reset to a zero total, e.g. "收款    " + paySymbol + "0.00" when N2
            // formats with a dot under the current culture.
            BtnPay.BtnText = "收款    " + DrasaRia.SysConfig.GetInstance().paySymbol + string.Format("{0}", 0m.ToString("N2"));
            this.txtKeyWord.Focus();
        }

        private void BtnBillingPClick(object sender, EventArgs e)
        {
            // Batch opening is refused in order mode with a message to switch to bill mode.
            if (JsMode == "BtnPos")//点单模式
            {
                DrasaRiaMessageBox.ShowMsg("如需批量开单操作,请切换开单模式!");
                return;
            }

            if (TableParam == null)
                return;
            // ClearCustSalesman below needs TableParam, which is why a null TableParam ends the
            // handler first.
            TableParam.Title = "批量开台";
            //清除开单界面的会员信息
            ClearCustSalesman();
            FrmTableBillingP frm = new FrmTableBillingP(TableParam);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            // Only a Yes from the batch dialog continues; the table view is refreshed before
            // asking whether to batch order, so a No still leaves it refreshed.
            if (frm.DialogResult == DialogResult.Yes)
            {
                RefreshTable();

                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否批量点单?")) == DialogResult.No)
                    return;

                if (TableParam != null && TableParam.apiStoreTable != null)
                {
                    // The old TableParam's table data is dropped before the dialog's returned
                    // parameter replaces it.
                    TableParam.apiStoreTable = null;
                }
                TableParam = frm.ReturnTableParam;
                areaTableList = frm.ReturnAreaTableBillingPList;
                // The chosen area tables are attached to the new TableParam, and isPBilling marks
                // it as a batch order.
                TableParam.areaTableList = areaTableList;
                TableParam.isPBilling = true;

                // Batch ordering hides the clock buttons and the table action buttons, shows the
                // gift button, and clears the cart and grid before PlayOrder starts ordering.
                this.btnStartClock.Visible = false;
                this.btnEndClock.Visible = false;
                this.btnResetClock.Visible = false;
                btnZengsong.Visible = true;

                ShopSalesDetailList = null;
                this.dgvTableDetailInfo.DataSource = null;
                this.dgvTableDetailInfo.Refresh();
                this.BtnOrder.Visible = false;
                this.BtnBillingP.Visible = false;
                this.BtnHzTable.Visible = false;
                this.BtnMerger.Visible = false;
                this.BtnClearTable.Visible = false;

                PlayOrder();

            }
        }

        /// <summary>
        /// 清除开单界面的会员和导购员
        /// </summary>
        private void ClearCustSalesman()
        {
            // Clears the customer and the first salesman on the form and on TableParam; TableParam
            // must not be null because it is dereferenced directly.
            SelectedCustomer = null;
            TableParam.SelectedCustomer = null;

            TableParam.salesmanId1 = string.Empty;
            TableParam.salesmanCode1 = string.Empty;
            TableParam.salesmanName1 = string.Empty;
            TableParam.SalesDeductRate = 0M;

            // The matching fields of the pre-sale header are cleared only when table data and its
            // header exist; the deduction rate becomes 0.
            if (TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
            {
                TableParam.apiStoreTable.preSaleshDto.custId = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custCode = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custName = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custPhone = string.Empty;

                TableParam.apiStoreTable.preSaleshDto.salesmanId1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesmanName1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesDeductRate = 0M;

                TableParam.apiStoreTable.preSaleshDto.custId = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custCode = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custName = string.Empty;
            }
        }

        private void BtnYuyueClick(object sender, EventArgs e)
        {
            // Only the highlight and the panel state change here.
            CommonSales.SetMsBtnStyle(tableLeft, BtnYuyue);
            SetPanelBeginToEnd(false, true);
        }

        private void BtnHandoverClick(object sender, EventArgs e)
        {
            CommonSales.SetMsBtnStyle(tableLeft, BtnHandover);
            SetPanelBeginToEnd(false, true);

            #region 【交班】处理
            // In order mode a cart with items blocks the handover.
            if (JsMode == "BtnPos" && ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                this.txtKeyWord.Focus();
                return;
            }

            // With handover turned off in settings a message is shown and nothing else happens.
            if (!SysConfig.GetInstance().NeedHandover)
            {
                DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                return;
            }

            HiddenFrmKeyword();
            var isLeave = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                // The staff code 1001 goes straight to the handover window, skipping the
                // blind-amount prompt.
                if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
                {
                    using (FrmHandOver frm = new FrmHandOver())
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            // A Yes from the handover window marks the screen as left and closes
                            // this form.
                            isLeave = true;
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Blind handover: the staff enters the cash amount on a keypad before the
                    // handover is done.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string inputString = "请输入盲交金额";

                        string test = "生活服务版:交班按钮触发盲交";
                        DrasaRia.TLog.Log.SaveLogByBusiness(test);

                        using (FrmHandKeyBoard frm = new FrmHandKeyBoard(inputString))
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowInTaskbar = false;
                            frm.ShowDialog();

                            if (frm.DialogResult == DialogResult.Yes)
                            {
                                decimal retValue = frm.ReturnValue;

                                // The entered amount is stored in SysConfig.inputAmt for the
                                // handover window to use.
                                SysConfig.GetInstance().inputAmt = retValue;

                                // 调用交班按钮
                                FrmHandOver fh = new FrmHandOver();
                                // The handover window's exit-button handler is invoked directly,
                                // without showing the window, then the window is closed.
                                fh.btnExisSys_Click(null, null);
                                fh.Hide();
                                fh.Close();

                                // 退出程序
                                isLeave = true;
                                this.Close();

                            }
                            else if (frm.DialogResult == DialogResult.OK)
                            {
                                //esc,退出程序
                                isLeave = true;
                                this.Close();
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without blind handover the normal handover window is shown, and only Yes
                        // closes this form.
                        using (FrmHandOver frm = new FrmHandOver())
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.Yes)
                            {
                                isLeave = true;
                                this.Close();
                            }
                        }
                    }
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("清除开业数据后不能进行交班，请重新登录系统！\r\n确认是否重新登录？") == DialogResult.Yes)
                {
                    isLeave = true;
                    this.Close();
                }
            }
            // The highlight goes back to the button of the current mode, since the handover button
            // was highlighted at the start.
            if (JsMode == "BtnBill")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            }
            else
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            }
            #endregion

            SetPanelBeginToEnd(false, true);
            this.txtKeyWord.Focus();

            // The electronic scale port is closed only when the screen is left.
            if (isLeave)
            {
                CommonSales.CloseElecPort();
            }
        }

        private void BtnOtherClick(object sender, EventArgs e)
        {
            // Opens the other-functions window modally with the keyboard form and this form, then
            // restores the mode highlight once it closes.
            CommonSales.SetMsBtnStyle(tableLeft, BtnOther);
            SetPanelBeginToEnd(false, true);

            HiddenFrmKeyword();
            Form frm = new FrmOtherFunNew(frmKeyborad, this);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.Activate();
            frm.ShowDialog();

            if (JsMode == "BtnBill")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            }
            else
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            }
            this.txtKeyWord.Focus();
        }

        /// <summary>
        /// 新增区域
        /// </summary>
        private void BtnAreaAddClick(object sender, EventArgs e)
        {
            try
            {
                // A Yes from the add-area window reloads the area and table display; exceptions
                // are only logged, with no message to the user.
                Form frm = new FrmAreaAdd("新增区域");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {
                    LoadAreaTableInfo();
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 是否打印小票
        /// </summary>
        private void PicPrintClick(object sender, EventArgs e)
        {
            SetPicPrint(false);
        }

        /// <summary>
        /// 皮肤风格
        /// </summary>
        private void PicMsPifuClick(object sender, EventArgs e)
        {
            CommonSales.ChangeThemeStyle(this);
        }

        /// <summary>
        /// 窗口最小化
        /// </summary>
        private void PicMinClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
