/*
 * Runs several handlers of the main sales form: changing the price and quantity of the selected
 * sales line, choosing a line or its salesperson from the detail grid, locking the screen,
 * switching to item or bill mode, and loading and paging the category and item panels. JsMode
 * decides where sales lines live: lstTableSalesDetail in table and bill modes, or
 * ShopSalesDetailList in "BtnPos" mode. dgvTableDetailInfo_CellClick sets selectSalesDetail, which
 * BtnChangePrice_BtnClick and the salesperson update then read. LoadItemCateList builds
 * RightCateList with a sequential LineNo and a page count for BindCateMenu. LoadItemList fills
 * RightItemList, and BindRightItem pages SelectCateItemList onto fixed item controls.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Linq;
using DrasaRia.Device;
 
using DrasaRia.CommonTool;
using DrasaRia.API;
using DrasaRia.CustManageUI;
using System.Collections.Generic;
using DrasaRia.SysManage;
using DrasaRia.MainMenu;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// 改价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChangePrice_BtnClick(object sender, EventArgs e)
        {
            // Any exception in the checks, the dialog or the update is logged and shown as a
            // price-change failure, so the form stays usable.
            try
            {
                // When head-office linkage config has StoreDisc set, every price change is refused
                // before anything else is checked.
                if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                {
                    DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                    return;
                }
                // Closes the keyword popup and puts focus back on the keyword box before any
                // message box can appear.
                HiddenFrmKeyword();
                this.txtKeyWord.Focus();
                // Table-status checks apply only outside POS mode: status 5 is a settled bill and
                // 0 is a table not yet opened, as the messages say.
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus==5)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (TableParam != null && TableParam.TableStatus == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }
                // selectSalesDetail is set by dgvTableDetailInfo_CellClick, so nothing can be
                // changed until a grid row has been clicked.
                SalesDetailMaster sales = selectSalesDetail;
                if (sales == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请选中需要改价的商品!");
                    return;
                }
                // isStk is passed to the discount dialog and is true only for "S" items in table
                // or bill modes.
                bool isStk = false;
                if (JsMode != "BtnPos" && sales.ItemType == "S")
                {
                    isStk = true;
                }

                // The flag is read again from the item master instead of trusting the copy on the
                // line; any value other than "1" blocks the change.
                sales.IsEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(sales.ItemId);
                if (sales.IsEnjoyVIPPrice != "1")
                {
                    DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                    return;
                }
                // Electronic-barcode lines whose MeasureFlag is neither "Z" nor "S" return with no
                // message.
                if (sales.ElecBar && !sales.MeasureFlag.Equals("Z") && !sales.MeasureFlag.Equals("S"))
                {
                    return;
                }
                string errorMsg;
                // Shared sales rules may refuse the line for the price operation; the error is
                // shown only when one was returned.
                if (!CommonSales.CheckCurrentItem(out errorMsg, sales, "价格", BtnOperateType.act_price))
                {
                    if (!string.IsNullOrEmpty(errorMsg)) DrasaRiaMessageBox.ShowMsg(errorMsg);
                    return;
                }
                // Free goods that belong to a group return with no message.
                if (sales.FreeGoods && !string.IsNullOrEmpty(sales.GroupId)) return;

                // The staff member needs at least one "Price" authority entry; the list is also
                // passed to the dialog.
                List<DictionaryEntry> authorList = CommonSales.GetAuthority(StaffCode, "Price");
                if (authorList == null || authorList.Count <= 0)
                {
                    return;
                }
                string strRemark = "修改商品数量，单价-" + sales.ItemName;
                decimal tempPrice = 0.00M;
                // tempPrice is the line total shown in the dialog: the original amount for
                // electronic-barcode items when it is non-zero, otherwise price times quantity,
                // e.g. 12.50 × 2 = 25.00.
                if (sales.ElecBarItem && sales.OrgSalesAmt != 0)
                {
                    tempPrice = sales.OrgSalesAmt;
                }
                else
                {
                    tempPrice = sales.SalesPrice * sales.SalesQty;
                }
                // The old price, quantity and shop price must be captured here, because
                // UpdateCurrentSales changes the line and the log below reports before and after
                // values.
                decimal oldPrice = sales.SalesPrice;
                decimal oldQty = sales.SalesQty;
                decimal currQty = sales.SalesQty;
                decimal shopOldPrice = sales.ShopSalesPrice;
                // The dialog gets the remark, retail price, current price, line total, quantity,
                // the line itself, the authority list and isStk; everything it returns is read
                // only when it closes with OK.
                using (FrmDiscountDetail frmChangePrice = new FrmDiscountDetail(strRemark, sales.RetailPrice, sales.SalesPrice, tempPrice, sales.SalesQty, false, sales, authorList, isStk))
                {
                    frmChangePrice.StartPosition = FormStartPosition.CenterParent;
                    frmChangePrice.ShowInTaskbar = false;
                    frmChangePrice.ShowDialog();
                    if (frmChangePrice.DialogResult == DialogResult.OK)
                    {
                        decimal retailPrice = frmChangePrice.ReturnPrice;
                        decimal retailQty = frmChangePrice.ReturnQty;
                        string retailRemark = frmChangePrice.ReturnReMark;
                        string salesmanId = frmChangePrice.ReturnSalesmanId;
                        string salesmanCode = frmChangePrice.ReturnSalesmanCode;
                        string salesmanName = frmChangePrice.ReturnSalesmanName;
                        bool upPrice = frmChangePrice.ReturnUpdatePrice;
                        // In sales mode the new quantity may be checked against stock. In any
                        // other mode the quantity is negated before it is applied.
                        if (SalesMode)
                        {
                            // The stock check runs only when negative-stock sales are off, and
                            // only for stock items (IsStock 1) or type "G" items.
                            if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                            {
                                if (sales.IsStock == 1 || sales.ItemType.Equals("G"))
                                {
                                    decimal quantity = 0;
                                    if (JsMode != "BtnPos")
                                    {
                                        // Sums every cart line with the same item code, ignoring
                                        // case, so the check covers the whole cart, not just this
                                        // line.
                                        quantity = this.lstTableSalesDetail.FindAll(p => string.Compare(p.itemCode, sales.ItemCode, true) == 0).Sum(p => DataParse.GetDecimal(p.salesQty));
                                    }
                                    else
                                    {
                                        quantity = ShopSalesDetailList.FindAll(p => string.Compare(p.ItemCode, sales.ItemCode, true) == 0).Sum(p => DataParse.GetDecimal(p.SalesQty));
                                    }
                                    string canSaleMsg = "";
                                    // Replaces the old line quantity with the new one. Example:
                                    // lines of 3 and 2 with the 2 changed to 5 gives 5 + 5 − 2 =
                                    // 8, and 8 is checked.
                                    quantity += retailQty;
                                    quantity -= oldQty;
                                    // When CompareQty refuses the quantity, the line is left
                                    // unchanged and any message it returned is shown.
                                    if (!CommonSales.CompareQty(quantity, sales.ItemId, sales.ItemType, sales.ItemCode, sales.isSaleDicount, ref canSaleMsg))
                                    {
                                        if (!string.IsNullOrEmpty(canSaleMsg)) DrasaRiaMessageBox.ShowMsg(canSaleMsg); ;
                                        this.txtKeyWord.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            retailQty = -retailQty;
                        }

                        // The remark, salesperson and attributes are set on the line before
                        // UpdateCurrentSales, so the update works with them in place.
                        sales.Define1 = retailRemark;
                        sales.SalespersonId = salesmanId;
                        sales.SalespersonCode = salesmanCode;
                        sales.SalespersonName = salesmanName;
                        // 属性返回只重新刷新到明细的扩展 定义5 添加
                        sales.DynamicAttrList = frmChangePrice.ReturnDynamicAttrList;
                        // Define5 is rebuilt from the attribute list the dialog just returned.
                        sales.Define5 = CommonSales.GetSalesDynamicAttr(sales);
                        // Applies the new price and quantity, using the old values captured above.
                        UpdateCurrentSales(sales, oldPrice, oldQty, retailPrice, retailQty, upPrice);
                        // The log pairs the shop price captured before the update with the one
                        // after it, together with the quantity and line number.
                        DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", sales.ItemName, sales.ItemCode, shopOldPrice, sales.ShopSalesPrice, currQty, sales.SalesQty, sales.LineNo), null, BaseForm.strauthorizer);
                        // The shared authorizer is cleared after logging, so this change's
                        // authorizer is not carried into a later log entry.
                        BaseForm.strauthorizer = string.Empty;
                        this.txtKeyWord.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
                DrasaRiaMessageBox.ShowMsg("改价失败：" + ex.Message);
            }
        }
        /// <summary>
        /// Sets selectSalesDetail from the clicked row. A click in the salesperson column also
        /// opens the salesperson picker and writes the choice back.
        /// </summary>
        private void dgvTableDetailInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // In bill view with no bill order, the grid holds TableSalesDetailMaster rows. They
            // are copied into a new SalesDetailMaster, so edits to selectSalesDetail do not reach
            // the table list by themselves.
            if (this.JsMode == "BtnBill" && this.IsBillOrder == false)
            {
                List<TableSalesDetailMaster> source1 = this.dgvTableDetailInfo.DataSource as List<TableSalesDetailMaster>;
                // Row index −1 is the header row; clicking it leaves the selection unchanged.
                if (e.RowIndex != -1)
                {
                    int r = e.RowIndex;
                    var sales = source1[r];
                    this.selectSalesDetail = GetSalesDetailMaster(sales);

                }
            }
            else
            {
                List<SalesDetailMaster> source = this.dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;
                if (e.RowIndex != -1)
                {
                    int r = e.RowIndex;
                    var sales = source[r];
                    this.selectSalesDetail = sales;
                }
            }
            //业务员列点击后选中默认业务员 
           if (dgvTableDetailInfo.CurrentCell != null && dgvTableDetailInfo.CurrentCell.OwningColumn.Name.Equals("salespersonName"))
           {

               using (FrmSelectSalesman frmSelect = new FrmSelectSalesman())
               {
                   frmSelect.StartPosition = FormStartPosition.CenterParent;
                   frmSelect.ShowDialog();
                   if (frmSelect.DialogResult == DialogResult.OK)
                   {
                       string salespersonId = frmSelect.ReturnStaffId;
                       string salespersonName = frmSelect.ReturnStaffName;
                       string salespersonCode = frmSelect.ReturnStaffCode;
                       decimal salesDeductRate = frmSelect.ReturnSalesDeductRate;
                       // Id, code, name and deduct rate are set on the selected line first, then
                       // copied to the matching backing list by id.
                       this.selectSalesDetail.SalespersonId = salespersonId;
                       this.selectSalesDetail.SalespersonCode = salespersonCode;
                       this.selectSalesDetail.SalespersonName = salespersonName;
                       this.selectSalesDetail.SalesDeductRate = salesDeductRate;
                       // In bill view the choice must be copied into lstTableSalesDetail by id,
                       // because selectSalesDetail is only a copy there.
                       if (JsMode == "BtnBill" && this.IsBillOrder == false)
                       {
                           // When the shop detail list is empty, the bill view is reloaded and
                           // nothing is saved.
                           if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count <= 0)
                           {
                               BtnBillClick(null, null);
                               IsBillOrder = false;
                               return;
                           }
                           if (this.lstTableSalesDetail != null && this.lstTableSalesDetail.Count > 0)
                           {
                               foreach (TableSalesDetailMaster table in this.lstTableSalesDetail)
                               {
                                   if (table.id == selectSalesDetail.id)
                                   {
                                       table.salespersonId = this.selectSalesDetail.SalespersonId;
                                       table.salespersonCode = this.selectSalesDetail.SalespersonCode;
                                       table.salespersonName = this.selectSalesDetail.SalespersonName;
                                       table.salesDeductRate = this.selectSalesDetail.SalesDeductRate;
                                   }
                               }
                           }
                           // Saves the bill, reloads the bill view, shows the table buttons again
                           // and clears the table's isPBilling flag; returning here skips the
                           // shop-list copy below.
                           BtnBillSave();
                           BtnBillClick(null, null);
                           BtnOrder.Visible = true;
                           BtnBillingP.Visible = true;
                           BtnHzTable.Visible = true;
                           BtnMerger.Visible = true;
                           BtnClearTable.Visible = true;
                           TableParam.isPBilling = false;
                           return;
                       }
                       // In the other modes the same fields are copied onto every
                       // ShopSalesDetailList line with a matching id.
                       if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
                       {
                           foreach (SalesDetailMaster master in this.ShopSalesDetailList)
                           {
                               if (master.id == selectSalesDetail.id)
                               {
                                   master.SalespersonId = this.selectSalesDetail.SalespersonId;
                                   master.SalespersonCode = this.selectSalesDetail.SalespersonCode;
                                   master.SalespersonName = this.selectSalesDetail.SalespersonName;
                                   master.SalesDeductRate = this.selectSalesDetail.SalesDeductRate;
                               }
                           }
                       }
                   }
               }


           }
           
        }

        /// <summary>
        /// 餐饮账单流水转换本地账单流水
        /// </summary>
        /// <param name="selectTableItemDetail"></param>
        /// <returns></returns>
        private SalesDetailMaster GetSalesDetailMaster(TableSalesDetailMaster selectTableItemDetail)
        {
            // Null input gives null. Fields not copied here keep the defaults of a new
            // SalesDetailMaster.
            if (selectTableItemDetail != null)
            {
                SalesDetailMaster sales = new SalesDetailMaster();
                sales.id = selectTableItemDetail.id;
                sales.SalesNo = selectTableItemDetail.salesNo;
                sales.ItemName = selectTableItemDetail.itemName;
                sales.CreatedTime = selectTableItemDetail.createdTime;
                // Numeric fields go through DataParse, since the table-detail values are not
                // already decimals or ints.
                sales.RetailPrice = DataParse.GetDecimal(selectTableItemDetail.retailPrice);
                sales.VIPPrice = DataParse.GetDecimal(selectTableItemDetail.vipprice);
                sales.SalesPrice = DataParse.GetDecimal(selectTableItemDetail.salesPrice);
                sales.SalesQty = DataParse.GetDecimal(selectTableItemDetail.salesQty);
                sales.SalesAmt = DataParse.GetDecimal(selectTableItemDetail.salesAmt);
                sales.LineNo = DataParse.GetInt(selectTableItemDetail.lineNo);
                sales.ItemCode = selectTableItemDetail.itemCode;
                sales.ItemId = selectTableItemDetail.itemId;
                sales.ReturnQty = selectTableItemDetail.returnQty;
                sales.ItemType = selectTableItemDetail.itemType;
                sales.allReturnQty = selectTableItemDetail.allReturnQty;
                sales.CostPrice = DataParse.GetDecimal(selectTableItemDetail.costPrice);
                sales.CategoryId = selectTableItemDetail.categoryId;
                sales.CategoryName = selectTableItemDetail.categoryName;
                sales.BrandId = selectTableItemDetail.brandId;
                sales.BrandName = selectTableItemDetail.brandName;
                sales.VendorId = selectTableItemDetail.vendorId;
                sales.VendorName = selectTableItemDetail.vendorName;
                sales.UnitName = selectTableItemDetail.unitName;
                sales.SelfNum = selectTableItemDetail.selfNum;
                sales.Define1 = selectTableItemDetail.define1;
                sales.Define2 = selectTableItemDetail.define2;
                sales.Define3 = selectTableItemDetail.define3;
                sales.Define4 = selectTableItemDetail.define4;
                sales.Define5 = selectTableItemDetail.define5;
                sales.SalespersonId = selectTableItemDetail.salespersonId;
                sales.SalespersonCode = selectTableItemDetail.salespersonCode;
                sales.SalespersonName = selectTableItemDetail.salespersonName;
                sales.MeasureFlag = selectTableItemDetail.measureFlag;
                // HandoverId comes from the current configuration, not from the table line.
                sales.HandoverId = SysConfig.GetInstance().HandoverHId;
                sales.IsEnjoyVIPPrice = selectTableItemDetail.isEnjoyVIPPrice;
                sales.IsFree = selectTableItemDetail.isFree;
                return sales;
            }
            return null;
        }

        /// <summary>
        /// 锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picLockScreenClick(object sender, EventArgs e)
        {
            // The main form stays disabled while the lock dialog is open and is enabled again once
            // the dialog closes, then focus returns to the keyword box.
            this.Enabled = false;
            Form frm = new FrmLockSys();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            this.Enabled = true;
            this.txtKeyWord.Focus();
        }

        /// <summary>
        /// 改为商品模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnItemClick(object sender, EventArgs e)
        {
            // Highlights the item button while the item dialog is open, then restores the
            // highlight for the current mode.
            CommonSales.SetMsBtnStyle(tableLeft, BtnItem);
            this.SetPanelBeginToEnd(false, true);
            HiddenFrmKeyword();
            // Opens the item selection dialog as a modal window with mode argument "2"; this
            // handler waits until it closes.
            Form frm = new DrasaRia.CustManageUI.FrmYunSelectItem(null, null, "2");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();

            // Goes back to the bill or POS highlight based on JsMode, since item mode lasts only
            // while the dialog is open.
            if (JsMode == "BtnBill")
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            else
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            SetPanelBeginToEnd(false, true);
            this.txtKeyWord.Focus();
        
        }

        /// <summary>
        /// 账单模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBillClick(object sender, EventArgs e)
        {
            // Already in bill view and not ordering: only the button highlight is refreshed.
            if (JsMode == "BtnBill" && this.IsBillOrder== false)
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
                return;
            }

            // Switching in from a non-bill mode is refused while the grid still has rows, so
            // unsettled cart lines are not dropped.
            if (JsMode != "BtnBill" && JsMode != "BtnBillPos")
            {
                if (this.dgvTableDetailInfo.Rows.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("购物车还有商品未结账,不允许切换模式!");
                    return;
                }
            }
             // The customer is cleared on the form, in global config, in the customer widget and
             // on the table parameters, so none of them keeps it into bill mode.
             this.SelectedCustomer = null; 
             this.SelectedCustomer = null;
            SysConfig.GetInstance().CurCustMaster = null;
            UcCustomer.SetCustData(this.SelectedCustomer);
            this.TableParam.SelectedCustomer = null;
            // Sets bill mode, then rebuilds the top menu, areas and table panel before refreshing
            // tables.
            SetPosBill("BtnBill");
            CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            this.SetPanelBeginToEnd(false, true);
            BindTopMenu(1);
            FirstAreaClick();
            BindRightTable(1);
            BtnOrder.Visible = true;
            BtnBillingP.Visible = true;
            BtnHzTable.Visible = true;
            BtnMerger.Visible = true;
            BtnClearTable.Visible = true;
            IsBillOrder = false;
            RefreshTable();
            // The clock buttons are shown and the gift button is hidden while in bill mode.
            btnStartClock.Visible = true;
            btnEndClock.Visible = true;
            btnResetClock.Visible = true;
            this.btnZengsong.Visible = false;
            this.txtKeyWord.Focus(); 
        }

        /// <summary>
        /// 加载商品分类列表
        /// </summary>
        private void LoadItemCateList()
        {
            // The column count sets the category page size only when it is above 1; otherwise
            // nCatePageSize keeps its current value.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                this.nCatePageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
            }
            List<CategoryMaster> cateList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strShoppId, SysConfig.GetInstance().G_uiConfig.UILossItemCate);
            var cate = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
            // DisPlayItemCateAll is a comma-separated list of category ids to leave out. After
            // filtering, LineNo is renumbered from 1 so BindCateMenu's page ranges have no gaps.
            if (!string.IsNullOrEmpty(cate))
            {
                var cateArray = cate.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    // FindAll runs right away on each pass, so every listed id is removed in turn.
                    cateList = cateList.FindAll(p => p.Id !=cateArray[i]).ToList();
                }
                var seq = 1;
                cateList.ForEach(p => p.LineNo = seq++);
            }
            RightCateList = cateList;
            if (RightCateList != null)
                nCateTTLPage = (int)Math.Ceiling(RightCateList.Count * 1.0 / nCatePageSize);
        }
        /// <summary>
        /// 绑定商品分类
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindCateMenu(int nPageIndex)
        {
            if (RightCateList == null)
            {
                return;
            }

            List<CategoryMaster> cateList = RightCateList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatePageSize + 1 && p.LineNo <= nPageIndex * nCatePageSize);
            // The scroll buttons and their columns appear only with more categories than fit on
            // one page.
            bool hide = RightCateList.Count <= nCatePageSize ? false : true;

            // The scroll buttons are shown or hidden, and table columns 2 and 3 are set to 50 px
            // or 0 px to match.
            this.BtnFirstAreaLeft.Visible = this.BtnFirstAreaRight.Visible = hide;
            if (!hide)
            {
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0f);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0f);
            }
            else
            {
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 50f);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 50f);
            }

            // Controls are cleared and rebuilt on each call; every category control has the
            // category id as its Name and the category name as its Tag, and raises FirstAreaClick
            // when selected.
            tableFirstTopMenu.Controls.Clear();
            for (int i = 0; cateList != null && i < cateList.Count; i++)
            {
                CategoryMaster c = cateList[i];
                UCHorizontalItem horItem = new UCHorizontalItem();
                horItem.SelectedColor = Color.FromArgb(223, 110, 65);
                horItem.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                horItem.DataSource = new System.Collections.Generic.KeyValuePair<string, string>(c.CateCode, c.CateName);
                horItem.SelectedItem += FirstAreaClick;
                horItem.Name = c.Id;
                horItem.Tag = c.CateName;
                // 设置间距
                horItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                horItem.Dock = DockStyle.Fill;
                tableFirstTopMenu.Controls.Add(horItem);
            }
        }
        /// <summary>
        /// 加载商品列表
        /// </summary>
        private void LoadItemList()
        {
            ResultModel<ResultComData> ret = null;
            // The server query runs inside a FrmWaiting dialog with a progress text; it asks for
            // up to 5000 items on page 1 for this store.
            FrmWaiting frmw = new FrmWaiting(delegate
            {
                ret = StockBLL.GetInstance().GetSvPosItems(base.StoreId, "", 5000, 1, "");
            }, 30, "正在查询商品信息,请稍后...", false, true);
            frmw.StartPosition = FormStartPosition.CenterScreen;
            frmw.ShowDialog(this);
            // A non-empty Message from the waiting form is shown and loading stops there.
            if (!string.IsNullOrEmpty(frmw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmw.Message);
                return;
            }
            if (!ret.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                return;
            }
            if (ret != null && ret.IsSuccess)
            {
                // Only response code "0" counts as success; any other code logs the error and
                // shows a failure message.
                if (ret.Data != null && ret.Data.code.Equals("0"))
                {
                    string src = ret.Data.records;
                    JsonFile<List<StockQueryItemJson>> queryitemJsonObj = new JsonFile<List<StockQueryItemJson>>();
                    // Records arrive as a JSON string and are parsed into StockQueryItemJson
                    // items, each numbered from 1.
                    List<StockQueryItemJson> datasource = queryitemJsonObj.GetInstanceByStr(src).ToList();
                    var seq = 1;
                    datasource.ForEach(p => p.lineNo = seq++);
                    if (datasource != null && datasource.Count > 0)
                    {
                        // RightItemList is replaced only when records come back, so an empty
                        // result keeps the previous list.
                        RightItemList = new List<ItemMaster>();
                        foreach (var item in datasource)
                        {
                            ItemMaster itemkz = GetItem(item);
                            //不查询微码称商品
                            if (itemkz.PYCode != "WMSP")
                            {
                                string sql = " and id = @id ";
                                // Each item is looked up in the local SQLite item table by id, and
                                // it is added only when exactly one row matches.
                                var itemRet = ItemBLL.getInstance().GetModelList(sql, new SQLiteParameter[] { new SQLiteParameter("@id", itemkz.Id) });
                                if (itemRet != null && itemRet.Count == 1)
                                {
                                    RightItemList.Add(itemRet[0]);
                                }
                            }

                        }
                       // SearchSelectCateItemList is assigned the same list object as
                       // RightItemList, not a copy.
                       SearchSelectCateItemList =  RightItemList;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(ret.ErrorMessage))
                        Log.SaveLogByError(ret.ErrorMessage);
                    DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ret.ErrorMessage))
                    Log.SaveLogByError(ret.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                return;
            }
        }
       
        /// <summary>
        /// 绑定商品列表
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // amt counts the items placed on this page; slots from amt up to the page size are
            // cleared below.
            int amt= 0;
            if (SelectCateItemList != null)
            {
                List<ItemMaster> itemList = SelectCateItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightItemPageSize + 1 && p.LineNo <= nPageIndex * nRightItemPageSize);
                if (itemList != null)
                {
                    amt = itemList.Count;
                }
                for (int i = 0; itemList != null && i < itemList.Count; i++)
                {
                    ItemMaster cate = itemList[i];
                    // Items fill itemPanel.Controls by position, so the panel needs at least
                    // nRightItemPageSize controls.
                    if (this.itemPanel.Controls[i] is UCItem)
                    {
                        UCItem uc = (UCItem)this.itemPanel.Controls[i];
                        if (uc != null)
                        {
                            uc.SetDataSource(cate, false);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // With images on, only a control whose BackColor differs from
                                // unSelectedColor is recoloured to unSelectedColor_bj.
                                if (uc.BackColor != this.unSelectedColor)
                                {
                                    uc.BackColor = unSelectedColor_bj;
                                    // Removing the handler before adding it keeps at most one
                                    // Selected subscription, however many times a page is bound.
                                    uc.Selected -= this.ucItem_Selected;
                                    uc.Selected += this.ucItem_Selected;
                                }
                            }
                            else
                            {
                                // A transparent ForeColor marks a slot cleared by the loop below,
                                // so the default background image and black text come back when
                                // the slot is filled again.
                                if (uc.BackgroundImage == null || uc.ForeColor == Color.Transparent)
                                {
                                    Image img = ResourceMain.main_product1;
                                    uc.BackgroundImageLayout = ImageLayout.Stretch;
                                    uc.BackgroundImage = img;
                                    uc.BackColor = Color.Transparent;
                                    uc.ForeColor = Color.Black;
                                     
                                    uc.Selected -= this.ucItem_Selected;
                                    uc.Selected += this.ucItem_Selected;
                                }
                            }

                        }
                    }
                }
            }
            // Empty slots get no data, transparent colours and no Selected handler, so clicking
            // them does nothing.
            for (int i = amt; i < this.nRightItemPageSize; i++)
            {
                if (this.itemPanel.Controls[i] is UCItem)
                {
                    UCItem uc = (UCItem)this.itemPanel.Controls[i];
                    if (uc != null)
                    {
                        uc.SetDataSource(null, false);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            uc.BackColor = Color.Transparent;
                            uc.Selected -= this.ucItem_Selected;
                        }
                        else
                        {
                            uc.BackColor = Color.Transparent;
                            uc.ForeColor = Color.Transparent;
                            uc.Selected -= this.ucItem_Selected;
                        }
                    }
                }
            }
        }
    }
}
