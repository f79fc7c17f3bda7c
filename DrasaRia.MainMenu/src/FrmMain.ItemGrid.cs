/*
 * Handles the product side of the main sales form: it moves the highlight through the
 * shopping-cart rows, and it builds and pages the grid of product tiles and the category buttons.
 * ShowItemList or ShowItemListKeyboard builds a tile grid once, sets nRightPageSize and appends a
 * navigation tile. That tile's left and right events drive nRightPageIndex through the item paging
 * handlers, which refill the tiles with BindRightItem or BindRightItemKeyboard. Both binders take
 * a page of RightItemList by 1-based LineNo and blank the tiles left over. Category paging moves
 * nCatPageIndex and rebuilds the category buttons from CatItemList with BindTopMenu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using DrasaRia.Common;
using TextBoxWatermark;
using CommonHelper;
using DrasaRia.Report;
using DrasaRia.ReportUI;

namespace DrasaRia.MainMenu  
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// Moves the cart highlight one row up (Up true) or down (Up false). It stops when there is
        /// no row to move to, restyles any highlighted row as normal, restyles the neighbouring row
        /// as highlighted, and then stores that row in CurrentUCSalesRow.
        /// </summary>
        private void ucSalesRowList_UpDown(bool Up)
        {
            if (ucSalesRowList1 == null || ucSalesRowList1.Controls.Count == 0) { return; }
            // The position is read before CurrentUCSales is reassigned, so the neighbour index
            // below is counted from the row that was selected when the call began.
            int index = ucSalesRowList1.Controls.IndexOf(ucSalesRowList1.CurrentUCSales);
            if (Up)
            {
                // Moving up from the first row, or down from the last row, leaves both the
                // highlight and the stock label as they are.
                if (ucSalesRowList1.Controls.IndexOf(ucSalesRowList1.CurrentUCSales) == 0) { return; }
            }
            else
            {
                if (ucSalesRowList1.Controls.IndexOf(ucSalesRowList1.CurrentUCSales) == ucSalesRowList1.Controls.Count - 1) { return; }
            }
            // This cart font size is the base for every font below: the highlighted row gets nFS
            // and nFS-2, and plain rows get nFS-1 and nFS-3.
            int nFS = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            //去除背景色
            foreach (Control c in ucSalesRowList1.Controls)
            {
                UCSalesRow ucsr = c as UCSalesRow;
                // The background colour marks the highlighted row. Resetting it to a shade one
                // step away means the row no longer matches the marker, so later scans will not
                // treat it as selected.
                if (ucsr != null && ucsr.BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                {
                    ucsr.BackColor = ColorTranslator.FromHtml("#f8f1e6");
                    ucsr.ForeColor = Color.Black;
                    ucsr.lblSalesPrice.ForeColor = Color.Black;

                    //设置文字
                    ucsr.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFS - 1, FontStyle.Bold);
                    // For example, with a cart font size of 12, a plain row shows its name at 11
                    // bold and its price, quantity and amount at 9. One Font object is shared by
                    // the four labels.
                    Font font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFS - 3);
                    ucsr.lblSalesPrice.Font = font;
                    ucsr.lblRetailPrice.Font = font;
                    ucsr.lblSalesQty.Font = font;
                    ucsr.lblSalesAmt.Font = font;
                }
            }
            // The neighbour becomes current only if it is a UCSalesRow. Otherwise CurrentUCSales
            // keeps the old row, and the old row is re-highlighted below.
            if (Up)
            {
                if (ucSalesRowList1.Controls[index - 1] is UCSalesRow)
                {
                    ucSalesRowList1.CurrentUCSales = (UCSalesRow)ucSalesRowList1.Controls[index - 1];
                }
            }
            else
            {
                if (ucSalesRowList1.Controls[index + 1] is UCSalesRow)
                {
                    ucSalesRowList1.CurrentUCSales = (UCSalesRow)ucSalesRowList1.Controls[index + 1];
                }
            }
            // The same marker colour tested in the reset loop is applied here. The orange
            // foreground is set on the row and on its sales price label.
            ucSalesRowList1.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            ucSalesRowList1.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            ucSalesRowList1.CurrentUCSales.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");

            //设置文字
            ucSalesRowList1.CurrentUCSales.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFS, FontStyle.Bold);
            // With a base size of 12, the highlighted name uses 12 bold and the other labels use
            // 10, so the current row is two points larger than its neighbours.
            Font f = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, nFS - 2);
            ucSalesRowList1.CurrentUCSales.lblRetailPrice.Font = f;
            ucSalesRowList1.CurrentUCSales.lblSalesPrice.Font = f;
            ucSalesRowList1.CurrentUCSales.lblSalesQty.Font = f;
            ucSalesRowList1.CurrentUCSales.lblSalesAmt.Font = f;

            // CurrentUCSalesRow is the form-level copy of the selection that the stock lookup
            // below reads.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;

            //获取库存显示
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                if (CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem != null)
                {
                    // The stock text is looked up by the row item's ItemId in the cached
                    // LstItemStock. When no entry matches, the label falls back to a zero
                    // reference stock.
                    CommonSales.ItemStock istock = CommonSales.GetInstance().LstItemStock.FirstOrDefault(p => p.ItemId.Equals(CurrentUCSalesRow.salesItem.ItemId));
                    LblShowStock.Text = istock != null ? istock.Remark : string.Format("参考库存:0");
                }
                else
                {
                    LblShowStock.Text = string.Format("参考库存:0");
                }
            }
        }

        /// <summary>
        /// Steps the product grid back one page, but only when the current page is past the first.
        /// It rebinds the panel that matches the search-keyboard setting, because each layout keeps
        /// its own tile panel.
        /// </summary>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            if (nRightPageIndex > 1)
            {
                if (nRightPageIndex - 1 >= 1)
                {
                    nRightPageIndex = nRightPageIndex - 1;
                    if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                    {
                        //虚拟键盘
                        BindRightItemKeyboard(nRightPageIndex);
                    }
                    else
                    {
                        BindRightItem(nRightPageIndex);
                    }
                }
            }          
            // Focus returns to the keyword box whether or not the page changed, so typing or
            // scanning can continue after the tile is pressed.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Steps the product grid forward one page while nRightPageIndex is below nRightTTLPage.
        /// Both values are page numbers counted from 1.
        /// </summary>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            if (nRightPageIndex < nRightTTLPage)
            {
                if (nRightPageIndex + 1 <= nRightTTLPage)
                {
                    nRightPageIndex = nRightPageIndex + 1;
                    if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                    {
                        //虚拟键盘
                        BindRightItemKeyboard(nRightPageIndex);
                    }
                    else
                    {
                        BindRightItem(nRightPageIndex);
                    }
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Fills the tiles of tabPanelRightContent with one page of RightItemList. It then blanks
        /// every tile after the last filled one, up to nRightPageSize. The navigation tile added
        /// last by ShowItemList sits at index nRightPageSize, so both loops stop before it.
        /// </summary>
        private void BindRightItem(int nPageIndex)
        {
            int nDataRowCount = 0;      //实际绑定行数
            if (RightItemList != null)
            {
                // A page holds LineNo values from (page-1)*size+1 to page*size. With
                // nRightPageSize 14, page 2 takes LineNo 15 to 28. This relies on LineNo running
                // from 1 without gaps.
                List<ItemMaster> lstItem = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lstItem != null) { nDataRowCount = lstItem.Count; }
                for (int i = 0; lstItem != null && i < lstItem.Count; i++)
                {
                    ItemMaster item = lstItem[i];
                    // The i-th item goes to the i-th tile, so tiles fill in the panel's add order.
                    // nRightPageSize must not exceed the number of item tiles in this panel.
                    if (tabPanelRightContent.Controls[i] is UserControl uc)
                    {
                        //大中小图
                        if (ItemStyle == UcItemStyle.style2)
                        {
                            UCItem ucItem = (UCItem)uc; ucItem.SetDataSource(item);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // In image mode the background colour is changed only when it is
                                // not unSelectedColor. The selection handler is also re-attached
                                // only in that case.
                                if (ucItem.BackColor != unSelectedColor)
                                {
                                    ucItem.BackColor = unSelectedColor_bj;
                                    ucItem.Selected -= ucItem_Selected;
                                    ucItem.Selected += ucItem_Selected;
                                }
                            }
                            else if (ucItem.BackgroundImage == null || ucItem.ImgBgNum == 2 || ucItem.ForeColor == Color.Transparent)
                            {
                                // The default background is restored only when the tile has no
                                // image, an ImgBgNum of 2, or the transparent foreground that the
                                // blanking loop leaves. ImgBgNum is set to 1 afterward, so the
                                // next bind of the same tile skips this branch.
                                Image img = ResourceMain.main_product1;
                                ucItem.BackgroundImageLayout = ImageLayout.Stretch; ucItem.BackgroundImage = img; ucItem.ImgBgNum = 1;
                                ucItem.BackColor = Color.Transparent; ucItem.ForeColor = Color.Black;
                                // Removing the handler before adding it keeps exactly one
                                // subscription from this form. Removing a handler that is not
                                // attached does nothing, so rebinding the same tile many times
                                // never stacks Click-style calls.
                                ucItem.Selected -= ucItem_Selected;
                                ucItem.Selected += ucItem_Selected;
                            }
                        }
                        // Mid and max tiles are always shown with white background and black text
                        // when filled, because the blanking loop hides them.
                        if (ItemStyle == UcItemStyle.style0)
                        {
                            uc.Visible = true;
                            UCItemMid ucItem = (UCItemMid)uc;
                            ucItem.LoadData(item);
                            uc.BackColor = Color.White;
                            uc.ForeColor = Color.Black;
                            ucItem.Selected -= ucItem_Selected;
                            ucItem.Selected += ucItem_Selected;
                        }
                        if (ItemStyle == UcItemStyle.style1)
                        {
                            uc.Visible = true;
                            UCItemMax ucItem = (UCItemMax)uc;
                            ucItem.LoadData(item);
                            uc.BackColor = Color.White;
                            uc.ForeColor = Color.Black;
                            ucItem.Selected -= ucItem_Selected;
                            ucItem.Selected += ucItem_Selected;
                        }
                    }
                }
            }
            //绑定空值
            for (int i = nDataRowCount; i < nRightPageSize; i++)
            {
                // Each leftover tile is detached from ucItem_Selected, so pressing an empty slot
                // selects nothing.
                if (tabPanelRightContent.Controls[i] is UserControl uc)
                {
                    if (ItemStyle == UcItemStyle.style2)
                    {
                        UCItem ucItem = (UCItem)uc;
                        ucItem.SetDataSource(null);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            ucItem.BackColor = Color.Transparent;
                            ucItem.Selected -= ucItem_Selected;
                        }
                        else
                        {
                            // Without images, the transparent foreground hides the text of the
                            // empty tile. It is also the state that the filling branch above looks
                            // for to put the default background back.
                            ucItem.BackColor = Color.Transparent; ucItem.ForeColor = Color.Transparent;
                            ucItem.Selected -= ucItem_Selected;
                        }
                    }
                    if (ItemStyle == UcItemStyle.style0)
                    {
                        // Mid and max tiles are hidden rather than cleared; the filling branch
                        // makes them visible again.
                        uc.Visible = false;
                        UCItemMid ucItem = (UCItemMid)uc;
                        ucItem.Selected -= ucItem_Selected;
                    }
                    if (ItemStyle == UcItemStyle.style1)
                    {
                        uc.Visible = false;
                        UCItemMax ucItem = (UCItemMax)uc;
                        ucItem.Selected -= ucItem_Selected;
                    }
                }
            }
        }

        /// <summary>
        /// 显示商品列表 虚拟键盘
        /// </summary>
        private void BindRightItemKeyboard(int nPageIndex)
        {
            int nDataRowCount = 0;      //实际绑定行数
            if (RightItemList != null)
            {
                // The page is sliced by LineNo exactly as in BindRightItem, but the tiles come
                // from tabPanelRightContentKeyboard and its page size.
                List<ItemMaster> lstItem = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lstItem != null) { nDataRowCount = lstItem.Count; }
                for (int i = 0; lstItem != null && i < lstItem.Count; i++)
                {
                    ItemMaster item = lstItem[i];
                    // Here the branch is chosen by each tile's runtime type instead of by
                    // ItemStyle, so the tiles built by ShowItemListKeyboard decide how they are
                    // filled.
                    if (tabPanelRightContentKeyboard.Controls[i] is UCItem)
                    { 
                        UCItem ucItem = (UCItem)tabPanelRightContentKeyboard.Controls[i];
                        if (ucItem != null)
                        {
                            ucItem.SetDataSource(item);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                if (ucItem.BackColor != unSelectedColor)
                                {
                                    ucItem.BackColor = unSelectedColor_bj;
                                    ucItem.Selected -= ucItem_Selected;
                                    ucItem.Selected += ucItem_Selected;
                                }
                            }
                            else if (ucItem.BackgroundImage == null || ucItem.ForeColor == Color.Transparent)
                            {
                                // Unlike BindRightItem, this re-skin test does not check ImgBgNum.
                                // It fires only for a tile with no background image or with the
                                // transparent foreground of a blanked slot.
                                Image img = ResourceMain.main_product1;
                                ucItem.BackgroundImageLayout = ImageLayout.Stretch; ucItem.BackgroundImage = img; ucItem.ImgBgNum = 1;
                                ucItem.BackColor = Color.Transparent; ucItem.ForeColor = Color.Black;
                                ucItem.Selected -= ucItem_Selected;
                                ucItem.Selected += ucItem_Selected;
                            }
                        }
                    }
                    if (tabPanelRightContentKeyboard.Controls[i] is UCItemMid)
                    { 
                        UCItemMid ucItem = (UCItemMid)tabPanelRightContentKeyboard.Controls[i];
                        if (ucItem != null)
                        {
                            ucItem.Visible = true;
                            ucItem.LoadData(item);
                            // Only the background is reset for mid tiles here; the foreground
                            // colour is left as the tile has it.
                            ucItem.BackColor = Color.White;
                            ucItem.Selected -= ucItem_Selected;
                            ucItem.Selected += ucItem_Selected;
                        }
                    }
                    if (tabPanelRightContentKeyboard.Controls[i] is UCItemMax)
                    {   
                        UCItemMax ucItem = (UCItemMax)tabPanelRightContentKeyboard.Controls[i];
                        if (ucItem != null)
                        {
                            ucItem.Visible = true;
                            ucItem.LoadData(item);
                            ucItem.BackColor = Color.White;
                            ucItem.Selected -= ucItem_Selected;
                            ucItem.Selected += ucItem_Selected;
                        }
                    }
                }
            }
            //绑定空值
            for (int i = nDataRowCount; i < nRightPageSize; i++)
            {
                // Empty UCItem tiles always become transparent and lose the selection handler.
                // Their text is hidden only when images are off, matching the test used by the
                // filling branch.
                if (tabPanelRightContentKeyboard.Controls[i] is UCItem)
                { 
                    UCItem ucItem = (UCItem)tabPanelRightContentKeyboard.Controls[i];
                    if (ucItem != null)
                    {
                        ucItem.SetDataSource(null);
                        ucItem.BackColor = Color.Transparent;
                        ucItem.Selected -= ucItem_Selected;
                        if (!SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            ucItem.ForeColor = Color.Transparent;
                        }
                    }
                }
                // Mid and max tiles beyond the data are hidden until a later bind fills them
                // again.
                if (tabPanelRightContentKeyboard.Controls[i] is UCItemMid)
                { 
                    UCItemMid ucItem = (UCItemMid)tabPanelRightContentKeyboard.Controls[i];
                    if (ucItem != null)
                    {
                        ucItem.Visible = false;
                        ucItem.Selected -= ucItem_Selected;
                    }
                }
                if (tabPanelRightContentKeyboard.Controls[i] is UCItemMax)
                { 
                    UCItemMax ucItem = (UCItemMax)tabPanelRightContentKeyboard.Controls[i];
                    if (ucItem != null)
                    {
                        ucItem.Visible = false;
                        ucItem.Selected -= ucItem_Selected;
                    }
                }
            }
        }

        /// <summary>
        /// 显示商品列表
        /// </summary>
        private void ShowItemList()
        {
            // These defaults of 5 columns by 3 rows apply unless CommonFormSet.GetScreenSize
            // changes them through the ref arguments for the chosen tile style.
            int nColCount = 5;          //列 5 6
            int nRowCount = 3;          //行 3 4
            UcItemStyle uis = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref nColCount, ref nRowCount, uis);
            // The grid is created at run time and put in column 0, row 3 of tRightMenu. The
            // keyboard variant uses row 4.
            tabPanelRightContent = new TableLayoutPanel();
            tabPanelRightContent.Margin = new Padding(0);
            this.tRightMenu.Controls.Add(this.tabPanelRightContent, 0, 3);

            tabPanelRightContent.ColumnCount = nColCount;
            for (int i = 1; i <= nColCount; i++)
            {
                // Every column gets an equal percentage. For 5 columns that is 20 each, and 3 rows
                // give 33.33 percent each.
                float widthPercent = 100 / (float)nColCount;
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, widthPercent));
            }
            // With Dock set to Fill, the table cell sets the final bounds, and the location and
            // size below are only initial values.
            this.tabPanelRightContent.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Location = new Point(4, 106);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            this.tabPanelRightContent.RowCount = nRowCount;
            for (int i = 1; i <= nRowCount; i++)
            {
                float heightPercent = 100 / (float)nRowCount;
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, heightPercent));
            }
            this.tabPanelRightContent.Size = new Size(769, 513);
            this.tabPanelRightContent.TabIndex = 1;

            int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            //配置了翻页 16个商品(0-15)  最后一个是空间    右下角控件是0-14
            nRightPageSize = (nColCount * nRowCount) - 1;
            // One cell of the grid is kept for the navigation tile. A 5 by 3 grid therefore gives
            // nRightPageSize 14, with tiles 0 to 13 and the navigation tile at 14. This value is
            // shared with the binders and the paging handlers.
            for (int i = 0; i < nRightPageSize; i++)
            {
                Control ucItem = null;
                // ItemStyle picks the tile class. Style0 and style1 also give the panel a light
                // grey background that shows through the tile margins.
                if (ItemStyle == UcItemStyle.style2)
                {
                    ucItem = new UCItem(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                }
                if (ItemStyle == UcItemStyle.style0 || ItemStyle == UcItemStyle.style1)
                {
                    tabPanelRightContent.BackColor = Color.FromArgb(225, 228, 230);
                    if (ItemStyle == UcItemStyle.style0)
                    {
                        ucItem = new UCItemMid(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                    if (ItemStyle == UcItemStyle.style1)
                    {
                        ucItem = new UCItemMax(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                }                
                // The configured item spacing becomes the margin on all four sides of each tile,
                // so the visible gap between neighbours is twice that value.
                ucItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucItem.Dock = DockStyle.Fill;
                this.tabPanelRightContent.Controls.Add(ucItem);
            }
            // The navigation tile is added after the items, so it takes the last cell. Its left
            // and right events reuse the item paging click handlers.
            UCNav ucNav = new UCNav(nFontSize, G_FontName);
            ucNav.NavMenuLeft += new EventHandler(this.btnLeftItem_Click);
            ucNav.NavMenuRight += new EventHandler(this.btnRightItem_Click);
            ucNav.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Controls.Add(ucNav);
        }

        /// <summary>
        /// 显示商品列表
        /// </summary>
        private void ShowItemListKeyboard()
        {
            int nColCount = 5;          //列 5 6
            int nRowCount = 3;          //行 3 4
            UcItemStyle uis = CommonFormSet.GetUcItemStyle();
            // The keyboard layout takes its column and row counts from GetScreenSizeKeyboard. This
            // is separate from the plain grid, whose sizing is set by GetScreenSize.
            CommonFormSet.GetScreenSizeKeyboard(ref nColCount, ref nRowCount, uis);

            tabPanelRightContentKeyboard = new TableLayoutPanel();
            tabPanelRightContentKeyboard.Margin = new Padding(0);
            this.tRightMenu.Controls.Add(this.tabPanelRightContentKeyboard, 0, 4);

            tabPanelRightContentKeyboard.ColumnCount = nColCount;
            for (int i = 1; i <= nColCount; i++)
            {
                float widthPercent = 100 / (float)nColCount;
                tabPanelRightContentKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, widthPercent));
            }
            this.tabPanelRightContentKeyboard.Dock = DockStyle.Fill;
            this.tabPanelRightContentKeyboard.Location = new Point(4, 106);
            this.tabPanelRightContentKeyboard.Name = "tabPanelRightContentKeyboard";
            this.tabPanelRightContentKeyboard.RowCount = nRowCount;
            for (int i = 1; i <= nRowCount; i++)
            {
                float heightPercent = 100 / (float)nRowCount;
                tabPanelRightContentKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, heightPercent));
            }
            this.tabPanelRightContentKeyboard.Size = new Size(769, 513);
            this.tabPanelRightContentKeyboard.TabIndex = 1;

            int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            //配置了翻页 16个商品(0-15)  最后一个是空间    右下角控件是0-14
            nRightPageSize = CommonFormSet.GetPageSize("1");
            Control ucItem = null;
            // Here the page size comes from CommonFormSet.GetPageSize rather than from the cell
            // count. It overwrites the same nRightPageSize field, so the last grid built decides
            // the page size used by both binders.
            for (int i = 0; i < nRightPageSize; i++)
            {
                if (ItemStyle == UcItemStyle.style2)
                {
                    ucItem = new UCItem(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                }
                if (ItemStyle == UcItemStyle.style0 || ItemStyle == UcItemStyle.style1)
                {
                    tabPanelRightContentKeyboard.BackColor = Color.FromArgb(225, 228, 230);
                    if (ItemStyle == UcItemStyle.style0)
                    {
                        ucItem = new UCItemMid(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                    if (ItemStyle == UcItemStyle.style1)
                    {
                        ucItem = new UCItemMax(nFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                }
                ucItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucItem.Dock = DockStyle.Fill;
                this.tabPanelRightContentKeyboard.Controls.Add(ucItem);
            }
            // The keyboard grid's navigation tile also ends the control list, after exactly
            // nRightPageSize item tiles.
            UCNav ucNav = new UCNav(nFontSize, G_FontName);
            ucNav.NavMenuLeft += new EventHandler(this.btnLeftItem_Click);
            ucNav.NavMenuRight += new EventHandler(this.btnRightItem_Click);
            ucNav.Dock = DockStyle.Fill;
            this.tabPanelRightContentKeyboard.Controls.Add(ucNav);
        }

        /// <summary>
        /// Moves the category bar back one page when nCatPageIndex is above 1. It rebuilds the
        /// buttons and, when child categories are shown, refreshes the sub-category menu for the
        /// current keyword.
        /// </summary>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            // HiddenFrmKeyword runs before any paging, so it is called even when the bar is
            // already on its first page.
            HiddenFrmKeyword();
            if (nCatPageIndex > 1)
            {
                if (nCatPageIndex - 1 >= 1)
                {
                    nCatPageIndex = nCatPageIndex - 1;
                    //绑定类别
                    BindTopMenu(nCatPageIndex);
                    // The sub-category menu is rebuilt only when UICateShowChild is on. It is
                    // passed the keyword box text, not the selected category.
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        //绑定子类别
                        ShowSecondMenu(txtKeyword.Text);
                    }
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Moves the category bar forward one page while nCatPageIndex is below nCatTTLPage, then
        /// rebinds as the back button does.
        /// </summary>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            if (nCatPageIndex < nCatTTLPage)
            {
                if (nCatPageIndex + 1 <= nCatTTLPage)
                {
                    nCatPageIndex = nCatPageIndex + 1;
                    //绑定类别
                    BindTopMenu(nCatPageIndex);
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        //绑定子类别
                        ShowSecondMenu(txtKeyword.Text);
                    }
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 绑定类别
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // When no category list is loaded, the existing buttons and page index are left
            // unchanged.
            if (CatItemList == null) { return; }
            List<CategoryMaster> lstCat = null;
            int nCatCount = 0;
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // In two-row mode one page spans two rows of nCatPageSize. With nCatPageSize 6,
                // page 2 covers LineNo 13 to 24.
                lstCat = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * (nCatPageSize * 2) + 1 && p.LineNo <= nPageIndex * (nCatPageSize * 2));
                if (lstCat == null || lstCat.Count <= 0)
                {
                    // An empty page undoes the caller's increment and returns before anything is
                    // cleared. The bar keeps showing the previous page, and nCatPageIndex points
                    // back to it.
                    nCatPageIndex = nCatPageIndex - 1;
                    return; 
                }
                // The first row takes at most nCatPageSize categories. Any rest of the page goes
                // to tabPanelTopMenuTwo below.
                if (lstCat.Count < nCatPageSize)
                {
                    nCatCount = lstCat.Count;
                }
                else
                {
                    nCatCount = nCatPageSize;
                }
            }
            else
            {
                // In single-row mode the whole slice goes to the first row, and the second-row
                // panel is cleared but not refilled.
                lstCat = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
                nCatCount = lstCat.Count;
            }
            //重置样式
            CommonFormSet.SetRetailBtnSkin(this.tabPanelTopMenu, TradeTypeEnum.RetailTrade, false);
            // All three menu panels are reskinned and emptied before rebuilding, so buttons from
            // the previous page never remain.
            this.tabPanelTopMenu?.Controls.Clear();
            CommonFormSet.SetRetailBtnSkin(this.tabPanelTopMenuTwo, TradeTypeEnum.RetailTrade, false);
            this.tabPanelTopMenuTwo?.Controls.Clear();
            CommonFormSet.SetRetailBtnSkin(this.tabPanelSecondMenu, TradeTypeEnum.RetailTrade, false);
            this.tabPanelSecondMenu?.Controls.Clear();
            //绑定菜单
            for (int i = 0; lstCat != null && i < nCatCount; i++)
            {
                // Each button's Name holds the category Id and its Tag holds the CateCode, which
                // btnTopMenu_Click can read back from the sender.
                CategoryMaster cat = lstCat[i];
                Button btn = new Button();
                btn.Name = cat.Id;
                btn.Tag = cat.CateCode;
                
                // Labels are cut to CateFontLength characters, or to 5 when that setting is empty.
                // With 5, a seven-character name shows only its first five characters, and shorter
                // names show in full.
                string strFontLength = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;                

                if (cat.CateName.Length > Convert.ToInt32(strFontLength))
                {
                    btn.Text = string.Format("{0}", cat.CateName.Substring(0, Convert.ToInt32(strFontLength)));
                }
                else
                {
                    btn.Text = string.Format("{0}", cat.CateName.Substring(0, cat.CateName.Length));
                }
                btn.Margin = new Padding(1, 1, 0, 1);
                CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.RetailTrade, false);                
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                // Category buttons use the configured UI font at UICateFontSize, in bold white.
                btn.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                btn.ForeColor = Color.White;
                btn.Dock = DockStyle.Fill;
                // Only buttons that hold a category get the click handler; the padding buttons
                // below have no Name, Tag or handler.
                btn.Click += new EventHandler(this.btnTopMenu_Click);
                this.tabPanelTopMenu.Controls.Add(btn);
            }
            // A short page is padded with empty buttons up to nCatPageSize, so the first row keeps
            // the same cell layout. For example, 4 categories with a row size of 6 add 2 blanks.
            if (lstCat.Count < nCatPageSize)
            {
                int nAddCount = nCatPageSize - lstCat.Count;
                for (int i = 0; i < nAddCount; i++)
                {
                    Button btn = new Button();
                    btn.Margin = new Padding(1, 1, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.RetailTrade, false);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Dock = DockStyle.Fill;                   
                    this.tabPanelTopMenu.Controls.Add(btn);
                }
            }
            //第二行绑定
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                // The second row is built only in two-row mode. nTwoRowCount starts as a full
                // two-row page and is replaced below when the page overflows the first row.
                int nTwoRowCount = nCatPageSize * 2;
                // When the first row already held every category on the page, the second row is
                // filled with nCatPageSize blanks and the method ends.
                if (lstCat.Count < nCatPageSize)
                {
                    for (int i = 0; i < nCatPageSize; i++)
                    {
                        Button btn = new Button();
                        btn.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.RetailTrade, false);
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Dock = DockStyle.Fill;
                        this.tabPanelTopMenuTwo.Controls.Add(btn);
                    }
                    return;
                }
                else
                {
                    // A page holds at most twice nCatPageSize entries, so the remainder fits in
                    // one row. For example, 9 categories with a row size of 6 leave 3 for the
                    // second row. Exactly 6 categories leave 0, so that row is all padding.
                    nTwoRowCount = lstCat.Count - nCatPageSize;
                }
                for (int j = nCatPageSize; lstCat != null && j < nCatPageSize + nTwoRowCount; j++)
                {
                    // Indexing continues from nCatPageSize, right after the last category placed
                    // in the first row.
                    CategoryMaster cat = lstCat[j];
                    Button btn = new Button();
                    btn.Name = cat.Id;
                    btn.Tag = cat.CateCode;
                    
                    string strFontLength = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;

                    if (cat.CateName.Length > Convert.ToInt32(strFontLength))
                    {
                        btn.Text = string.Format("{0}", cat.CateName.Substring(0, Convert.ToInt32(strFontLength)));
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", cat.CateName.Substring(0, cat.CateName.Length));
                    }
                    btn.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.RetailTrade, false);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;                 
                    btn.Click += new EventHandler(this.btnTopMenu_Click);
                    this.tabPanelTopMenuTwo.Controls.Add(btn);
                }
                // The second row is padded from nTwoRowCount up to nCatPageSize. With 3 categories
                // on that row and a size of 6, three blanks are added.
                if (nTwoRowCount < nCatPageSize)
                {
                    for (int i = nTwoRowCount; i < nCatPageSize; i++)
                    {
                        Button btn = new Button();
                        btn.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.RetailTrade, false);
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Dock = DockStyle.Fill;
                        this.tabPanelTopMenuTwo.Controls.Add(btn);
                    }
                }
            }
        }

        /// <summary>
        /// Converts item groups into category entries for the category bar. A null or empty input
        /// returns an empty list, never null.
        /// </summary>
        private List<CategoryMaster> SetCategoryList(List<ItemGroup> lstItemGroup)
        {
            List<CategoryMaster> lstCatagory = new List<CategoryMaster>();
            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                foreach (ItemGroup itemgroup in lstItemGroup)
                {
                    CategoryMaster cm = new CategoryMaster();
                    // The fields are crossed over: the category Id gets the group code, while
                    // CateCode and favoriteId both get the group's Id. Buttons built from these
                    // entries therefore carry the group code in Name and the group Id in Tag.
                    cm.Id = itemgroup.groupCode;
                    cm.CateCode = itemgroup.Id;
                    cm.CateName = itemgroup.name;
                    cm.favoriteId = itemgroup.Id;
                    lstCatagory.Add(cm);
                }
            }
            return lstCatagory;
        }
    }
}
