/*
 * Drives the category menus and the item tile grid of the item print form. A top-level category
 * page is cut from CatItemList into tabPanelTopMenu. Clicking a category filters AllItemList into
 * RightItemList, sorts it by the SortDB setting and renumbers LineNo from 1. It can also load
 * child categories into tabPanelSecondMenu, then sizes the item pages and binds page 1 to either
 * the keyboard panel or the normal panel. Second-level clicks reload RightItemList through
 * ItemBLL.GetModelListByCat rather than from the cache, and selecting a tile re-reads that item by
 * id before handing it to ScanSKU. Paging everywhere depends on LineNo and the page-size fields,
 * so a list must be renumbered before any Bind method reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.BLL;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.ReportUI;
using DrasaRia.GoodTraffic;


namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品打印窗口
    /// </summary>
    public partial class FrmPrintItem : BaseForm
    {
        /// <summary>
        /// 右边商品展示-触控键盘条码打印
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItemKeyboard(int nPageIndex)
        {
            // Counts the items placed on this page; the second loop blanks every slot from i up to
            // nRightPageSize, and i stays 0 when RightItemList is null, so every slot is cleared
            // then.
            int i = 0;
            if (RightItemList != null)
            {
                // Page membership comes from the 1-based LineNo values set during renumbering;
                // with nRightPageSize 7, page 2 takes LineNo 8 to 14.
                List<ItemMaster> cat = RightItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nRightPageSize) + 1 && p.LineNo <= (nPageIndex) * nRightPageSize);
                if (cat != null)
                {
                    i = cat.Count;
                }
                // Item k of the page goes into control k of the panel, so the panel must hold at
                // least as many tiles as the page has items.
                for (int k = 0; cat != null && k < cat.Count; k++)
                {
                    ItemMaster item = cat[k];
                    // Controls that are not UCItem, such as the navigation control, are skipped
                    // and keep their slot.
                    if (tabPanelRightContentKeyboard.Controls[k] is UCItem)
                    {

                        UCItem ucItem = (UCItem)tabPanelRightContentKeyboard.Controls[k];


                        if (ucItem != null)
                        {
                            ucItem.SetDataSource(item, true);
                            // Two display modes exist: with item images, selection is shown by
                            // BackColor; without them, by the background picture (main_product1
                            // normally, main_product_check1 when selected).
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {

                                // Removing the handler before adding it leaves the tile with one
                                // subscription, however often the page is rebound; removal with a
                                // new delegate works because delegates of the same target and
                                // method compare equal.
                                if (ucItem.BackColor != unSelectedColor)
                                {
                                    ucItem.BackColor = unSelectedColor_bj;
                                    ucItem.Selected -= new SelectItemEventHandler(ucItem_Selected);
                                    ucItem.Selected += new SelectItemEventHandler(ucItem_Selected);
                                }

                                if (ucItem.BackgroundImage != null)
                                {
                                    // When LSBottomImg is "0" the labels are drawn white over the
                                    // picture; any other value, or no picture, gives a red name
                                    // and a black price.
                                    if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
                                    {
                                        ucItem.lblItemName.ForeColor = Color.White;
                                        ucItem.lblPrice.ForeColor = Color.White;
                                    }
                                    else
                                    {
                                        ucItem.lblItemName.ForeColor = Color.Red;
                                        ucItem.lblPrice.ForeColor = Color.Black;
                                    }
                                }
                                else
                                {
                                    ucItem.lblItemName.ForeColor = Color.Red;
                                    ucItem.lblPrice.ForeColor = Color.Black;
                                }

                            }
                            else
                            {


                                // Only empty tiles (no picture, or the Transparent ForeColor left
                                // by the blanking loop) are restyled here; a tile that already
                                // shows a picture keeps it, including the checked picture set in
                                // ucItem_Selected.
                                if (ucItem.BackgroundImage == null || ucItem.ForeColor == Color.Transparent)
                                {
                                    Image img = ResourceMain.main_product1;
                                    ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                                    ucItem.BackgroundImage = img;
                                    ucItem.BackColor = Color.Transparent;
                                    ucItem.ForeColor = Color.Black;
                                    ucItem.Selected -= new SelectItemEventHandler(ucItem_Selected);
                                    ucItem.Selected += new SelectItemEventHandler(ucItem_Selected);
                                }
                            }



                        }
                    }
                }
            }
            // Blanks the unused slots of a short page; with 7 slots and 3 items, slots 3 to 6 are
            // cleared.
            for (int k = i; k < nRightPageSize; k++)
            {
                if (tabPanelRightContentKeyboard.Controls[k] is UCItem)
                {

                    UCItem ucItem = (UCItem)tabPanelRightContentKeyboard.Controls[k];
                    if (ucItem != null)
                    {

                        ucItem.SetDataSource(null, false);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {

                            ucItem.BackColor = Color.Transparent;
                            // Unsubscribing stops an empty tile from raising a selection.
                            ucItem.Selected -= new SelectItemEventHandler(ucItem_Selected);


                        }
                        else
                        {
                            ucItem.BackColor = Color.Transparent;
                            // A Transparent ForeColor marks the tile as empty; the rebinding check
                            // above and the reset loop in ucItem_Selected both test for it.
                            ucItem.ForeColor = Color.Transparent;


                            ucItem.Selected -= new SelectItemEventHandler(ucItem_Selected);
                        }



                    }
                }
            }
        }


        /// <summary>
        /// 选择商品事件事件,记录选择的商品,且按钮变色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            // Focus goes back to the keyword box so scanner or keyboard input keeps landing there
            // after a tap.
            txtKeyword.Focus();


            // Only the tiles of tabPanelRightContent are reset to the unselected look; tiles in
            // tabPanelRightContentKeyboard are not visited by this loop.
            if (tabPanelRightContent != null)
            {
                foreach (Object ctrl in tabPanelRightContent.Controls)
                {
                    if (ctrl is UCItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // Image mode: any tile that is neither in unSelectedColor nor empty
                            // (Transparent) goes back to unSelectedColor_bj, so only one tile ends
                            // up highlighted.
                            if (((UCItem)ctrl).BackColor != unSelectedColor && ((UCItem)ctrl).BackColor != Color.Transparent)
                            {
                                ((UCItem)ctrl).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // No-image mode: tiles that are not in either unselected colour and
                            // not empty get the plain main_product1 picture back, which removes an
                            // earlier check picture.
                            if (((UCItem)ctrl).BackColor != unSelectedColor && ((UCItem)ctrl).BackColor != unSelectedColor1 && ((UCItem)ctrl).ForeColor != Color.Transparent)
                            {
                                Image img = ResourceMain.main_product1;
                                ((UCItem)ctrl).BackgroundImageLayout = ImageLayout.Stretch;
                                ((UCItem)ctrl).BackgroundImage = img;
                                ((UCItem)ctrl).BackColor = Color.Transparent;
                                ((UCItem)ctrl).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // A direct cast, so a sender that is not a UCItem throws here rather than reaching the
            // null test.
            UCItem ucItem = (UCItem)sender;
            if (ucItem != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    ucItem.BackColor = selectedColor_bj;
                }
                else
                {

                    Image img = ResourceMain.main_product_check1;
                    ucItem.BackgroundImage = img;
                    ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                    ucItem.BackgroundImage = img;
                    ucItem.BackColor = Color.Transparent;
                    ucItem.ForeColor = Color.Black;
                }

                // The item carried by the event is kept as the fallback when the database lookup
                // below returns nothing.
                ItemMaster itemMaster = e.Item;



                // The id is bound as a parameter of the where fragment rather than written into
                // the SQL text.
                string strWhereSql = " and id =@id ";
                SQLiteParameter[] parameters = { new SQLiteParameter("@id", e.Item.Id) };

                List<ItemMaster> lst = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelList(strWhereSql, parameters);
                // When the record is found it replaces the event's copy and the tile is rebound
                // with it, so ScanSKU gets the current stored values; otherwise the event's item
                // is used unchanged.
                if (lst != null && lst.Count > 0)
                {
                    itemMaster = lst[0];
                    ucItem.SetDataSource(itemMaster, true);
                    ucItem.Selected -= new SelectItemEventHandler(ucItem_Selected);
                    ucItem.Selected += new SelectItemEventHandler(ucItem_Selected);

                }

                // The chosen item goes through the same ScanSKU path used for a scanned code, and
                // the keyword box is emptied afterwards.
                ScanSKU(itemMaster);
                txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }




        #region 第一层商品类别
        /// <summary>
        /// 商品类别 向左翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves back only while above page 1, so nCatPageIndex never drops below 1.
            if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
            {
                nCatPageIndex--;
                BindTopMenu(nCatPageIndex);

            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 商品类别 向右翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves forward only while below nCatTTLPage, so the index never passes the last page.
            if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
            {
                nCatPageIndex++;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 商品一级类别展示
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // With no category list there is nothing to page, and both menus keep their current
            // buttons.
            if (CatItemList == null)
            {
                return;
            }
            // Same LineNo window as the item grid, using nCatPageSize; e.g. size 8, page 3 takes
            // LineNo 17 to 24.
            List<CategoryMaster> cat = CatItemList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nCatPageSize) + 1 && p.LineNo <= (nPageIndex) * nCatPageSize);


            CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, SysConfig.GetInstance().TradeType, true);//整体设置文字大小
            if (tabPanelTopMenu != null)
            {
                tabPanelTopMenu.Controls.Clear();
            }


            // The second menu is cleared as well, since its buttons belong to a category from the
            // page being replaced.
            CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);//整体设置文字大小
            if (tabPanelSecondMenu != null)
            {
                tabPanelSecondMenu.Controls.Clear();
            }


            for (int i = 0; cat != null && i < cat.Count; i++)
            {

                CategoryMaster item = cat[i];
                Button btn = new Button();
                btn.Name = item.Id;
                // Tag carries the category code that btnTopMenu_Click reads; Name holds the Id.
                btn.Tag = item.CateCode;


                // Names longer than five characters are cut to their first five, so a
                // seven-character name shows only five; AutoEllipsis further trims text that does
                // not fit the button.
                if (item.CateName.Length <= 5)
                {
                    btn.Text = string.Format("{0}", item.CateName);
                }
                else
                {
                    btn.Text = string.Format("{0}", item.CateName.Substring(0, 5));
                }
                btn.AutoEllipsis = true;//超过按钮区域以...展示

                btn.Margin = new Padding(1, 1, 0, 1);
                CommonFormSet.SetRetailCateBtnSkin(btn, SysConfig.GetInstance().TradeType, true);
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Font = new Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                btn.ForeColor = Color.White;
                btn.Dock = DockStyle.Fill;



                // Only real category buttons get the click handler; the filler buttons added below
                // have no Tag and no handler.
                btn.Click += new EventHandler(btnTopMenu_Click);
                tabPanelTopMenu.Controls.Add(btn);



            }

            // Pads a short page with blank buttons so the grid keeps its layout; page size 8 with
            // 3 categories adds 5 fillers.
            if (cat.Count < nCatPageSize)
            {
                int nCount = nCatPageSize - cat.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Button btn = new Button();
                    btn.Margin = new Padding(1, 1, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, SysConfig.GetInstance().TradeType, true);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Dock = DockStyle.Fill;
                    tabPanelTopMenu.Controls.Add(btn);
                }
            }


        }


        /// <summary>
        /// 选中第一个类别
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Runs the top-menu click on the first button, passing null event args, which
            // btnTopMenu_Click never reads.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                if (tabPanelTopMenu.Controls[0] is Button)
                {
                    Button btn = (Button)tabPanelTopMenu.Controls[0];
                    if (btn != null)
                    {
                        // If the first button is a filler its Tag is null, so the click shows the
                        // unfiltered item list.
                        btnTopMenu_Click(btn, null);
                    }
                }
            }
        }

        /// <summary>
        /// 商品一级菜单  品类点击后，商品展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Every category change starts the item grid again at page 1.
            nRightPageIndex = 1;


            Button btn = (Button)sender;


            if (btn != null)
            {

                string strCateCode = string.Empty;


                // selectCateCode changes only when the button carries a code; a filler button
                // leaves it as it was and searches with an empty code.
                if (btn.Tag != null)
                {
                    strCateCode = btn.Tag.ToString();
                    selectCateCode = strCateCode;
                }

                // Filters, sorts, renumbers and binds the item grid for this category, and may
                // rebuild the second menu.
                searchItemByCateOrCache(strCateCode, string.Empty);





                // The highlight is set after searchItemByCateOrCache, which reapplies
                // SetRetailBtnSkin to tabPanelTopMenu, so the clicked button's colour is applied
                // last.
                if (btn != null)
                {
                    btn.BackColor = Color.FromArgb(238, 127, 48);
                }

            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 按类别和关键字从商品缓存中筛选商品并展示
        /// </summary>
        /// <param name="strCateCode"></param>
        /// <param name="strKeyword"></param>
        private void searchItemByCateOrCache(string strCateCode, string strKeyword)
        {
            // Four cases: category and keyword, category only, keyword only, or neither. Category
            // matching is a substring test, so code "01" also matches "0101" and "1001". The
            // keyword is compared against upper-cased fields and is not upper-cased itself, so it
            // matches only when passed in upper case.
            if (!string.IsNullOrEmpty(strCateCode) && !string.IsNullOrEmpty(strKeyword))
            {
                RightItemList = AllItemList.FindAll(p => p.CateCode.Contains(strCateCode) && (p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
            }
            else if (!string.IsNullOrEmpty(strCateCode))
            {
                RightItemList = AllItemList.FindAll(p => p.CateCode.Contains(strCateCode)).ToList();
            }
            else if (!string.IsNullOrEmpty(strKeyword))
            {
                RightItemList = AllItemList.FindAll(p => p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword)).ToList();
            }
            else
            {
                // With no filter, RightItemList becomes the AllItemList instance itself rather
                // than a filtered copy.
                RightItemList = AllItemList;
            }

            //未设置排序号的商品排在最后
            RightItemList.Where(p => p.SortNo == 0).ToList().ForEach(p => p.SortNo = int.MaxValue);

            // SortDB "0" to "3" sort by item code, PY code, sort number or retail price. Any other
            // value keeps the filter order. SortNo 0 was raised to int.MaxValue above, so under
            // "2" items without a sort number come last.
            if (SysConfig.GetInstance().SysINIData.SortDB == "0")
            {
                RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
            {
                RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
            {
                RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
            {
                RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
            }

            // Renumbering runs after sorting, because LineNo is the page key read by BindRightItem
            // and BindRightItemKeyboard.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                RightItemList[i].LineNo = i + 1;
            }

            // The child-category menu is rebuilt for the same code; an empty code is passed
            // through when no category was chosen.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                ShowSecondMenu(strCateCode);
            }

            // One grid cell is kept for the navigation control, so a 4x2 keyboard layout gives 7
            // items per page and a 4x4 layout gives 15; nRightPageSize is then also the index of
            // that control.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                int nRows = 4;
                int nCols = 2;
                nRightPageSize = nRows * nCols - 1;
            }
            else
            {
                int nRows = 4;
                int nCols = 4;
                nRightPageSize = nRows * nCols - 1;
            }

            if (RightItemList != null && RightItemList.Count > 0)
            {
                // Rounds up: 16 items at 15 per page give 2 pages, 15 give 1, and an empty list
                // gives 0.
                nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, SysConfig.GetInstance().TradeType, true);
            }

            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                if (tabPanelRightContentKeyboard.Controls != null && tabPanelRightContentKeyboard.Controls.Count > 0)
                {
                    // Indexing at nRightPageSize requires the panel to hold more than
                    // nRightPageSize controls, or the control collection throws.
                    if (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucNav = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize];
                        if (ucNav != null)
                        {
                            // Navigation is hidden when there are 0 or 1 pages.
                            if (nRightTTLPage <= 1)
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
                BindRightItemKeyboard(1);
                // Returns so that only the keyboard panel is bound in keyboard mode and
                // BindRightItem is not also called.
                return;
            }

            if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
            {
                if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                {
                    UCNav ucNav = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                    if (ucNav != null)
                    {
                        if (nRightTTLPage <= 1)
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
            BindRightItem(1);
        }
        #endregion







        #region 商品类别二级菜单
        /// <summary>
        /// 二级菜单 向左翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Same lower bound as the top menu: the second-level page never drops below 1.
            if (nCatSecondPageIndex > 1 && nCatSecondPageIndex - 1 >= 1)
            {
                nCatSecondPageIndex--;
                BindSecondMenu(nCatSecondPageIndex);

            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 商品二级菜单 向右翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Same upper bound as the top menu: the second-level page never passes
            // nCatSecondTTLPage.
            if (nCatSecondPageIndex < nCatSecondTTLPage && nCatSecondPageIndex + 1 <= nCatSecondTTLPage)
            {
                nCatSecondPageIndex++;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyword.Focus();
        }
        /// <summary>
        /// 显示第二层菜单
        /// </summary>
        /// <param name="strCatCode"></param>
        private void ShowSecondMenu(string strCatCode)
        {

            // Loads the child categories of strCatCode, passing the UICateIncludeItem flag; paging
            // below relies on the LineNo values of the returned categories.
            CatSecondList = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

            // The arrow buttons appear only when the children fill more than one page.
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
                // Rounds up as for items; e.g. 9 children at 8 per page give 2 pages.
                nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count * 1.0 / nCatSecondPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }

            // A new parent always starts its child menu at page 1.
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);
        }

        /// <summary>
        /// 绑定二级商品类别
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindSecondMenu(int nPageIndex)
        {

            if (CatSecondList == null)
            {
                return;
            }
            List<CategoryMaster> cat = CatSecondList.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nCatSecondPageSize) + 1 && p.LineNo <= (nPageIndex) * nCatSecondPageSize);

            if (tabPanelSecondMenu != null)
            {
                // The controls are copied to a list before Clear so each one can still be disposed
                // after it is removed from the panel.
                List<Control> oldBtns = tabPanelSecondMenu.Controls.Cast<Control>().ToList();
                tabPanelSecondMenu.Controls.Clear();
                foreach (Control oldBtn in oldBtns)
                {
                    // Only buttons with a Tag were given their own Font below, so only those fonts
                    // are disposed; fillers use the default font and keep it.
                    if (oldBtn.Tag != null)
                    {
                        oldBtn.Font.Dispose();
                    }
                    oldBtn.Dispose();
                }
            }

            // With no children for this page, the else branch fills the whole page with blank
            // buttons.
            if (cat != null && cat.Count > 0)
            {
                for (int i = 0; cat != null && i < cat.Count; i++)
                {
                    CategoryMaster item = cat[i];

                    Button btn = new Button();
                    btn.Name = item.Id;
                    btn.Tag = item.CateCode;
                    if (item.CateName.Length <= 5)
                    {
                        btn.Text = string.Format("{0}", item.CateName);
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", item.CateName.Substring(0, 5));
                    }
                    btn.AutoEllipsis = true;//超过按钮区域以...展示
                    btn.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, SysConfig.GetInstance().TradeType, true);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Font = new Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;
                    btn.Click += new EventHandler(btnSecondMenu_Click);
                    if (tabPanelSecondMenu != null)
                    {
                        tabPanelSecondMenu.Controls.Add(btn);
                    }

                }

                // Pads a short page with fillers, as BindTopMenu does; a full page gives 0 and
                // adds nothing.
                int nCount = nCatSecondPageSize - cat.Count;
                if (nCount > 0)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        Button btn = new Button();
                        btn.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, SysConfig.GetInstance().TradeType, true);
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.ForeColor = Color.White;
                        btn.Dock = DockStyle.Fill;
                        if (tabPanelSecondMenu != null)
                        {
                            tabPanelSecondMenu.Controls.Add(btn);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < nCatSecondPageSize; i++)
                {
                    Button btn = new Button();
                    btn.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, SysConfig.GetInstance().TradeType, true);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;
                    if (tabPanelSecondMenu != null)
                    {
                        tabPanelSecondMenu.Controls.Add(btn);
                    }
                }
            }

            // Skin and font size are applied after the buttons are added, so the new buttons are
            // included.
            CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);//整体设置文字大小
        }


        /// <summary>
        /// 商品二级菜单  品类点击后，商品展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecondMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Each second-level click starts the item grid again at page 1.
            nRightPageIndex = 1;


            Button btn = (Button)sender;


            if (btn != null)
            {

                string strCateCode = string.Empty;
                if (btn.Tag != null)
                {
                    strCateCode = btn.Tag.ToString();
                }

                // Items come from ItemBLL.GetModelListByCat rather than the AllItemList cache. The
                // SortNo-0 adjustment is not applied, so zero sort numbers keep their place in
                // ascending order. The second menu is not rebuilt and stays in view.
                RightItemList = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelListByCat(strCateCode, string.Empty);

                if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                {
                    RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                {
                    RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                {
                    RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                {
                    RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                }



                // Renumbering after sorting sets the LineNo window used by the Bind methods, as in
                // searchItemByCateOrCache.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }

                if (RightItemList != null && RightItemList.Count > 0)
                {
                    nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }

                if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                {
                    CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);
                }

                if (btn != null)
                {
                    btn.BackColor = Color.FromArgb(238, 127, 48);
                }


                // The target panel follows IsShowSearchKeyboard; nRightPageSize still holds the
                // value set by the last searchItemByCateOrCache call, so a top-level category must
                // have been shown first.
                Control rightPanel = SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard ? tabPanelRightContentKeyboard : tabPanelRightContent;
                if (rightPanel.Controls != null && rightPanel.Controls.Count > 0)
                {
                    // The navigation control is looked up at index nRightPageSize and hidden when
                    // there are at most one page, as for top-level categories.
                    if (rightPanel.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucNav = (UCNav)rightPanel.Controls[nRightPageSize];
                        if (ucNav != null)
                        {
                            if (nRightTTLPage <= 1)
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



                // Binds page 1 in whichever layout matches the panel chosen above.
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    BindRightItemKeyboard(1);
                }
                else
                {
                    BindRightItem(1);
                }

            }
            txtKeyword.Focus();
        }
        #endregion

    }
}
