/*
 * Drives the product-picking area of a barcode sales form: a paged strip of first-level category
 * labels and a paged grid of item tiles. A category label click stores the label's code and
 * highlights the label. It then queues SearchItem, which filters the cached list
 * SysConfig.GetInstance().lstBarcodeItem by category prefix and search text. SearchItem numbers
 * the matches from 1 in LineNo, works out the page count and binds page 1. Both areas select a
 * page by LineNo range, so LineNo must run 1..n without gaps. ShowItemList or ShowItemListKeyboard
 * must create the tiles before a Bind method fills them by index. Most methods wrap their body in
 * an empty catch, so an exception silently ends that step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : BaseForm
    {
        #region private methods
        /// <summary>
        /// 绑定一级分类菜单
        /// </summary>
        /// <param name="nPageIndex">页索引</param>
        private void BindTopMenu(int nPageIndex)
        {
            // Fills tableFirstCateMenu with one page of category labels from LstCategory. It picks
            // categories by their LineNo range, not by list position, so the page depends only on
            // the numbering.
            try
            {
                // Without a category list the method returns before clearing, so any labels
                // already shown stay on screen.
                if (LstCategory == null)
                {
                    return;
                }
                List<CategoryMaster> listCate = null;
                // m is how many labels from listCate are added below.
                int m = 0;
                if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                {
                    // In two-row mode a page spans nCatPageSize * 2 line numbers, e.g.
                    // nCatPageSize 8 and page 2 select LineNo 17 to 32, and up to nCatPageSize * 2
                    // labels are added below. LineNo must run from 1 without gaps for the pages to
                    // line up.
                    listCate = LstCategory.FindAll(p => p.LineNo >= (nPageIndex - 1) * (nCatPageSize * 2) + 1 && p.LineNo <= nPageIndex * (nCatPageSize * 2));
                    // An empty page in two-row mode moves nCatPageIndex back one and returns
                    // before clearing. The previous page stays visible and the index points at it
                    // again; for example, a step to page 3 with no LineNo in 33..48 (size 8)
                    // leaves page 2 shown and the index at 2.
                    if (listCate == null || listCate.Count <= 0)
                    {
                        nCatPageIndex--;
                        return;
                    }
                    // Caps the label count at one two-row page. This matters only if LineNo values
                    // repeat and FindAll returns more rows than the page holds.
                    if (listCate.Count < nCatPageSize * 2)
                    {
                        m = listCate.Count;
                    }
                    else
                    {
                        m = nCatPageSize * 2;
                    }
                }
                else
                {
                    // Single-row mode: page n covers LineNo (n-1)*nCatPageSize+1 to
                    // n*nCatPageSize, e.g. size 8 and page 2 give 9..16. There is no empty-page
                    // check here, so an empty range clears the strip.
                    listCate = LstCategory.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
                    m = listCate.Count;
                }

                // Old labels are removed before the new page is added, so the strip shows one page
                // only.
                tableFirstCateMenu.Controls.Clear();
                for (int index = 0; listCate != null && index < m; index++)
                {
                    var cate = listCate[index];
                    Label lb = new Label();
                    lb.ForeColor = Color.White;
                    lb.Margin = new Padding(2, 2, 2, 2);
                    lb.TextAlign = ContentAlignment.MiddleCenter;
                    // Name holds the category id and Tag holds the category code; btnTopMenu_Click
                    // reads Tag as the filter passed to SearchItem. The text is prefixed with
                    // LineNo, e.g. "3." plus the name.
                    lb.Name = cate.Id;
                    lb.Tag = cate.CateCode;
                    lb.Text = cate.LineNo + "." + cate.CateName;
                    lb.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                    lb.Dock = DockStyle.Fill;
                    // Every label shares one click handler and tells itself apart only through
                    // sender.
                    lb.Click += new EventHandler(btnTopMenu_Click);
                    tableFirstCateMenu.Controls.Add(lb);
                }
            }
            catch { }
        }

        /// <summary>
        /// Simulates a click on the first label so that the first category's items load. It does
        /// nothing if the strip is empty or its first control is not a Label. The null EventArgs is
        /// never read by the handler.
        /// </summary>
        private void ClickFirstTopMenu()
        {
            try
            {
                if (tableFirstCateMenu.Controls != null && tableFirstCateMenu.Controls.Count > 0)
                {
                    if (tableFirstCateMenu.Controls[0] is Label)
                    {
                        Label lb = (Label)tableFirstCateMenu.Controls[0];
                        if (lb != null)
                        {
                            btnTopMenu_Click(lb, null);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Category click: resets the item page to 1, stores the label's Tag in selectCateCode and
        /// repaints every label white. It then queues the search and marks the clicked label. A
        /// label without Tag searches with an empty code, which SearchItem treats as "all items".
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            try
            {
                nRightPageIndex = 1;
                // The direct cast throws for a non-Label sender; the catch then ends the handler
                // with no state changed.
                Label lb = (Label)sender;
                if (lb != null)
                {
                    string CategoryCode = string.Empty;
                    if (lb.Tag != null)
                    {
                        CategoryCode = lb.Tag.ToString();
                        selectCateCode = CategoryCode;
                    }
                    if (tableFirstCateMenu != null)
                    {
                        foreach (var control in tableFirstCateMenu.Controls)
                        {
                            if ((control as Label).ForeColor != Color.White)
                            {
                                (control as Label).ForeColor = Color.White;
                            }
                        }
                    }
                    // BeginInvoke posts the search to the form's message queue, so it runs after
                    // this handler returns. The highlight below therefore appears before the items
                    // are filtered. CategoryCode is captured by the lambda.
                    this.BeginInvoke(new Action(() =>
                    {
                        SearchItem(CategoryCode);
                    }));
                    if (lb != null)
                    {
                        // Only the clicked label gets this color; the loop above reset the others,
                        // so one label is marked at a time.
                        lb.ForeColor = ColorTranslator.FromHtml("#FFC402");
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// 设置快速按钮方式显示
        /// </summary>
        private void SetItemShow()
        {
            // When OpenItemCateShow is "1" and strShowItemCateList is set, the cached barcode list
            // is cut down to items whose CategoryId, wrapped in single quotes, equals one of the
            // comma-separated entries. For example, the setting 'A','B' keeps the items of A and
            // then those of B.
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenItemCateShow == "1")
                {
                    if (strShowItemCateList != null && strShowItemCateList.Length > 0)
                    {
                        string cateItemStr = strShowItemCateList;
                        // Split keeps the quotes and any spaces, so an entry only matches when it
                        // is exactly quote, id, quote with nothing around it.
                        string[] cateItemArr = cateItemStr.Split(',');
                        List<ItemMaster> lstBarcodeItem = new List<ItemMaster>();
                        // The full list is kept here because the loop overwrites the cache on each
                        // pass.
                        var oldItemList = SysConfig.GetInstance().lstBarcodeItem;
                        for (int i = 0; i < cateItemArr.Length; i++)
                        {

                            // Each pass sets the cache to one category's items, and those items
                            // are appended to lstBarcodeItem. The result is grouped in entry
                            // order, and an entry listed twice adds its items twice.
                            SysConfig.GetInstance().lstBarcodeItem = oldItemList.Where(p => "'" + p.CategoryId + "'" == cateItemArr[i]).ToList();
                            if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0)
                            {
                                // Only logs when the first matched item has no CateCode; such
                                // items are still kept, though SearchItem's category filter will
                                // not match them.
                                if (string.IsNullOrEmpty(SysConfig.GetInstance().lstBarcodeItem[0].CateCode))
                                {
                                    Log.SaveLogByBusiness("缓存数据4处商品数据分类为空！");
                                }
                                for (int m = 0; m < SysConfig.GetInstance().lstBarcodeItem.Count; m++)
                                {
                                    lstBarcodeItem.Add(SysConfig.GetInstance().lstBarcodeItem[m]);

                                }
                            }
                        }
                        // If no entry matched at all, this block is skipped. The cache then keeps
                        // the last pass's result, an empty list, and SearchItem will find nothing.
                        if (lstBarcodeItem != null && lstBarcodeItem.Count > 0)
                        {
                            SysConfig.GetInstance().lstBarcodeItem = lstBarcodeItem;
                            if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0)
                            {
                                if (string.IsNullOrEmpty(SysConfig.GetInstance().lstBarcodeItem[0].CateCode))
                                {
                                    Log.SaveLogByBusiness("缓存数据5处商品数据分类为空！");
                                }
                            }
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 搜索商品
        /// </summary>
        /// <param name="strKeyword"></param>
        private void SearchItem(string strKeyword)
        {
            // Rebuilds RightItemList from the cache. An empty strKeyword means no category, so all
            // items are taken; otherwise CateCode must start with strKeyword, so "01" also matches
            // "0102". Search text then narrows the list. In PLU mode ElecPLUName must equal it
            // exactly; otherwise PYCode must contain the text in upper case, or ItemCode must
            // contain it as typed.
            try
            {
                if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0)
                {
                    Log.SaveLogByBusiness("缓存数据条数:" + SysConfig.GetInstance().lstBarcodeItem.Count);
                    if (string.IsNullOrEmpty(strKeyword))
                    {
                        // Here RightItemList is the cache list object itself, not a filtered copy,
                        // until a keyword filter below replaces it.
                        RightItemList = SysConfig.GetInstance().lstBarcodeItem;
                        if (ucBarcodekeyboard1 != null)
                        {
                            string keyword = ucBarcodekeyboard1.txtSearch.Text;
                            if (!string.IsNullOrEmpty(keyword))
                            {
                                if (IsPluSearch)
                                {
                                    RightItemList = RightItemList.Where(p => p.ElecPLUName == keyword).ToList();
                                }
                                else
                                {
                                    // Only the keyword is upper-cased, so PYCode matches only
                                    // where it is stored in upper case.
                                    RightItemList = RightItemList.Where(p => p.PYCode.Contains(keyword.ToUpper()) || p.ItemCode.Contains(keyword)).ToList();

                                }
                                Log.SaveLogByBusiness("获取数据条数1:" + RightItemList.Count + "搜索条件" + keyword);
                            }
                        }
                    }
                    else if (ucBarcodekeyboard1 != null)//筛选条件中
                    {
                        // A category is selected and the search box has text: the text narrows the
                        // items of the selected category.
                        string keyword = ucBarcodekeyboard1.txtSearch.Text;
                        if (!string.IsNullOrEmpty(keyword))
                        {
                            if (IsPluSearch)
                            {
                                // The category prefix filter runs first, then the exact PLU name
                                // match within it.
                                RightItemList = SysConfig.GetInstance().lstBarcodeItem.Where(p => p.CateCode.StartsWith(strKeyword)).Where(p => p.ElecPLUName == keyword).ToList();
                            }
                            else
                            {
                                RightItemList = SysConfig.GetInstance().lstBarcodeItem.Where(p => p.CateCode.StartsWith(strKeyword)).Where(p => p.PYCode.Contains(keyword.ToUpper()) || p.ItemCode.Contains(keyword)).ToList();
                            }
                            Log.SaveLogByBusiness("获取数据条数2:" + RightItemList.Count);
                        }
                        else
                        {
                            RightItemList = SysConfig.GetInstance().lstBarcodeItem.Where(p => p.CateCode.StartsWith(strKeyword)).ToList();
                            Log.SaveLogByBusiness("获取数据条数3:" + RightItemList.Count + "分类Code" + strKeyword);
                        }
                    }
                    else
                    {
                        // Without the keyboard control there is no search text, so only the
                        // category filter applies.
                        RightItemList = SysConfig.GetInstance().lstBarcodeItem.Where(p => p.CateCode.StartsWith(strKeyword)).ToList();
                        Log.SaveLogByBusiness("获取数据条数4:" + RightItemList.Count + "分类Code" + strKeyword);
                    }


                    // Numbering from 1 is what the LineNo-range paging in the Bind methods needs.
                    // For example, 14 results get LineNo 1..14, and with a page size of 12, page 2
                    // shows the items numbered 13 and 14.
                    int seq = 1;
                    RightItemList.ForEach(p => p.LineNo = seq++);
                    Log.SaveLogByBusiness("获取数据条数5:" + RightItemList.Count);
                }
                else
                {
                    // Returns before the paging code, so the page count and the tiles keep their
                    // previous state.
                    Log.SaveLogByBusiness("缓存对象SysConfig.GetInstance().lstBarcodeItem为空!");
                    return;
                }

                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // 1d forces floating-point division so that Ceiling can round up. For example,
                    // 14 items with a page size of 12 give ceiling(1.17) = 2, while integer
                    // division would give 1 and hide the last two items.
                    nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1d / nRightPageSize);//计算右侧商品总页数
                }
                else
                {
                    nRightTTLPage = 0;
                }
                // Every new search starts again at the first page.
                nRightPageIndex = 1;//设置右侧商品当前页码
                // IsQuickSearch selects whether the keyboard tile strip or the main grid is
                // filled.
                if (IsQuickSearch == true)
                {
                    BindRightItemKeyboard(nRightPageIndex);
                }
                else
                {
                    BindRightItem(nRightPageIndex);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the category strip back one page; at page 1 nothing happens. Both conditions test
        /// the same thing.
        /// </summary>
        private void BtnLeftCateClick(object sender, EventArgs e)
        {
            try
            {
                if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
                {
                    nCatPageIndex--;
                    BindTopMenu(nCatPageIndex);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the category strip forward one page, but only while the index is below
        /// nCatTTLPage.
        /// </summary>
        private void BtnRightCateClick(object sender, EventArgs e)
        {
            try
            {
                if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
                {
                    nCatPageIndex++;
                    BindTopMenu(nCatPageIndex);
                }
            }
            catch { }
        }
        /// <summary>
        /// When IsOpenIntel is "1", puts a red "no item matched" message panel into row 1 of
        /// tlpRightItem. This method has no try, so exceptions reach its caller. BindRightItem and
        /// BindRightItemKeyboard set row 1 to zero height, which hides the message again.
        /// </summary>
        private void ShowItemListAiMsg()
        {
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                // The panel is emptied first so that repeated calls keep only one message label.
                TableItemPanelAiMsg.Controls.Clear();
                tlpRightItem.Controls.Add(TableItemPanelAiMsg, 0, 1);
                TableItemPanelAiMsg.Dock = DockStyle.Fill;
                Label lblItemRegz = new Label();
                lblItemRegz.Name = "lblItemRegz";
                lblItemRegz.Text = string.Format("未匹配到商品!请调整商品位置,重新识别.");
                lblItemRegz.TextAlign = ContentAlignment.MiddleCenter;
                lblItemRegz.Dock = DockStyle.Fill;
                lblItemRegz.Height = 200;
                lblItemRegz.ForeColor = Color.Red;
                lblItemRegz.Width = tlpRightItem.Width - 10;
                lblItemRegz.Font = new System.Drawing.Font(BaseForm.G_FontName, 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                TableItemPanelAiMsg.TabIndex = 1;
                TableItemPanelAiMsg.Controls.Add(lblItemRegz);
            }
        }
        /// <summary>
        /// 条码商品界面
        /// </summary>
        private void ShowItemList()
        {
            // Builds a new grid tableItemPanel of rowNum x colNum empty UCBarcodeItem tiles in row
            // 0 of tlpRightItem; the defaults 2 x 6 give 12 tiles. The Bind methods only fill
            // existing tiles by index, so this must run first.
            try
            {
                int colNum = 6;
                int rowNum = 2;
                if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum))
                {
                    rowNum = 2;
                }
                else
                {
                    rowNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum);
                }
                if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemColNum))
                {
                    colNum = 6;
                }
                else
                {
                    colNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemColNum);
                }
                tableItemPanel = new TableLayoutPanel();
                // Clear also removes any keyboard strip or message panel from tlpRightItem.
                // ShowItemListKeyboard must therefore run after this method if both areas are
                // needed.
                tlpRightItem.Controls.Clear();
                tlpRightItem.Controls.Add(tableItemPanel, 0, 0);

                tableItemPanel.ColumnCount = colNum;
                for (int i = 1; i <= colNum; i++)
                {
                    // Columns share the width equally, e.g. 6 columns get 16.67% each; rows are
                    // split the same way below.
                    float b = 100f / colNum;
                    tableItemPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, b));
                }
                tableItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                tableItemPanel.Location = new System.Drawing.Point(0, 106);
                tableItemPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                tableItemPanel.Name = "tableItemPanel";
                tableItemPanel.RowCount = rowNum;
                for (int i = 1; i <= rowNum; i++)
                {
                    float b = (float)(100f / rowNum);
                    tableItemPanel.RowStyles.Add(new RowStyle(SizeType.Percent, b));
                }
                // The fixed Size only applies until Dock Fill sizes the panel to its cell.
                tableItemPanel.Size = new System.Drawing.Size(769, 513);
                tableItemPanel.TabIndex = 1;

                int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
                // One tile per cell. Tiles fill the cells row by row, so tile index j is page
                // position j as used by BindRightItem.
                nRightPageSize = colNum * rowNum;
                for (int j = 0; j < nRightPageSize; j++)
                {
                    UCBarcodeItem ucItem = new UCBarcodeItem(nFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    ucItem.BackColor = ColorTranslator.FromHtml("#1E1518");
                    ucItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                    ucItem.Dock = DockStyle.Fill;
                    tableItemPanel.Controls.Add(ucItem);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 快速键盘按钮界面
        /// </summary>
        private void ShowItemListKeyboard()
        {
            // Builds the one-row keyboard strip tableItemPanelKeyboard with colNum tiles in row 2
            // of tlpRightItem. Unlike ShowItemList it does not clear tlpRightItem first. It
            // overwrites nRightPageSize with colNum, but the Bind methods recompute that value
            // anyway.
            try
            {
                int colNum = 6;
                // The row count is fixed at one; BarcodeItemRowNum does not affect this strip.
                int rowNum = 1;
                if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemColNum))
                {
                    colNum = 6;
                }
                else
                {
                    colNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemColNum);
                }
                tableItemPanelKeyboard = new TableLayoutPanel();
                tlpRightItem.Controls.Add(tableItemPanelKeyboard, 0, 2);

                tableItemPanelKeyboard.ColumnCount = colNum;
                for (int i = 1; i <= colNum; i++)
                {
                    float b = 100f / colNum;
                    tableItemPanelKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, b));
                }
                tableItemPanelKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
                tableItemPanelKeyboard.Location = new System.Drawing.Point(0, 106);
                tableItemPanelKeyboard.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
                tableItemPanelKeyboard.Name = "tableItemPanelKeyboard";
                tableItemPanelKeyboard.RowCount = rowNum;
                for (int i = 1; i <= rowNum; i++)
                {
                    float b = (float)(100f / rowNum);
                    tableItemPanelKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, b));
                }
                tableItemPanelKeyboard.Size = new System.Drawing.Size(769, 513);
                tableItemPanelKeyboard.TabIndex = 1;

                int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
                nRightPageSize = colNum * rowNum;
                for (int j = 0; j < nRightPageSize; j++)
                {
                    UCBarcodeItem ucItem = new UCBarcodeItem(nFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    ucItem.BackColor = ColorTranslator.FromHtml("#1E1518");
                    ucItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace, SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                    ucItem.Dock = DockStyle.Fill;
                    tableItemPanelKeyboard.Controls.Add(ucItem);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 右侧商品下一页操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void BtnRightItemClick(object sender, EventArgs e)
        {
            // Next item page, only while nRightPageIndex is below nRightTTLPage. With 0 pages,
            // after an empty search, nothing happens.
            try
            {
                if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
                {
                    nRightPageIndex++;
                    // Paging redraws the same area that SearchItem filled, chosen again by
                    // IsQuickSearch.
                    if (IsQuickSearch == true)
                    {
                        BindRightItemKeyboard(nRightPageIndex);
                    }
                    else
                    {
                        BindRightItem(nRightPageIndex);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 右侧商品上一页操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void BtnLeftItemClick(object sender, EventArgs e)
        {
            // Previous item page; at page 1 nothing happens.
            try
            {
                if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
                {
                    nRightPageIndex--;
                    if (IsQuickSearch == true)
                    {
                        BindRightItemKeyboard(nRightPageIndex);
                    }
                    else
                    {
                        BindRightItem(nRightPageIndex);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 绑定右侧商品
        /// </summary>
        /// <param name="nPageIndex">页索引</param>
        private void BindRightItem(int nPageIndex)
        {
            // Fills the main grid's tiles with page nPageIndex of RightItemList and blanks the
            // rest. It first resets nRightPageSize and the row heights of tlpRightItem. Quick
            // search shows only row 2 with 6 items per page; otherwise row 0 shows rows x cols
            // items from the settings.
            try
            {
                if (IsQuickSearch)
                {
                    nRightPageSize = 6;
                    // Only one of rows 0 and 2 takes the full height, so the grid and the keyboard
                    // strip are never shown together.
                    tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Percent, 100f);
                    tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0f);
                }
                else
                {
                    int nRowNum = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum) ? 2 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum);
                    int nColNum = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemColNum) ? 6 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemColNum);
                    nRightPageSize = nRowNum * nColNum;
                    tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Percent, 100f);
                    tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0f);

                }
                // Row 1, the message row used by ShowItemListAiMsg, is always collapsed here.
                tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
                int nCnt = 0;
                if (RightItemList != null)
                {
                    // Page n takes LineNo (n-1)*size+1 to n*size, e.g. page 2 with size 12 takes
                    // 13..24. This relies on the numbering set in SearchItem.
                    List<ItemMaster> lst = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                    if (lst != null)
                    {
                        nCnt = lst.Count;
                    }
                    for (int index = 0; lst != null && index < lst.Count; index++)
                    {
                        ItemMaster it = lst[index];
                        if (tableItemPanel != null && tableItemPanel.Controls[index] is UCBarcodeItem)
                        {
                            UCBarcodeItem uc = (UCBarcodeItem)tableItemPanel.Controls[index];
                            if (uc != null)
                            {
                                uc.SetDataSource(it);
                                uc.BackColor = ColorTranslator.FromHtml("#D2E5AD");
                                uc.ForeColor = Color.White;
                                // Removing before adding keeps exactly one handler on a tile,
                                // however often it is rebound.
                                uc.Selected -= new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
                                uc.Selected += new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
   }
}
}
}
// The tiles after the last item are blanked. For example, 2 items on a 12-tile page clear tiles
// 2..11, making them transparent and removing their Selected handler so that clicks on them reach
// no handler.
for (int index = nCnt; index < nRightPageSize; index++)
{
if (tableItemPanel != null && tableItemPanel.Controls[index] is UCBarcodeItem)
{
UCBarcodeItem uc = (UCBarcodeItem)tableItemPanel.Controls[index];
if (uc != null)
{
uc.SetDataSource(null);
uc.BackColor = Color.Transparent;
uc.ForeColor = Color.Transparent;
uc.Selected -= new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
}
}
}
}
catch
{
}
}
/// <summary>
/// 绑定右侧快速键盘按钮商品
/// </summary>
/// <param name="nPageIndex"></param>
private void BindRightItemKeyboard(int nPageIndex)
{
// Same as BindRightItem but fills tableItemPanelKeyboard. In quick search each page holds 6 items,
// so page 2 shows LineNo 7..12.
try
{
if (IsQuickSearch)
{
// This fixed size matches the keyboard strip only when BarcodeItemColNum is unset or 6, because
// the strip has colNum tiles.
nRightPageSize = 6;
tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Percent, 100f);
tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0f);
}
else
{
int nRowNum = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum) ? 2 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemRowNum);
int nColNum = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BarcodeItemColNum) ? 6 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.BarcodeItemColNum);
nRightPageSize = nRowNum * nColNum;
tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Percent, 100f);
tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0f);

}
tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
int nCnt = 0;
if (RightItemList != null)
{
List<ItemMaster> lst = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
if (lst != null)
{
nCnt = lst.Count;
}
for (int index = 0; lst != null && index < lst.Count; index++)
{
ItemMaster it = lst[index];
if (tableItemPanelKeyboard != null && tableItemPanelKeyboard.Controls[index] is UCBarcodeItem)
{
UCBarcodeItem uc = (UCBarcodeItem)tableItemPanelKeyboard.Controls[index];
if (uc != null)
{
uc.SetDataSource(it);
uc.BackColor = ColorTranslator.FromHtml("#D2E5AD");
uc.ForeColor = Color.White;
// Removing before adding keeps one handler per tile across repeated binds.
uc.Selected -= new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
uc.Selected += new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
}
}
}
}
// The unused tiles of the strip are cleared and unhooked the same way as in BindRightItem.
for (int index = nCnt; index < nRightPageSize; index++)
{
if (tableItemPanelKeyboard != null && tableItemPanelKeyboard.Controls[index] is UCBarcodeItem)
{
UCBarcodeItem uc = (UCBarcodeItem)tableItemPanelKeyboard.Controls[index];
if (uc != null)
{
uc.SetDataSource(null);
uc.BackColor = Color.Transparent;
uc.ForeColor = Color.Transparent;
uc.Selected -= new SelectBarcodeItemEventHandler(ucBarcodeItem_Selected);
}
}
}
}
catch
{
}
}
#endregion private methods
}
}
