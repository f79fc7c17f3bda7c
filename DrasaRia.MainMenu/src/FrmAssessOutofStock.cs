/*
 * Keeps a store's sold-out list. The right side shows the product catalogue as paged tiles,
 * filtered by category and keyword. Tapping a tile adds that product to the grid on the left,
 * where remaining and limit quantities are entered through a number dialog and then saved,
 * refreshed or deleted through ItemGuQingBLL. On load the form fills AllItemSpuList, builds the
 * category bar and both tile grids, clicks the first category to fill page 1, and queries the
 * current list into lstGuQing. A search copies its matches into RightSpuItemList and numbers them
 * by LineNo; BindRightItem or BindRightItemKeyboard then shows one page using nRightPageSize,
 * which must equal the tile count of whichever grid is visible. The keyboard flag in SysConfig
 * chooses that grid, and every toggle rewrites the INI value, the row heights and the page size
 * together.
 */
using CommonHelper;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.SysManageUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Form state falls into three groups: the product lists (AllItemSpuList is the source,
    /// ListCustItem the category or keyword pool, RightSpuItemList the numbered results on screen);
    /// the paging counters for the category bars and product grids; and lstGuQing, the rows bound
    /// to the left grid.
    /// </summary>
    public class FrmAssessOutofStock : BaseForm
    {
        /// <summary>
        /// 商品缓存
        /// </summary>
        public List<ItemSpuMaster> AllItemSpuList { get; set; }

        /// <summary>
        /// 用户加载的商品信息
        /// </summary>
        public List<ItemSpuMaster> ListCustItem = new List<ItemSpuMaster>();

        /// <summary>
        /// 右边商品
        /// </summary>
        private List<ItemSpuMaster> RightSpuItemList { get; set; }

        /// <summary>
        /// 顶部分类
        /// </summary>
        private List<CategoryMaster> CatItemList { get; set; }
        /// <summary>
        /// 二级分类
        /// </summary>
        private List<CategoryMaster> CatSecondList { get; set; }

        /// <summary>
        /// 键盘
        /// </summary>
        private FrmKeyboard frmKeyborad;

        /// <summary>
        /// 当前选中的分类编码
        /// </summary>
        private string selectCateCode = "";

        /// <summary>
        /// Normal-mode tile grid, built by ShowItemList into row 3 of tRightMenu; its tiles come
        /// first and the UCNav navigator is the last control added.
        /// </summary>
        private TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// Keyboard-mode tile grid, built by ShowItemListKeyboard into row 4 of tRightMenu with a
        /// fixed three rows; like the normal grid, its navigator follows the tiles.
        /// </summary>
        private TableLayoutPanel tabPanelRightContentKeyboard;
        /// <summary>
        /// Top category bar, recreated on each ShowTopMenuList call and placed in column 1 of
        /// tRightTopMeun; BindTopMenu refills it for each page.
        /// </summary>
        private TableLayoutPanel tabPanelTopMenu;
        /// <summary>
        /// Second-level category bar; it is only created when UICateShowChild is set, and
        /// BindSecondMenu fills it.
        /// </summary>
        private TableLayoutPanel tabPanelSecondMenu;

        /// <summary>
        /// Tiles per product page. Several methods reassign it to match the visible grid, and the
        /// bind methods use it to slice RightSpuItemList by LineNo and to find the navigator's
        /// control index.
        /// </summary>
        private int nRightPageSize = 39;
        /// <summary>
        /// Current product page, starting at 1; LoadCateItem and the keyboard toggles reset it to
        /// 1.
        /// </summary>
        private int nRightPageIndex = 1;
        /// <summary>
        /// Number of top-category pages, computed as ceil(category count / nCatPageSize);
        /// btnRightCat_Click stops at this value.
        /// </summary>
        private int nCatTTLPage = 0;
        /// <summary>
        /// Number of product pages for the current results, 0 when there are none; it limits
        /// btnRightItem_Click and decides whether the navigator is shown.
        /// </summary>
        private int nRightTTLPage = 0;
        /// <summary>
        /// Category buttons per top-bar page; ShowTopMenuList replaces it with UICateColumnCount
        /// when that is above 1.
        /// </summary>
        private int nCatPageSize = 7;
        /// <summary>
        /// Current top-category page, changed only by the two category arrow handlers.
        /// </summary>
        private int nCatPageIndex = 1;
        /// <summary>
        /// Buttons per second-level page; ShowTopMenuList sets it together with nCatPageSize, so
        /// the two stay equal.
        /// </summary>
        private int nCatSecondPageSize = 7;
        /// <summary>
        /// Current second-level page; ShowSecondMenu resets it to 1 and btnLeftSecondCat_Click
        /// lowers it.
        /// </summary>
        private int nCatSecondPageIndex = 1;
        /// <summary>
        /// Number of second-level pages, or 0 when the child list is empty or null.
        /// </summary>
        private int nCatSecondTTLPage = 0;
        /// <summary>
        /// When true, searchItemByCateOrCache keeps only products whose Status is "2";
        /// BtnSelectAssessState_BtnClick flips it and reruns the search.
        /// </summary>
        public bool IsOpenSelectAssessState = false;
        /// <summary>
        /// 当前选中的左菜单按钮
        /// </summary>
        public Button CurrentBtn { get; set; }

        /// <summary>
        /// 是否有权限操作
        /// </summary>
        public bool IsPermission = true;
        /// <summary>
        /// 分类未选中后景颜色
        /// </summary>
        Color BlueCateBackColor = Color.FromArgb(5, 136, 180);

        /// <summary>
        /// 分类选中后景颜色
        /// </summary>
        Color ChoseCateBackColor = Color.FromArgb(238, 127, 48);
        /// <summary>
        /// Tile colours: the selection and binding code compares a tile's current BackColor with
        /// these values to decide whether to restyle it.
        /// </summary>
        Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        /// <summary>
        /// Alpha 0, so this white is fully transparent; ucItem_Selected compares text-mode tiles
        /// against it.
        /// </summary>
        Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        /// <summary>
        /// Highlight colour kept with the unselected pair above.
        /// </summary>
        Color selectedColor = ColorTranslator.FromHtml("#96c386");

        /// <summary>
        /// Image-mode tile backgrounds: the unselected value is applied on bind and when another
        /// tile is clicked, the selected value to the clicked tile.
        /// </summary>
        Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
        /// <summary>
        /// The colour ucItem_Selected gives the clicked tile when UIShowItemImage is on.
        /// </summary>
        Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");

        Color Checkedselected = ColorTranslator.FromHtml("#FF0000");

        /// <summary>
        /// 是否按数字编码搜索
        /// </summary>
        public bool isKey;

        /// <summary>
        /// Read by the key-up and clear handlers: only while it is zero or less is isKey recomputed
        /// from the current keyword.
        /// </summary>
        public int count;

        /// <summary>
        /// 键盘输入时间
        /// </summary>
        private TimeSpan ts1;
        /// <summary>
        /// Together with ts1: ts1 is stamped when the keyword has 1 character and ts2 when it has
        /// 2, and their absolute difference decides whether incremental search runs.
        /// </summary>
        private TimeSpan ts2;

        /// <summary>
        /// 上一次搜索关键字
        /// </summary>
        private string preSearchKeyword = string.Empty;

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public FrmAssessOutofStock()
        {
            // Must come first, because the lines below style dgv, which InitializeComponent
            // creates.
            InitializeComponent();
            //加载商品信息
            AllItemSpuList = SysConfig.GetInstance().G_LstSpuItemCacheGuQing;
            // With header visual styles off, the custom header and row colours are drawn instead
            // of the system theme; these row colours also replace the designer's alternating
            // colour.
            dgv.EnableHeadersVisualStyles = false;
            dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // The grid shows only the five designer columns, bound by DataPropertyName, so other
            // ItemGuQing properties never appear as extra columns.
            dgv.AutoGenerateColumns = false;
        }
        public List<ItemSpuMaster> lstSpuItem {
            get;
            set;
        }
        /// <summary>
        /// Rows of the left grid. LoadGuQingList replaces it on a successful query, ScanSKU appends
        /// to it, and btnDeleteAll_Click collects every id from it.
        /// </summary>
        private List<ItemGuQing> lstGuQing { get; set; }


        /// <summary>
        /// 加载皮肤颜色
        /// </summary>
        public void LoadColor()
        {
            // The check box mirrors the INI flag, where "1" means on; chkGRHF_Click writes it back
            // and btnSave_Click sends it as dayRecover.
            if (SysConfig.GetInstance().SysINIData.IsGQTomorrowHF == "1")
            {
                chkGRHF.Checked = true;
            }
            else
            {
                chkGRHF.Checked = false;
            }

            // Skins the search button with a stretched image and transparent press and hover
            // colours, so only the image shows.
            Image img = ResourceMain.main_button_blue;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = img;
            btnSearchKey.ForeColor = Color.White;
            this.btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // picSKUbg is the picture placed behind the keyword box (it starts at 8,12 and the
            // text box at 12,25), giving the box its background.
            this.picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            this.picSKUbg.Text = string.Empty;
            this.picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;
            panel4.BackColor = Color.FromArgb(224, 239, 246);
            // This is the colour searchItemByCateOrCache gives unselected top category buttons.
            BlueCateBackColor = Color.FromArgb(5, 136, 180);
        }

        /// <summary>
        /// 显示顶部菜单
        /// </summary>
        private void ShowTopMenuList()
        {
            // Loads the root categories according to the UI config flags; the list feeds both the
            // top bar and the search that runs when no category code is selected.
            CatItemList = ItemManage.BLL.CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem,"", SysConfig.GetInstance().G_uiConfig.UILossItemCate);

            //添加**“全部分类”选项
            CategoryMaster model = new CategoryMaster();
            // The prepended entry has an empty code, so selecting it sends searchItemByCateOrCache
            // to the branch that joins the products of every listed category.
            model.CateCode = "";
            model.CateName = "全部分类";
            // Inserting at index 0 makes it the first button, which ClickFirstTopMenu clicks on
            // load.
            CatItemList.Insert(0, model);

            //查询是否设置了自定义分类隐藏功能
            string hideValue = INIFile.GetInstance().IniReadValue("POS", INIType.HideCate.ToString());

            // HideCate is a comma-separated list of category Ids; each id removes the matching
            // entries, so "a,b" removes two categories in two passes.
            if (!string.IsNullOrEmpty(hideValue))
            {
                string[] cateArray = hideValue.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    CatItemList = CatItemList.FindAll(p => p.Id != cateArray[i]).ToList();
                }
            }

            // LineNo is renumbered 1..n after the removals so the page ranges in BindTopMenu have
            // no gaps.
            int seq = 1;
            CatItemList.ForEach(p => { p.LineNo = seq++; });

            // A new panel is built on each call; RemoveByKey drops the previous one by name first,
            // so repeated calls do not stack panels in the cell.
            tabPanelTopMenu = new TableLayoutPanel();
            this.tabPanelTopMenu.Name = "tabPanelTopMenu";
            this.tabPanelTopMenu.Dock = DockStyle.Fill;
            this.tabPanelTopMenu.Padding = new Padding(0);
            this.tabPanelTopMenu.Margin = new Padding(0);
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.Add(this.tabPanelTopMenu, 1, 0);

            int w = tRightMenu.Width;
            int w2 = tabPanelTopMenu.Size.Width;
            
            //如果配置了顶部列数
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                // A configured column count wins over the default 7, and the second bar uses the
                // same count.
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }

            tabPanelTopMenu.Controls.Clear();
            // One column per button on a page and a single row.
            tabPanelTopMenu.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
            }
            tabPanelTopMenu.RowCount = 1;
            tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The second bar is only built when child categories are configured to show.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TableLayoutPanel();
                this.tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                this.tabPanelSecondMenu.Dock = DockStyle.Fill;
                this.tabPanelSecondMenu.Padding = new Padding(0);
                this.tabPanelSecondMenu.Margin = new Padding(0);
                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                tRightSecondMeun.Controls.Add(this.tabPanelSecondMenu, 1, 0);
                tabPanelSecondMenu.Controls.Clear();
                tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                }
                tabPanelSecondMenu.RowCount = 1;
                tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            #region 分类
            if (CatItemList != null && CatItemList.Count > 0)
            {
                // The arrows are only shown when the categories do not fit on one page.
                if (CatItemList.Count <= nCatPageSize)
                {
                    this.btnLeftCat.Visible = false;
                    this.btnRightCat.Visible = false;
                }
                else
                {
                    this.btnLeftCat.Visible = true;
                    this.btnRightCat.Visible = true;
                }
                // For example, 10 categories at 7 per page give ceil(10/7) = 2 pages.
                nCatTTLPage = (int)Math.Ceiling(((CatItemList.Count) * 1.0) / nCatPageSize);
                // The first page is drawn; the arrow handlers then page using nCatPageIndex.
                BindTopMenu(1);
            }

            #endregion 
        }

        /// <summary>
        /// 绑定商品顶部分类菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // Nothing to draw before ShowTopMenuList has filled the list.
            if (CatItemList == null)
                return;

            //每页显示7个
            List<CategoryMaster> newCatItemList = CatItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nCatPageSize + 1) && p.LineNo <= nPageIndex * nCatPageSize);
            // The previous page's buttons are detached before the new page is added. The page is
            // chosen by LineNo, so page 2 at 7 per page keeps LineNo 8 to 14.
            tabPanelTopMenu.Controls.Clear();
            if (newCatItemList != null)
            {
                for (int i = 0; i < newCatItemList.Count; i++)
                {
                    CategoryMaster item = newCatItemList[i];

                    Button btn = new Button();
                    // Name falls back to empty for a null Id; Tag carries CateCode, which
                    // LoadCateItem reads as the filter for the click.
                    btn.Name = item.Id ?? string.Empty;
                    btn.Tag = item.CateCode;
                    // Names longer than five characters are cut to their first five; AutoEllipsis
                    // handles text that still does not fit.
                    if (item.CateName.Length <= 5)
                    {
                        btn.Text = string.Format("{0}", item.CateName);
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", item.CateName.Substring(0, 5));
                    }
                    btn.AutoEllipsis = true;
                    btn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                    // This margin is the one in effect: 1 pixel left, top and bottom, none on the
                    // right.
                    btn.Margin = new Padding(1, 1, 0, 1);

                    // The shared skin is applied first; flat style, border and white text are then
                    // set for every button.
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.零售, false);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.ForeColor = Color.White;
                    btn.Font = new System.Drawing.Font(G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    btn.Dock = DockStyle.Fill;
                    // Every category button uses the same handler, which finds its category
                    // through the sender's Tag.
                    btn.Click += new EventHandler(btnTopMenu_Click);
                    tabPanelTopMenu.Controls.Add(btn);
                }
            }
        }

        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            // The sender is the clicked category button, or the first button when
            // ClickFirstTopMenu calls this handler directly.
            Button btn = (Button)sender;
            if (btn == null)
                return;

            #region 设置菜单按钮状态
            // Recorded before loading, so CurrentBtn names the category whose products are about
            // to be shown.
            CurrentBtn = btn;
            LoadCateItem(btn);
            #endregion
        }
        
        /// <summary>
        ///查询商品
        /// </summary>
        /// <param name="cacheSearch"></param>
        /// <param name="strKeyword"></param>
        private void searchItemByCateOrCache(bool cacheSearch, string strKeyword)
        {
            // With cacheSearch false (a category click) the second argument is the category code
            // and no keyword filter runs; with true (the search box or the key handlers) it is an
            // upper-cased keyword matched inside the selected category.
            if (!cacheSearch)
            {
                ListCustItem = new List<ItemSpuMaster>();

                if (!string.IsNullOrEmpty(strKeyword))
                {
                    // Items of type "S" are left out of every result set built here. Matching is
                    // by prefix, so a product coded "0102" falls under the selected category "01".
                    ListCustItem = AllItemSpuList.FindAll(p => (p.CateCode.StartsWith(selectCateCode))   && p.ItemType != "S");
                }
                else
                {
                    // With no category code, the pool is the products of each listed category with
                    // a non-empty code, added category by category in list order.
                    foreach (CategoryMaster Cate in CatItemList)
                    {
                        if (!string.IsNullOrEmpty(Cate.CateCode))
                        {
                            ListCustItem.AddRange(AllItemSpuList.FindAll(p => (p.CateCode.StartsWith(Cate.CateCode))  && p.ItemType != "S"));
                        }
                    }
                }
                //循环的序号情况
                RightSpuItemList = (CommonClone.ObjClone<List<ItemSpuMaster>>.DeepClone(ListCustItem));
            }
            else
            {
                // A keyword search stays inside the last selected category, or inside every listed
                // category when none is selected.
                if (!string.IsNullOrEmpty(selectCateCode))
                {
                    ListCustItem = AllItemSpuList.FindAll(p => (p.CateCode.StartsWith(selectCateCode))  && p.ItemType != "S");
                }
                else
                {
                    ListCustItem = new List<ItemSpuMaster>();
                    foreach (CategoryMaster Cate in CatItemList)
                    {
                        if (!string.IsNullOrEmpty(Cate.CateCode))
                        {
                            ListCustItem.AddRange(AllItemSpuList.FindAll(p => (p.CateCode.StartsWith(Cate.CateCode))   && p.ItemType != "S"));
                        }
                    }
                }

                // A product matches if its SpuCode, PyCode or SelfNum starts with the keyword or
                // its SpuName contains it. The fields are upper-cased here and the callers
                // upper-case the keyword, so "ab" matches PyCode "ABC".
                List<ItemSpuMaster> listSearItem = ListCustItem.FindAll(p => (p.SpuCode.ToUpper().StartsWith(strKeyword)
                    || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword)
                    || p.SpuName.ToUpper().Contains(strKeyword))).ToList();
                RightSpuItemList = CommonClone.ObjClone<List<ItemSpuMaster>>.DeepClone(listSearItem);
            }

            // The sold-out filter is applied after either branch, so it narrows both category and
            // keyword results.
            if(IsOpenSelectAssessState)
            {
                RightSpuItemList = RightSpuItemList.FindAll(p => p.Status == "2");
            }

            // LineNo is renumbered 1..n on the result entries, because both bind methods page by
            // LineNo.
            for (int k = 0; RightSpuItemList != null && k < RightSpuItemList.Count; k++)
            {
                RightSpuItemList[k].LineNo = k + 1;
            }

            bool isShowSecondMenu = SysConfig.GetInstance().G_uiConfig.UICateShowChild;
            if (RightSpuItemList != null && RightSpuItemList.Count > 0)
            {
                // For example, 50 results at 23 tiles per page give ceil(50/23) = 3 pages.
                nRightTTLPage = (int)Math.Ceiling(((RightSpuItemList.Count) * 1.0) / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            // Only a category click resets the bar: every button not in the (255,224,192) colour
            // goes back to blue, and LoadCateItem then paints the clicked button after this method
            // returns.
            if (!cacheSearch)
            {
                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                {
                    //未选中背景
                    for (int k = 0; k < tabPanelTopMenu.Controls.Count; k++)
                    {
                        if (tabPanelTopMenu.Controls[k] is Button)
                        {
                            Button button = (Button)tabPanelTopMenu.Controls[k];
                            if (button != null && button.BackColor != Color.FromArgb(255, 224, 192))
                            {
                                button.BackColor = BlueCateBackColor;
                            }
                        }
                    }
                }
            }
            
            
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                // Keyboard mode shows the configured columns times 3 rows, minus the navigator
                // cell. The navigator is looked up right after the tiles, which is where
                // ShowItemListKeyboard puts it.
                nRightPageSize = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount * 3 - 1;
                // The navigator is hidden when everything fits on one page (0 or 1 pages) and
                // shown otherwise.
                if (tabPanelRightContentKeyboard.Controls != null && tabPanelRightContentKeyboard.Controls.Count > 0)
                {
                    int ccount = tabPanelRightContentKeyboard.Controls.Count;
                    // With 5 columns the keyboard grid holds 14 tiles, so the navigator sits at
                    // control index 14.
                    if (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav uc = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize];
                        if (uc != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                uc.Visible = false;
                            }
                            else
                            {
                                uc.Visible = true;
                            }
                        }
                    }
                }
                // A new result set is shown from page 1.
                BindRightItemKeyboard(1);
            }
            else
            {
                //取基本配置信息
                int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
                UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
                // GetScreenSize may change the column and row counts through ref for the current
                // tile style, so the page size follows the adjusted counts.
                CommonFormSet.GetScreenSize(ref columnCount, ref rowCount, newUCItemStyle);
                // One cell is held back for the navigator, so a 6 by 4 grid pages 23 products at a
                // time.
                nRightPageSize = columnCount * rowCount - 1;
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    // The control at index nRightPageSize is expected to be the navigator, which
                    // ShowItemList adds after the tiles.
                    if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav uc = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (uc != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                uc.Visible = false;
                            }
                            else
                            {
                                uc.Visible = true;
                            }
                        }
                    }
                }
                // A new result set is shown from page 1.
                BindRightItem(1);
            }
        }

        /// <summary>
        /// Loads the children of one category into the second bar, resetting its paging to page 1.
        /// </summary>
        private void ShowSecondMenu(string strCatCode)
        {
            CatSecondList = ItemManage.BLL.CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

            // The arrows only appear when the children do not fit on one page.
            if (CatSecondList != null && CatSecondList.Count > nCatSecondPageSize)
            {
                this.btnLeftSecondCat.Visible = true;
                this.btnRightSecondCat.Visible = true;
            }
            else
            {
                this.btnLeftSecondCat.Visible = false;
                this.btnRightSecondCat.Visible = false;
            }
            if (CatSecondList != null && CatSecondList.Count > 0)
            {
                // The same page-count formula as the top bar: nCatPageSize equals
                // nCatSecondPageSize here, so 9 children at 7 per page give 2 pages.
                nCatSecondTTLPage = (int)Math.Ceiling(((CatSecondList.Count) * 1.0) / nCatPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);
        }

        /// <summary>
        /// Draws one page of second-level buttons into tabPanelSecondMenu.
        /// </summary>
        private void BindSecondMenu(int nPageIndex)
        {
            if (CatSecondList == null)
                return;

            //每页显示7个
            List<CategoryMaster> newCatItemList = CatSecondList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nCatSecondPageSize + 1) && p.LineNo <= nPageIndex * nCatSecondPageSize);
            // The old buttons are copied to a list before Clear so they can be disposed after
            // leaving the panel.
            List<Control> oldBtns = tabPanelSecondMenu.Controls.Cast<Control>().ToList();
            tabPanelSecondMenu.Controls.Clear();
            foreach (Control oldBtn in oldBtns)
            {
                // Buttons made here carry a Tag and each gets its own Font below, so those fonts
                // are disposed along with the buttons.
                if (oldBtn.Tag != null)
                {
                    oldBtn.Font.Dispose();
                }
                oldBtn.Dispose();
            }

            if (newCatItemList != null)
            {
                for (int i = 0; i < newCatItemList.Count; i++)
                {
                    CategoryMaster item = newCatItemList[i];

                    Button btn = new Button();
                    // Tag holds the child's CateCode, as on the top bar.
                    btn.Name = item.Id;
                    btn.Tag = item.CateCode;
                    // Names over five characters are cut to five, as on the top bar.
                    if (item.CateName.Length <= 5)
                    {
                        btn.Text = string.Format("{0}", item.CateName);
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", item.CateName.Substring(0, 5));
                    }
                    btn.AutoEllipsis = true;
                    btn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);

                    // The background image and text colour depend on the skin number: 2 and 3 have
                    // their own images and colours, and any other value uses the default.
                    Image img = null;
                    if (SysConfig.GetInstance().Skin == 2)
                    {
                        img = ResourceMain.main_tow_cizuan;
                        btn.ForeColor = Color.White;
                    }
                    else if (SysConfig.GetInstance().Skin == 3)
                    {
                        img = ResourceMain.main_tow_blue;
                        btn.ForeColor = Color.Black;
                    }
                    else
                    {
                        img = ResourceMain.main_tow;
                        btn.ForeColor = ColorTranslator.FromHtml("#205c20");
                    }
                    if (btn.BackgroundImage != img)
                    {
                        btn.BackgroundImageLayout = ImageLayout.Stretch;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackgroundImage = img;
                    }
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    // Each button gets a new Font object, which is why tagged buttons have their
                    // fonts disposed when the page changes.
                    btn.Font = new System.Drawing.Font(G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    btn.Dock = DockStyle.Fill;
                    tabPanelSecondMenu.Controls.Add(btn);
                }
            }
        }

        /// <summary>
        /// 加载商品基础信息
        /// </summary>
        private void LoadSpuItemList()
        {
            // Non-deleted products with status 0, 2, 3 or 5, ordered by SpuCode; that order
            // carries into LineNo numbering and so into tile order.
            string sqlWhere = string.Format(" AND IsDelete='0' AND Status in('0','2','3','5') ORDER BY SpuCode ASC  ");
            AllItemSpuList = ItemBLL.getInstance().GetModelSpuList(sqlWhere, null);
            // Writing back to the shared cache means the next form constructor starts from this
            // list.
            SysConfig.GetInstance().G_LstSpuItemCacheGuQing = AllItemSpuList;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAssessOutofStock_Load(object sender, EventArgs e)
        {
            // Must run before the category and search steps, which read AllItemSpuList.
            LoadSpuItemList();  //加载嗖品缓存信息
            // Sets the day-recovery check box and the search area skins.
            LoadColor();//加载皮肤
            // Sets the row heights for the saved keyboard mode and a first page size.
            RemoveSearchGoodMain();
            // Removes the second-level bar and collapses its row.
            RemoveCustByMain();
                             
            // Builds the top bar, whose first button the click below depends on.
            ShowTopMenuList(); // 加载顶部分类信息
            // Both grids are built before the first search, and the mode-specific one sets
            // nRightPageSize to its tile count.
            ShowItemList(); // 加载嗖品信息
            ShowItemListKeyboard();
            // This click runs the first category search and binds page 1.
            ClickFirstTopMenu(); //顶部菜单选中
            // Loads the saved sold-out rows into the left grid behind a modal waiting window.
            LoadGuQingList();//加载估清信息

            // Watermark hint for code, pinyin code or name search.
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称");

            //绑定右边的事件
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            // The keyboard control's events are wired here in code rather than in
            // InitializeComponent.
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            // The category arrows are also wired here; the second-level arrows are not wired in
            // the shown code.
            btnLeftCat.Click += btnLeftCat_Click;
            btnRightCat.Click += btnRightCat_Click;
        }
        /// <summary>
        /// 是否显示搜索键盘
        /// </summary>
        private void RemoveSearchGoodMain()
        {
            //是否显示搜索与键盘
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                // tRightMenu rows: 3 is the normal grid, 4 the keyboard grid, 5 the on-screen
                // keyboard. Keyboard mode gives row 4 all remaining space, collapses row 3 and
                // gives the keyboard 276 pixels.
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 276);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 100);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 0);

                UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
                int columnCount = 4;
                int rowCount = 4;
                // A first value only: in the Load order ShowItemList and then ShowItemListKeyboard
                // set nRightPageSize again, so in keyboard mode it ends as UIItemColumnCount * 3 -
                // 1.
                nRightPageSize = columnCount * rowCount;

                //重置为第一页
                nRightPageIndex = 1;
            }
            else
            {
                // Normal mode hides the keyboard and its grid and gives row 3 all the space.
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 0);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100);

                //取基本配置信息
                int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
                UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
                CommonFormSet.GetScreenSize(ref columnCount, ref rowCount, newUCItemStyle);
                // Later replaced by ShowItemList, which holds one cell back for the navigator.
                nRightPageSize = columnCount * rowCount;
            }
        }

        /// <summary>
        /// 隐藏二级分类菜单
        /// </summary>
        private void RemoveCustByMain()
        {
            // Removes the second-level bar from the layout and collapses its row to zero height.
            tRightMenu.Controls.Remove(tRightSecondMeun);
            this.tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);

            //取基本配置信息
            int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
            // Page size as the configured tile count less the navigator cell.
            nRightPageSize = columnCount * rowCount - 1;
        }

        /// <summary>
        /// 显示商品列表
        /// </summary>
        private void ShowItemList()
        {
            //取基本配置信息
            int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;

            // A fresh grid goes into row 3 in place of the designer's hidden placeholder panel.
            tabPanelRightContent = new TableLayoutPanel();
            tRightMenu.Controls.Remove(panelNoCode);
            tRightMenu.Controls.Add(tabPanelRightContent, 0, 3);
            // Columns and rows share the space equally, so 5 columns are 20% each.
            tabPanelRightContent.ColumnCount = columnCount;
            for (int i = 1; i <= columnCount; i++)
            {
                float width = 100f / columnCount;
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            this.tabPanelRightContent.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Location = new System.Drawing.Point(4, 106);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = rowCount;
            for (int i = 1; i <= rowCount; i++)
            {
                float height = 100f / rowCount;
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, height));
            }
            // Location and Size do not decide the final size, since the grid is docked to fill its
            // cell.
            this.tabPanelRightContent.Size = new System.Drawing.Size(769, 513);
            this.tabPanelRightContent.TabIndex = 1;


            int itemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // Columns times rows less one tile cell, kept for the navigator.
            nRightPageSize = columnCount * rowCount - 1;


            for (int i = 0; i < nRightPageSize; i++)
            {
                // Every tile takes font size, font name, code and image visibility and image
                // opacity from the config.
                UCMsItem ItemControl = new UCMsItem(itemFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
                ItemControl.BackColor = Color.White;
                ItemControl.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ItemControl.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPanelRightContent.Controls.Add(ItemControl);
            }


            // The navigator is added after all tiles, so its control index equals the tile count;
            // searchItemByCateOrCache looks it up there.
            UCNav UcNav = new UCNav(itemFontSize, G_FontName);
            // The navigator's left and right events drive the same page handlers as the keyboard
            // grid's navigator.
            UcNav.NavMenuLeft += new System.EventHandler(this.btnLeftItem_Click);
            UcNav.NavMenuRight += new System.EventHandler(this.btnRightItem_Click);
            UcNav.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContent.Controls.Add(UcNav);
        }


        /// <summary>
        /// 显示商品列表
        /// </summary>
        private void ShowItemListKeyboard()
        {
            //取基本配置信息
            int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            // The keyboard grid always has three rows, however many rows the normal grid is set
            // to.
            int rowCount = 3;

            tabPanelRightContentKeyboard = new TableLayoutPanel();
            // Placed in row 4, which RemoveSearchGoodMain and the keyboard toggle size to show or
            // hide.
            tRightMenu.Controls.Add(tabPanelRightContentKeyboard, 0, 4);
            tabPanelRightContentKeyboard.ColumnCount = columnCount;
            for (int i = 1; i <= columnCount; i++)
            {
                float width = 100f / columnCount;
                tabPanelRightContentKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            this.tabPanelRightContentKeyboard.Dock = DockStyle.Fill;
            this.tabPanelRightContentKeyboard.Location = new System.Drawing.Point(4, 106);
            this.tabPanelRightContentKeyboard.Name = "tabPanelRightContentKeyboard";
            tabPanelRightContentKeyboard.RowCount = rowCount;
            for (int i = 1; i <= rowCount; i++)
            {
                float height = 100f / rowCount;
                tabPanelRightContentKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, height));
            }
            this.tabPanelRightContentKeyboard.Size = new System.Drawing.Size(769, 513);
            this.tabPanelRightContentKeyboard.TabIndex = 1;

            int itemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            int stcount = 0;
            // Both branches build the same number of tiles; only keyboard mode also makes that
            // count the page size.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                stcount = columnCount * rowCount - 1;
                nRightPageSize = stcount;
            }
            else
            {
                stcount = columnCount * rowCount - 1;
            }

            for (int i = 0; i < stcount; i++)
            {
                UCMsItem ItemControl = new UCMsItem(itemFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
                ItemControl.BackColor = Color.White;
                ItemControl.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ItemControl.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPanelRightContentKeyboard.Controls.Add(ItemControl);
            }


            // Added last, so it sits at index columnCount * 3 - 1, where searchItemByCateOrCache
            // looks for it.
            UCNav UcNav = new UCNav(itemFontSize, G_FontName);
            UcNav.NavMenuLeft += new System.EventHandler(this.btnLeftItem_Click);
            UcNav.NavMenuRight += new System.EventHandler(this.btnRightItem_Click);
            UcNav.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContentKeyboard.Controls.Add(UcNav);
        }

        /// <summary>
        /// 商品向上一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            // Pages back only while above page 1 and rebinds whichever grid matches the keyboard
            // flag.
            if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
            {
                nRightPageIndex--;
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    BindRightItem(nRightPageIndex);
                }
            }

            // Focus goes back to the keyword box so typing continues there after a tap.
            txtKeyword.Focus();

        }
        /// <summary>
        /// 商品向下一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            // Stops at the last page; with 0 pages nothing happens.
            if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
            {
                nRightPageIndex++;

                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    BindRightItem(nRightPageIndex);
                }
            }

            txtKeyword.Focus();
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectSpuIemsEventArgs e)
        {
            // Only tiles in tabPanelRightContent are un-highlighted in the loop below; the clicked
            // tile is highlighted after it.
            txtKeyword.Focus();
            if (tabPanelRightContent != null)
            {
                foreach (var c in tabPanelRightContent.Controls)
                {
                    if (c is UCMsItem)
                    {
                        UCMsItem ucItem = ((UCMsItem)c);
                        string itemkey = string.Empty;
                        if (ucItem.ItemData == null)
                        {
                            itemkey = string.Empty;
                        }
                        else
                        {
                            itemkey = ucItem.ItemData.SpuCode;
                        }

                        // In image mode every tile except blanked (Transparent) ones and
                        // unSelectedColor ones gets the unselected background.
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            if ((c as UCMsItem).BackColor != unSelectedColor && (c as UCMsItem).BackColor != Color.Transparent)
                            {
                                (c as UCMsItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // In text mode, tiles blanked by a bind (Transparent text) are left
                            // alone and the others get the plain tile image back.
                            if ((c as UCMsItem).BackColor != unSelectedColor && (c as UCMsItem).BackColor != unSelectedColor1 && (c as UCMsItem).ForeColor != Color.Transparent)
                            {
                                Image image = ResourceMain.main_product1;
                                (c as UCMsItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (c as UCMsItem).BackgroundImage = image;
                                (c as UCMsItem).BackColor = Color.Transparent;
                                (c as UCMsItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // The sender is the clicked tile; it gets the selected look before its product is
            // added to the list.
            UCMsItem Borderlabel = (UCMsItem)sender;
            if (Borderlabel != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    Borderlabel.BackColor = selectedColor_bj;
                }
                else
                {
                    Image image = ResourceMain.main_product_check1;
                    Borderlabel.BackgroundImage = image;
                    Borderlabel.BackgroundImageLayout = ImageLayout.Stretch;
                    Borderlabel.BackgroundImage = image;
                    Borderlabel.BackColor = Color.Transparent;
                    Borderlabel.ForeColor = Color.Black;
                }

                // The product goes into the left grid, and the keyword is cleared for the next
                // search.
                ScanSKU(e.Item);
                txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Keyboard-grid counterpart of BindRightItem: it fills the tiles for one page of
        /// RightSpuItemList and blanks the tiles left over.
        /// </summary>
        private void BindRightItemKeyboard(int nPageIndex)
        {
            int nCount = 0;

            if (RightSpuItemList != null)
            {
                // Page 2 with 14 tiles per page keeps LineNo 15 to 28, which relies on the 1..n
                // numbering done by the search.
                List<ItemSpuMaster> newSpuInfoList = RightSpuItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nRightPageSize + 1) && p.LineNo <= nPageIndex * nRightPageSize);
                if (newSpuInfoList != null)
                {
                    nCount = newSpuInfoList.Count;
                }

                #region 绑定商品信息
                for (int k = 0; newSpuInfoList != null && k < newSpuInfoList.Count; k++)
                {
                    ItemSpuMaster itemSpuInfo = newSpuInfoList[k];

                    // Tiles were added before the navigator, so indexes below nRightPageSize
                    // address tiles in display order.
                    if (!(tabPanelRightContentKeyboard.Controls[k] is UCMsItem))
                    {
                        continue;
                    }
                    UCMsItem ucItem = (UCMsItem)tabPanelRightContentKeyboard.Controls[k];
                    if (ucItem == null)
                    {
                        continue;
                    }
                    // The tile gets its product from these two calls, and its click reports that
                    // product to ucItem_Selected.
                    ucItem.SetDataSource(itemSpuInfo, true);
                    ucItem.LoadData(itemSpuInfo);

                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        // Removing the handler before adding it keeps exactly one subscription per
                        // tile, however many times a page is rebound.
                        if (ucItem.BackColor != unSelectedColor)
                        {
                            ucItem.BackColor = unSelectedColor_bj;
                            //绑定点击事件
                            ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                            ucItem.SelectedSpuItem += new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                        }
                    }
                    else
                    {
                        // A tile that already has its background image and visible text is
                        // assumed to be wired already; new or blanked tiles are set up again.
                        if (ucItem.BackgroundImage == null || ucItem.ForeColor == Color.Transparent)
                        {
                            Image image = ResourceMain.main_product1;
                            ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                            ucItem.BackgroundImage = image;
                            ucItem.BackColor = Color.Transparent;
                            ucItem.ForeColor = Color.Black;
                            //绑定点击事件
                            ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                            ucItem.SelectedSpuItem += new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                        }
                    }
                }
                #endregion
            }

            // Tiles past the last product on a short page are cleared. With 5 products and 14
            // tiles, tiles 5 to 13 lose their data and click handler, so empty tiles ignore taps.
            for (int t = nCount; t < nRightPageSize; t++)
            {
                if (!(tabPanelRightContentKeyboard.Controls[t] is UCMsItem))
                {
                    continue;
                }
                UCMsItem ucItem = (UCMsItem)tabPanelRightContentKeyboard.Controls[t];
                if (ucItem == null)
                {
                    continue;
                }
                ucItem.SetDataSource(null, true);
                ucItem.LoadData(null);
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    ucItem.BackColor = Color.Transparent;
                    ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                }
                else
                {
                    ucItem.BackColor = Color.Transparent;
                    ucItem.ForeColor = Color.Transparent;
                    ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                }
            }
            // A full garbage collection runs after each page bind.
            DisposeMemory();
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        private static void DisposeMemory()
        {
            // Forces a full collection and then blocks the calling UI thread until pending
            // finalizers finish.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 绑定商品基本信息
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // Normal-grid page bind; it mirrors BindRightItemKeyboard but reads
            // tabPanelRightContent.
            int nCount = 0;

            if (RightSpuItemList != null)
            {
                // Page 3 with 23 tiles per page keeps LineNo 47 to 69.
                List<ItemSpuMaster> newSpuInfoList = RightSpuItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nRightPageSize + 1) && p.LineNo <= nPageIndex * nRightPageSize);
                if (newSpuInfoList != null)
                {
                    nCount = newSpuInfoList.Count;
                }

                #region 绑定商品信息
                for (int k = 0; newSpuInfoList != null && k < newSpuInfoList.Count; k++)
                {
                    ItemSpuMaster itemSpuInfo = newSpuInfoList[k];

                    // Indexes below nRightPageSize address tiles; the navigator follows them.
                    if (!(tabPanelRightContent.Controls[k] is UCMsItem))
                    {
                        continue;
                    }
                    UCMsItem ucItem = (UCMsItem)tabPanelRightContent.Controls[k];
                    if (ucItem == null)
                    {
                        continue;
                    }
                    ucItem.SetDataSource(itemSpuInfo, true);
                    ucItem.LoadData(itemSpuInfo);
                                         
                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        // Unselected image-mode tiles get the background and exactly one click
                        // subscription.
                        if (ucItem.BackColor != unSelectedColor)
                        {
                            ucItem.BackColor = unSelectedColor_bj;
                            //绑定点击事件
                            ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                            ucItem.SelectedSpuItem += new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                        }
                    }
                    else
                    {
                        // In text mode the background colour is set to transparent on every bind.
                        // The image and handler are only set for tiles that have no image yet or were blanked.
                        ucItem.BackColor = Color.Transparent;
                        if (ucItem.BackgroundImage == null || ucItem.ForeColor == Color.Transparent)
                        {
                            Image image = ResourceMain.main_product1;
                            ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                            ucItem.BackgroundImage = image;
                            ucItem.BackColor = Color.Transparent;
                            ucItem.ForeColor = Color.Black;
                            //绑定点击事件
                            ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                            ucItem.SelectedSpuItem += new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                        }
                    }
                }
                #endregion
            }

            // Leftover tiles on the last page are cleared and stop raising selections.
            for (int t = nCount; t < nRightPageSize; t++)
            {
                if (!(tabPanelRightContent.Controls[t] is UCMsItem))
                {
                    continue;
                }
                UCMsItem ucItem = (UCMsItem)tabPanelRightContent.Controls[t];
                if (ucItem == null)
                {
                    continue;
                }
                ucItem.SetDataSource(null, true);
                ucItem.LoadData(null);
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    ucItem.BackColor = Color.Transparent;
                    ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                }
                else
                {
                    ucItem.BackColor = Color.Transparent;
                    ucItem.ForeColor = Color.Transparent;
                    ucItem.SelectedSpuItem -= new EventHandler<SelectSpuIemsEventArgs>(ucItem_Selected);
                }
            }

            // Forces a collection after the bind, as the keyboard version does.
            DisposeMemory();
        }

        /// <summary>
        /// 加载商品信息
        /// </summary>
        /// <param name="obj"></param>
        public void ScanSKU(ItemSpuMaster obj)
        {
            // Any exception while adding a row is swallowed, so a failure leaves the grid as it
            // was.
            try
            {
                if (obj != null)
                {
                    // The list may still be null if the load query failed or returned nothing
                    // usable.
                    if (lstGuQing == null)
                    {
                        lstGuQing = new List<ItemGuQing>();
                    }

                    // A product already in the list, matched by id against the product Id, is
                    // refused with a message, so each product appears at most once.
                    List<ItemGuQing> lstFind = lstGuQing.Where(p => p.id == obj.Id).ToList();
                    if (lstFind != null && lstFind.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品已存在估清列表中,不需要重复估清!");
                        return;
                    }

                    // New rows start with both quantities at 0; the operator sets them through
                    // dgv_CellClick before saving.
                    ItemGuQing objGuQing = new ItemGuQing();
                    objGuQing.id = obj.Id;
                    objGuQing.spuName = obj.SpuName;
                    objGuQing.dayQty = 0;
                    objGuQing.reSalesQty = 0;
                    lstGuQing.Add(objGuQing);

                    // LineNo is renumbered so the sequence column reads 1..n after the append.
                    int seq = 1;
                    lstGuQing.ForEach(p => { p.LineNo = seq++; });

                    // The DataSource is cleared before being set again so the grid reloads the
                    // List, which raises no change events of its own.
                    dgv.DataSource = null;
                    dgv.DataSource = lstGuQing;
                    dgv.Refresh();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 放下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Hides the keyboard as the off branch of btnKeyBoard_Click does: the INI value is
            // written, row 3 takes the space, and the normal grid shows page 1 of the current
            // results.
            string strValue = "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strValue);
            this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
            this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 0);
            this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100);

            // Compares the literal just written, so the in-memory flag becomes false and later
            // handlers use the normal grid.
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strValue == "true" ? true : false;
            //取基本配置信息
            int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
            UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref columnCount, ref rowCount, newUCItemStyle);
            // The page size keeps one cell back for the navigator, as
            // searchItemByCateOrCache does.
            nRightPageSize = columnCount * rowCount - 1;

            //重置为第一页
            nRightPageIndex = 1;

            // The page count is recomputed for the normal grid's size: 40 results at 23 per page
            // give 2 pages.
            if (RightSpuItemList != null && RightSpuItemList.Count > 0)
            {
                nRightTTLPage = (int)Math.Ceiling(((RightSpuItemList.Count) * 1.0) / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            // The navigator's visibility is not changed here.
            BindRightItem(1);
        }

        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Other keyboard keys only return focus to the keyword box.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 清楚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // The box is emptied first, so the keyword read below is empty.
            txtKeyword.Text = string.Empty;
            // Incremental search only runs in keyboard mode with OpenKeyboardSearch set to "1".
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                return;

            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string strKeyword = txtKeyword.Text.Trim();
                //搜索的时候已经有文字，则IsKey就为false了,就走模糊匹配
                if (count <= 0 && !string.IsNullOrEmpty(strKeyword))
                {
                    // With an empty keyword isKey is not recomputed and keeps its last value.
                    isKey = isNumberic(strKeyword);
                }

                //两种情况FA2
                if ((!isKey && !string.IsNullOrEmpty(strKeyword)) || ((string.IsNullOrEmpty(strKeyword) && !string.IsNullOrEmpty(preSearchKeyword))))
                {
                    // After clearing, this runs only when the previous keyword was not empty,
                    // rerunning the search with an empty keyword.
                    searchItemByCateOrCache(true, strKeyword.ToUpper());
                }
                else
                {
                    //判断：情况一：输为字母或数字长度为单个时，并且当时间大于200毫秒,走FA2
                    //情况二：输入拼音或者中文，

                    if (strKeyword.Length % 2 != 0)
                    {
                        if (strKeyword.Length < 3)
                        {
                            // ts1 is stamped at length 1 and ts2 at length 2; lengths of 3 or more
                            // leave both unchanged.
                            ts1 = new System.TimeSpan(DateTime.Now.Ticks);
                        }

                    }
                    else
                    {
                        if (strKeyword.Length < 3)
                        {
                            ts2 = new System.TimeSpan(DateTime.Now.Ticks);
                        }
                    }

                    // The absolute gap between the two stamps, so it is the same whichever was
                    // taken last.
                    TimeSpan ts = ts1.Subtract(ts2).Duration();

                    // For a numeric keyword, "12" typed 300 ms after "1" searches, while 50 ms
                    // apart it does not; from three characters on, the result depends only on the
                    // first two keystrokes.
                    if (strKeyword.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(true, strKeyword.ToUpper());
                    }
                }

                // The last keyword is kept so that clearing a non-empty box refreshes the results.
                preSearchKeyword = strKeyword;
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool isNumberic(object obj)
        {
            // Only whole numbers that fit in a long pass: "0123" and "-5" are numeric, while
            // "12a", "1.5" and numbers above about 19 digits are not.
            if (obj == null)
                return false;
            long val = 0;
            if (long.TryParse(obj.ToString(), out val))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 打开关闭键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyBoard_Click(object sender, EventArgs e)
        {
            // This toggles between keyboard mode (3 rows of tiles, rows 4 and 5 shown) and the normal
            // grid (row 3). The choice is written to the INI file, so the next open uses it.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                // The INI value is written first so the next opening of the form starts in the
                // normal layout.
                string strValue = "false";
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strValue);
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 0);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100);

                // Evaluates to false, matching the value written to the INI file.
                SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strValue == "true" ? true : false;
                //取基本配置信息
                int columnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
                UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
                CommonFormSet.GetScreenSize(ref columnCount, ref rowCount, newUCItemStyle);
                // Normal-grid page size from the adjusted counts, less the navigator cell.
                nRightPageSize = columnCount * rowCount - 1;

                //重置为第一页
                nRightPageIndex = 1;

                if (RightSpuItemList != null && RightSpuItemList.Count > 0)
                {
                    // Page count for the existing results at the new page size.
                    nRightTTLPage = (int)Math.Ceiling(((RightSpuItemList.Count) * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }

                // The normal grid is rebound from page 1; the keyboard grid keeps its tiles but
                // its row is collapsed.
                BindRightItem(1);

            }
            else
            {
                // Turning the keyboard on stores "true" and gives rows 4 and 5 the space.
                string strValue = "true";
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strValue);
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Absolute, 276);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 100);
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 0);

                SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = strValue == "true" ? true : false;
                UcItemStyle newUCItemStyle = CommonFormSet.GetUcItemStyle();
                // The page size must match the keyboard grid's tile count, the cell after them
                // holding the navigator.
                nRightPageSize = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount * 3 - 1;

                //重置为第一页
                nRightPageIndex = 1;

                if (RightSpuItemList != null && RightSpuItemList.Count > 0)
                {
                    // With 5 columns the keyboard page holds 14 tiles, so 30 results give 3 pages.
                    nRightTTLPage = (int)Math.Ceiling(((RightSpuItemList.Count) * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }

                // Rebinding the keyboard grid from page 1 fills its tiles with the current
                // results.
                BindRightItemKeyboard(1);
            }
        }

        /// <summary>
        /// 查询按钮点击时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back and selected, so the next keystroke replaces it.
            string strKeyword = txtKeyword.Text.Trim();
            txtKeyword.Text = strKeyword.Trim();
            txtKeyword.SelectAll();
            // The keyword is upper-cased to match the upper-cased product fields.
            searchItemByCateOrCache(true, strKeyword.ToUpper());
        }

        /// <summary>
        /// 点击第一个菜单
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Controls[0] is the first button of the top bar's current page; on load that is the
            // entry inserted at index 0.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                if (tabPanelTopMenu.Controls[0] is Button)
                {
                    Button button = (Button)tabPanelTopMenu.Controls[0];
                    if (button != null)
                    {
                        // The handler is called directly with null EventArgs, which it does not
                        // read.
                        btnTopMenu_Click(button, null);
                    }
                }
            }
        }

        /// <summary>
        /// 上传最新门店表单
        /// </summary>
        private string UploadStoreTable()
        {
            // Uploads the item and item SPU tables through DataSwap inside a modal waiting window
            // with a 120 timeout and returns a message for display.
            string message = "";
            List<string> lstTab = new List<string>();
            lstTab.Add("POS_Item");
            lstTab.Add("POS_ItemSpu");
            FrmWaiting frmWait = new FrmWaiting(delegate
             {
                 message = DrasaRia.API.DataSwap.GetInstance().UploadCustData(lstTab);
             }, 120, "正在上传商品,请稍后...", false, true);
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.TopMost = true;
            frmWait.ShowDialog();

            // A message from the waiting form replaces the upload's own result.
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                message = frmWait.Message;
            }

            // The waiting form's timer is disposed and released before the form, and a collection
            // is forced.
            frmWait._Timer.Dispose();
            frmWait._Timer = null;
            frmWait.Dispose();
            frmWait = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            // An empty message, or one containing the success word, becomes the standard success
            // text.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        /// <summary>
        /// 加载左边菜单
        /// </summary>
        /// <param name="CurrBtn"></param>
        public void LoadCateItem(Button CurrBtn)
        {
            // A category change always starts at page 1.
            nRightPageIndex = 1; // 重置产品

            Button btn = CurrBtn;
            if (btn != null)
            {
                string btnName = btn.Name;
                string cacheCateCode = string.Empty;
                // A button without a Tag leaves selectCateCode as it was and searches with an
                // empty code.
                if (btn.Tag != null)
                {
                    cacheCateCode = btn.Tag.ToString();
                    selectCateCode = cacheCateCode;
                }

                // The search runs first because it paints the other top buttons blue; the clicked
                // button is coloured after it.
                searchItemByCateOrCache(false, cacheCateCode);
                
                if (btn != null)
                {
                    btn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                    btn.BackColor = ChoseCateBackColor;
                }
            }
            else
            {
                // With no button, the first category is clicked instead.
                ClickFirstTopMenu();
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 选择估清商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelectAssessState_BtnClick(object sender, EventArgs e)
        {
            // The flag, colours and text change together, then the search button is clicked so the
            // current keyword is searched again with the new filter.
            if(IsOpenSelectAssessState)
            {
                IsOpenSelectAssessState = false;
                BtnSelectAssessState.FillColor = System.Drawing.Color.FromArgb(0, 162, 245);
                BtnSelectAssessState.RectColor = System.Drawing.Color.FromArgb(0, 162, 245);
                BtnSelectAssessState.m_cacheColor = System.Drawing.Color.FromArgb(0, 162, 245);
                BtnSelectAssessState.BtnText = "仅查看估清商品";
            }
            else
            {
                IsOpenSelectAssessState = true;
                BtnSelectAssessState.FillColor = System.Drawing.Color.FromArgb(227, 116, 34);
                BtnSelectAssessState.RectColor = System.Drawing.Color.FromArgb(227, 116, 34);
                BtnSelectAssessState.m_cacheColor = System.Drawing.Color.FromArgb(227, 116, 34);
                BtnSelectAssessState.BtnText = "查看所有商品";
            }

            //查询商品
            btnSearchKey.PerformClick();
        }

        /// <summary>
        /// 左箭头菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            // Pages the top bar back while above page 1; the product tiles are not changed.
            if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
            {
                nCatPageIndex--;
                BindTopMenu(nCatPageIndex);
            }

            txtKeyword.Focus();
        }


        /// <summary>
        /// 右箭头菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            // Pages the top bar forward up to nCatTTLPage.
            if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
            {
                nCatPageIndex++;
                BindTopMenu(nCatPageIndex);
            }

            txtKeyword.Focus();
        }

        /// <summary>
        /// Pages the second-level bar back while above page 1.
        /// </summary>
        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            if (nCatSecondPageIndex > 1 && nCatSecondPageIndex - 1 >= 1)
            {
                nCatSecondPageIndex--;
                BindSecondMenu(nCatSecondPageIndex);
            }

            txtKeyword.Focus();
        }

        /// <summary>
        /// 不能输入特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Asterisk, plus and slash are never accepted in the keyword box.
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            {
                e.Handled = true;
            }

            // A minus sign is only refused as the first character, when the box is still empty.
            if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)sender).Text.Trim() == "")
            {
                e.Handled = true;
            }
            // Enter runs the search, and marking it handled keeps the character out of the box.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                btnSearchKey.PerformClick();
                this.txtKeyword.Focus();
                e.Handled = true;
            }
        }

        private void txtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            txtKeyword.Focus();
            // Escape is ignored, so it never triggers a search.
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            // Incremental search only happens in keyboard mode; otherwise searching waits for
            // Enter or the button.
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                return;

            // Same gating as Keyboardclear_Click, here with the text the operator typed.
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string strKeyword = txtKeyword.Text.Trim();
                //搜索的时候已经有文字，则IsKey就为false了,就走模糊匹配

                if (count <= 0 && !string.IsNullOrEmpty(strKeyword))
                {
                    // A keyword that parses as a whole number sets isKey, which sends it to the
                    // timing branch below.
                    isKey = isNumberic(strKeyword);
                }

                //两种情况FA2
                if ((!isKey && !string.IsNullOrEmpty(strKeyword)) || ((string.IsNullOrEmpty(strKeyword) && !string.IsNullOrEmpty(preSearchKeyword))))
                {
                    // Non-numeric text searches on every key-up, and emptying a non-empty box
                    // searches once more.
                    searchItemByCateOrCache(true, strKeyword.ToUpper());
                }
                else
                {
                    //判断：情况一：输为字母或数字长度为单个时，并且当时间大于200毫秒,走FA2
                    //情况二：输入拼音或者中文，

                    if (strKeyword.Length % 2 != 0)
                    {
                        if (strKeyword.Length < 3)
                        {
                            // Length 1 stamps ts1; lengths of 3 or more leave both stamps as they
                            // were.
                            ts1 = new System.TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    else
                    {
                        if (strKeyword.Length < 3)
                        {
                            ts2 = new System.TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    // The absolute gap between the first two keystrokes' stamps.
                    TimeSpan ts = ts1.Subtract(ts2).Duration();

                    // A numeric keyword searches only when it has at least two characters and
                    // those first keystrokes were over 200 ms apart.
                    if (strKeyword.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(true, strKeyword.ToUpper());
                    }
                }
                // Remembered so that clearing the box later can trigger one refresh.
                preSearchKeyword = strKeyword;
            }
            txtKeyword.Focus();
        }
 
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is bound either to lstGuQing or to the list LoadGuQingList set, so the
                // cast reads the rows on screen; with no rows nothing is sent.
                List<ItemGuQing> lstDgvGuQing = (List<ItemGuQing>)dgv.DataSource;
                if (lstDgvGuQing != null && lstDgvGuQing.Count > 0)
                {
                    List<GuQingDetail> lstDetail = new List<GuQingDetail>();

                    foreach (ItemGuQing objGuQing in lstDgvGuQing)
                    {
                        // Each row becomes a detail with its id and both quantities as strings.
                        GuQingDetail detail = new GuQingDetail();
                        detail.id = objGuQing.id;
                        detail.reSalesQty = objGuQing.reSalesQty.ToString();
                        detail.dayQty = objGuQing.dayQty.ToString();
                        lstDetail.Add(detail);
                    }

                    ResultModel<GuQtingReturnData> rmSave = new ResultModel<GuQtingReturnData>();

                    GuQingAdd objGuQingAdd = new GuQingAdd();
                    objGuQingAdd.storeId = StoreId;
                    objGuQingAdd.saveDtos = lstDetail;
                    // The day-recovery setting from the check box is sent with every save as "1"
                    // or "0".
                    if (SysConfig.GetInstance().SysINIData.IsGQTomorrowHF == "1")
                    {
                        objGuQingAdd.dayRecover = "1";
                    }
                    else
                    {
                        objGuQingAdd.dayRecover = "0";
                    }
                    objGuQingAdd.remark = txtRemark.Text.Trim();

                    // The save call runs behind a modal waiting window with a 30 timeout.
                    FrmWaiting frmWaitingGuQingSave = new FrmWaiting(delegate
                    {
                        rmSave = DrasaRia.ItemManage.BLL.ItemGuQingBLL.GetInstance().PosGuQingSave(objGuQingAdd);
                    }, 30, "正在变更估清信息,请稍后...", false, true);
                    frmWaitingGuQingSave.StartPosition = FormStartPosition.CenterScreen;
                    frmWaitingGuQingSave.ShowDialog(this);

                    // A message from the waiting form is logged and shown, and the save result is
                    // not read.
                    if (!string.IsNullOrEmpty(frmWaitingGuQingSave.Message))
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness(frmWaitingGuQingSave.Message);
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmWaitingGuQingSave.Message, "提示");
                        frmWaitingGuQingSave.Dispose();
                        frmWaitingGuQingSave = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        return;
                    }
                    frmWaitingGuQingSave.Dispose();
                    frmWaitingGuQingSave = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    // A 50 ms pause follows the forced collection before the result is read.
                    Thread.Sleep(50);

                    // A failed call shows its error message, or a generic one when there is none.
                    if (!rmSave.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rmSave.ErrorMessage))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rmSave.ErrorMessage);
                        }
                        else
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("变更估清信息失败", "提示");
                        }
                        return;
                    }

                    // Only code "0" counts as saved; the list is then reloaded, replacing the
                    // local rows with the stored ones.
                    if (rmSave.IsSuccess && rmSave.Data.code.Equals("0"))
                    {
                        LoadGuQingList();
                    }
                    else
                    {
                        // Any other code shows the returned message.
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rmSave.Data.msg, "提示");
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 隔日恢复设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGRHF_Click(object sender, EventArgs e)
        {
            // Click fires after the check box has toggled, so Checked already holds the new state;
            // it is written to the INI file and to memory for the next save.
            string strValue = chkGRHF.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsGQTomorrowHF, strValue);
            SysConfig.GetInstance().SysINIData.IsGQTomorrowHF = strValue;
        }

        /// <summary>
        /// 加载估清信息
        /// </summary>
        private void LoadGuQingList()
        {
            // Any exception is swallowed, so a failed load leaves the grid as it was.
            try
            {
                ResultModel<GuQtingResultComData> rmResultQuery = null;

                //开启等待窗口
                FrmWaiting frmWaitingQuery = new FrmWaiting(delegate
                {
                    // Fetches the store's list as a single page of up to 10000 rows.
                    rmResultQuery = DrasaRia.ItemManage.BLL.ItemGuQingBLL.GetInstance().GetGuQingList(StoreId, 1, 10000, "", "", 3);
                }, 30, "正在查询估清信息,请稍后...", false, true);
                frmWaitingQuery.StartPosition = FormStartPosition.CenterScreen;
                frmWaitingQuery.ShowDialog(this);
                // A waiting-form message is shown and nothing is bound.
                if (!string.IsNullOrEmpty(frmWaitingQuery.Message))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmWaitingQuery.Message);
                    return;
                }

                // A null result changes nothing on screen.
                if(rmResultQuery!=null)
                {
                    // Errors are shown: the call's error message first, otherwise the message in
                    // the returned data.
                    if (!rmResultQuery.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rmResultQuery.ErrorMessage))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rmResultQuery.ErrorMessage);
                        }
                        else
                        {
                            if(rmResultQuery.Data != null)
                            {
                                if (!string.IsNullOrEmpty(rmResultQuery.Data.msg))
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rmResultQuery.Data.msg);
                                }
                            }
                        }

                        return;
                    }
                    else
                    {
                        // Only a successful call with code "0" replaces the rows.
                        if (rmResultQuery.IsSuccess && rmResultQuery.Data != null && rmResultQuery.Data.code.Equals("0"))
                        {
                            List<ItemGuQing> lstCurrentGuQing;
                            lstCurrentGuQing = rmResultQuery.Data.dataMap;
                            if(lstCurrentGuQing != null)
                            {
                                lstGuQing = lstCurrentGuQing;
                                if(lstGuQing != null && lstGuQing.Count > 0)
                                {
                                    // The shared sold-out list used elsewhere is updated with the
                                    // server result. An empty result clears the grid and the
                                    // shared list alike.
                                    SysConfig.GetInstance().IsSalesGuQing = false;
                                    SysConfig.GetInstance().G_LstItemGuQing = lstGuQing;

                                    // Rows are renumbered from 1 for the sequence column.
                                    int seq = 1;
                                    lstGuQing.ForEach(p => { p.LineNo = seq++; });

                                    // Each query returns a new list, so setting DataSource rebinds
                                    // without clearing it first.
                                    dgv.DataSource = lstGuQing;
                                    dgv.Refresh();
                                }
                                else
                                {
                                    // An empty list still replaces the shared list, and the grid
                                    // is cleared.
                                    SysConfig.GetInstance().G_LstItemGuQing = lstGuQing;
                                    dgv.DataSource = null;
                                    dgv.Refresh();
                                }
                            }
                            else
                            {
                                // With no data the grid is cleared.
                                dgv.DataSource = null;
                                dgv.Refresh();
                            }
                        }
                        else
                        {
                            // Results with a non-"0" code are logged as errors but not shown.
                            if (!string.IsNullOrEmpty(rmResultQuery.ErrorMessage))
                            {
                                DrasaRia.TLog.Log.SaveLogByError(rmResultQuery.ErrorMessage);
                            }
                            else
                            {
                                if(rmResultQuery.Data != null)
                                {
                                    if (!string.IsNullOrEmpty(rmResultQuery.Data.msg))
                                    {
                                        DrasaRia.TLog.Log.SaveLogByError(rmResultQuery.Data.msg);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 刷新估情信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-reads the list, dropping any unsaved rows added by ScanSKU.
            LoadGuQingList();
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // curItemGuQingId is set by dgv_CellClick; until a row has been clicked, Delete does
            // nothing.
            if (string.IsNullOrEmpty(curItemGuQingId))
            {
                return;
            }

            // One id in a list, sent to the same delete call that delete-all uses.
            List<string> lstId = new List<string>();
            lstId.Add(curItemGuQingId);

            GuQingDelete objGuQingDelete = new GuQingDelete();
            objGuQingDelete.storeId = StoreId;
            objGuQingDelete.ids = lstId;

            ResultModel<GuQtingReturnData> rmDelete = null;

            FrmWaiting frmWaitingDelete = new FrmWaiting(delegate
            {
                rmDelete = DrasaRia.ItemManage.BLL.ItemGuQingBLL.GetInstance().PosGuQingDelete(objGuQingDelete);
            }, 30, "正在删除选中估清信息,请稍后...", false, true);
            // The delete runs behind a modal waiting window with a 30 timeout.
            frmWaitingDelete.StartPosition = FormStartPosition.CenterScreen;
            frmWaitingDelete.ShowDialog(this);
            // A waiting-form message is shown and the result is not read.
            if (!string.IsNullOrEmpty(frmWaitingDelete.Message))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmWaitingDelete.Message);
                return;
            }

            if (rmDelete != null)
            {
                // A failed call is only logged, with nothing shown to the operator.
                if (!rmDelete.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rmDelete.ErrorMessage))
                    {
                        DrasaRia.TLog.Log.SaveLogByError(rmDelete.ErrorMessage);
                    }
                    else
                    {
                        if(rmDelete.Data !=null)
                        {
                            if (!string.IsNullOrEmpty(rmDelete.Data.msg))
                            {
                                DrasaRia.TLog.Log.SaveLogByError(rmDelete.Data.msg);
                            }
                        }
                    }

                    return;
                }

                // A success with code "0" reloads the list from storage.
                if (rmDelete.IsSuccess && rmDelete.Data != null && rmDelete.Data.code.Equals("0"))
                {
                    LoadGuQingList();
                }
                else
                {
                    // Other codes are logged the same way as failures.
                    if (!string.IsNullOrEmpty(rmDelete.ErrorMessage))
                    {
                        DrasaRia.TLog.Log.SaveLogByError(rmDelete.ErrorMessage);
                    }
                    else
                    {
                        if(rmDelete.Data != null)
                        {
                            if (!string.IsNullOrEmpty(rmDelete.Data.msg))
                            {
                                DrasaRia.TLog.Log.SaveLogByError(rmDelete.Data.msg);
                            }
                        }
                    }
                }
            }

            return;
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                //confirm
                if (DrasaRiaMessageBox.ShowConfirmMsg("确定要删除所有估清数据吗？", "估清提示", null)!= DialogResult.Yes)
                {
                    // Nothing is deleted unless the operator confirms with Yes.
                    return;
                }

                // Ids come from lstGuQing, which can include rows ScanSKU added and that were
                // never saved; their id is the product Id.
                if (lstGuQing != null && lstGuQing.Count > 0)
                {
                    List<string> idList = new List<string>();

                    foreach (ItemGuQing qingModel in lstGuQing)
                    {
                        idList.Add(qingModel.id);
                    }

                    GuQingDelete objGuQingDelete = new GuQingDelete();
                    objGuQingDelete.storeId = StoreId;
                    objGuQingDelete.ids = idList;

                    ResultModel<GuQtingReturnData> rmDelete = null;

                    // One call deletes all collected ids, behind the same waiting window as a
                    // single delete.
                    FrmWaiting frmWaitingDelete = new FrmWaiting(delegate
                    {
                        rmDelete = DrasaRia.ItemManage.BLL.ItemGuQingBLL.GetInstance().PosGuQingDelete(objGuQingDelete);
                    }, 30, "正在删除所有估清信息,请稍后...", false, true);
                    frmWaitingDelete.StartPosition = FormStartPosition.CenterScreen;
                    frmWaitingDelete.ShowDialog(this);
                    // A waiting-form message is shown and the result is not read.
                    if (!string.IsNullOrEmpty(frmWaitingDelete.Message))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmWaitingDelete.Message);
                        return;
                    }

                    if (rmDelete != null)
                    {
                        // Failures are logged only.
                        if (!rmDelete.IsSuccess)
                        {
                            if (!string.IsNullOrEmpty(rmDelete.ErrorMessage))
                            {
                                DrasaRia.TLog.Log.SaveLogByError(rmDelete.ErrorMessage);
                            }
                            else
                            {
                                if(rmDelete.Data !=null)
                                {
                                    if (!string.IsNullOrEmpty(rmDelete.Data.msg))
                                    {
                                        DrasaRia.TLog.Log.SaveLogByError(rmDelete.Data.msg);
                                    }
                                }
                            }

                            return;
                        }

                        // A success with code "0" reloads the list, which then shows the server's
                        // remaining rows.
                        if (rmDelete.IsSuccess && rmDelete.Data != null && rmDelete.Data.code.Equals("0"))
                        {
                            LoadGuQingList();
                        }
                        else 
                        {
                            // Other codes are logged the same way as failures.
                            if (!string.IsNullOrEmpty(rmDelete.ErrorMessage))
                            {
                                DrasaRia.TLog.Log.SaveLogByError(rmDelete.ErrorMessage);
                            }
                            else
                            {
                                if (rmDelete.Data != null)
                                {
                                    if (!string.IsNullOrEmpty(rmDelete.Data.msg))
                                    {
                                        DrasaRia.TLog.Log.SaveLogByError(rmDelete.Data.msg);
                                    }
                                }
                            }
                        }
                    }
                                       
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 当前储存估清商品ID
        /// </summary>
        private string curItemGuQingId { get; set; }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report -1 and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (dgv.DataSource != null && dgv.Rows.Count > 0)
                    {
                        if (dgv.SelectedCells.Count != 0)
                        {
                            // The hidden id column gives the row's id, which btnDelete_Click
                            // sends.
                            if (dgv.CurrentRow.Cells["id"].Value != null)
                            {
                                curItemGuQingId = dgv.CurrentRow.Cells["id"].Value.ToString();
                            }
                        }
                    }

                    // Only the two quantity columns open the number pad; other cells just select
                    // the row.
                    if (dgv.CurrentCell.OwningColumn.Name.Equals("reSalesQty"))
                    {
                        // An empty cell opens the dialog with "0".
                        string strWHQTY = dgv.Rows[e.RowIndex].Cells["reSalesQty"].Value == null ? "" : dgv.Rows[e.RowIndex].Cells["reSalesQty"].Value.ToString();

                        if (strWHQTY == "")
                        {
                            strWHQTY = "0";
                        }

                        // The dialog gets a prompt, the current value and the configured QtyNumber
                        // setting.
                        using (FrmNumber frm = new FrmNumber("请输入剩余数量", strWHQTY, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                string qty = frm.ReturnQty.ToString();
                                if (!string.IsNullOrWhiteSpace(qty))
                                {
                                    // The cell is made read-only so the click does not also start
                                    // in-place editing; quantities change only through the dialog.
                                    dgv.Rows[e.RowIndex].Cells["reSalesQty"].ReadOnly = true;
                                    dgv.RefreshEdit();
                                    // A zero entry is stored as null, so the cell shows blank
                                    // rather than 0.
                                    if (qty == "0")
                                    {
                                        qty = "";
                                    }
                                    // Entering 5 stores 5, while entering 0 stores null, leaving
                                    // the cell blank.
                                    dgv.Rows[e.RowIndex].Cells["reSalesQty"].Value = qty == "" ? (decimal?)null : frm.ReturnQty;
                                    dgv.Refresh();
                                }
                            }
                        }
                    }
                    else if (dgv.CurrentCell.OwningColumn.Name.Equals("dayQty"))
                    {
                        // Same flow as the remaining column, for the limit quantity.
                        string strWHQTY = dgv.Rows[e.RowIndex].Cells["dayQty"].Value == null ? "" : dgv.Rows[e.RowIndex].Cells["dayQty"].Value.ToString();

                        if (strWHQTY == "")
                        {
                            strWHQTY = "0";
                        }

                        using (FrmNumber frm = new FrmNumber("请输入限售数量", strWHQTY, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                string qty = frm.ReturnQty.ToString();
                                if (!string.IsNullOrWhiteSpace(qty))
                                {
                                    // Read-only keeps edits going through the dialog.
                                    dgv.Rows[e.RowIndex].Cells["dayQty"].ReadOnly = true;
                                    dgv.RefreshEdit();
                                    // A zero limit is stored as null, as for the remaining
                                    // quantity.
                                    if (qty == "0")
                                    {
                                        qty = "";
                                    }
                                    dgv.Rows[e.RowIndex].Cells["dayQty"].Value = qty == "" ? (decimal?)null : frm.ReturnQty;
                                    dgv.Refresh();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer container for components such as the binding source; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel palSales;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tRightMenu;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.TButton btnSearchKey;
        public TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox picSKUbg;
        private System.Windows.Forms.TableLayoutPanel tRightTopMeun;
        private System.Windows.Forms.Button btnRightCat;
        private System.Windows.Forms.Button btnLeftCat;
        private System.Windows.Forms.TableLayoutPanel tRightSecondMeun;
        private System.Windows.Forms.Button btnRightSecondCat;
        private System.Windows.Forms.Button btnLeftSecondCat;
        /// <summary>
        /// Placeholder in row 3 of tRightMenu, removed at load when ShowItemList puts the normal
        /// tile grid there.
        /// </summary>
        private System.Windows.Forms.Panel panelNoCode;
        public System.Windows.Forms.Panel palSys;
        /// <summary>
        /// Sold-out-only toggle; its click handler flips IsOpenSelectAssessState.
        /// </summary>
        private DrasaRia.TControl.UCButton BtnSelectAssessState;
        private System.Windows.Forms.FlowLayoutPanel flplayout;
        /// <summary>
        /// On-screen keyboard in row 5; its other, clear and put-away events are wired in the Load
        /// handler.
        /// </summary>
        private UCOtherkeyboard ucOtherkeyboard1;
        private System.Windows.Forms.PictureBox btnKeyBoard;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel palLeft;
        /// <summary>
        /// The left grid of sold-out rows; its CellClick handler opens the quantity dialog.
        /// </summary>
        private DrasaRia.TControl.TDataGridView dgv;
        private System.Windows.Forms.CheckBox chkGRHF;
        private DrasaRia.TControl.TButton btnDeleteAll;
        private DrasaRia.TControl.TButton btnDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private DrasaRia.TControl.TButton btnRefresh;
        private System.Windows.Forms.BindingSource itemGuQingBindingSource;
        /// <summary>
        /// The grid columns bind to ItemGuQing properties by DataPropertyName, and dgv_CellClick
        /// finds id, reSalesQty and dayQty by these column names.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuName;
        /// <summary>
        /// Hidden column holding each row's id for deletion.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn reSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dayQty;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the form also disposes its child controls, including the panels and
            // buttons built at run time.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tRightMenu gets seven rows: 0 is unused, 1 the top categories, 2 the second level, 3 the
        /// normal grid, 4 the keyboard grid, 5 the on-screen keyboard (276 px) and 6 the search
        /// bar. The 371-pixel left column holds the grid, a divider, the remark box, the action
        /// buttons and the check box with its hint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAssessOutofStock));
            this.palSys = new System.Windows.Forms.Panel();
            this.palSales = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.panelNoCode = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnKeyBoard = new System.Windows.Forms.PictureBox();
            this.flplayout = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearchKey = new DrasaRia.TControl.TButton();
            this.BtnSelectAssessState = new DrasaRia.TControl.UCButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.ucOtherkeyboard1 = new UCOtherkeyboard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.chkGRHF = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRefresh = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.palLeft = new System.Windows.Forms.Panel();
            this.dgv = new DrasaRia.TControl.TDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.itemGuQingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dayQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.palSales.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).BeginInit();
            this.flplayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.palLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGuQingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // palSys
            // 
            this.palSys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSys.Location = new System.Drawing.Point(0, 0);
            this.palSys.Name = "palSys";
            this.palSys.Size = new System.Drawing.Size(1292, 780);
            this.palSys.TabIndex = 1;
            this.palSys.Visible = false;
            // 
            // palSales
            // 
            this.palSales.Controls.Add(this.tableLayoutPanel1);
            this.palSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSales.Location = new System.Drawing.Point(0, 0);
            this.palSales.Margin = new System.Windows.Forms.Padding(0);
            this.palSales.Name = "palSales";
            this.palSales.Size = new System.Drawing.Size(1292, 780);
            this.palSales.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 371F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tRightMenu, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1292, 780);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tRightMenu
            // 
            this.tRightMenu.BackColor = System.Drawing.Color.Transparent;
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu.Controls.Add(this.tRightSecondMeun, 0, 2);
            this.tRightMenu.Controls.Add(this.panelNoCode, 0, 3);
            this.tRightMenu.Controls.Add(this.panel4, 0, 6);
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1, 0, 5);
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Location = new System.Drawing.Point(372, 0);
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.RowCount = 7;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Size = new System.Drawing.Size(920, 780);
            this.tRightMenu.TabIndex = 6;
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tRightTopMeun.AutoSize = true;
            this.tRightTopMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.ColumnCount = 4;
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 3, 0);
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 2, 0);
            this.tRightTopMeun.Location = new System.Drawing.Point(1, 0);
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.RowCount = 1;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.Size = new System.Drawing.Size(918, 50);
            this.tRightTopMeun.TabIndex = 1;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Location = new System.Drawing.Point(871, 3);
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.Size = new System.Drawing.Size(44, 44);
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Location = new System.Drawing.Point(821, 3);
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.Size = new System.Drawing.Size(44, 44);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tRightSecondMeun.AutoSize = true;
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.ColumnCount = 4;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 3, 0);
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 2, 0);
            this.tRightSecondMeun.Location = new System.Drawing.Point(1, 51);
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(1);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Size = new System.Drawing.Size(918, 48);
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Location = new System.Drawing.Point(871, 3);
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Location = new System.Drawing.Point(821, 3);
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            // 
            // panelNoCode
            // 
            this.panelNoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoCode.Location = new System.Drawing.Point(1, 101);
            this.panelNoCode.Margin = new System.Windows.Forms.Padding(1);
            this.panelNoCode.Name = "panelNoCode";
            this.panelNoCode.Size = new System.Drawing.Size(918, 332);
            this.panelNoCode.TabIndex = 2;
            this.panelNoCode.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btnKeyBoard);
            this.panel4.Controls.Add(this.flplayout);
            this.panel4.Controls.Add(this.BtnSelectAssessState);
            this.panel4.Controls.Add(this.txtKeyword);
            this.panel4.Controls.Add(this.picSKUbg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.ForeColor = System.Drawing.Color.Gray;
            this.panel4.Location = new System.Drawing.Point(0, 710);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(920, 70);
            this.panel4.TabIndex = 0;
            // 
            // btnKeyBoard
            // 
            this.btnKeyBoard.BackgroundImage = ResourceMain.MinKeyBord;
            this.btnKeyBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyBoard.Location = new System.Drawing.Point(211, 23);
            this.btnKeyBoard.Name = "btnKeyBoard";
            this.btnKeyBoard.Size = new System.Drawing.Size(25, 25);
            this.btnKeyBoard.TabIndex = 123;
            this.btnKeyBoard.TabStop = false;
            this.btnKeyBoard.Click += new System.EventHandler(this.btnKeyBoard_Click);
            // 
            // flplayout
            // 
            this.flplayout.Controls.Add(this.btnSearchKey);
            this.flplayout.Location = new System.Drawing.Point(245, 10);
            this.flplayout.Name = "flplayout";
            this.flplayout.Size = new System.Drawing.Size(330, 56);
            this.flplayout.TabIndex = 121;
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            this.btnSearchKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchKey.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnSearchKey.ForeColor = System.Drawing.Color.Black;
            this.btnSearchKey.FunctionName = null;
            this.btnSearchKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchKey.Location = new System.Drawing.Point(3, 3);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.Size = new System.Drawing.Size(74, 48);
            this.btnSearchKey.TabIndex = 2;
            this.btnSearchKey.Text = "查询";
            this.btnSearchKey.UseVisualStyleBackColor = false;
            this.btnSearchKey.Click += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // BtnSelectAssessState
            // 
            this.BtnSelectAssessState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectAssessState.BackColor = System.Drawing.Color.White;
            this.BtnSelectAssessState.BtnBackColor = System.Drawing.Color.White;
            this.BtnSelectAssessState.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelectAssessState.BtnForeColor = System.Drawing.Color.White;
            this.BtnSelectAssessState.BtnText = "仅查看估清状态";
            this.BtnSelectAssessState.ConerRadius = 10;
            this.BtnSelectAssessState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSelectAssessState.EnabledMouseEffect = true;
            this.BtnSelectAssessState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.BtnSelectAssessState.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSelectAssessState.IsRadius = true;
            this.BtnSelectAssessState.IsShowRect = true;
            this.BtnSelectAssessState.IsShowTips = false;
            this.BtnSelectAssessState.Location = new System.Drawing.Point(773, 15);
            this.BtnSelectAssessState.Margin = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.BtnSelectAssessState.Name = "BtnSelectAssessState";
            this.BtnSelectAssessState.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.BtnSelectAssessState.RectWidth = 1;
            this.BtnSelectAssessState.Size = new System.Drawing.Size(126, 40);
            this.BtnSelectAssessState.TabIndex = 120;
            this.BtnSelectAssessState.TabStop = false;
            this.BtnSelectAssessState.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnSelectAssessState.TipsText = "";
            this.BtnSelectAssessState.Visible = false;
            this.BtnSelectAssessState.BtnClick += new System.EventHandler(this.BtnSelectAssessState_BtnClick);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyword.Location = new System.Drawing.Point(12, 25);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(187, 27);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            this.txtKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(8, 12);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(235, 48);
            this.picSKUbg.TabIndex = 5;
            this.picSKUbg.TabStop = false;
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Location = new System.Drawing.Point(3, 437);
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.Size = new System.Drawing.Size(914, 270);
            this.ucOtherkeyboard1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.palLeft, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(371, 780);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.Controls.Add(this.btnDeleteAll);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 660);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 70);
            this.panel2.TabIndex = 313;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAll.BackgroundImage = ResourceMain.btnOrange9050;
            this.btnDeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.Font = new System.Drawing.Font("宋体", 12F);
            this.btnDeleteAll.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAll.FunctionName = null;
            this.btnDeleteAll.Location = new System.Drawing.Point(192, 14);
            this.btnDeleteAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(80, 44);
            this.btnDeleteAll.TabIndex = 315;
            this.btnDeleteAll.Text = "全删";
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = ResourceMain.btnOrange9050;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 12F);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(99, 14);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 44);
            this.btnDelete.TabIndex = 314;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkGRHF
            // 
            this.chkGRHF.AutoSize = true;
            this.chkGRHF.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkGRHF.Location = new System.Drawing.Point(283, 15);
            this.chkGRHF.Name = "chkGRHF";
            this.chkGRHF.Size = new System.Drawing.Size(91, 20);
            this.chkGRHF.TabIndex = 313;
            this.chkGRHF.Text = "隔日恢复";
            this.chkGRHF.UseVisualStyleBackColor = true;
            this.chkGRHF.Click += new System.EventHandler(this.chkGRHF_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ResourceMain.btnOrange9050;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(285, 14);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 44);
            this.btnSave.TabIndex = 312;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkGRHF);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 730);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(371, 50);
            this.panel3.TabIndex = 314;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackgroundImage = ResourceMain.btnOrange9050;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("宋体", 12F);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.FunctionName = null;
            this.btnRefresh.Location = new System.Drawing.Point(6, 14);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 44);
            this.btnRefresh.TabIndex = 313;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(2, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 43);
            this.label1.TabIndex = 0;
            this.label1.Text = "选中右边商品加入左边估清区域,输入需要估清的数量,点击保存按钮即可";
            // 
            // palLeft
            // 
            this.palLeft.Controls.Add(this.dgv);
            this.palLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palLeft.Location = new System.Drawing.Point(0, 0);
            this.palLeft.Margin = new System.Windows.Forms.Padding(0);
            this.palLeft.Name = "palLeft";
            this.palLeft.Size = new System.Drawing.Size(371, 609);
            this.palLeft.TabIndex = 315;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeight = 40;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.spuName,
            this.reSalesQty,
            this.dayQty,
            this.id});
            this.dgv.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgv.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 40;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F);
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.Height = 50;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(371, 609);
            this.dgv.TabIndex = 2;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 610);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 50);
            this.panel1.TabIndex = 316;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 12F);
            this.txtRemark.Location = new System.Drawing.Point(56, 3);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(308, 43);
            this.txtRemark.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(5, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "备注:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Silver;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 609);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(371, 1);
            this.label3.TabIndex = 317;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(371, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 780);
            this.label2.TabIndex = 8;
            // 
            // itemGuQingBindingSource
            // 
            this.itemGuQingBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemGuQing);
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 70;
            // 
            // spuName
            // 
            this.spuName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.spuName.DataPropertyName = "spuName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.spuName.DefaultCellStyle = dataGridViewCellStyle6;
            this.spuName.HeaderText = "商品名称";
            this.spuName.Name = "spuName";
            this.spuName.ReadOnly = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // reSalesQty
            // 
            this.reSalesQty.DataPropertyName = "reSalesQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.reSalesQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.reSalesQty.HeaderText = "剩余数";
            this.reSalesQty.Name = "reSalesQty";
            this.reSalesQty.Width = 90;
            // 
            // dayQty
            // 
            this.dayQty.DataPropertyName = "dayQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dayQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.dayQty.HeaderText = "限售数";
            this.dayQty.Name = "dayQty";
            this.dayQty.Width = 90;
            // 
            // FrmAssessOutofStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1292, 780);
            this.Controls.Add(this.palSales);
            this.Controls.Add(this.palSys);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAssessOutofStock";
            this.Text = "商品货流";
            this.Load += new System.EventHandler(this.FrmAssessOutofStock_Load);
            this.palSales.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tRightMenu.ResumeLayout(false);
            this.tRightMenu.PerformLayout();
            this.tRightTopMeun.ResumeLayout(false);
            this.tRightSecondMeun.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).EndInit();
            this.flplayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.palLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGuQingBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
