/*
 * Builds the first-level category bar of the main sales form and loads the item list for the
 * chosen category. ShowTopMenuList merges item groups with root categories, numbers them through
 * LineNo and creates fresh layout tables, then BindTopMenu places one page of buttons into them. A
 * button click records the selection in FristSelectCateItem, isGroup and selectCateCode and hands
 * over to SearchItemByCateOrCache. That method either queries the item layer or filters the
 * in-memory SPU cache by keyword, fills RightItemList and then calls ShowItem and, when enabled,
 * ShowSecondMenu. The UIShowCateInTwoRows setting decides the layout: one row paged by arrow
 * buttons, or two rows paged by the page buttons.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using TextBoxWatermark;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TBLog;
using DrasaRia.API;
using DrasaRia.Pay;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManageUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.SysManageUI;
using DrasaRia.ReportUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        #region 一级分类方法
        /// <summary>
        /// 描述：一级菜单列表
        /// 时间：2017-02-06
        /// </summary>
        private void ShowTopMenuList()
        {
            #region 初始化
            //设置一级、二级分类是否显示两行的样式
            if (!SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // Single-row mode pages categories with the left/right arrows, so the page buttons
                // are hidden and the second category row gets zero height.
                btnNextpage.Visible = false;
                btnPreviouspage.Visible = false;
                //显示“一级分类切换控件”
                BtnFirstCateLeft.Visible = true;
                BtnFirstCateRight.Visible = true;
                //显示第一级分类菜单
                tableRightMenu.RowStyles[0] = new RowStyle(SizeType.Absolute, 60F);
                //隐藏二级菜单
                tableFirstCategory.RowStyles[1] = new RowStyle(SizeType.Absolute, 0F);
            }
            else
            {
                // Two-row mode pages with the previous/next page buttons instead, and the outer
                // row doubles to 120 so both halves of the first-level table fit.
                btnNextpage.Visible = true;
                btnPreviouspage.Visible = true;
                //隐藏“一级分类切换控件”
                BtnFirstCateLeft.Visible = false;
                BtnFirstCateRight.Visible = false;
                //显示第一级分类菜单
                tableRightMenu.RowStyles[0] = new RowStyle(SizeType.Absolute, 120F);
                //显示二级菜单
                tableFirstCategory.RowStyles[1] = new RowStyle(SizeType.Percent, 50F);
            }
            //一级菜单中包含商品的分类
            CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, string.Empty, false);
            // Item groups are turned into CategoryMaster entries and placed ahead of the root
            // categories; they are kept apart from real categories by the Id, which carries the
            // group code (see FirstCateClick).
            List<ItemGroup> LstItemGroup = ItemGroupBLL.getInstance().GetItemGroupList();
            if (LstItemGroup != null && LstItemGroup.Count > 0)
            {
                List<CategoryMaster> lsCategoryMaster = SetCategoryList(LstItemGroup);
                if (lsCategoryMaster != null && lsCategoryMaster.Count > 0)
                {
                    // The root list is set aside and appended after the group entries, so with 2
                    // groups and 5 categories the groups take LineNo 1–2 and the categories 3–7.
                    List<CategoryMaster> classNameList = CatItemList;
                    CatItemList = new List<CategoryMaster>();
                    CatItemList = lsCategoryMaster;
                    foreach (CategoryMaster cell in classNameList)
                    {
                        CatItemList.Add(cell);
                    }
                    // BindTopMenu pages by LineNo, so the merged list must be renumbered from 1
                    // with no gaps.
                    int seq = 1;
                    CatItemList.ForEach(p => p.LineNo = seq++);
                }
            }

            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.DisPlayItemCateAll))
            {
                // Each comma-separated Id in this setting is dropped from the bar by an exact Id
                // match, and the list is then renumbered so paging still sees LineNo 1..n.
                string[] cateArray = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    CatItemList = CatItemList.FindAll(p => p.Id != cateArray[i]).ToList();
                }
                int seq = 1;
                CatItemList.ForEach(p => p.LineNo = seq++);
            }
            // New tables are built on every call; RemoveByKey drops the previous table of the same
            // name from tableFirstCategory before the new one goes into column 1, which keeps
            // repeated calls from stacking tables.
            tableFirstTopMenu = new TableLayoutPanel
            {
                Name = "tableFirstTopMenu",
                Dock = DockStyle.Fill,
                Padding = new Padding(0),
                Margin = new Padding(0),
            };
            tableFirstTopMenuTwo = new TableLayoutPanel
            {
                Name = "tableFirstTopMenuTwo",
                Dock = DockStyle.Fill,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            tableFirstCategory.Controls.RemoveByKey("tableFirstTopMenu");
            tableFirstCategory.Controls.Add(tableFirstTopMenu, 1, 0);
            // The second table is only placed into row 1 in two-row mode; in single-row mode it
            // exists but is never shown.
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows == true)
            {
                tableFirstCategory.Controls.RemoveByKey("tableFirstTopMenuTwo");
                tableFirstCategory.Controls.Add(tableFirstTopMenuTwo, 1, 1);
            }
            // A column count of 1 or less leaves the existing page sizes untouched.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }
            tableFirstTopMenu.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                // Every column gets the same percent value, so they share the width equally; with
                // 6 columns, integer division gives 100 / 6 = 16, times 100 = 1600 for each.
                tableFirstTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
            }
            tableFirstTopMenu.RowCount = 1;
            tableFirstTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tableFirstTopMenuTwo.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                tableFirstTopMenuTwo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
            }
            tableFirstTopMenuTwo.RowCount = 1;
            tableFirstTopMenuTwo.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The second-level table is only rebuilt when child categories are shown; it is set up
            // the same way inside tableSecondCategory.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tableSecondTopMenu = new TableLayoutPanel
                {
                    Name = "tableSecondTopMenu",
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };
                tableSecondCategory.Controls.RemoveByKey("tableSecondTopMenu");
                tableSecondCategory.Controls.Add(tableSecondTopMenu, 1, 0);
                tableSecondTopMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    tableSecondTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                }
                tableSecondTopMenu.RowCount = 1;
                tableSecondTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }
            #endregion
            //绑定菜单
            if (CatItemList != null && CatItemList.Count > 0)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows == false)
                {
                    // The arrows are only useful when there is more than one page, e.g. 8
                    // categories with a page size of 6 shows them, while 6 hides them.
                    bool bVisible = (CatItemList.Count <= nCatPageSize) ? false : true;
                    BtnFirstCateLeft.Visible = bVisible;
                    BtnFirstCateRight.Visible = bVisible;
                }
                else
                {
                    BtnFirstCateLeft.Visible = false;
                    BtnFirstCateRight.Visible = false;
                }
                // Total pages round up: 13 categories with a page size of 6 give ceil(2.17) = 3.
                nCatTTLPage = (int)Math.Ceiling(CatItemList.Count * 1.0 / nCatPageSize);
                // The first page is always bound after a rebuild, whatever page was shown before.
                BindTopMenu(1);
            }
            else
            {
                //没有一级菜单，也就意味着没有二级菜单及商品列表：将分页按钮等隐藏起来。
                btnNextpage.Visible = false;
                btnPreviouspage.Visible = false;
                BtnFirstCateLeft.Visible = false;
                BtnFirstCateRight.Visible = false;
            }
        }
        /// <summary>
        /// Maps each item group to a CategoryMaster: the group code becomes Id (used later as the
        /// button Name) and the group Id becomes both CateCode (the button Tag and search key) and
        /// favoriteId. Null or empty input gives an empty list, not null.
        /// </summary>
        private List<CategoryMaster> SetCategoryList(List<ItemGroup> lstItemGroup)
        {
            List<CategoryMaster> lsCategoryMaster = new List<CategoryMaster>();
            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                CategoryMaster categoryMaster;
                foreach (ItemGroup itemGroup in lstItemGroup)
                {
                    categoryMaster = new CategoryMaster();
                    categoryMaster.Id = itemGroup.groupCode;
                    categoryMaster.CateCode = itemGroup.Id;
                    categoryMaster.CateName = itemGroup.name;
                    categoryMaster.favoriteId = itemGroup.Id;
                    lsCategoryMaster.Add(categoryMaster);
                }
            }
            return lsCategoryMaster;
        }
        /// <summary>
        /// 描述：一级菜单列表绑定
        /// 时间：2017-02-06
        /// </summary>
        private void BindTopMenu(int nPageIndex)
        {
            // Renders the category buttons of page nPageIndex, reading the page size from
            // nCatPageSize and the rows from CatItemList.LineNo.
            if (CatItemList == null)
            {
                return;
            }
            List<CategoryMaster> ClassModelSelectData = null;
            int nTotalCount = 0;
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // In two-row mode a page holds two rows of categories: page 2 with a page size of
                // 6 takes LineNo 13 to 24.
                ClassModelSelectData = CatItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * (nCatPageSize * 2) + 1) && p.LineNo <= nPageIndex * (nCatPageSize * 2));
                // When the requested page is empty the shared page index is moved back and the
                // method returns before the tables are cleared, so the buttons already on screen
                // stay.
                if (ClassModelSelectData == null || ClassModelSelectData.Count <= 0)
                {
                    //说明下一页没有数据，就显示上一页
                    nCatPageIndex--;
                    return;
                }
                // The first row holds at most one page size of buttons; any rest goes to the
                // second row below.
                if (ClassModelSelectData.Count < nCatPageSize)
                {
                    nTotalCount = ClassModelSelectData.Count;
                }
                else
                {
                    nTotalCount = nCatPageSize;
                }
            }
            else
            {
                // Single-row mode takes one page size of entries, e.g. page 2 with size 6 covers
                // LineNo 7 to 12. An empty page is not guarded here and simply leaves the row
                // blank.
                ClassModelSelectData = CatItemList.FindAll(p => (p.LineNo >= ((nPageIndex - 1) * nCatPageSize + 1)) && p.LineNo <= nPageIndex * nCatPageSize);
                nTotalCount = ClassModelSelectData.Count;
            }

            // Both rows are cleared before filling, so the second row stays empty when the page
            // does not reach it.
            tableFirstTopMenu.Controls.Clear();
            tableFirstTopMenuTwo.Controls.Clear();

            for (int i = 0; ClassModelSelectData != null && i < nTotalCount; i++)
            {
                CategoryMaster classModel = ClassModelSelectData[i];
                UCHorizontalItem topItem = new UCHorizontalItem();
                topItem.SelectedColor = Color.FromArgb(223, 110, 65);
                topItem.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                // The button shows CateName and carries CateCode; Name holds the Id, which
                // FirstCateClick compares with "favorite" to detect group entries, and Tag holds
                // the code used for the search.
                topItem.DataSource = new KeyValuePair<string, string>(classModel.CateCode, classModel.CateName);
                topItem.SelectedItem += FirstCateClick;
                topItem.Name = classModel.Id;
                topItem.Tag = classModel.CateCode;
                topItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                topItem.Dock = DockStyle.Fill;
                tableFirstTopMenu.Controls.Add(topItem);
            }

            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                int nMore = nCatPageSize;
                // With fewer entries than one page size everything already sits in the first row;
                // with exactly one page size nMore is 0 and the loop below adds nothing.
                if (ClassModelSelectData.Count < nCatPageSize)
                {
                    return;
                }
                // The rest of the page goes to the second row, e.g. 10 entries with a page size of
                // 6 put entries 6 to 9 there.
                nMore = ClassModelSelectData.Count - nCatPageSize;
                for (int i = nCatPageSize; ClassModelSelectData != null && i < (nCatPageSize + nMore); i++)
                {
                    CategoryMaster classModel = ClassModelSelectData[i];
                    UCHorizontalItem topItem = new UCHorizontalItem();
                    topItem.SelectedColor = Color.FromArgb(223, 110, 65);
                    topItem.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    topItem.DataSource = new KeyValuePair<string, string>(classModel.CateCode, classModel.CateName);
                    topItem.SelectedItem += FirstCateClick;
                    topItem.Name = classModel.Id;
                    topItem.Tag = classModel.CateCode;
                    topItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace); ;
                    topItem.Dock = DockStyle.Fill;
                    tableFirstTopMenuTwo.Controls.Add(topItem);
                }
            }
        }
        #endregion

        #region 一级和二级分类点击的方法
        /// <summary>
        /// 描述：菜单点击的时候
        /// 时间：2017-02-06
        /// </summary>
        private void FirstCateClick(object sender, EventArgs e)
        {
            // Handles a click on a first-level button, and also the programmatic call from the
            // parameterless overload.
            HiddenFrmKeyword();
            //如果原来有点击过的一级菜式,就需要取消其选中的状态
            if (FristSelectCateItem != null && !FristSelectCateItem.IsDisposed)
            {
                FristSelectCateItem.SetSelect(false);
            }
            // The sender must be a UCHorizontalItem; any other sender leaves FristSelectCateItem
            // null and the next line throws.
            FristSelectCateItem = sender as UCHorizontalItem;
            FristSelectCateItem.SetSelect(true);
            //点击时，菜品项目列表页码重置为1
            this.nRightPageIndex = 1;
            string groupFlag = FristSelectCateItem.Name;
            // Only the entry whose Id is "favorite" switches the search to the group lookup; every
            // other button searches by category code.
            isGroup = groupFlag == "favorite" ? true : false;
            // The Tag (CateCode) is saved in selectCateCode for later cache searches and passed as
            // the category key for a database lookup, not a cache filter.
            var cateCode = this.selectCateCode = FristSelectCateItem.Tag.ToString();
            SearchItemByCateOrCache(false, cateCode);
            txtKeyWord.Focus();
        }
        /// <summary>
        /// 触发一下一级菜单点击事件
        /// </summary>
        private void FirstCateClick()
        {
            // Selects the first button of the first row as if clicked; when the bar is empty, the
            // item list is loaded with an empty category code instead.
            if (tableFirstTopMenu.Controls != null && tableFirstTopMenu.Controls.Count > 0)
            {
                UCHorizontalItem horItem = tableFirstTopMenu.Controls[0] as UCHorizontalItem;
                if (horItem != null)
                {
                    FirstCateClick(horItem, null);
                }
            }
            else
            {
                SearchItemByCateOrCache(false, "");
            }
        }
        /// <summary>
        /// 根据分类搜索商品或从缓存中匹配商品
        /// </summary>
        private void SearchItemByCateOrCache(bool cacheSearch, string strKeyword)
        {
            if (cacheSearch)
            {
                #region 从促
                // When OpenSearchZJ is "1" the cache search also requires MeasureFlag to contain
                // "Z" (Contains mode) or start with "Z" (StartsWith mode).
                if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
                {
                    // CurrentClassItem "1" limits the cache search to the selected category; the
                    // match is by prefix, so selectCateCode "01" also takes items whose code is
                    // "0102".
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {
                        // ArbitrarilySearch "1" matches the keyword anywhere in code, pinyin code,
                        // self number or name; any other value requires the field to start with
                        // it.
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            if (isGroup)
                            {
                                // The fields are uppercased but the keyword is not, so lowercase
                                // letters in strKeyword never match; group mode filters on
                                // spufavoriteId instead of CateCode.
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().Contains("Z") && (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).Where(p => p.spufavoriteId.StartsWith(selectCateCode)).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().Contains("Z") && (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                        }
                        else
                        {
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().StartsWith("Z") && (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).Where(p => p.spufavoriteId.StartsWith(selectCateCode)).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().StartsWith("Z") && (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            // Without the category limit the whole cache is searched, still
                            // narrowed by the "Z" measure flag.
                            RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().Contains("Z") && (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).ToList();
                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => p.MeasureFlag.ToUpper().StartsWith("Z") && (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).ToList();
                        }
                    }
                }
                #endregion
                #region 外卖
                else
                {
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).Where(p => p.spufavoriteId.StartsWith(selectCateCode)).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                        }
                        else
                        {
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).Where(p => p.spufavoriteId.StartsWith(selectCateCode)).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().Contains(strKeyword) || p.PyCode.ToUpper().Contains(strKeyword) || p.SelfNum.ToUpper().Contains(strKeyword) || p.SpuName.ToUpper().Contains(strKeyword))).ToList();
                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.FindAll(p => (p.SpuCode.ToUpper().StartsWith(strKeyword) || p.PyCode.ToUpper().StartsWith(strKeyword) || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.SpuName.ToUpper().StartsWith(strKeyword))).ToList();
                        }
                    }
                }
                #endregion
            }
            else
            {
                // The database path picks the group list or the category list by isGroup, which
                // the last first-level click set.
                if (isGroup)
                {
                    RightItemList = ItemBLL.getInstance().GetItemSpuGroupList(strKeyword);
                }
                else
                {
                    RightItemList = ItemBLL.getInstance().GetModelSpuListByCat(strKeyword);
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Items with the code 999999999 are taken out of database results only; the
                    // cache path keeps them.
                    RightItemList.RemoveAll(p => p.SpuCode.Equals("999999999"));
                }
            }
            // ShowItem renders whatever RightItemList now holds, which may be null or empty.
            ShowItem();
            // The second-level menu is given the same strKeyword, so after a cache search it
            // receives the typed text rather than a category code.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                ShowSecondMenu(strKeyword);
            }
        }
        #endregion

    }
}
