/*
 * Builds the category bar of the main sales form and loads the item list that the chosen category,
 * item group or keyword selects. ShowTopMenuList merges item groups and root categories, drops the
 * configured hidden ones, rebuilds the top (and optional second-row and child) table panels and
 * sets up paging before binding the first page. A category button click, real or simulated by
 * ClickFirstTopMenu, sets isGroup and calls searchItemByCateOrCache. That method fills
 * RightItemList from the shared item cache or the database, filters it by hidden categories and by
 * the staff's shoppes, sorts it, numbers it and resets the item paging. The child-category menu
 * has its own page state, set by ShowSecondMenu and moved by the left and right child buttons.
 */
using TextBoxWatermark;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Device;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.TControl;
using DrasaRia.SysManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManageUI;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using CommonHelper;
using System.Net.Sockets;
using DrasaRia.GoodTraffic;
using DrasaRia.API;
using DrasaRia.AiManage;
using DrasaRia.ManageUI;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 显示分类菜单信息
        /// </summary>
        private void ShowTopMenuList()
        {
            // Root categories for the current shop. The two UI config flags decide whether
            // categories with items and the loss-item category are included.
            CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem,strShoppId, SysConfig.GetInstance().G_uiConfig.UILossItemCate);
            List<ItemGroup> ItemGroupList = ItemGroupBLL.getInstance().GetItemGroupList();
            if (ItemGroupList != null && ItemGroupList.Count > 0)
            {
                // Item groups are turned into CategoryMaster entries so they can share the
                // category buttons. The entry named "favorite" later switches the click handler
                // into group mode.
                List<CategoryMaster> LstGroup = SetCategoryList(ItemGroupList);
                if (LstGroup != null && LstGroup.Count > 0)
                {
                    List<CategoryMaster> ItemList = CatItemList;
                    CatItemList = new List<CategoryMaster>();
                    // Group entries come first and the root categories are appended after them.
                    // LstGroup itself becomes the combined list.
                    CatItemList = LstGroup;

                    foreach (CategoryMaster item in ItemList)
                    {
                        CatItemList.Add(item);
                    }

                    // LineNo is renumbered from 1 in the merged order. For example, 2 groups and 5
                    // categories give 1..7.
                    int seq = 1;
                    CatItemList.ForEach(p =>
                    {
                        p.LineNo = seq++;
                    });
                }
            }

            // Categories listed in LstCateoryKv are hidden by matching Id. Any Id that is not
            // present removes nothing. The remaining entries are renumbered so LineNo stays
            // continuous, e.g. removing entry 3 of 7 leaves 1..6.
            if (SysConfig.GetInstance().LstCateoryKv != null && SysConfig.GetInstance().LstCateoryKv.Count > 0)
            {
                SysConfig.GetInstance().LstCateoryKv.ForEach(delegate(CategoryMaster kv)
                {
                    CatItemList.RemoveAll(p => p.Id.Equals(kv.Id));
                });
                int seq = 1;
                CatItemList.ForEach(p =>
                {
                    p.LineNo = seq++;
                });
            }

            #region 显示分类

            // Both top panels are created anew on every call. Their Name is what RemoveByKey below
            // uses to drop the instance from the previous call, so the two must stay equal.
            tabPanelTopMenu = new TablePanelEx();
            tabPanelTopMenu.BorderColor = this.BlueCateBorderColor;
            tabPanelTopMenu.Name = "tabPanelTopMenu";
            tabPanelTopMenu.Dock = DockStyle.Fill;
            tabPanelTopMenu.Padding = new Padding(0);
            tabPanelTopMenu.Margin = new Padding(0);

            tabPanelTopMenuTwo = new TablePanelEx();
            tabPanelTopMenuTwo.BorderColor = this.BlueCateBorderColor;
            tabPanelTopMenuTwo.Name = "tabPanelTopMenuTwo";
            tabPanelTopMenuTwo.Dock = DockStyle.Fill;
            tabPanelTopMenuTwo.Padding = new Padding(0);
            tabPanelTopMenuTwo.Margin = new Padding(0);

            // Removing the old panels first keeps repeated calls from stacking panels in the same
            // cells.
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenuTwo");

            tRightTopMeun.Controls.Add(tabPanelTopMenu, 0, 0);
            // The second row is only placed in the layout in two-row mode. It is still built and
            // cleared either way, and later skinned only if it holds controls.
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                tRightTopMeun.Controls.Add(tabPanelTopMenuTwo, 0, 1);
            }

            int width = tabPanelTopMenu.Size.Width;

            // UICateColumnCount is used only when it is above 1, and it sets the page size for
            // both the top and child menus. Otherwise the existing nCatPageSize and
            // nCatSecondPageSize stay in force.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }

            tabPanelTopMenu.Controls.Clear();
            tabPanelTopMenuTwo.Controls.Clear();
            tabPanelTopMenu.ColumnCount = nCatPageSize;
            tabPanelTopMenuTwo.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                // Integer division makes every column the same value. For example, 8 columns give
                // 100 / 8 = 12, times 100 = 1200 each. Percent columns share the width in
                // proportion, so equal values give equal widths.
                tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                tabPanelTopMenuTwo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
            }
            tabPanelTopMenu.RowCount = 1;
            tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            tabPanelTopMenuTwo.RowCount = 1;
            tabPanelTopMenuTwo.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The child-category panel is only built when child menus are enabled; ShowSecondMenu
            // and BindSecondMenu rely on it then.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TablePanelEx();
                tabPanelSecondMenu.BorderColor = this.BlueCateBorderColor;
                tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                tabPanelSecondMenu.Dock = DockStyle.Fill;
                tabPanelSecondMenu.Padding = new Padding(0);
                tabPanelSecondMenu.Margin = new Padding(0);

                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                tRightSecondMeun.Controls.Add(tabPanelSecondMenu, 0, 0);

                tabPanelSecondMenu.Controls.Clear();

                // The column count uses the child page size while the styles loop over
                // nCatPageSize; the two are equal when UICateColumnCount set them.
                tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                }
                tabPanelSecondMenu.RowCount = 1;
                tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            if (CatItemList != null && CatItemList.Count > 0)
            {
                // When all categories fit on one page, no navigation buttons are shown.
                if (CatItemList.Count <= nCatPageSize)
                {
                    btnLeftCat.Visible = false;
                    btnRightCat.Visible = false;
                    btnPreviousCat.Visible = false;
                    btnNextCat.Visible = false;

                }
                else
                {
                    btnLeftCat.Visible = true;
                    btnRightCat.Visible = true;
                    btnPreviousCat.Visible = false;
                    btnNextCat.Visible = false;
                    // Two-row mode swaps the left and right arrows for the previous and next
                    // buttons.
                    if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                    {
                        btnLeftCat.Visible = false;
                        btnRightCat.Visible = false;
                        btnPreviousCat.Visible = true;
                        btnNextCat.Visible = true;
                    }
                }
                // Page count is rounded up. For example, 17 categories at 8 per page gives
                // ceiling(2.125) = 3 pages.
                nCatTTLPage = (int)Math.Ceiling(CatItemList.Count * 1.0 / nCatPageSize);
                // Page numbers are 1-based, so the bar always starts on the first page.
                BindTopMenu(1);
            }
            else
            {
                // With no categories the whole top menu is hidden, and allCateDisPlay tells the
                // rest of the form to show all items instead.
                tRightTopMeun.Visible = false;
                btnLeftCat.Visible = false;
                btnRightCat.Visible = false;
                allCateDisPlay = true;//大类无数据时直接显示所有数据
                if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                {
                    btnPreviousCat.Visible = false;
                    // In two-row mode the next button is disabled, not hidden, while the previous
                    // button is hidden.
                    btnNextCat.Enabled = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// 触发菜单第一个按钮的点击事件
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Only a Button in slot 0 is clicked, so an empty panel or a different first control
            // does nothing.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0
                && tabPanelTopMenu.Controls[0] is Button)
            {
                Button FirstButton = (Button)tabPanelTopMenu.Controls[0];
                if (FirstButton != null)
                {
                    // Passing null for the event args is fine because btnTopMenu_Click never reads
                    // e.
                    btnTopMenu_Click(FirstButton, null);
                }
            }
        }

        /// <summary>
        /// 品类按钮Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Any category change restarts the item list at page 1.
            nRightPageIndex = 1;
            // The cast throws if sender is not a Button, so this handler must only be attached to
            // buttons.
            Button btn = (Button)sender;
            if (btn != null)
            {
                string CatButtonName = btn.Name;

                // The button named "favorite" stands for item groups. isGroup is read later by the
                // search filters and by the sort step, which orders groups by Id.
                if (CatButtonName == "favorite")
                {
                    isGroup = true;
                }
                else
                {
                    isGroup = false;
                }

                string cateCode = string.Empty;
                // Tag holds the category or group code. With no Tag the search runs on an empty
                // code and selectCateCode keeps its previous value.
                if (btn.Tag != null)
                {
                    cateCode = btn.Tag.ToString();
                    selectCateCode = cateCode;
                }
                // false selects the category/group load path, not the keyword search over the
                // cache.
                searchItemByCateOrCache(false, cateCode);

                //选中的大类设置选中状态
                if (btn != null)
                {
                    // The search re-applies the retail button skin to both top panels before it
                    // returns, so the highlight colour is set after that pass.
                    btn.BackColor = this.ChoseCateBackColor;
                }
            }
            // Focus goes back to the keyword box so that typed or scanned input lands there after
            // each click.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 触发品类顶部菜单显示详细商品列表 
        /// </summary>
        /// <param name="cacheSearch">是否根据缓存数据查询</param>
        /// <param name="strKeyword">关键字</param>
        /// <param name="DisPlayCateList">筛选品类数据</param>

        private void searchItemByCateOrCache(bool cacheSearch, string strKeyword, params string[] DisPlayCateList)
        {
            // Keyword search over G_LstItemCache, driven by three INI flags compared with "1":
            // OpenSearchZJ, CurrentClassItem and ArbitrarilySearch. Any other value counts as off.
            // IndexOf with an empty keyword returns 0, so an empty keyword matches every code in
            // the "contains" tests.
            if (cacheSearch )
            {
                if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
                {

                    // With CurrentClassItem on, matching depends on isGroup: one code must equal
                    // the keyword and the other is tested against it.
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {

                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            if (isGroup)
                            {
                                // Group code must equal the keyword and the barcode must contain
                                // it. For example, keyword "12" keeps an item with group code "12"
                                // and barcode "1203", but not one with group code "120".
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.GroupBarCode == strKeyword).Where(q => q.BarCode.IndexOf(strKeyword) > -1).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode == strKeyword).Where(q => q.GroupBarCode.IndexOf(strKeyword) > -1).ToList();

                            }
                        }
                        else
                        {
                            if (isGroup)
                            {
                                // The first filter is narrowed by the second, so only items whose
                                // barcode and group code both equal the keyword remain.
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.GroupBarCode.IndexOf(strKeyword) > -1).Where(q => q.BarCode == strKeyword && q.GroupBarCode == strKeyword).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode.IndexOf(strKeyword) > -1).Where(q => q.BarCode == strKeyword && q.GroupBarCode == strKeyword).ToList();

                            }

                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            // Either code containing the keyword is enough. For example, "123"
                            // matches barcode "9912345" because IndexOf returns 2.
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode.IndexOf(strKeyword) > -1 || p.GroupBarCode.IndexOf(strKeyword) > -1).ToList();

                        }
                        else
                        {
                            // Exact match on either the barcode or the group code.
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode == strKeyword || p.GroupBarCode == strKeyword).ToList();

                        }

                    }
                }
                else
                {
                    // With OpenSearchZJ off, the branches give the same matches as above, except
                    // that the last "contains" case also orders by MeasureFlag.
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.GroupBarCode == strKeyword).Where(q => q.BarCode.IndexOf(strKeyword) > -1).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode == strKeyword).Where(q => q.GroupBarCode.IndexOf(strKeyword) > -1).ToList();

                            }
                        }
                        else
                        {
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.GroupBarCode == strKeyword).Where(q => q.BarCode == strKeyword && q.GroupBarCode == strKeyword).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode == strKeyword).Where(q => q.BarCode == strKeyword && q.GroupBarCode == strKeyword).ToList();

                            }

                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode.IndexOf(strKeyword) > -1 || p.GroupBarCode.IndexOf(strKeyword) > -1).ToList();
                            // Items with the higher MeasureFlag come first. A later SortDB sort is
                            // stable, so this order survives among ties.
                            RightItemList = RightItemList.OrderByDescending(p => p.MeasureFlag).ToList();

                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.BarCode == strKeyword || p.GroupBarCode == strKeyword).ToList();

                        }

                    }
                }

            }
            else
            {
                // With CacheSearchItem on, the cache is tried first and the database is used only
                // when the cache yields no items.
                if (SysConfig.GetInstance().CacheSearchItem == true)
                {
                    if (isGroup)
                    {
                        // The equality test is covered by the IndexOf test, so this keeps every
                        // group code that contains the keyword.
                        RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.GroupBarCode == strKeyword || p.GroupBarCode.IndexOf(strKeyword) > -1);
                        if (RightItemList == null || RightItemList.Count <= 0)
                        {
                            RightItemList = ItemBLL.getInstance().GetItemGroupList(strKeyword);
                        }
                    }
                    else
                    {
                        // Prefix match, so child categories come along. For example, code "01"
                        // also picks up items in "0103". Items with a null CatCode are skipped.
                        RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CatCode != null && p.CatCode.StartsWith(strKeyword));
                        if (RightItemList == null || RightItemList.Count <= 0)
                        {
                            RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword,strShoppId);
                        }
                    }

                }
                else
                {
                    // Without the cache flag, every category or group load goes to the database.
                    if (isGroup)
                    {
                        RightItemList = ItemBLL.getInstance().GetItemGroupList(strKeyword);
                    }
                    else
                    {
                        RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword,strShoppId);
                    }
                }
                #region 补充沙发长宽高数据
                // Items of CatCode "18" carry their dimensions in CostPrice and Precision. The
                // values are moved into NetWeigth and NetTare and the source fields are zeroed.
                // This happens only on category loads, on copies, so items held in the shared
                // cache keep their values for the next load.
                RightItemList = RightItemList.Select(x => x.CatCode == "18" ? CommonClone.ObjClone<ItemMaster>.DeepClone(x) : x).ToList();
                RightItemList.Where(x => x.CatCode == "18").ToList().ForEach(p =>
                {
                    p.NetWeigth = p.CostPrice;
                    p.NetTare = p.Precision;
                    p.CostPrice = 0;
                    p.Precision = 0;
                });
                #endregion
            }

            #region  商品菜单双击进入某个大类数据
            // Only the first element is used. It holds the hidden categories (HideCateIds): ids in
            // single quotes, separated by commas. Each id takes out the items of its category, and
            // the loop stops as soon as the list is empty.
            if (DisPlayCateList != null && DisPlayCateList.Length > 0)
            {
                // Only the first array element is read; further elements are ignored.
                string DisPlayStr = DisPlayCateList[0];
                string[] cateItemArr = DisPlayStr.Split(',');

                for (int i = 0; i < cateItemArr.Length; i++)
                {
                    // Each entry is compared with the id wrapped in single quotes. For example,
                    // "'12','15'" splits into "'12'" and "'15'", removing items of categories 12
                    // and 15. An entry with a space after the comma does not match.
                    RightItemList = RightItemList.Where(p => "'" + p.CategoryMasterId + "'" != cateItemArr[i]).ToList();
                    if (RightItemList.Count == 0)
                    {
                        break;
                    }
                }
            }
            #endregion

            #region 导购员菜单加载配置的商品
            // The staff member's shoppe ids limit the list, except for staff code "1001" or when
            // the staff has no shoppe ids.
            if (!string.IsNullOrEmpty(CurrentStaff.shoppeId) && !StaffCode.Equals("1001"))
            {
                string[] shoppe = CurrentStaff.shoppeId.Split(',');
                List<ItemMaster> tempList = new List<ItemMaster>();
                List<ItemMaster> tempKeyList = new List<ItemMaster>();
                for (int i = 0; i < shoppe.Length; i++)
                {
                    // An item whose ShoppeIds matches more than one of the staff's ids is added
                    // once per match.
                    foreach (var item in RightItemList.Where(p => p.ShoppeIds.Contains(shoppe[i])).ToList())
                    {
                        tempList.Add(item);
                    }
                }
                // If no item matches any shoppe, the unfiltered list is kept rather than showing
                // nothing.
                if (tempList.Count > 0)
                {
                    RightItemList = tempList;
                }

            }
            #endregion

            #region 重新为菜单商品赋值LineNo
            // Groups always sort by Id. Categories sort by the SortDB INI value.
            if (isGroup)
            {
                RightItemList = RightItemList.OrderBy(p => p.Id).ToList();
            }
            else
            {
                // The SortDB values map as follows: "0" group barcode, "1" name, "2" location, "3"
                // retail price, "4" MeasureFlag descending. Any other value keeps the order the
                // list already has.
                if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                {
                    RightItemList = RightItemList.OrderBy(p => p.GroupBarCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                {
                    RightItemList = RightItemList.OrderBy(p => p.ItemName).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                {
                    RightItemList = RightItemList.OrderBy(p => p.ItemLoc).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                {
                    RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "4")
                {
                    RightItemList = RightItemList.OrderByDescending(p => p.MeasureFlag).ToList();
                }

            }
            // LineNo follows the final display order, starting at 1. Results taken from the cache
            // are the cached items themselves (only category "18" items are copies), so the
            // numbers are written onto them.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                RightItemList[i].LineNo = i + 1;
            }
            #endregion

            #region 关键字搜索时默认显示第一个子菜单下的内容
            // The child menu is rebuilt from the same code, which in the keyword path is the
            // search keyword rather than a category code.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                ShowSecondMenu(strKeyword);
            }
            #endregion

            if (RightItemList != null && RightItemList.Count > 0)
            {
                // Page count is rounded up. For example, 25 items at 12 per page gives 3 pages. An
                // empty list gives 0 pages.
                nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }
            nRightPageIndex = 1;


            // Both top panels get the retail sale skin again, but only when they hold buttons.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, TradeTypeEnum.SaleForm, false);

            }
            if (tabPanelTopMenuTwo.Controls != null && tabPanelTopMenuTwo.Controls.Count > 0)
            {
                CommonFormSet.SetRetailBtnSkin(tabPanelTopMenuTwo, TradeTypeEnum.SaleForm, false);
            }
            KeyboardSwitch();
        }

        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Stays on page 1 when already on the first child page.
            if (nCatSecondPageIndex > 1 && (nCatSecondPageIndex - 1) >= 1)
            {
                nCatSecondPageIndex = nCatSecondPageIndex - 1;
                BindSecondMenu(nCatSecondPageIndex);

            }
            txtKeyword.Focus();
        }

        private void btnRightSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves forward only while below nCatSecondTTLPage. With 0 pages it never moves.
            if (nCatSecondPageIndex < nCatSecondTTLPage && (nCatSecondPageIndex + 1) <= nCatSecondTTLPage)
            {
                nCatSecondPageIndex = nCatSecondPageIndex + 1;
                BindSecondMenu(nCatSecondPageIndex);

            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 显示子菜单列表信息
        /// </summary>
        /// <param name="strCatCode"></param>
        private void ShowSecondMenu(string strCatCode)
        {
            // Child categories of the given code. The UI flag decides whether categories with
            // items are included.
            CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

            // Arrows appear only when the children exceed one page. For example, 10 children with
            // 8 per page shows them.
            if (CatSecondList != null && CatSecondList.Count > nCatSecondPageSize)
            {
                btnLeftSecondCat.Visible = true;
                btnRightSecondCat.Visible = true;
            }
            else
            {
                btnLeftSecondCat.Visible = false;
                btnRightSecondCat.Visible = false;
            }

            if (CatSecondList != null && CatSecondList.Count > 0)
            {
                // Pages are counted with nCatPageSize, which matches nCatSecondPageSize when
                // UICateColumnCount set both. For example, 10 children with 8 per page gives 2
                // pages.
                nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count * 1.0 / nCatPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }

            nCatSecondPageIndex = 1;
            // Page 1 is bound even when there are no children, so BindSecondMenu also has to
            // handle an empty or null CatSecondList.
            BindSecondMenu(1);
        }
    }
}
