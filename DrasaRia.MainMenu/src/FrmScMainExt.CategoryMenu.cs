/*
 * Builds and pages the category strip and the keyboard-mode item grid of the main sales form.
 * ShowTopMenuList loads categories and puts item-group entries ahead of them. It drops the Ids
 * listed in DisPlayItemCateAll, renumbers LineNo from 1, creates the top-row, second-row and
 * child-menu panels, sets the page count and binds page 1. BindTopMenu selects one page of
 * CatItemList by LineNo range and refills the panels with category buttons and blank fillers, and
 * the arrow handlers move nCatPageIndex within 1..nCatTTLPage and rebind. A category click resets
 * the item page to 1 and searches items by the code held in the button's Tag, and all of these
 * methods share form fields such as CatItemList, nCatPageSize, nCatPageIndex and the panel fields.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.CustManageUI;
    using DrasaRia.GoodTraffic;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.ItemManageUI;
    using DrasaRia.ManageUI;
    using DrasaRia.Pay;
    using DrasaRia.ReportUI;
    using DrasaRia.ResultModel;
    using DrasaRia.StockManage;
    using DrasaRia.StockManage.Entity;
    using DrasaRia.StockManageUI;
    using DrasaRia.SysManageUI;
    using DrasaRia.TBLog;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using CommonHelper;
    using FrmHelper;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Linq;
    using System.Net.Sockets;
    using System.Speech.Synthesis;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;

    public partial class FrmScMainExt : DrasaRia.BaseForm
    {
        /// <summary>
        /// 键盘模式画面显示
        /// </summary>
        private void ShowItemListKeyboard()
        {
            // nCol and nRows are only starting values; GetScreenSizeKeyboard may replace both
            // through its ref parameters, based on the configured item style.
            int nCol = 5; //默认值为5
            int nRows = 3;      //默认值为3

            UcItemStyle itemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSizeKeyboard(ref nCol, ref nRows, itemStyle);
            //容器大小
            this.tabPanelRightContentKeyboard = new DrasaRia.TControl.TablePanelEx();
            this.tabPanelRightContentKeyboard.Margin = new Padding(0);
            // A new panel is created on every call and placed in column 0, row 4 of tRightMenu.
            this.tRightMenu.Controls.Add(this.tabPanelRightContentKeyboard, 0, 4);
            #region 画面样式
            this.tabPanelRightContentKeyboard.ColumnCount = nCol;
            // Every column gets the same percent share of the width, so with 5 columns each takes
            // 20 percent.
            for (int i = 1; i <= nCol; i++)
            {
                float columnWidth = 100f / nCol;
                this.tabPanelRightContentKeyboard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnWidth));
            }

            this.tabPanelRightContentKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRightContentKeyboard.Location = new System.Drawing.Point(4, 106);
            this.tabPanelRightContentKeyboard.Name = "tabPanelRightContentKeyboard";
            this.tabPanelRightContentKeyboard.RowCount = nRows;
            // Rows are split the same way, so with 3 rows each takes about 33.3 percent of the
            // height.
            for (int j = 1; j <= nRows; j++)
            {
                float rowHeight = 100f / nRows;//高度,每一行的高度
                this.tabPanelRightContentKeyboard.RowStyles.Add(new RowStyle(SizeType.Percent, rowHeight));

            }
            this.tabPanelRightContentKeyboard.Size = new System.Drawing.Size(769, 513);
            this.tabPanelRightContentKeyboard.TabIndex = 1;
            #endregion

            #region 商品添加,商品按钮
            int nFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // The number of item cells comes from GetPageSize("1"), not from nCol times nRows, and
            // is kept in the nRightPageSize field.
            nRightPageSize = CommonFormSet.GetPageSize("1");
            Control item = null;
            for (int j = 0; j < nRightPageSize; j++)
            {
                // The control type follows ItemStyle: UCItem for the min style, UCItemMid or
                // UCItemMax for the other two, and those two also give the panel a light gray
                // background.
                if (ItemStyle == UcItemStyle.UcItemMin)
                {
                    item = new UCItem(nFontSize, DrasaRia.BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                }
                if (ItemStyle == UcItemStyle.UcItemMid || ItemStyle == DrasaRia.Common.UcItemStyle.UcItemMax)
                {
                    this.tabPanelRightContentKeyboard.BackColor = ColorTranslator.FromHtml("#E1E4E6");
                    if (ItemStyle == DrasaRia.Common.UcItemStyle.UcItemMid)
                    {
                        item = new UCItemMid(nFontSize, DrasaRia.BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }

                    if (ItemStyle == UcItemStyle.UcItemMax)
                    {
                        item = new UCItemMax(nFontSize, DrasaRia.BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }

                }
                // Each cell gets the configured item spacing as its margin and fills its cell;
                // cells are added in order, so the table places them left to right, row by row.
                item.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                item.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabPanelRightContentKeyboard.Controls.Add(item);
            }
            // The navigation control is added after the item cells, so it takes the next free
            // cell, and its left and right events page the items through btnLeftItem_Click and
            // btnRightItem_Click.
            UCNav nav = new UCNav(nFontSize, DrasaRia.BaseForm.G_FontName);
            nav.NavMenuLeft += new EventHandler(btnLeftItem_Click);
            nav.NavMenuRight += new EventHandler(btnRightItem_Click);
            nav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRightContentKeyboard.Controls.Add(nav);
            #endregion
        }

        /// <summary>
        /// 左键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            //关闭搜索框
            HiddenFrmKeyword();

            // Moves back one page only while the index is above 1, so it never drops below 1; on
            // the first page the click only hides the keyword form and refocuses the text box.
            if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
            {
                nCatPageIndex = nCatPageIndex - 1;
                BindTopMenu(nCatPageIndex);
                // When child categories are shown, the second menu is rebuilt for the new page
                // using the current keyword text.
                if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                {
                    ShowSecondMenu(this.txtKeyword.Text);
                }
            }
            // Focus returns to the keyword box whether or not the page changed.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 右键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            //关闭搜索框
            HiddenFrmKeyword();

            // Moves forward only while the index is below nCatTTLPage; with 3 pages, a click on
            // page 3 leaves the index at 3 and nothing is redrawn.
            if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
            {
                nCatPageIndex = nCatPageIndex + 1;

                BindTopMenu(nCatPageIndex);

                if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                {
                    ShowSecondMenu(this.txtKeyword.Text);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 绑定一级类别
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // Without a loaded category list nothing is cleared or drawn, so the buttons already
            // on screen stay.
            if (CatItemList == null) { return; }
            List<CategoryMaster> lst = null;
            int actualCateNum = 0;

            // In two-row mode one page covers 2 × nCatPageSize LineNo values: with nCatPageSize 6,
            // page 2 takes LineNo 13 through 24, the first six on the top row and the rest on the
            // second.
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {//两行显示类别时
                lst = this.CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * (nCatPageSize * 2) + 1 && p.LineNo <= nPageIndex * (nCatPageSize * 2));

                // An empty page steps nCatPageIndex back by one and returns before the panels are
                // cleared, so the previous page stays on screen.
                if (lst == null || lst.Count <= 0) { nCatPageIndex--; return; }

                // The top row shows at most nCatPageSize entries of the page; any entries after
                // those are drawn on the second row further down.
                if (lst.Count < nCatPageSize)
                    actualCateNum = lst.Count;//实际可显示最后一个类别序列号
                else
                    actualCateNum = nCatPageSize;
            }
            else
            {//一种显示类别时
                // In one-row mode page p covers LineNo (p-1)*nCatPageSize+1 through
                // p*nCatPageSize, e.g. 7 to 12 for page 2 with size 6; an empty result is not
                // handled specially and yields a row of blanks.
                lst = this.CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
                actualCateNum = lst.Count;//实际可显示最后一个类别序列号
            }

            // All three panels are reset to the retail skin and emptied before new buttons are
            // added, so buttons from the previous page do not pile up.
            CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, TradeTypeEnum.Retail, false);
            if (this.tabPanelTopMenu != null)
            {
                this.tabPanelTopMenu.Controls.Clear();
            }
            CommonFormSet.SetRetailBtnSkin(tabPanelTopMenuTwo, TradeTypeEnum.Retail, false);
            if (this.tabPanelTopMenuTwo != null)
            {
                this.tabPanelTopMenuTwo.Controls.Clear();
            }
            CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, TradeTypeEnum.Retail, false);
            if (this.tabPanelSecondMenu != null)
            {
                this.tabPanelSecondMenu.Controls.Clear();
            }

            // Each button carries the category Id in Name, which the click handler compares with
            // "favorite", and the category code in Tag, which it uses for the item search.
            for (int i = 0; lst != null && i < actualCateNum; i++)
            {
                CategoryMaster cat = lst[i];
                Button btn = new Button();
                btn.Name = cat.Id;
                btn.Tag = cat.CateCode;
                // Captions are cut to CateFontLength characters, 5 when the setting is empty: a
                // 7-character name shows its first 5 characters, a 4-character name stays whole;
                // the setting must parse as an integer or Convert.ToInt32 throws.
                string fontLen = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;
                if (cat.CateName.Length > Convert.ToInt32(fontLen))
                {
                    btn.Text = string.Format("{0}", cat.CateName.Substring(0, Convert.ToInt32(fontLen)));
                }
                else
                {
                    btn.Text = string.Format("{0}", cat.CateName.Substring(0, cat.CateName.Length));
                }
                btn.AutoEllipsis = true;
                btn.Margin = new Padding(1, 1, 0, 1);
                CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Font = new Font(DrasaRia.BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                btn.ForeColor = Color.White;
                btn.Dock = DockStyle.Fill;

                btn.Click += new EventHandler(btnTopMenu_Click);

                this.tabPanelTopMenu.Controls.Add(btn);
            }
            // Blank buttons with no text, Tag or click handler fill the rest of the top row, so it
            // always shows nCatPageSize cells; e.g. 4 categories with size 6 add 2 blanks.
            if (lst.Count < nCatPageSize)
            {
                int addensize = nCatPageSize - lst.Count;
                for (int a = 0; a < addensize; a++)
                {
                    Button btn = new Button();
                    btn.Margin = new Padding(1, 1, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Dock = DockStyle.Fill;
                    this.tabPanelTopMenu.Controls.Add(btn);
                }
            }

            //两行显示类别时
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                int actualnCatPageSize1 = nCatPageSize * 2;

                //当所有类别填不满一行时
                if (lst.Count < nCatPageSize)
                {
                    for (int i = 0; i < nCatPageSize; i++)
                    {
                        Button btn = new Button();
                        btn.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Dock = DockStyle.Fill;
                        this.tabPanelTopMenuTwo.Controls.Add(btn);
                    }
                    return;
                }

                // Entries after the first nCatPageSize go to the second row; with LineNo unique,
                // as ShowTopMenuList makes it, that is at most nCatPageSize entries. With size 6
                // and 9 entries, indexes 6 to 8 become buttons and three blanks follow.
                int actualnCatPageSize2 = lst.Count - nCatPageSize;

                for (int i = nCatPageSize; lst != null && i < nCatPageSize + actualnCatPageSize2; i++)
                {
                    CategoryMaster cat = lst[i];
                    Button btn = new Button();
                    btn.Name = cat.Id;
                    btn.Tag = cat.CateCode;
                    string fontLen = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;
                    if (cat.CateName.Length > Convert.ToInt32(fontLen))
                    {
                        btn.Text = string.Format("{0}", cat.CateName.Substring(0, Convert.ToInt32(fontLen)));
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", cat.CateName.Substring(0, cat.CateName.Length));
                    }
                    btn.AutoEllipsis = true;
                    btn.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Font = new Font(DrasaRia.BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;

                    btn.Click += new EventHandler(btnTopMenu_Click);

                    this.tabPanelTopMenuTwo.Controls.Add(btn);
                }
                if (actualnCatPageSize2 < nCatPageSize)
                {
                    for (int j = actualnCatPageSize2; j < nCatPageSize; j++)
                    {
                        Button btn = new Button();
                        btn.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Dock = DockStyle.Fill;
                        this.tabPanelTopMenuTwo.Controls.Add(btn);
                    }
                }
            }
        }

        /// <summary>
        /// Turns item groups into category entries: the group code becomes Id, and the group's own
        /// Id serves as both CateCode and favoriteId; a null or empty input gives an empty list,
        /// never null.
        /// </summary>
        private List<DrasaRia.ItemManage.Entity.CategoryMaster> SetCategoryList(System.Collections.Generic.List<DrasaRia.ItemManage.Entity.ItemGroup> lstItemGroup)
        {
            List<DrasaRia.ItemManage.Entity.CategoryMaster> lstTemp = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                foreach (DrasaRia.ItemManage.Entity.ItemGroup item in lstItemGroup)
                {
                    DrasaRia.ItemManage.Entity.CategoryMaster critem = new DrasaRia.ItemManage.Entity.CategoryMaster();
                    critem.Id = item.groupCode;
                    critem.CateCode = item.Id;
                    critem.CateName = item.name;
                    critem.favoriteId = item.Id;
                    lstTemp.Add(critem);
                }
            }

            return lstTemp;
        }


        /// <summary>
        /// 一级类别显示
        /// </summary>
        private void ShowTopMenuList()
        {
            //依据停用类别的设定获取商品构成单位
            this.CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strShoppId, SysConfig.GetInstance().G_uiConfig.UILossItemCate);

            // Item groups are fetched with both filters null; when any exist they form the start
            // of CatItemList and the regular categories follow, so groups fill the first cells of
            // page 1.
            List<ItemGroup> lstItemGroup = ItemGroupBLL.getInstance().GetItemGroupList(null, null);

            if (lstItemGroup != null && lstItemGroup.Count > 0)
            {
                List<DrasaRia.ItemManage.Entity.CategoryMaster> lstCategoryMasterTemp = SetCategoryList(lstItemGroup);

                if (lstCategoryMasterTemp != null && lstCategoryMasterTemp.Count > 0)
                {

                    List<DrasaRia.ItemManage.Entity.CategoryMaster> lstItemsTemp = CatItemList;
                    CatItemList = new List<CategoryMaster>();
                    CatItemList = lstCategoryMasterTemp;
                    foreach (DrasaRia.ItemManage.Entity.CategoryMaster item in lstItemsTemp)
                    {
                        this.CatItemList.Add(item);
                    }

                    // LineNo is renumbered 1..n over the merged list because BindTopMenu selects
                    // pages by LineNo ranges.
                    int seq = 1;
                    this.CatItemList.ForEach(p =>
                    {
                        p.LineNo = seq++;
                    });
                }

            }

            //DisPlayItemCateAll中设定的类别不显示
            string Cate = DrasaRia.SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
            // Each comma-separated value in DisPlayItemCateAll removes every category whose Id
            // equals it exactly, with no trimming, so a space after a comma becomes part of the
            // Id; the list is then renumbered so paging has no gaps.
            if (!string.IsNullOrEmpty(Cate))
            {
                string[] cateArray = Cate.Split(',');

                for (int i = 0; i < cateArray.Length; i++)
                {
                    this.CatItemList = this.CatItemList.FindAll((p) => { return p.Id != cateArray[i]; }).ToList();
                }
                int seq = 1;
                this.CatItemList.ForEach(p =>
                {
                    p.LineNo = seq++;
                });
            }

            #region
            // Fresh panels are built on every call, and the old ones are found by these Name
            // values when they are removed from tRightTopMeun.
            tabPanelTopMenu = new DrasaRia.TControl.TablePanelEx();
            this.tabPanelTopMenu.BorderColor = BlueCateBorderColor;
            this.tabPanelTopMenu.Name = "tabPanelTopMenu";
            this.tabPanelTopMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelTopMenu.Padding = new System.Windows.Forms.Padding(0);
            this.tabPanelTopMenu.Margin = new Padding(0);

            tabPanelTopMenuTwo = new DrasaRia.TControl.TablePanelEx();
            this.tabPanelTopMenuTwo.BorderColor = BlueCateBorderColor;
            this.tabPanelTopMenuTwo.Name = "tabPanelTopMenuTwo";
            this.tabPanelTopMenuTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelTopMenuTwo.Padding = new System.Windows.Forms.Padding(0);
            this.tabPanelTopMenuTwo.Margin = new Padding(0);
            #endregion

            // Removing by key before adding keeps only one top panel and one second-row panel in
            // tRightTopMeun; the top panel always goes into row 0.
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenuTwo");
            tRightTopMeun.Controls.Add(tabPanelTopMenu, 0, 0);

            // The second-row panel is placed in row 1 only in two-row mode; otherwise it is built
            // and cleared but never shown.
            if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
            {
                tRightTopMeun.Controls.Add(tabPanelTopMenuTwo, 0, 1);
            }

            int nTopWidth = this.tabPanelTopMenu.Size.Width;

            // nCatPageSize keeps its current value unless UICateColumnCount is above 1, in which
            // case that count sets both the categories per row and the child menu size.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {//大于1时使用UICateColumnCount中的值：每行显示类别数

                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }

            this.tabPanelTopMenu.Controls.Clear();
            this.tabPanelTopMenuTwo.Controls.Clear();

            this.tabPanelTopMenu.ColumnCount = nCatPageSize;//每行列数
            this.tabPanelTopMenuTwo.ColumnCount = nCatPageSize;//每行列数

            // Both rows get the same style value for every column, so each row is split into
            // nCatPageSize equal cells.
            for (int i = 0; i < nCatPageSize; i++)
            {
                this.tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                this.tabPanelTopMenuTwo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
            }
            this.tabPanelTopMenu.RowCount = 1;//行数
            this.tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));//高度

            this.tabPanelTopMenuTwo.RowCount = 1;//行数
            this.tabPanelTopMenuTwo.RowStyles.Add(new RowStyle(SizeType.Percent, 100));//高度

            // The child-category panel is rebuilt the same way, removed by key and re-added in
            // tRightSecondMeun, only when child categories are shown.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                #region
                tabPanelSecondMenu = new DrasaRia.TControl.TablePanelEx();
                this.tabPanelSecondMenu.BorderColor = BlueCateBorderColor;
                this.tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                this.tabPanelSecondMenu.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabPanelSecondMenu.Padding = new System.Windows.Forms.Padding(0);
                this.tabPanelSecondMenu.Margin = new Padding(0);

                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                tRightSecondMeun.Controls.Add(tabPanelSecondMenu, 0, 0);

                this.tabPanelSecondMenu.Controls.Clear();

                this.tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    this.tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
                }
                this.tabPanelSecondMenu.RowCount = 1;
                this.tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                #endregion
            }
            // Arrows appear only when the categories exceed one row: left and right in one-row
            // mode, previous and next in two-row mode.
            if (this.CatItemList != null && this.CatItemList.Count > 0)
            {
                if (this.CatItemList.Count <= nCatPageSize)
                {
                    this.btnLeftCat.Visible = false; this.btnRightCat.Visible = false; this.btnPreviousCat.Visible = false; this.btnNextCat.Visible = false;
                }
                else
                {
                    this.btnLeftCat.Visible = true;
                    this.btnRightCat.Visible = true;
                    this.btnPreviousCat.Visible = false;
                    this.btnNextCat.Visible = false;
                    if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                    {
                        this.btnLeftCat.Visible = false;
                        this.btnRightCat.Visible = false;
                        this.btnPreviousCat.Visible = true;
                        this.btnNextCat.Visible = true;
                    }

                }
                // The page count divides by nCatPageSize in both modes: 14 categories with size 6
                // give ceil(14 / 6) = 3 pages.
                nCatTTLPage = (int)Math.Ceiling(this.CatItemList.Count * 1.0 / nCatPageSize);
                BindTopMenu(1);
            }
            else
            {
                // With no categories the right-side menu is hidden and allCateDisPlay is set; in
                // two-row mode the previous arrow is hidden while next is only disabled.
                this.tRightMenu.Visible = false;
                this.btnLeftCat.Visible = false; this.btnRightCat.Visible = false;
                allCateDisPlay = true;
                if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
                {
                    btnPreviousCat.Visible = false;
                    btnNextCat.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 触发一级类别第一个按钮点击事件（解决有一级类别无商品问题）
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Only a Button in the first cell is clicked; if a one-row page held no categories,
            // that cell is a blank filler with no Tag, so the search runs with an empty code.
            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
            {
                if (this.tabPanelTopMenu.Controls[0] is Button)
                {
                    Button btn = (Button)this.tabPanelTopMenu.Controls[0];
                    if (btn != null)
                    {
                        btnTopMenu_Click(btn, null);
                    }
                }

            }
        }

        /// <summary>
        /// Handles real button clicks and calls from ClickFirstTopMenu, which pass null as the
        /// event argument; the item list always restarts at page 1.
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            //关闭搜索框
            HiddenFrmKeyword();

            nRightPageIndex = 1;

            Button btn = (Button)sender;
            if (btn != null)
            {
                // Name holds the category Id from BindTopMenu; only the Id "favorite" sets isGroup
                // to true.
                string btnid = btn.Name;
                //收藏
                isGroup = btnid == "favorite" ? true : false;
                // When Tag is null the search gets an empty code and selectCateCode keeps its
                // earlier value.
                string item_code = string.Empty;
                if (btn.Tag != null)
                {
                    item_code = btn.Tag.ToString();
                    selectCateCode = item_code;
                }
                // The search is called with false, the code and an empty string array; then the
                // clicked button alone is painted with ChoseCateBackColor, and nothing here
                // restores the color of an earlier choice.
                SearchItemByCateOrCache(false, item_code, new string[0]);
                //设置选中的商品分类颜色
                if (btn != null)
                {
                    btn.BackColor = ChoseCateBackColor;
                }
            }
            txtKeyword.Focus();

        }
    }
}
