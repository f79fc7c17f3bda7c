/*
 * Switches the main sales form into table-billing mode, builds the paged category bar and product
 * tiles, and feeds a clicked product into the sale. LoadItemCateList must run before BindCateMenu,
 * because it fills RightCateList, can renumber LineNo and sets nCateTTLPage. Paging in
 * BindCateMenu and BindRightItem selects rows by that 1-based LineNo. LoadItemList fetches the
 * store's items from the stock service on a waiting dialog and keeps only those that exist locally
 * in SQLite. ucItem_Selected highlights a tile, re-reads the item locally and passes it through
 * ScanSKU to ScanSKUByBase.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage.Entity;
using static DrasaRia.BaseForm;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManageUI;
using System.Linq;
using DrasaRia.TControl;
using System.Data.SQLite;
using System.Media;
using DrasaRia.SysManageUI;
using DrasaRia.MainMenu;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        #region 业者筐头根据类别
        /// <summary>
        /// Handles the bill-mode button: it either only restyles the button, refuses to switch
        /// while the cart has items, or clears the current customer and rebuilds the form for table
        /// billing.
        /// </summary>
        private void BtnBillClick(object sender, EventArgs e)
        {
            // Already in bill mode with no pending bill order, so nothing needs rebuilding; only
            // the left-panel button highlight is refreshed.
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                CommonSales.SetMsBtnStyle(this.tableLeft, BtnBill);
                return;
            }

            // Switching from any mode other than the two bill modes is blocked while the detail
            // grid still holds rows, so an unpaid cart is not lost by the layout change.
            if (JsMode != "BtnBill" && JsMode != "BtnBillPos" && this.dgvTableDetailInfo.Rows.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("购物车还有商品未结账,不允许切换模式!");
                return;
            }
            SelectedCustomer = null;
            SelectedCustomer = null;
            // The customer is cleared in every place that holds it: the form field, the global
            // config, the customer control and TableParam. A member chosen in the previous mode
            // therefore cannot carry over into table billing.
            SysConfig.GetInstance().CurCustMaster = null;
            UcCustomer.SetCustData(SelectedCustomer);
            TableParam.SelectedCustomer = null;
            // SetPosBill swaps the right-hand panel to the table panel and sets JsMode to
            // "BtnBill" before the menus and tables are bound into it.
            SetPosBill("BtnBill");
            CommonSales.SetMsBtnStyle(this.tableLeft, BtnBill);
            SetPanelBeginToEnd(false, true);
            // The menus are bound in order: the top menu, the first area, and then page 1 of the
            // right-hand tables.
            BindTopMenu(1);
            FirstAreaClick();
            BindRightTable(1);
            this.BtnOrder.Visible = true;
            this.BtnBillingP.Visible = true;
            this.BtnHzTable.Visible = true;
            this.BtnMerger.Visible = true;
            this.BtnClearTable.Visible = true;
            // IsBillOrder is reset so that a second click in bill mode takes the early return
            // above instead of rebuilding again.
            IsBillOrder = false;
            RefreshTable();
            btnStartClock.Visible = true;
            btnEndClock.Visible = true;
            btnResetClock.Visible = true;
            btnZengsong.Visible = false;
            txtKeyWord.Focus();
        }
        #endregion
        /// <summary>
        /// 加载商品类别列表
        /// </summary>
        private void LoadItemCateList()
        {
            // nCatePageSize is overridden only when the configured column count is above 1;
            // otherwise it keeps its current value.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                nCatePageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
            }
            //加载部分类别类别列
            List<CategoryMaster> cateList = CategoryBLL.getInstance()
                .GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strShoppId);

            //添加根据条件判断是否需要显示自定义类别列表
            string dyshowCates = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
            // The INI value is a comma-separated list of category Ids to hide. When it is present,
            // the matching categories are removed and the rest are renumbered from 1, so the pages
            // have no gaps.
            if (!string.IsNullOrEmpty(dyshowCates))
            {
                string[] cateArray = dyshowCates.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    // FindAll runs at once on each pass, so the lambda sees the current i. Each Id
                    // in the list removes every category with that Id.
                    cateList = cateList.FindAll(p => p.Id != cateArray[i]).ToList();
                }
                int seq = 1;
                // If no hide list is configured, this renumbering is skipped and paging relies on
                // the LineNo values that GetModelByRoot returned.
                cateList.ForEach(p =>
                {
                    p.LineNo = seq++;
                });
            }
            RightCateList = cateList;

            if (RightCateList != null)
            {
                // The page count rounds up; for example, 13 categories with a page size of 6 give
                // ceiling(13 / 6.0) = 3 pages.
                nCateTTLPage = (int)Math.Ceiling(RightCateList.Count * 1.0 / nCatePageSize);
            }
        }

        /// <summary>
        /// 绑定商品类别列表
        /// </summary>
        /// <param name="nPageIndex">当前页</param>
        private void BindCateMenu(int nPageIndex)
        {
            if (RightCateList == null) return;
            // The page is picked by LineNo rather than by list position; for example, with
            // nCatePageSize 6, page 2 keeps LineNo 7 through 12.
            var list = RightCateList.FindAll(p => p.LineNo >= (nPageIndex - 1) *
                nCatePageSize + 1 && p.LineNo <= nPageIndex * nCatePageSize);
            // The paging arrows are shown only when there are more categories than fit on one
            // page; otherwise their two columns are collapsed to zero width.
            var isshow = RightCateList.Count <= nCatePageSize ? false : true;
            // Both arrow buttons share one visibility flag, so either both are shown or neither
            // is.
            BtnFirstAreaLeft.Visible = isshow;
            BtnFirstAreaRight.Visible = isshow;
            if (!isshow)
            {
                //减去当页按钮区域
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0);
            }
            else
            {
                this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 50);
                this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 50);
            }
            // Any previous page's category buttons are discarded before the current page's buttons
            // are added, so the bar never mixes two pages.
            this.tableFirstTopMenu.Controls.Clear();
            for (int i = 0; list != null && i < list.Count; i++)
            {
                var cateMaster = list[i];
                var item = new UCHorizontalItem();
                item.SelectedColor = Color.FromArgb(223, 110, 65);
                item.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize,
                    FontStyle.Regular, GraphicsUnit.Point, 134);
                // Each button carries the category code as its key and the name as its text. Its
                // Name holds the category Id and its Tag holds the name, for FirstAreaClick to
                // read back.
                item.DataSource = new KeyValuePair<string, string>(cateMaster.CateCode, cateMaster.CateName);
                // Every category button raises FirstAreaClick when it is selected.
                item.SelectedItem += FirstAreaClick;
                item.Name = cateMaster.Id;
                item.Tag = cateMaster.CateName;
                // The margin, font size and selected colour come from the UI config, so each
                // category button looks the same.
                item.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                item.Dock = DockStyle.Fill;
                this.tableFirstTopMenu.Controls.Add(item);
            }
        }


        /// <summary>
        /// 加载商品
        /// </summary>
        private void LoadItemList()
        {
            // result is assigned inside the worker delegate that FrmWaiting runs, and it is read
            // here only after the modal dialog closes.
            ResultModel<ResultComData> result = null;
            EventHandler<EventArgs> threadstart = (obj, args) =>
            {
                result = StockBLL.GetInstance().GetSvPosItems(StoreId, "", 5000, 1, "");
            };
            // The waiting dialog is shown modally over this form with a 30-second argument. A
            // non-empty Message on return is shown and ends the load.
            FrmWaiting f = new FrmWaiting(threadstart, 30, "正在查询商品信息,请稍后...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            if (!string.IsNullOrEmpty(f.Message))
            {
                DrasaRiaMessageBox.ShowMsg(f.Message);
                return;
            }
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                return;
            }
            if (result != null && result.IsSuccess)
            {
                // A service code of "0" is the only success case. Its records string is JSON for a
                // list of stock query items.
                if (result.Data != null && result.Data.code.Equals("0"))
                {
                    string json = result.Data.records;
                    JsonFile<List<StockQueryItemJson>> jsonFile =
                        new JsonFile<List<StockQueryItemJson>>();
                    var list = jsonFile.GetInstanceByStr(json).ToList();
                    // Rows are numbered 1.. in service order, and GetItem copies that number into
                    // LineNo on the converted object.
                    int seq = 1;
                    list.ForEach(p =>
                    {
                        p.lineNo = seq++;
                    });
                    if (list != null && list.Count > 0)
                    {
                        // RightItemList is replaced only when the service returned at least one
                        // row; an empty result leaves the previous list in place.
                        RightItemList = new List<ItemMaster>();
                        foreach (var item in list)
                        {
                            ItemMaster itemMaster = GetItem(item);
                            // Items whose PYCode is "WMSP" are skipped entirely.
                            if (itemMaster.PYCode != "WMSP")
                            {
                                // The item is looked up in the local SQLite item table by Id, with
                                // a parameter. It is added only when exactly one local row
                                // matches, so items that are missing locally or duplicated there
                                // are dropped.
                                string search = " and id = @id ";
                                List<ItemMaster> itemMasters = ItemBLL.getInstance()
                                .GetModelList(search, new SQLiteParameter[] { new SQLiteParameter("@id", itemMaster.Id) });
                                if (itemMasters != null && itemMasters.Count == 1)
                                {
                                    // The entry added is the local row, not the converted JSON
                                    // object, so every field, LineNo included, comes from the
                                    // local table.
                                    RightItemList.Add(itemMasters[0]);
                                }
                            }
                        }
                        // Both names now refer to the same list object, so a change to one shows
                        // through the other.
                        SearchSelectCateItemList = RightItemList;
                    }
                }
                else
                {
                    // On a non-zero service code, any error text is logged before the user sees a
                    // generic failure message.
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        Log.SaveLogByError(result.ErrorMessage);
                    }
                    DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                    return;
                }
            }
            else
            {
                // This branch logs the service error, when one was given, before showing the same
                // failure message.
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    Log.SaveLogByError(result.ErrorMessage);
                }
                DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                return;
            }
        }

        /// <summary>
        /// 绑定商品信息
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // size counts the tiles filled on this page; the second loop blanks every slot from
            // size up to the page size.
            var size = 0;
            if (SelectCateItemList != null)
            {
                // Items are chosen by LineNo; for example, with nRightItemPageSize 20, page 3
                // takes LineNo 41 through 60. If only 7 match, slots 0 to 6 are filled and slots 7
                // to 19 are cleared.
                var list = SelectCateItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) *
                nRightItemPageSize + 1 && p.LineNo <= nPageIndex * nRightItemPageSize);
                if (list != null)
                {
                    size = list.Count;
                }
                for (int i = 0; list != null && i < list.Count; i++)
                {
                    var itemMaster = list[i];
                    // Tiles are fixed controls addressed by index, so itemPanel must hold at least
                    // nRightItemPageSize controls.
                    if (this.itemPanel.Controls[i] is UCItem)
                    {
                        UCItem ucItem = (UCItem)this.itemPanel.Controls[i];
                        if (ucItem != null)
                        {
                            ucItem.SetDataSource(itemMaster);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // In image mode, any populated tile that is not in the plain
                                // unselected colour is reset to the image background colour, which
                                // also drops a highlight left from an earlier page.
                                if (ucItem.BackColor != unSelectedColor)
                                {
                                    ucItem.BackColor = unSelectedColor_bj;
                                    // Removing the handler before adding it keeps exactly one
                                    // Selected subscription on a tile, however often the page is
                                    // rebound.
                                    ucItem.Selected -= ucItem_Selected;
                                    ucItem.Selected += ucItem_Selected;
                                }
                            }
                            else
                            {
                                // Only a slot that has no background image yet, or was left blank,
                                // gets the default product image and a handler.
                                if (ucItem.BackgroundImage == null || ucItem.ForeColor == Color.Transparent)
                                {
                                    Image image = ResourceMain.main_product1;
                                    ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                                    ucItem.BackgroundImage = image;
                                    ucItem.BackColor = Color.Transparent;
                                    // A black ForeColor marks the slot as filled; a transparent
                                    // ForeColor is the marker that the blanking loop below sets
                                    // for an empty slot.
                                    ucItem.ForeColor = Color.Black;
                                    ucItem.Selected -= ucItem_Selected;
                                    ucItem.Selected += ucItem_Selected;
                                }
                            }
                        }
                    }
                }
            }
            // The remaining slots on the page lose their data and their click handler, so an empty
            // tile does nothing when clicked.
            for (int i = size; i < nRightItemPageSize; i++)
            {
                if (this.itemPanel.Controls[i] is UCItem)
                {
                    UCItem ucItem = (UCItem)this.itemPanel.Controls[i];
                    if (ucItem != null)
                    {
                        ucItem.SetDataSource(null);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            ucItem.BackColor = Color.Transparent;
                            ucItem.Selected -= ucItem_Selected;
                        }
                        else
                        {
                            ucItem.BackColor = Color.Transparent;
                            // In this mode the transparent ForeColor is also what ucItem_Selected
                            // and the fill loop test to tell an empty slot from a filled one.
                            ucItem.ForeColor = Color.Transparent;
                            ucItem.Selected -= ucItem_Selected;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Item转换
        /// </summary>
        /// <param name="jsonItem"></param>
        /// <returns></returns>
        private ItemMaster GetItem(StockQueryItemJson jsonItem)
        {
            // Copies the service JSON row field by field into an ItemMaster. Numeric fields go
            // through GetDecimal or GetInt, while the remaining fields are assigned unchanged. A
            // null row gives null.
            if (jsonItem != null)
            {
                ItemMaster item = new ItemMaster();
                item.Id = jsonItem.id;
                item.StoreId = jsonItem.storeId;
                item.ItemCode = jsonItem.itemCode;
                item.ItemName = jsonItem.itemName;
                item.FullName = jsonItem.fullName;
                item.PYCode = jsonItem.pycode;
                item.Specification = jsonItem.specification;
                item.UnitId = jsonItem.unitId;
                item.UnitName = jsonItem.unitName;
                item.PlaceOrigin = jsonItem.placeOrigin;
                item.CategoryId = jsonItem.categoryId;
                item.BrandId = jsonItem.brandId;
                item.PurchasePrice = jsonItem.purchasePrice.GetDecimal();
                item.RetailPrice = jsonItem.retailPrice.GetDecimal();
                item.MinPrice = jsonItem.minPrice.GetDecimal();
                item.VipPrice1 = jsonItem.vipPrice1.GetDecimal();
                item.VipPrice2 = jsonItem.vipPrice2.GetDecimal();
                item.VipPrice3 = jsonItem.vipPrice3.GetDecimal();
                item.VipPrice4 = jsonItem.vipPrice4.GetDecimal();
                item.VipPrice5 = jsonItem.vipPrice5.GetDecimal();
                item.IsDiscount = jsonItem.isDiscount;
                item.ItemType = jsonItem.itemType;
                item.PackFactor = jsonItem.packFactor.GetDecimal();
                item.DeductType = jsonItem.deductType;
                item.DeductValue = jsonItem.deductValue.GetDecimal();
                item.ValidityDays = jsonItem.validityDays.GetDecimal();
                item.Status = jsonItem.status;
                item.IsColorSize = jsonItem.isColorSize;
                item.FirstWord = jsonItem.firstWord;
                item.Remark = jsonItem.remark;
                item.IsStock = jsonItem.isStock.GetInt();
                item.MeasureFlag = jsonItem.measureFlag;
                item.ImageName = jsonItem.imageName;
                item.ImagePath = jsonItem.imagePath;
                item.ProductionDate = jsonItem.productionDate;
                item.IsPoint = jsonItem.isPoint;
                item.PointValue = jsonItem.pointValue.GetInt();
                item.CreatedTime = jsonItem.createdTime;
                item.CreatedBy = jsonItem.createdBy;
                item.LastUpdateTime = jsonItem.lastUpdateTime;
                item.LastUpdateBy = jsonItem.lastUpdateBy;
                // LineNo here is the sequence number assigned in LoadItemList, not a value taken
                // from the service.
                item.LineNo = jsonItem.lineNo.GetInt();
                item.InitStock = jsonItem.initStock.GetDecimal();
                item.MinStock = jsonItem.minStock;
                item.MaxStock = jsonItem.maxStock;
                item.Qty = jsonItem.qty;
                item.CateName = jsonItem.cateName;
                item.VendorId = jsonItem.vendorId;
                item.Define1 = jsonItem.define1;
                item.Define2 = jsonItem.define2;
                item.Define3 = jsonItem.define3;
                item.Define4 = jsonItem.define4;
                item.IsMultiPackage = jsonItem.isMultiPackage.GetInt();
                item.IsStatus = jsonItem.isStatus;
                item.PageStatus = jsonItem.pageStatus;
                item.ItemId = jsonItem.itemId;
                item.IsMultiPackages = jsonItem.isMultiPackages.GetInt();
                item.PrintCount = jsonItem.printCount.GetInt();
                item.ItemImageValue = jsonItem.itemImageValue;
                item.ItemImageName = jsonItem.itemImageName;
                item.UnPrice = jsonItem.unPrice;
                item.UnQuantity = jsonItem.unQuantity;
                item.IsLabelPrint = jsonItem.isLabelPrint;
                item.BarCode = jsonItem.barCode;
                item.IsEnjoyVIPPrice = jsonItem.isEnjoyVIPPrice;
                item.OldItemCode = jsonItem.oldItemCode;
                item.ElecPLU = jsonItem.elecPLU;
                item.Price = jsonItem.price.GetDecimal();
                item.ReimType = jsonItem.reimType;
                item.IsChain = jsonItem.isChain;
                item.WholePrice1 = jsonItem.wholePrice1.GetDecimal();
                item.WholePrice2 = jsonItem.wholePrice2.GetDecimal();
                item.WholePrice3 = jsonItem.wholePrice3.GetDecimal();
                item.WholePrice4 = jsonItem.wholePrice4.GetDecimal();
                item.WholePrice5 = jsonItem.wholePrice5.GetDecimal();
                item.WholePrice1Show = jsonItem.wholePrice1Show;
                item.Color = jsonItem.color;
                item.Size = jsonItem.size;
                item.OrgPrice1 = jsonItem.orgPrice1.GetDecimal();
                item.BrandName = jsonItem.brandName;
                item.VendorName = jsonItem.vendorName;
                item.VendorCode = jsonItem.vendorCode;
                item.SpuCode = jsonItem.spuCode;
                item.SpuId = jsonItem.spuId;
                item.IsOnlineSale = jsonItem.isOnlineSale;
                item.IsFree = jsonItem.isFree;
                item.SuperviseCode = jsonItem.superviseCode;
                item.CateCode = jsonItem.cateCode;
                item.SelfNum = jsonItem.selfNum;
                item.SumSalesQty = jsonItem.sumSalesQty;
                item.component = jsonItem.component;
                item.grade = jsonItem.grade;
                item.plusMaterial = jsonItem.plusMaterial;
                item.userDefined1 = jsonItem.userDefined1;
                item.userDefined2 = jsonItem.userDefined2;
                item.userDefined3 = jsonItem.userDefined3;
                item.userDefined4 = jsonItem.userDefined4;
                item.userDefined5 = jsonItem.userDefined5;
                item.grossWeight = jsonItem.grossWeight.GetDecimal();
                item.returnCancel = jsonItem.returnCancel;
                item.lyRate = jsonItem.lyRate.GetDecimal();
                item.shoppeId = jsonItem.shoppeId;
                item.shoppeNo = jsonItem.shoppeNo;
                item.shoppeName = jsonItem.shoppeName;
                item.InternalCode = jsonItem.internalCode;
                item.isDefault = jsonItem.isDefault;
                item.PromDiscPrice = jsonItem.promDiscPrice.GetDecimal();
                item.StyleId = jsonItem.styleId;
                item.IsShow = jsonItem.isShow;
                item.SourceGoodsId = jsonItem.sourceGoodsId;
                item.IsInventory = jsonItem.isInventory;
                item.printNum = jsonItem.printNum;
                item.printType = jsonItem.printType;
                item.printId = jsonItem.printId;
                item.PriceIsZero = jsonItem.priceIsZero;
                item.ChoiceQty = jsonItem.choiceQty.GetDecimal();
                item.refSpuId = jsonItem.refSpuId;
                item.refSpuId = jsonItem.refSpuId;
                item.serviceItemType = jsonItem.serviceItemType;
                item.printKitSeting = jsonItem.printKitSeting;
                item.printLabSeting = jsonItem.printLabSeting;
                item.dynamicAttr = jsonItem.dynamicAttr;

                return item;
            }
            return null;
        }

        /// <summary>
        ///設置待结账模式界面显示
        /// </summary>
        /// <param name="type">BtnPos:营业模式;BtnBill:待结账模式</param>
        private void SetPosBill(string type)
        {
            // Only "BtnPos" selects the retail layout; any other value, not just "BtnBill",
            // selects the table-billing layout.
            if (type == "BtnPos")
            {
                JsMode = "BtnPos";

                // Retail mode searches by barcode, pinyin code or name. It hides the area, refresh
                // and table-count controls, the table actions and the define4 grid column, and
                // repurposes the add button for items without a code.
                TextBoxTool.SetWatermark(txtKeyWord, "条码/拼音码/名称[F1]");
                BtnAreaAdd.Visible = false;
                BtnTableAdd.Visible = true;
                BtnTableAdd.BtnText = "无码商品F2";
                BtnRefresh.Visible = false;
                lblZeroTable.Visible = false;
                lblTwoTalbe.Visible = false;
                lblOneTable.Visible = false;
                label16.Visible = false;
                label10.Visible = false;
                label11.Visible = false;
                label13.Visible = false;
                label15.Visible = false;
                this.BtnOrder.Visible = false;
                this.BtnBillingP.Visible = false;
                this.BtnHzTable.Visible = false;
                this.BtnMerger.Visible = false;
                this.BtnClearTable.Visible = false;
                // Row 1 of tableRight is collapsed to zero height in retail mode and restored to
                // 176 in bill mode.
                this.tableRight.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                BtnClear.BtnText = "整单取消";

                // The control at index 2 of tableRightMenu is the panel that was placed in cell
                // (0,1) last time. It is removed before itemPanel is added, so only one panel
                // fills that cell.
                if (this.tableRightMenu != null && this.tableRightMenu.Controls.Count > 2)
                {
                    this.tableRightMenu.Controls.RemoveAt(2);
                }

                this.tableRightMenu.Controls.Add(this.itemPanel, 0, 1);
                SetKeyBoardStyles();
                this.dgvTableDetailInfo.Columns["define4"].Visible = false;
                btnStartClock.Visible = true;
                // In retail mode the start-clock button is reused as the return button, while the
                // end and reset clock buttons are hidden and the gift button is shown.
                btnStartClock.BtnText = "退货";
                btnEndClock.Visible = false;
                btnResetClock.Visible = false;
                btnZengsong.Visible = true;
                // Columns 1 and 2 of tableLayoutPanel3 are collapsed to zero width in retail mode.
                this.tableLayoutPanel3.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0);
                this.tableLayoutPanel3.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0);
            }
            else
            {
                JsMode = "BtnBill";

                TextBoxTool.SetWatermark(txtKeyWord, "桌台名称[F1]");
                BtnAreaAdd.Visible = true;
                BtnTableAdd.Visible = true;
                BtnTableAdd.BtnText = "新增桌台";
                BtnRefresh.Visible = true;
                lblZeroTable.Visible = true;
                lblTwoTalbe.Visible = true;
                lblOneTable.Visible = true;
                label16.Visible = true;
                label10.Visible = true;
                label11.Visible = true;
                label13.Visible = true;
                label15.Visible = true;
                this.BtnOrder.Visible = true;
                this.BtnBillingP.Visible = true;
                this.BtnHzTable.Visible = true;
                this.BtnMerger.Visible = true;
                this.BtnClearTable.Visible = true;
                this.tableRight.RowStyles[1] = new RowStyle(SizeType.Absolute, 176);
                BtnClear.BtnText = "清空";

                // Up to two extra children beyond index 1 are removed, so whichever panel or
                // panels were added before are cleared before tablePanel takes cell (0,1).
                if (this.tableRightMenu != null && this.tableRightMenu.Controls.Count > 3)
                {
                    this.tableRightMenu.Controls.RemoveAt(2);
                    this.tableRightMenu.Controls.RemoveAt(2);
                }
                else if (this.tableRightMenu != null && this.tableRightMenu.Controls.Count > 2)
                {
                    this.tableRightMenu.Controls.RemoveAt(2);
                }

                this.tableRightMenu.Controls.Add(this.tablePanel, 0, 1);
                SetKeyBoardStyles();
                this.dgvTableDetailInfo.Columns["define4"].Visible = true;
                btnStartClock.Visible = true;
                btnStartClock.BtnText = "起钟";
                btnEndClock.Visible = true;
                btnResetClock.Visible = true;
                btnZengsong.Visible = false;
                // Width is an int, so it is divided by 4 with truncation before it becomes a
                // decimal; for example, a width of 803 gives 200. The value then reaches float
                // through its string form.
                decimal columnWidth = this.tableLayoutPanel3.Width / 4;
                this.tableLayoutPanel3.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, float.Parse(columnWidth.ToString()));
                this.tableLayoutPanel3.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, float.Parse(columnWidth.ToString()));
            }
        }

        #region 点击项设置颜色
        /// <summary>
        /// 点击商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {

            // Focus returns to the keyword box so the scanner or keyboard input continues there
            // after a tile click.
            txtKeyWord.Focus();
            //重置其它项为默认
            if (this.itemPanel != null)
            {
                // First every other tile is returned to its unselected look, and only then is the
                // clicked tile highlighted, so at most one tile appears selected.
                foreach (var item in this.itemPanel.Controls)
                {
                    if (item is UCItem)
                    {
                        //显示图片
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // In image mode, tiles that are already unselected or empty
                            // (transparent) are left alone; any other tile is reset to the image
                            // background colour.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != Color.Transparent)
                            {
                                (item as UCItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // In the other mode, tiles with a transparent ForeColor are empty
                            // slots and are skipped, so they do not receive a product image.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != unSelectedColor1 && (item as UCItem).ForeColor != Color.Transparent)
                            {
                                Image image = ResourceMain.main_product1;
                                (item as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (item as UCItem).BackgroundImage = image;
                                (item as UCItem).BackColor = Color.Transparent;
                                (item as UCItem).ForeColor = Color.Black;
                            }

                        }
                    }
                }
            }
            //设置当前选择为选择色
            var ucItem = (UCItem)sender;
            if (ucItem != null)
            {
                // The clicked tile gets the image-mode selected colour, or else the checked
                // product background.
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    ucItem.BackColor = selectedColor_bj;
                }
                else
                {
                    Image image = ResourceMain.main_product_check1;
                    ucItem.BackgroundImage = image;
                    ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                    ucItem.BackgroundImage = image;
                    ucItem.BackColor = Color.Transparent;
                    ucItem.ForeColor = Color.Black;
                }

                ItemMaster itemMaster = e.Item;

                //根据ID重新从本地的数据库里边去查询信息
                string search = " and id = @id ";
                // The item is re-read from the local SQLite table by Id. When a row is found, it
                // replaces the event's copy and refreshes the tile; otherwise the tile's own data
                // is sold.
                List<ItemMaster> itemMasters = ItemBLL.getInstance().GetModelList(search, new SQLiteParameter[] { new SQLiteParameter("@id", e.Item.Id) });
                if (itemMasters != null && itemMasters.Count > 0)
                {
                    itemMaster = itemMasters[0];
                    ucItem.SetDataSource(itemMaster);
                    // The tile was just given new data, so its handler is re-attached through the
                    // same remove-then-add step to keep a single subscription.
                    ucItem.Selected -= ucItem_Selected;
                    ucItem.Selected += ucItem_Selected;
                }
                ScanSKU(itemMaster);
                // The keyword box is cleared after the scan, so any leftover search text does not
                // act on the next entry.
                this.txtKeyWord.Text = string.Empty;
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// Adds an item to the sale. CommonFormSet.PriceIsZero decides, together with the selected
        /// customer, whether the sale may go on; a false result ends here without adding anything.
        /// </summary>
        public void ScanSKU(ItemMaster obj)
        {
            if (!CommonFormSet.PriceIsZero(obj, SelectedCustomer, out bool isVip))
            {
                return;
            }
            // When the member-price flag comes back set, the retail price is logged as a business
            // event before the sale continues.
            if (isVip)
            {
                Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + obj.RetailPrice);
            }
            // Every item that passes the price check goes through the shared ScanSKUByBase path
            // with the fixed arguments false, 0 and 0.
            ScanSKUByBase(obj, false, 0, 0);
        }

        #endregion
    }
}
