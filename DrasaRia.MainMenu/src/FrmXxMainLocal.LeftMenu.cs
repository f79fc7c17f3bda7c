/*
 * Runs the top strip and the left-hand buttons of the sales screen. It is one part of
 * FrmXxMainLocal and shares that form's fields. The JsMode string picks the path. In "BtnBill"
 * mode with no active bill order, the top strip pages through store areas, and a click filters
 * RightTableList into SelectTableList for BindRightTable. In every other case it pages through
 * categories, and a click filters RightItemList for BindRightItem. The paging buttons rebind a
 * page and then call the parameterless FirstAreaClick, which selects the first item so the right
 * pane follows the new page. Left buttons switch modes and open dialogs; the close icon applies
 * the handover rules first.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.ResultModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManageUI;
using System.Resources;
using DrasaRia.Report;
using DrasaRia.MainMenu;
using Newtonsoft.Json;
using Aliyun.OSS;
using System.Net.Http;
using System.Net.Http.Headers;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 生活服务销售主界面
    /// </summary>
    public partial class FrmXxMainLocal : BaseForm
    {

        #region 顶部分类信息

        /// <summary>
        /// 顶部菜单菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // With no area list loaded the strip keeps whatever controls it already holds, because
            // the Clear below is never reached.
            if (RightAreaList == null)
                return;
            #region 一级分类       
            //显示数据范围
            var pageList = RightAreaList.FindAll(p => p.lineNo >= (nPageIndex - 1) * nAreaPageSize + 1 && p.lineNo <= nPageIndex * nAreaPageSize);
            //判断是否有上下翻页
            bool b = RightAreaList.Count > 6;
            BtnFirstAreaLeft.Visible = b;
            BtnFirstAreaRight.Visible = b;
            // Columns 2 and 3 of tableFirstArea hold the arrow buttons. Setting them to zero width
            // lets the menu cells take the space when no paging is needed.
            if (!b)
            {
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0F);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0F);
            }
            else
            {
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 50F);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 50F);
            }
            // Old items are removed before the page is rebuilt, so items from two pages never
            // appear together.
            tableFirstTopMenu.Controls.Clear();
            for (int i = 0; pageList != null && i < pageList.Count; i++)
            {
                var row = pageList[i];

                // These fields are overwritten on every pass, so after the loop TableParam holds
                // the last area on the page.
                TableParam.AreaId = row.id;
                TableParam.AreaCode = row.areaCode;
                TableParam.AreaName = row.areaName;

                // Each area becomes a selectable item. Its Name carries the area id and its Tag
                // the full area name, and FirstAreaClick reads both back.
                var item = new UCHorizontalItem();
                item.SelectedColor = System.Drawing.Color.FromArgb(223, 110, 65);
                item.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                item.DataSource = new KeyValuePair<string, string>(row.areaCode, row.areaName);
                // A new handler is attached to each new item. Because the strip is cleared first,
                // no item ends up with two handlers.
                item.SelectedItem += new EventHandler(FirstAreaClick);
                item.Name = row.id;
                item.Tag = row.areaName;
                item.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                item.Dock = DockStyle.Fill;
                tableFirstTopMenu.Controls.Add(item);
            }
            #endregion
        }
        /// <summary>
        /// Handles a click on a strip item. It moves the highlight from the previous item to this
        /// one and shows the full name for long labels. It then filters either the tables or the
        /// menu items by the clicked id and rebinds the right pane at page 1.
        /// </summary>
        private void FirstAreaClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // The previous item may already be disposed, since BindTopMenu clears and rebuilds the
            // strip. Deselecting a disposed control is skipped.
            if (FristSelectAreaItem != null && !FristSelectAreaItem.IsDisposed)
                FristSelectAreaItem.SetSelect(false);
            FristSelectAreaItem = sender as UCHorizontalItem;
            FristSelectAreaItem.SetSelect(true);
            // An empty id comes from the synthetic "所有区域" entry, and the filters below treat empty
            // as "no filter".
            var Id = FristSelectAreaItem.Name;
            // Names longer than five characters also appear in lblAreaTooltip in full, because the
            // strip item may not have room to show them.
            if (FristSelectAreaItem != null && FristSelectAreaItem.Tag != null && FristSelectAreaItem.Tag.ToString().Length > 5)
            {
                lblAreaTooltip.Visible = true;
                lblAreaTooltip.Text = FristSelectAreaItem.Tag.ToString();
            }
            else
            {
                lblAreaTooltip.Visible = false;
                lblAreaTooltip.Text = string.Empty;
            }

            // Area and table filtering applies only in table-billing mode without a bill order;
            // every other state filters menu items by category.
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                #region 查出所有区域下桌台信息                    
                // Selecting a new area always restarts the table pager at page 1.
                nRightPageIndex = 1;
                if (RightTableList != null && RightTableList.Count > 0)
                {
                    #region 根据区域过滤数据                       
                    if (!string.IsNullOrEmpty(Id))
                    {
                        // Keeps only tables whose areaId matches the clicked item. With an empty
                        // id every table is kept.
                        SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                    }
                    else
                    {
                        SelectTableList = RightTableList;
                    }
                    #endregion

                    #region 编号桌台的编号                    
                    if (SelectTableList != null && SelectTableList.Count > 0)
                    {
                        int nSeq = 1;
                        // Renumbers the filtered tables 1, 2, 3 and so on. BindRightTable pages by
                        // lineNo, so the numbers must be continuous within the current filter.
                        SelectTableList.ToList().ForEach(p =>
                        {
                            p.lineNo = nSeq++;
                        });
                        SelectTableList.OrderBy(p => p.lineNo);
                    }
                    #endregion
                    //计算总页码
                    nRightTTLPage = (int)Math.Ceiling(SelectTableList.Count * 1.0 / nRightPageSize);
                    // The filtered list is also kept as the base that keyword search narrows.
                    SearchSelectTableList = SelectTableList;
                    this.BindRightTable(1);
                    txtKeyWord.Focus();
                }
                else
                {
                    //计算总页码
                    nRightTTLPage = 0;
                }
                #endregion
            }
            else
            {
                #region 查出所有菜品用于搜索使用                    
                // The item pager resets to page 1 whenever a category is chosen.
                nRightItemPageIndex = 1;
                if (RightItemList != null && RightItemList.Count > 0)
                {

                    #region 根据分类过滤数据  如果分类是父级 则把子集的菜单也一起查出来                        
                    if (!string.IsNullOrEmpty(Id))
                    {
                        // Matches either the item's own category or its parent id. Choosing a
                        // parent category therefore also brings in the items of its child
                        // categories.
                        SelectCateItemList = RightItemList.Where(p => p.CategoryId == Id || p.Pid == Id).ToList();
                    }
                    else
                    {
                        SelectCateItemList = RightItemList;
                    }
                    #endregion

                    #region 编号菜单的编号 列表生成列号                    
                    if (SelectCateItemList != null && SelectCateItemList.Count > 0)
                    {
                        int nSeq = 1;
                        // Gives the filtered items continuous LineNo values starting at 1. The
                        // item pages are cut by these numbers.
                        SelectCateItemList.ToList().ForEach(p =>
                        {
                            p.LineNo = nSeq++;
                        });
                        SelectCateItemList.OrderBy(p => p.LineNo);
                    }
                    #endregion
                    // Keeps the unsearched category result, so the list can be restored after a
                    // keyword search narrows SelectCateItemList.
                    FirstSelectCateItemList = SelectCateItemList;
                    // For example, 25 items at 12 per page gives 3 pages.
                    nRightItemTTLPage = (int)Math.Ceiling(SelectCateItemList.Count * 1.0 / nRightItemPageSize);
                    this.BindRightItem(1);
                    txtKeyWord.Focus();
                }
                else
                {
                    // With no items the page count is zero and the right pane is not rebound.
                    nRightItemTTLPage = 0;
                }
                #endregion
            }
        }
        /// <summary>
        /// Simulates a click on the first item currently in the strip. The paging buttons and
        /// BtnPosClick call it after rebinding so the right pane shows data for the new page. It
        /// does nothing when the strip is empty.
        /// </summary>
        private void FirstAreaClick()
        {
            if (tableFirstTopMenu.Controls != null && tableFirstTopMenu.Controls.Count > 0)
            {
                var item = tableFirstTopMenu.Controls[0] as UCHorizontalItem;
                var curItem = item;
                if (item != null && curItem != null)
                    FirstAreaClick(curItem, null);
            }
        }

        /// <summary>
        /// 区域
        /// </summary>
        /// <returns></returns>
        private List<StoreArea> GetAreaList()
        {
            // Loads at most 1000 areas from page 1. A synthetic "所有区域" entry with an empty id is
            // then added, and that empty id means no area filter.
            List<StoreArea> list = StoreAreaBLL.GetInstance().GetList(null, 1000, 1);
            StoreArea item = new StoreArea();
            item.areaName = "所有区域";
            item.id = "";
            list.Add(item);
            if (list != null && list.Count > 0)
            {
                // The synthetic entry is numbered 1 so that it sorts first.
                foreach (var tempItem in list)
                {
                    if (tempItem.areaName == "所有区域")
                    {
                        tempItem.lineNo = 1;
                        break;
                    }
                }
                // Real areas are numbered 2, 3, 4 and so on in the order returned. The final sort
                // therefore puts "所有区域" first and the rest after it.
                var orderList = list.Where(p => p.areaName != "所有区域").ToList();
                //行号
                for (int i = 0; i < orderList.Count; i++)
                {
                    orderList[i].lineNo = i + 2;
                }

                list = list.OrderBy(p => p.lineNo).ToList();
            }
            return list;
        }
        /// <summary>
        /// 获取区域桌台数据
        /// </summary>
        /// <returns></returns>
        private List<StoreTable> GetTableList(string strStatus)
        {
            // Loads at most 1000 tables. Each one is enriched with its current status and open
            // pre-sale from TableExtBLL, and its running amount is summed from the pre-sale detail
            // lines.
            List<StoreTable> list = StoreTabelBLL.GetInstance().GetList(null, 1000, 1);
            if (list != null && list.Count > 0)
            {
                int i = 1;
                foreach (var item in list)
                {
                    // Only the first extension record is used. Tables without one keep their
                    // stored status and pre-sale fields.
                    var li = TableExtBLL.GetInstance().GetTableListById(item.id);
                    if (li != null && li.Count > 0)
                    {
                        var ti = li[0];
                        item.status = ti.tableStatus;
                        item.PreSalesId = ti.storeSysCode;
                        // A missing personNum stays null instead of becoming zero.
                        item.realPersonNum = ti.personNum == null ? null : (decimal)ti.personNum;
                        item.POSId = ti.printTime;


                    }
                    // Single quotes are doubled so the id is a valid SQL string literal. A null
                    // PreSalesId becomes an empty string, which matches no pre-sale.
                    string itemWhere = string.Format(" and Id='{0}'", (item.PreSalesId ?? string.Empty).Replace("'", "''"));
                    // Looks up the pre-sale header; only the first match is used to fetch detail
                    // lines.
                    var pres = PreSalesHBLL.GetInstance().GetList(itemWhere, 9999, 1);
                    if (pres != null && pres.Count > 0)
                    {
                        itemWhere = string.Format(" where SalesId='{0}'", (pres[0].id ?? string.Empty).Replace("'", "''"));
                        pres[0].posPreSalesdetailList = PreSalesDetailBLL.GetInstance().GetList(itemWhere, 9999, 1);
                        decimal _realAmount = 0;
                        foreach (var detailItem in pres[0].posPreSalesdetailList)
                        {
                            // Adds up salesAmt over all detail lines, counting a null amount as 0.
                            // Lines of 12.5, null and 7.5 give 20.
                            _realAmount = _realAmount + (detailItem.salesAmt == null ? 0 : Convert.ToDecimal(detailItem.salesAmt));
                        }
                        item.realSalesAmt = _realAmount;
                    }
                    // Numbers tables in fetch order; this number drives the descending sort below.
                    item.lineNo = i++;
                }

                // Sorting descending by the just-assigned sequence reverses the fetch order, so
                // the last table loaded comes first.
                list = list.OrderByDescending(p => p.lineNo).ToList();

            }
            return list;
        }
        /// <summary>
        /// Moves forward one page in the strip. Table-billing mode pages areas and every other mode
        /// pages categories. After rebinding, the first item is auto-selected.
        /// </summary>
        private void BtnFirstAreaRightClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                // Stops at the last page, so clicking on the final page does nothing.
                if (nAreaPageIndex < nAreaTTLPage && nAreaPageIndex + 1 <= nAreaTTLPage)
                {
                    nAreaPageIndex++;
                    BindTopMenu(nAreaPageIndex);
                    this.FirstAreaClick();
                }
            }
            else
            {
                if (nCatePageIndex < nCateTTLPage && nCatePageIndex + 1 <= nCateTTLPage)
                {
                    nCatePageIndex++;
                    BindCateMenu(nCatePageIndex);
                    this.FirstAreaClick();
                }
            }
            txtKeyWord.Focus();
        }
        /// <summary>
        /// Moves back one page in the strip, using the same mode split as BtnFirstAreaRightClick,
        /// and stops at page 1.
        /// </summary>
        private void BtnFirstAreaLeftClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                if (nAreaPageIndex > 1 && nAreaPageIndex - 1 >= 1)
                {
                    nAreaPageIndex--;
                    BindTopMenu(nAreaPageIndex);
                    this.FirstAreaClick();
                }
            }
            else
            {
                if (nCatePageIndex > 1 && nCatePageIndex - 1 >= 1)
                {
                    nCatePageIndex--;
                    BindCateMenu(nCatePageIndex);
                    this.FirstAreaClick();
                }
            }
            txtKeyWord.Focus();
        }
        #endregion

        #region 左侧菜单按钮

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBackClick(object sender, EventArgs e)
        {
            // Highlights Back among the left buttons, then opens BackControl as a popup anchored
            // to the button.
            CommonSales.SetMsBtnStyle(tableLeft, BtnBack);

            // The popup gets the current StaffCode, and its RefreshCloudAccount event is routed to
            // VerLocation on this form.
            BackControl _BackControl = new BackControl(StaffCode, "2");
            _BackControl.RefreshCloudAccount -= RefreshCloudAccount;
            _BackControl.RefreshCloudAccount += RefreshCloudAccount;
            // FrmUCAnchor places the control at a fixed offset from BtnBack; the popup is shown
            // owned by this form.
            FrmUcAnchor = new FrmUCAnchor(BtnBack, _BackControl, new Point(76, -59), true);//76,-59
            FrmUcAnchor.Show(this.FindForm());
        }

        /// <summary>
        /// Reacts to the BackControl event by re-running VerLocation.
        /// </summary>
        private void RefreshCloudAccount(object sender, EventArgs e)
        {
            this.VerLocation();
        }

        /// <summary>
        /// 开单、点单按钮一起执行 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPosClick(object sender, EventArgs e)
        {
            // Already in direct-sale mode, so only the button highlight is refreshed and the
            // current cart is kept.
            if (JsMode == "BtnPos")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                return;
            }
            // Mode is not "BtnPos" here. This branch runs when the table detail grid has rows or a
            // bill order is active, and it clears the customer, the grid and the cart before
            // switching mode.
            if ((JsMode != "BtnPos" && dgvTableDetailInfo.Rows.Count > 0) || (JsMode != "BtnPos" && IsBillOrder))
            {
                IsBillOrder = false; SelectedCustomer = null;
                SelectedCustomer = null; SysConfig.GetInstance().CurCustMaster = null;
                UcCustomer.SetCustData(SelectedCustomer);
                TableParam.SelectedCustomer = null;
                dgvTableDetailInfo.DataSource = null; dgvTableDetailInfo.Refresh();
                if (ShopSalesDetailList != null)
                    ShopSalesDetailList.Clear();

                // JsMode changes before RefreshShopCart, so the cart refresh already sees
                // direct-sale mode.
                JsMode = "BtnPos";
                // Drops any pre-sale detail lines carried over from a table, so they do not
                // reappear in the direct-sale cart.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null
                    && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)

                    TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList = null;

                RefreshShopCart();
            }
            else
            {
                // With no table state to discard, only the customer selection and the grid are
                // reset; JsMode is left for SetPosBill to handle.
                SelectedCustomer = null;
                SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                UcCustomer.SetCustData(SelectedCustomer);
                TableParam.SelectedCustomer = null;
                dgvTableDetailInfo.DataSource = null; dgvTableDetailInfo.Refresh();
                if (ShopSalesDetailList != null)
                    ShopSalesDetailList.Clear();
            }

            SetPosBill("BtnPos");
            // A fresh, empty cart list replaces the one cleared above.
            ShopSalesDetailList = new List<SalesDetailMaster>();
            CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            SetPanelBeginToEnd(false, true);

            #region 绑定分类明细数据
            // Categories are loaded only once; later switches reuse RightCateList.
            if (RightCateList == null || RightCateList.Count <= 0)
            {
                LoadItemCateList();
            }
            //绑定顶部的分类菜单
            nCatePageIndex = 1;
            // The category strip restarts at page 1, and its first category is selected so the
            // item pane is filled.
            this.BindCateMenu(1);
            this.FirstAreaClick();

            this.BindRightItem(1);
            #endregion

            // Resets the pay button to the currency symbol followed by zero. The decimal
            // constructed here has scale 2, so it formats as 0.00.
            BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", new decimal(0, 0, 0, false, 2).ToString("N2"));
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 批量开单 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBillingPClick(object sender, EventArgs e)
        {
            // Batch opening works on tables, so it is refused in direct-sale mode.
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需批量开单操作,请切换开单模式!");
                return;
            }
            // ClearCustSalesman dereferences TableParam, so without it nothing can proceed.
            if (TableParam == null) return;
            TableParam.Title = "批量开台";
            ClearCustSalesman();
            FrmTableBillingP from = new FrmTableBillingP(TableParam);
            from.StartPosition = FormStartPosition.CenterScreen;
            from.ShowDialog();
            // Only a Yes result from the dialog means tables were opened. Any other result leaves
            // the screen as it was.
            if (from.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // The table list is refreshed before the question, so newly opened tables show
                // even if the user declines batch ordering.
                this.RefreshTable();
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否批量点单?"), "提示", null) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                };

                if (TableParam != null)
                {
                    if (TableParam.apiStoreTable != null)
                    {
                        TableParam.apiStoreTable = null;
                    }
                }
                #region “批量开单”
                // From here on the screen works on the dialog's returned parameters and its list
                // of opened area tables. isPBilling marks the order as a batch order.
                TableParam = from.ReturnTableParam;
                areaTableList = from.ReturnAreaTableBillingPList;
                TableParam.areaTableList = areaTableList;
                TableParam.isPBilling = true;
                // The clock buttons and the single-table actions are hidden while a batch order is
                // in progress; the gift button is shown.
                btnStartClock.Visible = false;
                btnEndClock.Visible = false;
                btnResetClock.Visible = false;
                btnZengsong.Visible = true;
                
                // The cart is set to null instead of a new list, and the detail grid is emptied to
                // match.
                ShopSalesDetailList = null;
                this.dgvTableDetailInfo.DataSource = null;
                this.dgvTableDetailInfo.Refresh();
                BtnOrder.Visible = false;
                BtnBillingP.Visible = false;
                BtnHzTable.Visible = false;
                BtnMerger.Visible = false;
                BtnClearTable.Visible = false;
                //语音播报
                this.PlayOrder();
                #endregion
            }
        }

        /// <summary>
        /// 清除客户售货员
        /// </summary>
        private void ClearCustSalesman()
        {
            this.SelectedCustomer = null;
            TableParam.SelectedCustomer = null;
            TableParam.salesmanId1 = string.Empty;
            TableParam.salesmanCode1 = string.Empty;
            TableParam.salesmanName1 = string.Empty;
            TableParam.SalesDeductRate = 0;
            if (TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
            {
                TableParam.apiStoreTable.preSaleshDto.custId = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custCode = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custName = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custPhone = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesmanId1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesmanName1 = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.salesDeductRate = 0;

                TableParam.apiStoreTable.preSaleshDto.custId = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custCode = string.Empty;
                TableParam.apiStoreTable.preSaleshDto.custName = string.Empty;
            }
        }

        /// <summary>
        /// 预约
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnYuyueClick(object sender, EventArgs e)
        {
            // Only highlights the button and resets the panel; no booking view is opened here.
            CommonSales.SetMsBtnStyle(tableLeft, BtnYuyue);
            SetPanelBeginToEnd(false, true);
        }

        /// <summary>
        /// 交班
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHandoverClick(object sender, EventArgs e)
        {
            // Handles the handover button. It refuses while a direct sale has items in the cart or
            // when handover is switched off. Otherwise it runs the handover flow for the logged-in
            // staff, and afterwards restores the button highlight for the current mode.
            CommonSales.SetMsBtnStyle(tableLeft, BtnHandover);
            SetPanelBeginToEnd(false, true);
            // An unfinished direct sale blocks handover, so items already in the cart are not
            // lost.
            if(JsMode == "BtnPos" && ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.","交班");
                txtKeyWord.Focus();
                return;
            }
            //判断交班按钮是否开启交班功能
            if (!SysConfig.GetInstance().NeedHandover)
            {
                DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                return;
            }
            HiddenFrmKeyword();
            // Set true whenever the form is being left; it decides at the end whether the scale
            // port is closed.
            var isLeave = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                //根据登录员工进行自由交班或强制交班 
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    using (FrmHandOver fHandOver = new FrmHandOver())
                    {
                        fHandOver.StartPosition = FormStartPosition.CenterParent;
                        fHandOver.ShowDialog();
                        isLeave = fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes;
                        if (fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            this.Close();
                    }
                }
                else
                {
                    // Blind handover asks only for a cash amount, without showing the expected
                    // totals.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string blindHandOverTitle = "请输入盲交金额";
                        Log.SaveLogByBusiness("生活服务版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frmKey = new FrmHandKeyBoard(blindHandOverTitle))
                        {
                            frmKey.StartPosition = FormStartPosition.CenterParent;
                            frmKey.ShowInTaskbar = false;
                            frmKey.ShowDialog();
                            // Yes means an amount was entered. It is stored in SysConfig.inputAmt,
                            // and the handover exit routine of FrmHandOver is run without showing
                            // that form.
                            if (frmKey.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                decimal moneyInput = frmKey.ReturnValue;
                                SysConfig.GetInstance().inputAmt = moneyInput;
                                FrmHandOver fHandOver = new FrmHandOver();
                                fHandOver.btnExisSys_Click(null, null);
                                fHandOver.Hide();
                                fHandOver.Close();

                                isLeave = true;
                                this.Close();
                            }
                            else if (frmKey.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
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
                        using (FrmHandOver fHandOver = new FrmHandOver())
                        {
                            fHandOver.StartPosition = FormStartPosition.CenterParent;
                            fHandOver.ShowDialog();
                            // Only a confirmed handover (Yes) leaves the screen; cancelling keeps
                            // the sales screen open.
                            isLeave = fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes;
                            if (fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes)                            
                                this.Close();
                        }
                    }
                }

            }
            else
            {
                //清除营业数据后不能交班，退出重新登录
                if (DrasaRiaMessageBox.ShowConfirmMsg("清除开业数据后不能进行交班，请重新登录系统！\r\n确认是否重新登录？", "提示") == DialogResult.Yes)
                {
                    isLeave = true;
                    this.Close();
                }
            }

            // The handover button was highlighted at the start, so the highlight is moved back to
            // the button of the current mode.
            if (JsMode == "BtnBill")
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            else
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);

            SetPanelBeginToEnd(false, true);
            txtKeyWord.Focus(); 
            // The scale port is closed only when the screen is left.
            if (isLeave)
            {
                // The scale port stays open while the user remains on this screen.
                CommonSales.CloseElecPort();
            }
        }
        /// <summary>
        /// 报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOtherClick(object sender, EventArgs e)
        {
            // Opens the other-functions dialog modally. It gets the shared on-screen keyboard and
            // this form, and the button highlight is restored when it closes.
            CommonSales.SetMsBtnStyle(tableLeft, BtnOther);
            SetPanelBeginToEnd(false, true);

            HiddenFrmKeyword();
            // The dialog receives this form as well as the keyboard.
            Form FrmReport = new FrmOtherFunNew(frmKeyborad, this);
            FrmReport.StartPosition = FormStartPosition.CenterScreen;
            FrmReport.ShowInTaskbar = false;
            FrmReport.Activate();
            FrmReport.ShowDialog();
            // Restores the highlight to the mode button, since the report button was highlighted
            // only while the dialog was open.
            if (JsMode == "BtnBill")
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            else
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);

            txtKeyWord.Focus();
        }

        #endregion
       
        #region 添加分类操作
        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAreaAddClick(object sender, EventArgs e)
        {
            // Opens the add-area dialog. A Yes result reloads the areas and tables so the new area
            // appears in the strip. Any exception is logged by its message only and otherwise
            // ignored.
            try
            {
                Form FrmAreaAdd = new FrmAreaAdd("新增区域");
                FrmAreaAdd.StartPosition = FormStartPosition.CenterScreen;
                FrmAreaAdd.ShowDialog();
                if (FrmAreaAdd.DialogResult == DialogResult.Yes)
                    this.LoadAreaTableInfo();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 大图打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicPrintClick(object sender, EventArgs e)
        {
            // Passes false to SetPicPrint, whose code belongs to another part of this form.
            SetPicPrint(false);
        }
        /// <summary>
        /// 皮肤更换 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicMsPifuClick(object sender, EventArgs e)
        {
            // The theme change is applied to this whole form.
            CommonSales.ChangeThemeStyle(this);
        }

        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicMinClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicCloseClick(object sender, EventArgs e)
        {
            // Same guard as the handover button: an unfinished direct sale blocks leaving.
            if (JsMode == "BtnPos" && ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {

                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                txtKeyWord.Focus();
                return;
            }
            // Set true whenever the handover or the confirmation succeeds; only then is the form
            // closed and the scale port released.
            bool IsQuit = false;
            // When handover is on, quitting goes through the same handover choices as
            // BtnHandoverClick, keyed on the staff code and the blind-handover flag.
            if (SysConfig.GetInstance().NeedHandover)
            {
                //根据登录员工进行自由交班或强制交班 
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    // Staff code "1001" gets the full handover dialog; Yes quits.
                    using (FrmHandOver fHandOver = new FrmHandOver())
                    {
                        fHandOver.StartPosition = FormStartPosition.CenterParent;
                        fHandOver.ShowDialog();
                        if (fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes) { IsQuit = true; this.Close(); }
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {

                        string blindHandOverTitle = "请输入盲交金额";
                        Log.SaveLogByBusiness("生活服务版:退出系统按钮触发盲交");
                        using (FrmHandKeyBoard frmKey = new FrmHandKeyBoard(blindHandOverTitle))
                        {
                            frmKey.StartPosition = FormStartPosition.CenterParent;
                            frmKey.ShowInTaskbar = false;
                            frmKey.ShowDialog();
                            // Yes stores the entered blind amount and runs the handover exit
                            // routine before the form closes.
                            if (frmKey.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                decimal moneyInput = frmKey.ReturnValue;
                                SysConfig.GetInstance().inputAmt = moneyInput;
                                FrmHandOver fHandOver = new FrmHandOver();
                                fHandOver.btnExisSys_Click(null, null);
                                fHandOver.Hide();
                                fHandOver.Close();

                                IsQuit = true;
                                this.Close();
                            }
                            else if (frmKey.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                IsQuit = true;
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
                        // The ordinary handover dialog only sets IsQuit here; the form is closed
                        // by the shared step at the end.
                        using (FrmHandOver fHandOver = new FrmHandOver())
                        {
                            fHandOver.StartPosition = FormStartPosition.CenterScreen;
                            fHandOver.ShowDialog();
                            if (fHandOver.DialogResult == System.Windows.Forms.DialogResult.Yes) IsQuit = true;
                        }
                    }
                }

            }
            else
            {
                // With handover switched off, a plain Yes/No confirmation decides whether to quit.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示") == DialogResult.Yes)
                {
                    IsQuit = true;
                }
            }
            if (IsQuit)
            {
                // Close runs before the scale port is released, so the port stays open if the user
                // stays on the form.
                this.Close();
                // The scale port is closed only when the screen is left.
                CommonSales.CloseElecPort();
            }
        }

    }    
}
