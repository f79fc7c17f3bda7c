/*
 * Builds and pages the goods-selection area of the main form. It has a row of top-level category
 * buttons, an optional row of child categories, and a grid of item tiles whose last cell holds a
 * navigation tile. Clicking a category button records its code and fills RightItemList, either
 * from the in-memory item cache or from the business layer. The items are then numbered, the page
 * count is computed and page 1 of the grid is rebound. The grid is either the configured one or
 * the three-row one used with the search keyboard. The page indexes, page sizes and total page
 * counts are shared fields: the left/right handlers change them and pass them to the bind methods.
 * ShowTopMenuList and ShowItemList or ShowItemListKeyboard must have created their panels before a
 * search runs, because the search reads those panels' controls.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.StockManage;
using DrasaRia.SysManage.BLL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品菜单
    /// </summary>
    public partial class FrmGoodsMain : BaseForm
    {

        /// <summary>
        /// Creates a new item grid and puts it in cell (0,3) of tRightMenu, in place of
        /// panelNoCode. It has UIItemColumnCount × UIItemRowCount cells: every cell but the last
        /// gets an empty UCItem tile, and the last gets the UCNav tile that pages the grid.
        /// </summary>
        private void ShowItemList()
        {
            int colCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;

            tabPanelRightContent = new TableLayoutPanel();
            tRightMenu.Controls.Remove(panelNoCode);
            tRightMenu.Controls.Add(tabPanelRightContent, 0, 3);

            tabPanelRightContent.ColumnCount = colCount;

            for (int i = 1; i <= colCount; i++)
            {
                // Columns share the width equally, e.g. 4 columns give 25F percent each.
                float width = 100F / colCount;
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            tabPanelRightContent.Dock = DockStyle.Fill;
            tabPanelRightContent.Location = new System.Drawing.Point(4, 106);
            tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = rowCount;
            for (int i = 1; i <= rowCount; i++)
            {
                float width = 100F / rowCount;
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, width));
            }
            tabPanelRightContent.Size = new System.Drawing.Size(769, 513);
            tabPanelRightContent.TabIndex = 1;
            int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // One cell is kept for the navigation tile, so with 5 columns and 4 rows this gives 19
            // item tiles per page, and UCNav ends up as control index 19.
            nRightPageSize = colCount * rowCount - 1;
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCItem ucItem = new UCItem(nFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, "Goods", IsPermission);
                ucItem.BackColor = System.Drawing.Color.White;
                ucItem.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucItem.Dock = DockStyle.Fill;
                tabPanelRightContent.Controls.Add(ucItem);
            }

            // The nav tile's left/right events go to the same handlers that page both grids, so
            // paging works the same whichever grid is shown.
            UCNav ucNav = new UCNav(nFontSize, BaseForm.G_FontName);
            ucNav.NavMenuLeft += btnLeftItem_Click;
            ucNav.NavMenuRight += btnRightItem_Click;
            ucNav.Dock = DockStyle.Fill;
            tabPanelRightContent.Controls.Add(ucNav);

        }
        /// <summary>
        /// 显示搜索面板
        /// </summary>
        private void ShowItemListKeyboard()
        {
            // Same layout as ShowItemList, but the grid goes into row 4 of tRightMenu and always
            // has 3 rows, leaving room for the search keyboard; panelNoCode is not removed here.
            int colCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int rowCount = 3;

            tabPanelRightContentKeyboard = new TableLayoutPanel();
            tRightMenu.Controls.Add(tabPanelRightContentKeyboard, 0, 4);

            tabPanelRightContentKeyboard.ColumnCount = colCount;

            for (int i = 1; i <= colCount; i++)
            {
                float width = 100F / colCount;
                tabPanelRightContentKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            tabPanelRightContentKeyboard.Dock = DockStyle.Fill;
            tabPanelRightContentKeyboard.Location = new System.Drawing.Point(4, 106);
            tabPanelRightContentKeyboard.Name = "tabPanelRightContentKeyboard";
            tabPanelRightContentKeyboard.RowCount = rowCount;
            for (int i = 1; i <= rowCount; i++)
            {
                float width = 100F / rowCount;
                tabPanelRightContentKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, width));
            }
            tabPanelRightContentKeyboard.Size = new System.Drawing.Size(769, 513);
            tabPanelRightContentKeyboard.TabIndex = 1;
            int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // With 4 columns this is 4 × 3 − 1 = 11 item tiles per page; searchItemByCateOrCache
            // recomputes the same value to find the nav tile at index 11.
            nRightPageSize = colCount * rowCount - 1;
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCItem ucItem = new UCItem(nFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, "Goods", IsPermission);
                ucItem.BackColor = System.Drawing.Color.White;
                ucItem.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucItem.Dock = DockStyle.Fill;
                tabPanelRightContentKeyboard.Controls.Add(ucItem);
            }

            UCNav ucNav = new UCNav(nFontSize, BaseForm.G_FontName);
            ucNav.NavMenuLeft += btnLeftItem_Click;
            ucNav.NavMenuRight += btnRightItem_Click;
            ucNav.Dock = DockStyle.Fill;
            tabPanelRightContentKeyboard.Controls.Add(ucNav);

        }
        /// <summary>
        /// Moves the item grid back one page only when the current page is above 1; on page 1
        /// nothing is rebound. The IsShowSearchKeyboard setting decides which grid is rebound, and
        /// focus always returns to txtKeyword so typing can go on.
        /// </summary>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            if (this.nRightPageIndex > 1 && (this.nRightPageIndex - 1) >= 1)
            {
                this.nRightPageIndex--;
                //默认显示搜索面板
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    this.BindRightItemKeyboard(this.nRightPageIndex);
                }
                else
                {
                    this.BindRightItem(this.nRightPageIndex);
                }
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// Moves forward only while the current page is below nRightTTLPage; when nRightTTLPage is
        /// 0 (no items) the click does nothing but refocus the keyword box.
        /// </summary>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            if (this.nRightPageIndex < this.nRightTTLPage && (this.nRightPageIndex + 1) <= this.nRightTTLPage)
            {
                this.nRightPageIndex++;
                //默认显示搜索面板
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    this.BindRightItemKeyboard(this.nRightPageIndex);
                }
                else
                {
                    this.BindRightItem(this.nRightPageIndex);
                }
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// Loads the root categories, drops any whose Id is listed in the CatExcludeAll value of
        /// the POS section of the INI file, and builds a one-row button panel in column 1 of
        /// tRightTopMeun. When the child-category option is on, it also builds an empty second-row
        /// panel. It then shows page 1 of the categories.
        /// </summary>
        private void ShowTopMenuList()
        {
            this.CatItemList = ItemManage.BLL.CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, string.Empty, SysConfig.GetInstance().G_uiConfig.UILossItemCate);

            //是否取消全部菜单
            string strCatExcludeAll = INIFile.GetInstance().IniReadValue("POS", INIType.CatExcludeAll.ToString());
            // CatExcludeAll is a comma-separated list of category Ids; e.g. "A,B" removes the
            // categories with Id A and Id B, one filter pass per entry.
            if (!string.IsNullOrEmpty(strCatExcludeAll))
            {
                string[] cateArray = strCatExcludeAll.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    CatItemList = this.CatItemList.FindAll(p => p.Id != cateArray[i]).ToList();
                }
                // After removal the remaining categories are renumbered 1, 2, 3… so BindTopMenu's
                // LineNo ranges have no gaps; when nothing is excluded, LineNo keeps the values
                // the list came with.
                int seq = 1;
                CatItemList.ForEach(p => p.LineNo = seq++);
            }

            tabPanelTopMenu = new TableLayoutPanel();
            this.tabPanelTopMenu.Name = "tabPanelTopMenu";
            this.tabPanelTopMenu.Dock = DockStyle.Fill;
            this.tabPanelTopMenu.Padding = new Padding(0);
            this.tabPanelTopMenu.Margin = new System.Windows.Forms.Padding(0);
            // Removing the old panel by name first keeps repeated calls from stacking several
            // panels in the same cell.
            this.tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.Add(tabPanelTopMenu, 1, 0);

            #region 动态获取左右部分大小
            int cateColumnCount = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;

            // nCatPageSize and nCatSecondPageSize are only replaced when the configured column
            // count is above 1; otherwise they keep their current values.
            if (cateColumnCount > 1)
            {
                nCatPageSize = cateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }
            #endregion
            this.tabPanelTopMenu.Controls.Clear();
            this.tabPanelTopMenu.ColumnCount = this.nCatPageSize;
            for (int j = 0; j < nCatPageSize; j++)
            {
                this.tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));

            }
            this.tabPanelTopMenu.RowCount = 1;
            this.tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // The second-row panel is only created when UICateShowChild is set; BindSecondMenu and
            // ShowSecondMenu use tabPanelSecondMenu and are only reached from searches when the
            // same flag is on.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TableLayoutPanel();
                this.tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                this.tabPanelSecondMenu.Dock = DockStyle.Fill;
                this.tabPanelSecondMenu.Padding = new Padding(0);
                this.tabPanelSecondMenu.Margin = new System.Windows.Forms.Padding(0);
                this.tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                tRightSecondMeun.Controls.Add(tabPanelSecondMenu, 1, 0);

                this.tabPanelSecondMenu.Controls.Clear();
                this.tabPanelSecondMenu.ColumnCount = this.nCatSecondPageSize;
                for (int j = 0; j < nCatPageSize; j++)
                {
                    this.tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));

                }
                this.tabPanelSecondMenu.RowCount = 1;
                this.tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            }


            // The paging arrows are hidden when all categories fit on one page. The page count is
            // rounded up: 13 categories with 6 per page give 3 pages. With an empty or null list
            // nothing is bound and nCatTTLPage keeps its old value.
            if (this.CatItemList != null && this.CatItemList.Count > 0)
            {
                if (this.CatItemList.Count <= this.nCatPageSize)
                {
                    btnLeftCat.Visible = false;
                    btnRightCat.Visible = false;
                }
                else
                {
                    btnLeftCat.Visible = true;
                    btnRightCat.Visible = true;
                }
                this.nCatTTLPage = (int)Math.Ceiling((this.CatItemList.Count * 1.0) / this.nCatPageSize);
                this.BindTopMenu(1);
            }
        }
        /// <summary>
        /// Shows one page of top categories by choosing those whose LineNo falls in the page's
        /// range, so it depends on LineNo being numbered from 1 in list order.
        /// </summary>
        private void BindTopMenu(int nPageIndex)
        {
            if (this.CatItemList == null)
            {
                return;
            }
            // Page 2 with 6 per page selects LineNo 7 through 12.
            List<ItemManage.Entity.CategoryMaster> ListTop = this.CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * this.nCatPageSize + 1 && p.LineNo <= (nPageIndex) * this.nCatPageSize);
            this.tabPanelTopMenu.Controls.Clear();
            for (int i = 0; ListTop != null && i < ListTop.Count; i++)
            {
                ItemManage.Entity.CategoryMaster catModel = ListTop[i];
                Button btn = new Button();
                // The button's Name holds the category Id and its Tag holds the category code,
                // which btnTopMenu_Click reads as the search key.
                btn.Name = catModel.Id;
                btn.Tag = catModel.CateCode;
                //设置分类名称
                if (catModel.CateName.Length <= 5)
                {
                    btn.Text = string.Format("{0}", catModel.CateName);
                }
                else
                {
                    btn.Text = string.Format("{0}", catModel.CateName.Substring(0, 5));
                }
                btn.AutoEllipsis = true;
                btn.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);

                btn.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
                CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Ret, false);
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.White;
                btn.Font = new System.Drawing.Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                btn.Dock = DockStyle.Fill;
                // Every category button shares one click handler, which tells them apart by the
                // sender's Tag.
                btn.Click += btnTopMenu_Click;
                tabPanelTopMenu.Controls.Add(btn);
            }
        }
        /// <summary>
        /// 点击顶部第一个大类
        /// </summary>
        private void ClickFirstTopMenu()
        {
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                if (tabPanelTopMenu.Controls[0] is Button)
                {
                    Button btnTopMenu = (Button)tabPanelTopMenu.Controls[0];
                    if (btnTopMenu != null)
                    {
                        btnTopMenu_Click(btnTopMenu, null);
                    }
                }
            }
        }
        /// <summary>
        /// Resets the item grid to page 1, stores the clicked button's category code in
        /// selectCateCode and runs a category search (not a cache keyword search) with that code.
        /// If Tag is null, selectCateCode keeps its previous value and an empty string is searched.
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            this.nRightPageIndex = 1;

            Button btn = (Button)sender;
            //大类编码
            if (btn != null)
            {
                string strCate = string.Empty;
                if (btn.Tag != null)
                {
                    strCate = btn.Tag.ToString();
                    selectCateCode = strCate;
                }
                this.searchItemByCateOrCache(false, strCate);
                //更改大类菜单项的文字颜色和背景颜色
                if (btn != null)
                {
                    btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
                    btn.BackColor = this.ChoseCateBackColor;
                }
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// Fills RightItemList in one of two ways, numbers the items 1..n, refreshes the second-row
        /// categories if enabled, and computes the page count. It then resets the top buttons'
        /// colours, shows the nav tile only when there is more than one page, and binds page 1 of
        /// whichever grid is in use.
        /// </summary>
        private void searchItemByCateOrCache(bool cacheSearch, string strKeyword)
        {
            // Cache search matches the keyword against upper-cased item fields without
            // upper-casing the keyword itself, so a keyword typed in lower case finds nothing.
            if (cacheSearch)
            {
                //任意搜索
                if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                {
                    // GoodType is compared ignoring case, so "takestock" and "TakeStock" both
                    // select the stock-take lists.
                    if (string.Compare(this.GoodType, "TakeStock", true) == 0)
                    {
                        this.RightItemList = SysConfig.GetInstance().G_LstTakeItemCache.FindAll(p => p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword)).ToList();
                    }
                    else
                    {
                        this.RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword)).ToList();

                    }
                }
                else
                {
                    if (string.Compare(this.GoodType, "TakeStock", true) == 0)
                    {
                        this.RightItemList = SysConfig.GetInstance().G_LstTakeItemCache.FindAll(p => p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword)).ToList();
                    }
                    else
                    {
                        this.RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.ToUpper().StartsWith(strKeyword) || p.PYCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword)).ToList();
                    }
                }

            }
            else
            {
                if (string.Compare(this.GoodType, "TakeStock", true) == 0)
                {
                    // For stock-take, the items come from ItemBLL using the type and item Id of
                    // the current stock-take plan in APICommonData, with the keyword passed as the
                    // category.
                    this.RightItemList = ItemManage.BLL.ItemBLL.getInstance().GetClouStkbItem(APICommonData.stktakePlan.stkType, string.Empty, APICommonData.stktakePlan.stkItemId, strKeyword);
                }
                else
                {
                    // Items are matched by category-code prefix, so choosing a parent code also
                    // takes in every item whose code begins with it. Items of type "S" and items
                    // whose IsStock is 0 are left out. The filter uses the stored selectCateCode,
                    // not the strKeyword argument.
                    this.RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.StartsWith(selectCateCode) && p.ItemType != "S" && p.IsStock != 0);
                    // Only when the cache yields nothing is ItemBLL asked for the category's
                    // items, with the same two exclusions applied.
                    if (RightItemList == null || RightItemList.Count <= 0)
                    {
                        this.RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, string.Empty).FindAll(p => p.ItemType != "S" && p.IsStock != 0);
                    }
                }
            }

            // LineNo is rewritten on each search so the items are numbered 1..n in the order they
            // were found.
            for (int i = 0; this.RightItemList != null && i < this.RightItemList.Count; i++)
            {
                this.RightItemList[i].LineNo = i + 1;
            }

            //判断是否显示二级目录且分类项包括编码传项目数据
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                // The same string is passed as the parent category code whether it came from a
                // category click or from a keyword search.
                this.ShowSecondMenu(strKeyword);
            }

            if (this.RightItemList != null && this.RightItemList.Count > 0)
            {
                // Page count is rounded up with the page size as it stands at this point, e.g. 25
                // items with 11 per page give 3 pages; an empty result gives 0 pages.
                this.nRightTTLPage = (int)Math.Ceiling((this.RightItemList.Count * 1.0) / this.nRightPageSize);
            }
            else
            {
                this.nRightTTLPage = 0;
            }
            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
            {
                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                {
                    if (this.tabPanelTopMenu.Controls[i] is System.Windows.Forms.Button)
                    {
                        System.Windows.Forms.Button btnTopMenu = (System.Windows.Forms.Button)this.tabPanelTopMenu.Controls[i];
                        // Every top button whose back colour is not exactly ARGB(255, 224, 192) is
                        // reset to BlueCateBackColor before the caller colours the selected one.
                        if (btnTopMenu != null && btnTopMenu.BackColor != Color.FromArgb(255, 224, 192))
                        {
                            btnTopMenu.BackColor = BlueCateBackColor;
                        }
                    }
                }
            }

            //菜单配置框架就是菜单面板（有下课键盘）
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                int colCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                int rowCount = 3;
                // The nav tile is the control right after the last item tile, so its index equals
                // the item count per page; the Count check ensures that index exists before it is
                // read.
                nRightPageSize = rowCount * colCount - 1;
                //菜单面板
                if (tabPanelRightContentKeyboard.Controls != null && tabPanelRightContentKeyboard.Controls.Count > nRightPageSize)
                {
                    if (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucNav = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize];
                        if (ucNav != null)
                        {
                            // The nav tile is hidden when everything fits on one page or there are
                            // no results.
                            if (this.nRightTTLPage <= 1)
                            {
                                ucNav.Visible = false;
                            }
                            else
                            {
                                ucNav.Visible = true;
                            }
                        }
                    }
                }
                this.BindRightItemKeyboard(1);
            }
            else
            {
                int colCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
                // The item grid size is taken again from CommonFormSet.GetScreenSize, which may
                // change colCount and rowCount through its ref parameters. The nav tile is then
                // looked up at the last-cell index those values give.
                UcItemStyle ucItem = CommonFormSet.GetUcItemStyle();
                //改取配置
                CommonFormSet.GetScreenSize(ref colCount, ref rowCount, ucItem);

                nRightPageSize = colCount * rowCount - 1;
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucNav = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (ucNav != null)
                        {
                            if (this.nRightTTLPage <= 1)
                            {
                                ucNav.Visible = false;
                            }
                            else
                            {
                                ucNav.Visible = true;
                            }
                        }
                    }
                }
                this.BindRightItem(1);
            }

        }
        /// <summary>
        /// Loads the close icon, applies one of three skins and wires the category paging buttons.
        /// Each call adds another set of click handlers, so it has to run only once per form or
        /// every paging click would fire more than once.
        /// </summary>
        private void InitForm()
        {
            string strCloseFile = Common.Utils.GetFilePath("icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(strCloseFile))
            {
                // The loaded image is shared through SysConfig.BtnCloseImg as well as being shown
                // on picExit.
                System.Drawing.Image BarCodeImage = System.Drawing.Image.FromFile(strCloseFile);
                SysConfig.GetInstance().BtnCloseImg = BarCodeImage;
                this.picExit.Image = BarCodeImage;
            }

            //菜单区
            leftTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            // Skin 2 and skin 3 get their own colour schemes; any other value falls back to the
            // green scheme.
            if (SysConfig.GetInstance().Skin == 2)
            {
                SetCiZuan();
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Point p = new Point(525, 52);

                this.tRightMenu.Location = p;
                this.BackColor = System.Drawing.Color.White;
                this.pHeader.BackColor = ColorTranslator.FromHtml("#00a3f5");
                this.txtKeyword.BackColor = System.Drawing.Color.White;
                this.tRightMenu.BackColor = System.Drawing.Color.White;
                this.tRightTopMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");
                this.tRightSecondMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");
                SetBlue();
                //配置文件皮肤设为3
                INIFile.GetInstance().IniWriteValue("POS", INIType.Skin, "3");
                SysConfig.GetInstance().SysINIData.SkinBD = "3";
                CommonAPI.Pifu = "3";
            }
            else
            {
                this.SetCaoYuanGreen();
            }

            this.btnLeftSecondCat.Click += new System.EventHandler(this.btnLeftSecondCat_Click);
            this.btnRightSecondCat.Click += new System.EventHandler(this.btnRightSecondCat_Click);
            this.btnLeftCat.Click += new System.EventHandler(this.btnLeftCat_Click);
            this.btnRightCat.Click += new System.EventHandler(this.btnRightCat_Click);
            // panelNoCode starts hidden; ShowItemList later removes it from tRightMenu altogether.
            this.panelNoCode.Visible = false;
        }

        /// <summary>
        /// Steps the top category row back one page, only from page 2 or later, and rebinds that
        /// page from the stored CatItemList.
        /// </summary>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            if (this.nCatPageIndex > 1 && (this.nCatPageIndex - 1) >= 1)
            {
                this.nCatPageIndex--;
                this.BindTopMenu(this.nCatPageIndex);
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// Steps the child category row back one page, only from page 2 or later.
        /// </summary>
        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            if (this.nCatSecondPageIndex > 1 && (this.nCatSecondPageIndex - 1) >= 1)
            {
                this.nCatSecondPageIndex--;
                this.BindSecondMenu(this.nCatSecondPageIndex);
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// Steps the child category row forward one page while the current page is below
        /// nCatSecondTTLPage; with 0 pages it does nothing.
        /// </summary>
        private void btnRightSecondCat_Click(object sender, EventArgs e)
        {
            if (this.nCatSecondPageIndex < this.nCatSecondTTLPage && (this.nCatSecondPageIndex + 1) <= this.nCatSecondTTLPage)
            {
                this.nCatSecondPageIndex++;
                this.BindSecondMenu(this.nCatSecondPageIndex);
            }
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// 显示二级目录
        /// </summary>
        private void ShowSecondMenu(string strCatCode)
        {
            this.CatSecondList = ItemManage.BLL.CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);
            if (this.CatSecondList != null && this.CatSecondList.Count > nCatSecondPageSize)
            {
                btnLeftSecondCat.Visible = true;
                btnRightSecondCat.Visible = true;
            }
            else
            {
                btnLeftSecondCat.Visible = false;
                btnRightSecondCat.Visible = false;
            }
            if (this.CatSecondList != null && this.CatSecondList.Count > 0)
            {
                // The page count is rounded up: 9 children with 4 per page give 3 pages.
                this.nCatSecondTTLPage = (int)Math.Ceiling((this.CatSecondList.Count * 1.0) / nCatPageSize);
            }
            else
            {
                this.nCatSecondTTLPage = 0;
            }
            this.nCatSecondPageIndex = 1;
            this.BindSecondMenu(1);
        }

        /// <summary>
        /// Shows one page of child categories chosen by LineNo, like BindTopMenu. It first disposes
        /// the previous page's buttons, then builds one button per category with an image and text
        /// colour that depend on the skin.
        /// </summary>
        private void BindSecondMenu(int nPageIndex)
        {
            if (this.CatSecondList == null)
            {
                return;
            }
            // Page 3 with 4 per page selects LineNo 9 through 12.
            List<ItemManage.Entity.CategoryMaster> ListTop = this.CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * this.nCatSecondPageSize + 1 && p.LineNo <= (nPageIndex) * this.nCatSecondPageSize);
            // Controls.Clear only detaches the old buttons, so they are collected first and
            // disposed below. Without that, each page change would leave the old buttons and their
            // fonts allocated.
            List<Button> oldSecondBtns = this.tabPanelSecondMenu.Controls.OfType<Button>().ToList();
            this.tabPanelSecondMenu.Controls.Clear();
            foreach (Button oldBtn in oldSecondBtns)
            {
                // The font is read before the button is disposed. It is disposed separately
                // because each button gets its own new Font below, while the shared default font
                // must stay usable.
                Font oldFont = oldBtn.Font;
                oldBtn.Dispose();
                if (oldFont != Control.DefaultFont)
                {
                    oldFont.Dispose();
                }
            }
            for (int i = 0; ListTop != null && i < ListTop.Count; i++)
            {
                ItemManage.Entity.CategoryMaster catModel = ListTop[i];
                Button btn = new Button();
                btn.Name = catModel.Id;
                btn.Tag = catModel.CateCode;
                //设置分类名称
                if (catModel.CateName.Length <= 5)
                {
                    btn.Text = string.Format("{0}", catModel.CateName);
                }
                else
                {
                    btn.Text = string.Format("{0}", catModel.CateName.Substring(0, 5));
                }
                btn.AutoEllipsis = true;
                btn.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);

                // Skin 2 and skin 3 each have their own background image and text colour; any
                // other skin uses the default image with dark green text.
                Image catImg = null;
                if (SysConfig.GetInstance().Skin == 2)
                {
                    catImg = global::DrasaRia.MainMenu.ResourceMain.main_tow_cizuan;
                    btn.ForeColor = System.Drawing.Color.White;
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    catImg = global::DrasaRia.MainMenu.ResourceMain.main_tow_blue;
                    btn.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    catImg = global::DrasaRia.MainMenu.ResourceMain.main_tow;
                    btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#205c20");
                }
                // A new button has no background image, so these settings are applied whenever the
                // chosen resource image is not null.
                if (btn.BackgroundImage != catImg)
                {
                    btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImage = catImg;
                }
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Font = new System.Drawing.Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                btn.Dock = DockStyle.Fill;
                // Child buttons carry the category code in Tag like the top buttons, but their
                // clicks go to btnSecondMenu_Click.
                btn.Click += btnSecondMenu_Click;
                tabPanelSecondMenu.Controls.Add(btn);
            }
        }
    }
}
