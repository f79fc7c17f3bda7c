/*
 * Builds the point-of-sale category bar and fills the product list for the chosen category.
 * ShowTopMenuList loads the category list, puts item-group entries in front, drops categories
 * hidden in the INI file, and numbers the rest through LineNo. It then rebuilds the one or two
 * category rows and calls BindTopMenu for page 1. BindTopMenu turns the categories of one page
 * into clickable buttons, and clicking one calls FirstCateClick. That handler sets the shared
 * selectCateCode and isGroup fields and calls SearchItemByCateOrCache, which fills RightItemList,
 * shows it, and can show the second-level categories.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Web;

using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TLog;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.CommonTool;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : global::DrasaRia.BaseForm
    {
        /// <summary>
        /// 显示分类列表
        /// </summary>
        private void ShowTopMenuList()
        {
            // In two-row mode the category area is 100 px tall and split 50/50 between the rows.
            // Otherwise it is 50 px tall and the second row gets 0 percent, which collapses it.
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                TableRightBody.RowStyles[0] = new RowStyle(SizeType.Absolute, 100);
                TableFirstCategory.RowStyles[1] = new RowStyle(SizeType.Percent, 50);
                TableFirstCategory.RowStyles[0] = new RowStyle(SizeType.Percent, 50);
            }
            else
            {
                TableRightBody.RowStyles[0] = new RowStyle(SizeType.Absolute, 50);
                TableFirstCategory.RowStyles[0] = new RowStyle(SizeType.Percent, 50);
                TableFirstCategory.RowStyles[1] = new RowStyle(SizeType.Percent, 0);
            }
            //取所有的分类信息
            CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, string.Empty, SysConfig.GetInstance().G_uiConfig.UILossItemCate);


            //如果有添加，则把该分组显示在前面
            List<global::DrasaRia.ItemManage.Entity.ItemGroup> lstItemGroup = global::DrasaRia.ItemManage.BLL.ItemGroupBLL.getInstance().GetItemGroupList(null, null);
            // Item groups are fetched with no filters. When SetCategoryList returns entries, they
            // go ahead of the ordinary categories.
            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                List<CategoryMaster> lstCaterergory = SetCategoryList(lstItemGroup);
                if (lstCaterergory != null && lstCaterergory.Count > 0)
                {
                    // The old list is kept so its entries can be appended after the group entries.
                    List<CategoryMaster> lstCaterergorySrc = CatItemList;
                    this.CatItemList = new List<CategoryMaster>();

                    this.CatItemList = lstCaterergory;
                    foreach (var cg in lstCaterergorySrc)
                    {
                        CatItemList.Add(cg);
                    }
                    // LineNo is renumbered from 1 because BindTopMenu pages by LineNo. For
                    // example, 2 group entries and 10 categories end up numbered 1 to 12.
                    int seq = 1;
                    CatItemList.ForEach(p => p.LineNo = seq++);
                }
            }

            // The HideCategory value in the POS section of the INI file is a comma-separated list
            // of category Ids to drop.
            string catClearStr = INIFile.GetInstance().IniReadValue("POS", INIType.HideCategory.ToString());
            if (!string.IsNullOrEmpty(catClearStr))
            {
                // Each listed Id filters the list once. Ids that match no category change nothing.
                string[] cateArray = catClearStr.Split(',');
                for (int i = 0; i < cateArray.Length; i++)
                {
                    CatItemList =CatItemList.FindAll(p => p.Id != cateArray[i]).ToList();
                }
                // LineNo is renumbered after the removals so page ranges stay contiguous. For
                // example, removing entry 3 of 5 leaves 1 to 4 with no gap.
                int seq = 1;
                CatItemList.ForEach(p => p.LineNo = seq++);
            }

            //判断分类面板
            TableFirstTopMenu = new TablePanelEx()
            {
                Name = "TableFirstTopMenu",
                Dock = DockStyle.Fill,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            // Both row panels are always created, but the second one is placed in the grid only in
            // two-row mode.
            TableFirstTopMenuTwo = new TablePanelEx()
            {
                Name = "TableFirstTopMenuTwo",
                Dock = DockStyle.Fill,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            // Any earlier panel with the same name is removed first, so calling this method again
            // replaces the row instead of stacking a new one on it.
            TableFirstCategory.Controls.RemoveByKey("TableFirstTopMenu");
            TableFirstCategory.Controls.Add(TableFirstTopMenu, 1, 0);

            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                TableFirstCategory.Controls.RemoveByKey("TableFirstTopMenuTwo");
                TableFirstCategory.Controls.Add(TableFirstTopMenuTwo, 1, 1);
            }
            //判断每页显示的分类数量
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                // A configured column count above 1 sets how many categories fit in one row.
                // Otherwise nCatPageSize keeps its current value. The second-level size follows
                // the same value.
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }

            //设置一级分类面板
            TableFirstTopMenu.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                // The integer division runs first. With 8 columns, 100 / 8 gives 12, and 12 * 100
                // gives 1200. Every column gets the same weight, so they share the width equally.
                TableFirstTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)(100 / nCatPageSize) * 100));
            }
            TableFirstTopMenu.RowCount = 1;
            TableFirstTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            //设置一级分类面板
            TableFirstTopMenuTwo.ColumnCount = nCatPageSize;
            // The second row gets the same column layout as the first, so the two rows line up.
            for (int i = 0; i < nCatPageSize; i++)
            {
                TableFirstTopMenuTwo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)(100 / nCatPageSize) * 100));
            }
            TableFirstTopMenuTwo.RowCount = 1;
            TableFirstTopMenuTwo.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The second-level category row is rebuilt only when child categories are set to show.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                TableSecondTopMenu = new TablePanelEx()
                {
                    Name = "TableSecondTopMenu",
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };
                TableSecondCategory.Controls.RemoveByKey("TableSecondTopMenu");
                TableSecondCategory.Controls.Add(TableSecondTopMenu, 1, 0);

                //设置二级分类面板
                TableSecondTopMenu.ColumnCount = nCatSecondPageSize;
                // The column styles here are counted and sized from nCatPageSize.
                for (int i = 0; i < nCatPageSize; i++)
                {
                    TableSecondTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)(100 / nCatPageSize) * 100));
                }
                TableSecondTopMenu.RowCount = 1;
                TableSecondTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            if (CatItemList != null && CatItemList.Count > 0)
            {
                // In single-row mode the left and right arrows appear only when there are more
                // categories than fit in one row.
                BtnFirstCateLeft.Visible = CatItemList.Count > nCatPageSize ? true : false;
                BtnFirstCateRight.Visible = CatItemList.Count > nCatPageSize ? true : false;
                btnNextpage.Visible = CatItemList.Count > nCatPageSize ? true : false;
                btnPreviouspage.Visible = CatItemList.Count > nCatPageSize ? true : false;

                // Two-row mode always shows the previous and next page buttons and hides the
                // arrows. Single-row mode hides the page buttons.
                if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                {
                    btnNextpage.Visible = true;
                    btnPreviouspage.Visible = true;
                    BtnFirstCateLeft.Visible =false;
                    BtnFirstCateRight.Visible=false;
                }
                else
                {
                    btnNextpage.Visible = false;
                    btnPreviouspage.Visible = false;
                }

                // The page total is worked out from one row's size. For example, 13 categories
                // with 6 per row give ceil(13 / 6) = 3.
                nCatTTLPage = (int)Math.Ceiling(CatItemList.Count * 1.0 / nCatPageSize);
                BindTopMenu(1);
            }
            else
            {
                // With no categories every navigation button is hidden, and the new panels stay
                // empty.
                btnNextpage.Visible = false;
                btnPreviouspage.Visible = false;
                BtnFirstCateLeft.Visible = false;
                BtnFirstCateRight.Visible = false;
            }
        }

        /// <summary>
        /// 重新绑定一级分类数据，并重新设置样式
        /// </summary>
        private void BindTopMenu(int nPageIndex)
        {
            // Without a category list there is nothing to bind, so the current buttons stay as
            // they are.
            if (CatItemList == null)
            {
                return;
            }
            List<CategoryMaster> ShowCategory = null;
            int nPageSize = 0;
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // A two-row page holds 2 × nCatPageSize categories. With 6 per row, page 2 covers
                // LineNo 13 to 24.
                ShowCategory = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * (nCatPageSize * 2) + 1 && p.LineNo <= nPageIndex * (nCatPageSize * 2)).ToList();
                // An empty page means the index went past the last page. The shared page index is
                // stepped back and the method returns before clearing, so the current buttons stay
                // on screen.
                if (ShowCategory == null || ShowCategory.Count <= 0)
                {
                    nCatPageIndex--;
                    return;
                }
                // The first row takes at most nCatPageSize categories. For example, 4 categories
                // on a 6-wide page all go in the first row.
                if (ShowCategory.Count < nCatPageSize)
                {
                    nPageSize = ShowCategory.Count;
                }
                else
                {
                    nPageSize = nCatPageSize;
                }
            }
            else
            {
                // A single-row page covers LineNo from (n−1)×P+1 to n×P. With P = 6, page 3 covers
                // 13 to 18. An empty page here still clears the row.
                ShowCategory = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize).ToList();
                nPageSize = ShowCategory.Count;
            }
            // The old buttons are disposed, together with the Font each one was given, before the
            // new page is drawn.
            ClearAndDisposeMenuItems(TableFirstTopMenu.Controls);
            ClearAndDisposeMenuItems(TableFirstTopMenuTwo.Controls);
            // The first loop fills row one with the first nPageSize categories of the page.
            for (int index = 0; (ShowCategory != null && index < nPageSize); index++)
            {
                CategoryMaster fc = ShowCategory[index];
                UCHorizontalItem uc = new UCHorizontalItem();
                // Each button gets its own new Font object, and ClearAndDisposeMenuItems disposes
                // it again later.
                uc.Font = new System.Drawing.Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                uc.SelectedColor = Color.FromArgb(223, 110, 65);
                // The button shows the category name and carries the code as the key.
                uc.DataSource = new KeyValuePair<string, string>(fc.CateCode, fc.CateName);
                uc.SelectedItem += FirstCateClick;
                // FirstCateClick reads these two values back: Name holds the category Id and Tag
                // holds the category code.
                uc.Name = fc.Id;
                uc.Tag = fc.CateCode;
                uc.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                uc.Dock = DockStyle.Fill;
                TableFirstTopMenu.Controls.Add(uc);
            }

            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // The starting value of CountLimit is replaced below with the number of leftover
                // categories.
                int CountLimit = nCatPageSize * 2;

                // If the page has fewer categories than one row, row one already holds them all
                // and row two stays empty.
                if (ShowCategory.Count < nCatPageSize)
                {
                    return;
                }

                // Row two gets the categories after the first row. With P = 6 and 10 on the page,
                // it gets indexes 6 to 9, which is 4 buttons. A full page of exactly 6 leaves row
                // two empty.
                CountLimit = ShowCategory.Count - nCatPageSize;
                for (int index = nCatPageSize; (ShowCategory != null && index <( nCatPageSize +CountLimit)); index++)
                {
                    CategoryMaster fc = ShowCategory[index];
                    UCHorizontalItem uc = new UCHorizontalItem();
                    uc.Font = new System.Drawing.Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    uc.SelectedColor = Color.FromArgb(223, 110, 65);
                    uc.DataSource = new KeyValuePair<string, string>(fc.CateCode, fc.CateName);
                    uc.SelectedItem += FirstCateClick;
                    uc.Name = fc.Id;
                    uc.Tag = fc.CateCode;
                    uc.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                    uc.Dock = DockStyle.Fill;
                    TableFirstTopMenuTwo.Controls.Add(uc);
                }

            }
        }
        /// <summary>
        /// 清空分类按钮并释放按钮及其字体
        /// </summary>
        private void ClearAndDisposeMenuItems(Control.ControlCollection controls)
        {
            // The controls and their fonts are copied into lists before Clear, because Clear
            // leaves the collection empty.
            List<Control> items = controls.Cast<Control>().ToList();
            List<Font> fonts = items.Select(c => c.Font).ToList();
            controls.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Dispose();
                // The shared Control.DefaultFont is never disposed. Any other font found on a
                // removed control is disposed along with the control.
                if (fonts[i] != null && !ReferenceEquals(fonts[i], Control.DefaultFont))
                {
                    fonts[i].Dispose();
                }
            }
        }
        /// <summary>
        /// 一级分类，选中
        /// </summary>
        private void FirstCateClick(object sender, EventArgs e)
        {
            // The earlier selection is unselected only if its button still exists. After a page
            // change it has already been disposed.
            if (FristSelectCateItem != null && !FristSelectCateItem.IsDisposed)
            {
                FristSelectCateItem.SetSelect(false);
            }
            // The clicked button becomes the current selection, and the product list goes back to
            // page 1.
            FristSelectCateItem = sender as UCHorizontalItem;
            FristSelectCateItem.SetSelect(true);

            nRightPageIndex = 1;
            // The category code in Tag is used both as the search keyword and as the shared
            // selectCateCode filter.
            string strKeyword = selectCateCode = FristSelectCateItem.Tag.ToString();
            string strItemName = FristSelectCateItem.Name;
            //绑定商品数据，根据分类的参数，决定是查询商品分组的商品还是分类的商品
            this.isGroup = strItemName == "favorite" ? true : false;
            // false selects the category browse path, not the keyword search over the cache.
            SearchItemByCateOrCache(false, strKeyword);
            this.txtKeyWord.Focus();
        }

        /// <summary>
        /// 一级分类
        /// </summary>
        private void FirstCateClick()
        {
            // This overload selects the first button of the first row. If no category buttons
            // exist, it loads items with an empty keyword.
            if (TableFirstTopMenu.Controls != null && TableFirstTopMenu.Controls.Count > 0)
            {
                UCHorizontalItem uc = TableFirstTopMenu.Controls[0] as UCHorizontalItem;
                if (uc != null && uc != null)
                {
                    FirstCateClick(uc, null);
                }
            }
            else
            {
                SearchItemByCateOrCache(false, "");
            }
        }
        /// <summary>
        /// 绑定商品
        /// </summary>
        /// <param name="cacheSearch"></param>
        private void SearchItemByCateOrCache(bool cacheSearch, string strKeyword)
        {
            // In cacheSearch mode the keyword is matched against the uppercased item code, pinyin
            // code, SelfNum and name of each cached item. The keyword itself is not uppercased
            // here, so its letters match only if it is already uppercase.
            if (cacheSearch)
            {
                //缓存搜索querryCache
                if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
                {
                    //打开性能加速
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {

                        //当前类查询
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            //任意查询
                            if (isGroup)
                            {
                                // With OpenSearchZJ set to "1", only items whose MeasureFlag
                                // contains Z or S are kept. CurrentClassItem "1" limits matches to
                                // the selected group (favoriteId) or category. ArbitrarilySearch
                                // "1" matches the keyword anywhere, while any other value matches
                                // only at the start.
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                                                                                    || p.PYCode.ToUpper().Contains(strKeyword)
                                                                                                    || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where(p=>p.favoriteId==selectCateCode).ToList();
                            }
                            else
                            {
                                // Categories match by code prefix, so sub-categories count too.
                                // Selecting "01" also matches an item in "0102".
                                RightItemList =  SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                                                                                    || p.PYCode.ToUpper().Contains(strKeyword)
                                                                                                    || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();

                            }
                            
                        }
                        else
                        {
                            //前后查询
                            if (isGroup)
                            {
                                // Same as above, but with prefix matching. The keyword "AB"
                                // matches "ABC" but not "CAB".
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                                                                            || p.PYCode.ToUpper().StartsWith(strKeyword)
                                                                                            || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).Where(p=>p.favoriteId==selectCateCode).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                                                                            || p.PYCode.ToUpper().StartsWith(strKeyword)
                                                                                            || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                        }

                    }
                    else
                    {
                        //任意分类查询
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            // With CurrentClassItem not "1", the selected category is ignored and
                            // the whole cache is searched.
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                                                                                || p.PYCode.ToUpper().Contains(strKeyword)
                                                                                                || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) && ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                                                                              || p.PYCode.ToUpper().StartsWith(strKeyword)
                                                                                              || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).ToList();
                        }
                    }
                }
                else
                {
                    //未打开性能加速
                    if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
                    {
                        //当前类查询
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            //任意查询
                            if (isGroup)
                            {
                                // Without OpenSearchZJ the MeasureFlag filter is dropped. The
                                // category, group and match-mode choices work as in the branch
                                // above.
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p =>
                                      ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                      || p.PYCode.ToUpper().Contains(strKeyword)
                                      || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where(p => p.favoriteId == selectCateCode).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p =>
                                      ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                      || p.PYCode.ToUpper().Contains(strKeyword)
                                      || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where(p => p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                            
                        }
                        else
                        {
                            //前后查询
                            if (isGroup)
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                                                                           || p.PYCode.ToUpper().StartsWith(strKeyword)
                                                                                           || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).Where(p=>p.favoriteId==selectCateCode).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                                                                           || p.PYCode.ToUpper().StartsWith(strKeyword)
                                                                                           || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).Where(p=>p.CateCode.StartsWith(selectCateCode)).ToList();
                            }
                            
                        }

                    }
                    else
                    {
                        //任意分类查询
                        if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
                        {
                            // This is a search of the whole cache with no MeasureFlag or category
                            // limit. Contains is used when ArbitrarilySearch is "1", otherwise
                            // StartsWith.
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p =>
                                   ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().Contains(strKeyword))
                                   || p.PYCode.ToUpper().Contains(strKeyword)
                                   || p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p =>
                                   ((!string.IsNullOrEmpty(p.ItemCode) && p.ItemCode.ToUpper().StartsWith(strKeyword))
                                   || p.PYCode.ToUpper().StartsWith(strKeyword)
                                   || p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).ToList();
                        }

                    }

                }
            }
            else
            {
                //正常打开性能加速所有的字段查询
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    // When the cache is enabled, group members are read from the cache first.
                    // ItemBLL is asked only if the cache gives nothing.
                    if (isGroup)
                    {
                        // A group's items are those whose favoriteId equals the selected code.
                        RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.favoriteId == selectCateCode);
                        if (RightItemList == null || RightItemList.Count <= 0)
                        {
                            RightItemList = ItemBLL.getInstance().GetItemGroupList(strKeyword);
                        }
                    }
                    else
                    {
                        // An empty selectCateCode skips the cache and goes straight to ItemBLL.
                        // Otherwise every item whose CateCode starts with it is taken, so
                        // sub-categories are included.
                        RightItemList = !string.IsNullOrEmpty(selectCateCode) ? SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.CateCode.StartsWith(selectCateCode)) : null;
                        if (RightItemList == null || RightItemList.Count <= 0)
                        {
                            RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, string.Empty);
                        }
                    }

                    // An empty result is logged even after the fallback query.
                    if (RightItemList == null || RightItemList.Count <= 0)//商品搜索结果为空时，记录日志
                        TLog.Log.SaveLogByError("性能加速查询商品为空!");

                }
                else
                {
                    // With the cache disabled, items always come from ItemBLL, either by group or
                    // by category.
                    if (isGroup)
                    {
                        RightItemList = ItemBLL.getInstance().GetItemGroupList(strKeyword);
                    }
                    else
                    {
                        RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, string.Empty);
                    }
                }
                // Items with SortNo 0 get int.MaxValue. In an ascending sort by SortNo they then
                // rank after every numbered item.
                RightItemList.Where(p => p.SortNo == 0).ToList().ForEach(p => p.SortNo = int.MaxValue);
            }

            //优先级匹配
            if (SysConfig.GetInstance().SysINITwoData.OpenPYCodePriority == "1")
            {
                // Sorting on a bool in descending order puts exact pinyin-code matches first. The
                // LINQ sort is stable, so the other items keep their relative order.
                RightItemList = RightItemList.OrderByDescending(x => x.PYCode == strKeyword).ToList();
            }



            //显示商品列表
            ShowItem();

            // The second-level menu is built from the same keyword, which is the category code on
            // a category click.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                //显示二级分类数据
                ShowSecondMenu(strKeyword);
            }
        }
    }
}
