/*
 * Drives the goods-entry main form. It paints one of three colour skins onto the header, search
 * box and category paging buttons, fills a fixed grid of reusable UCItem tiles one page at a time,
 * and reacts when a tile is picked. Paging uses the 1-based LineNo of each ItemMaster: the bind
 * methods fill tile slots in Controls order and blank the unused slots. Picking a tile repaints
 * the grid, highlights the chosen tile, hands its item to ScanSKU and clears the keyword box. In
 * TakeStock mode, tiles whose item code is already in the row list's SalesItemList are drawn in
 * the Checkedselected colour. CheckSalesLastRow keeps the sales row list showing its last page of
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using System.Linq.Expressions;
using DrasaRia.StockManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.Pay;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.SysManage;
using DrasaRia.ReportUI;
using DrasaRia.TControl;
using DrasaRia.CustManageUI;
using static OpenCvSharp.LineIterator;
using System.IO.Ports;
using DrasaRia.TLog;
using System.Reflection.Emit;
using DrasaRia.Device;
using DrasaRia.Common;
using DrasaRia.GoodTraffic;
using Google.Protobuf;
using Label = System.Windows.Forms.Label;
using DrasaRia.TData;
using System.Net.Http;
using DrasaRia.ResultModel;
using System.Media;
using Button = System.Windows.Forms.Button;
using AForge.Video.DirectShow;
using DrasaRia.Sockets;
using Google.Protobuf.WellKnownTypes;
using DrasaRia.Report;
using System.Net.NetworkInformation;
using DrasaRia.API;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;
using DrasaRia.CommonTool;
using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    public partial class FrmGoodsMain : BaseForm
    {
        #region 初始化相关
        /// <summary>
        /// Items that can be paged into the right-hand tile grid. BindRightItem and
        /// BindRightItemKeyboard pick a page by each item's LineNo, so these numbers must run from
        /// 1 without gaps for the pages to come out full.
        /// </summary>
        private List<ItemMaster> RightItemList { get; set; }
        /// <summary>
        /// Top-level categories shown in the top menu. nCatTTLPage holds how many pages of them
        /// there are.
        /// </summary>
        private List<CategoryMaster> CatItemList { get; set; }

        /// <summary>
        /// Second-level categories shown in the second menu. nCatSecondTTLPage counts their pages.
        /// </summary>
        private List<CategoryMaster> CatSecondList { get; set; }
        private FrmKeyboard frmKeyborad;
        /// <summary>
        /// Grid of UCItem tiles used by BindRightItem and ucItem_Selected. BindRightItem reaches
        /// its tiles by index up to nRightPageSize, so the grid must hold at least that many
        /// controls, in display order.
        /// </summary>
        private TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// Tile grid used while the on-screen keyboard layout is active. BindRightItemKeyboard
        /// fills it in the same slot order as tabPanelRightContent.
        /// </summary>
        private TableLayoutPanel tabPanelRightContentKeyboard;
        private TableLayoutPanel tabPanelTopMenu;
        private TableLayoutPanel tabPanelSecondMenu;


        /// <summary>
        /// Page counts start at 1, so a list with nothing in it still counts as one page.
        /// </summary>
        private int nCatTTLPage = 1;//大类总页数
        private int nRightTTLPage = 1;//右侧商品总页数
        private int nCatSecondTTLPage = 1;//二级类总页数

        /// <summary>
        /// Category background colour. Each skin method overwrites it, so its value here only holds
        /// until a skin is applied.
        /// </summary>
        Color BlueCateBackColor = Color.FromArgb(163, 85, 28);
        
        /// <summary>
        /// 更新公式标记
        /// </summary>
        public bool IsUpdatePer = false;
        /// <summary>
        /// 是否是破损商品盘点录入
        /// </summary>
        public bool Breakage = false;

        /// <summary>
        /// These attributes keep the property out of designer data binding, the Properties window
        /// and IntelliSense. It can still be set from code.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UCGoodsRow CurrentUCSalesRow { get; set; }

        /// <summary>
        /// 设置彩钻皮肤样式
        /// </summary>
        private void SetCiZuan()
        {
            // The cizuan skin puts the same stretched background image on both the search and put
            // buttons. It sets their pressed and hover colours to transparent so the image shows
            // instead of the default flat-button highlight.
            Image _mainBtnImage = ResourceMain.main_button_cizuan;
            Image _mainOldBtnEnterImage = ResourceMain.main_button_cizuan_old;
            //菜单按钮样式
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = _mainBtnImage;
            btnSearchKey.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnPut.BackgroundImageLayout = ImageLayout.Stretch;
            btnPut.FlatAppearance.BorderSize = 0;
            btnPut.BackgroundImage = _mainBtnImage;
            btnPut.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            btnPut.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPut.FlatAppearance.MouseOverBackColor = Color.Transparent;

            
            Image noItemImage = ResourceMain.main_noitem_cz;
            Image orderImage = ResourceMain.main_order_cz;


            // The four category paging buttons get the same flat style. Their border colour
            // matches their fill, so the 1-pixel border cannot be seen against the button.
            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = Color.FromArgb(163, 85, 28);
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = Color.FromArgb(163, 85, 28);
            btnLeftCat.ForeColor = System.Drawing.Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = Color.FromArgb(163, 85, 28);
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = Color.FromArgb(163, 85, 28);
            btnRightCat.ForeColor = System.Drawing.Color.White;


            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = Color.FromArgb(163, 85, 28);
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = Color.FromArgb(163, 85, 28);
            btnLeftSecondCat.ForeColor = System.Drawing.Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = Color.FromArgb(163, 85, 28);
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = Color.FromArgb(163, 85, 28);
            btnRightSecondCat.ForeColor = System.Drawing.Color.White;

            var skuImage = ResourceMain.main_key;

            // The SKU background picture is only used for its image. Its text is cleared and the
            // image is stretched to fill the box.
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.cizuanTxtBg;

            txtKeyword.BackColor = Color.FromArgb(165, 110, 72);
            this.pHeader.BackColor = Color.FromArgb(163, 85, 28);
            tRightMenu.BackColor = Color.White;
            tRightTopMeun.BackColor = Color.FromArgb(163, 85, 28);
            // This resets the category colour to the skin's header brown. Category buttons painted
            // later pick up this colour and not the blue default.
            BlueCateBackColor = Color.FromArgb(163, 85, 28);
            panel4.BackColor = Color.FromArgb(165, 110, 72);

            //低价果蔬扫码按键样式
            BtnDownBarCode.BackColor = Color.FromArgb(163, 85, 28);
            BtnDownBarCode.ForeColor = Color.Black;
        }

        /// <summary>
        /// 设置草原绿皮肤主题
        /// </summary>
        private void SetCaoYuanGreen()
        {
            // The green skin repeats the cizuan layout steps with the green button images. Only
            // the colours and background images differ.
            Image _mainBtnImage = ResourceMain.mainnew_button;
            Image _mainOldBtnEnterImage = ResourceMain.mainnew_button_old;
            //菜单按钮样式
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = _mainBtnImage;
            btnSearchKey.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnPut.BackgroundImageLayout = ImageLayout.Stretch;
            btnPut.FlatAppearance.BorderSize = 0;
            btnPut.BackgroundImage = _mainBtnImage;
            btnPut.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            btnPut.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPut.FlatAppearance.MouseOverBackColor = Color.Transparent;

            Image noItemImage = ResourceMain.main_noitem_lv;
            Image orderImage = ResourceMain.main_order_lv;
            Image preImage = ResourceMain.mainnew_fanye;

            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = Color.FromArgb(51, 90, 35);
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = Color.FromArgb(51, 90, 35);
            btnLeftCat.ForeColor = System.Drawing.Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = Color.FromArgb(51, 90, 35);
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = Color.FromArgb(51, 90, 35);
            btnRightCat.ForeColor = System.Drawing.Color.White;

            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = Color.FromArgb(51, 90, 35);
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = Color.FromArgb(51, 90, 35);
            btnLeftSecondCat.ForeColor = System.Drawing.Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = Color.FromArgb(51, 90, 35);
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = Color.FromArgb(51, 90, 35);
            btnRightSecondCat.ForeColor = System.Drawing.Color.White;

            var skuImage = ResourceMain.main_key;

            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.greenTxtBg;
            // Unlike the cizuan skin, the green skin uses a lighter header green than the category
            // bar and category colour.
            this.pHeader.BackColor = Color.FromArgb(103, 181, 70);
            tRightMenu.BackColor = Color.White;
            tRightTopMeun.BackColor = Color.FromArgb(59, 137, 60);
            BlueCateBackColor = Color.FromArgb(59, 137, 60);
            panel4.BackColor = Color.FromArgb(156, 206, 138);
            txtKeyword.BackColor = Color.FromArgb(156, 206, 138);
        }

        /// <summary>
        /// 设置蓝色皮肤样式
        /// </summary>
        private void SetBlue()
        {
            // The blue skin styles the category paging buttons first and the search and put
            // buttons after. The order does not matter, because each property is set only once.
            Image _mainBtnBottomEnterImage = ResourceMain.main_blue;

            //菜单按钮样式
            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = Color.FromArgb(0, 117, 155);
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            btnLeftCat.ForeColor = System.Drawing.Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = Color.FromArgb(0, 117, 155);
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            btnRightCat.ForeColor = System.Drawing.Color.White;

            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = Color.FromArgb(0, 117, 155);
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            btnLeftSecondCat.ForeColor = System.Drawing.Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = Color.FromArgb(0, 117, 155);
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = Color.FromArgb(0, 117, 155);
            btnRightSecondCat.ForeColor = System.Drawing.Color.White;

            Image noItemImage = ResourceMain.main_noitem;
            Image orderImage = ResourceMain.main_order;
            Image preImage = ResourceMain.blue_fanye;

            // The blue skin gives the search button plain white text, while the put button keeps
            // the off-white used by the other skins.
            Image _mainBtnImage = ResourceMain.main_button_blue;

            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = _mainBtnImage;
            btnSearchKey.ForeColor = Color.White;
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnPut.BackgroundImageLayout = ImageLayout.Stretch;
            btnPut.FlatAppearance.BorderSize = 0;
            btnPut.BackgroundImage = _mainBtnImage;
            btnPut.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            btnPut.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPut.FlatAppearance.MouseOverBackColor = Color.Transparent;

            panel4.BackColor = Color.FromArgb(224, 239, 246);
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;

            txtKeyword.BackColor = Color.FromArgb(224, 239, 246);
            this.pHeader.BackColor = Color.FromArgb(0, 153, 203);
            tRightMenu.BackColor = Color.White;
            tRightTopMeun.BackColor = Color.FromArgb(5, 136, 180);
            BlueCateBackColor = Color.FromArgb(5, 136, 180);
        }
        #endregion

        #region ucItem选中事件
        /// <summary>
        /// Handles a tile click. It first repaints every tile in tabPanelRightContent to its
        /// unselected look, then highlights the sender, hands its item to ScanSKU and clears the
        /// keyword. Focus goes back to the keyword box at both the start and the end, so scanning
        /// or typing can carry on after a click.
        /// </summary>
        void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            txtKeyword.Focus();
            if (tabPanelRightContent != null)
            {
                // Only UCItem children are repainted. Any other control in the grid is left alone.
                foreach (Control ctrl in this.tabPanelRightContent.Controls)
                {
                    if (ctrl is UCItem)
                    {
                        UCItem item = (UCItem)ctrl;
                        // Empty tiles have no ItemData. Their code becomes an empty string, so the
                        // TakeStock lookup below matches no sales row for them.
                        string itemCode = (item.ItemData != null) ? item.ItemData.ItemCode : string.Empty;
                        // In image mode a tile is reset only if it is neither unSelectedColor nor
                        // transparent. Tiles blanked by the bind methods are transparent and so
                        // stay that way.
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            if ((ctrl as UCItem).BackColor != unSelectedColor)
                            {
                                if ((ctrl as UCItem).BackColor != Color.Transparent)
                                {
                                    (ctrl as UCItem).BackColor = unSelectedColor_bj;
                                }
                            }
                        }
                        else
                        {
                            // In text mode, tiles in either unselected colour are skipped. So are
                            // tiles with a transparent fore colour, which is how the bind methods
                            // mark empty slots.
                            if ((ctrl as UCItem).BackColor != unSelectedColor && (ctrl as UCItem).BackColor != unSelectedColor1)
                            {
                                if ((ctrl as UCItem).ForeColor != Color.Transparent)
                                {
                                    bool bChecked = false;
                                    // For stocktaking, a tile whose item code already has at least
                                    // one row in the sales list keeps the Checkedselected colour.
                                    // This way items already counted stay marked after another
                                    // tile is clicked.
                                    if (string.Compare(GoodType, "TakeStock", true) == 0)
                                    {
                                        List<SalesDetailMaster> lsts = ucGoodsRowList1.SalesItemList; ;
                                        if (lsts != null && lsts.Count > 0)
                                        {
                                            List<SalesDetailMaster> fmList = lsts.FindAll(p => p.ItemCode == itemCode);
                                            if (fmList != null && fmList.Count > 0)
                                            {
                                                bChecked = true;
                                            }
                                        }
                                    }

                                    // Every tile that passes the checks gets the normal product
                                    // background back. The chosen tile then swaps to the checked
                                    // image below.
                                    Image sImage = ResourceMain.main_product1;
                                    (ctrl as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                    (ctrl as UCItem).BackgroundImage = sImage;

                                    (ctrl as UCItem).BackColor = bChecked ? Checkedselected : Color.Transparent;
                                    (ctrl as UCItem).ForeColor = Color.Black;
                                }

                            }
                        }
                    }
                }
            }
            // The sender is cast directly, so this handler expects to be wired only to
            // UCItem.Selected, as the bind methods do.
            UCItem itemSender = (UCItem)sender;
            if (itemSender != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    itemSender.BackColor = selectedColor_bj;
                }
                else
                {
                    Image sImage = ResourceMain.main_product_check1;
                    itemSender.BackgroundImage = sImage;
                    itemSender.BackgroundImageLayout = ImageLayout.Stretch;
                    itemSender.BackgroundImage = sImage;

                    itemSender.BackColor = Color.Transparent;
                    itemSender.ForeColor = Color.Black;
                }

                // The selected tile's item goes through ScanSKU, the same as a scanned code would.
                // The keyword box is then emptied so the next entry starts fresh.
                ScanSKU(e.Item);
                this.txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }
        #endregion

        #region 获取页大小
        /// <summary>
        /// 获取页大小
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            // Falls back to one row per page when the row list control does not exist.
            int nPageSize = 1;//每页显示条数
            if (ucGoodsRowList1 != null)
            {
                // Integer division of the list height by the row height. For example, a height of
                // 400 with rows 60 high gives 6 rows per page; the remainder is dropped.
                nPageSize = ucGoodsRowList1.Height / nSalesItemHight;
            }
            return nPageSize;
        }
        #endregion

        #region 校验最后一行
        /// <summary>
        /// Redraws the sales row list so it shows the last page of rows when the current row lies
        /// earlier than that page. This keeps the newest rows on screen.
        /// </summary>
        private void CheckSalesLastRow()
        {
            if (ucGoodsRowList1 != null)
            {
                int nPageSize = GetPageSize();//每页显示条数
                List<SalesDetailMaster> lstSales = ucGoodsRowList1.SalesItemList;
                // Nothing is redrawn unless there is a current row and a sales list.
                if (ucGoodsRowList1.CurrentSalesItem != null && lstSales != null)
                {
                    int nTTLRow = lstSales.Count;
                    int nTTLPage = nTTLRow / nPageSize;
                    int LineNo = ucGoodsRowList1.CurrentSalesItem.LineNo;
                    // If the current row is already the last line, the view is left as it is.
                    if (ucGoodsRowList1.CurrentSalesItem.LineNo != nTTLRow)
                    {
                        if (LineNo >= nTTLRow - nPageSize)
                        {
                            return;
                        }
                        // The old row controls are removed before the last page is rebuilt, so
                        // rows from the previous view are not left behind.
                        ucGoodsRowList1.Controls.Clear();
                        List<SalesDetailMaster> lst = lstSales.FindAll(p => p.LineNo > nTTLRow - nPageSize);
                        if (lst != null)
                        {
                            // FindAll keeps list order, so the rows are sorted by LineNo to add
                            // them top to bottom.
                            List<SalesDetailMaster> ldetail = lst.OrderBy(p => p.LineNo).ToList();
                            foreach (SalesDetailMaster detailItem in ldetail)
                            {
                                // Each row is rebuilt through AddUCSalesRow with the flag pair
                                // false, true.
                                AddUCSalesRow(detailItem, false, true);
                            }
                        }

                    }
                }
            }
        }
        #endregion

        #region 绑定右侧商品列表
        /// <summary>
        /// Shows page nPageIndex, which starts at 1, of RightItemList in the tile grid. Slot i gets
        /// the i-th item of the page. Slots left over up to nRightPageSize are blanked and
        /// unhooked, so stale items from the previous page cannot be clicked.
        /// </summary>
        private void BindRightItem(int nPageIndex)
        {
            int nCountDetail = 0;
            if (RightItemList != null)
            {
                var lsts = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lsts != null)
                {
                    nCountDetail = lsts.Count;
                }

                // Relies on the grid holding at least as many controls as there are items on the
                // page. A larger page would index past the grid's children.
                for (int i = 0; lsts != null && i < lsts.Count; i++)
                {
                    var itemdata = lsts[i];
                    if (tabPanelRightContent.Controls[i] is UCItem)
                    {
                        UCItem ui = (UCItem)tabPanelRightContent.Controls[i];
                        if (null != ui)
                        {
                            ui.SetDataSource(itemdata, false);
                            //------存在商品就选择---------
                            bool bChecked = false;
                            // Stocktaking marks a tile as checked when its item already has a row
                            // in the sales list. This matches the check in ucItem_Selected, so the
                            // marks stay the same when the page changes.
                            if (string.Compare(GoodType, "TakeStock", true) == 0)
                            {
                                List<SalesDetailMaster> lsts1 = ucGoodsRowList1.SalesItemList; ;
                                if (lsts1 != null && lsts1.Count > 0)
                                {
                                    List<SalesDetailMaster> fmList = lsts1.FindAll(p => p.ItemCode == itemdata.ItemCode);
                                    if (fmList != null && fmList.Count > 0)
                                    {
                                        bChecked = true;
                                    }
                                }
                            }


                            // In image mode, a tile in unSelectedColor keeps that colour and is
                            // not rehooked here.
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                if (ui.BackColor != unSelectedColor)
                                {
                                    ui.BackColor = unSelectedColor_bj;

                                    // Removing the handler before adding it keeps one subscription
                                    // per tile. Tiles are reused across pages, and without the
                                    // removal each page change would add another call to
                                    // ucItem_Selected.
                                    ui.Selected -= ucItem_Selected;
                                    ui.Selected += ucItem_Selected;
                                }
                            }
                            else
                            {
                                // Text mode resets colour and the click hook on every bind,
                                // whether or not the tile already has its background image.
                                ui.BackColor = bChecked ? Checkedselected : Color.Transparent;
                                ui.ForeColor = Color.Black;
                                ui.Selected -= ucItem_Selected;
                                ui.Selected += ucItem_Selected;
                                // The product background is only set the first time a tile gets an
                                // image. Later pages reuse the tile and update its colours and
                                // click handler.
                                if (null == ui.BackgroundImage)
                                {
                                    Image sImage = ResourceMain.main_product1;
                                    ui.BackgroundImageLayout = ImageLayout.Stretch;
                                    ui.BackgroundImage = sImage;
                                    ui.BackColor = bChecked ? Checkedselected : Color.Transparent;
                                    ui.ForeColor = Color.Black;
                                    ui.Selected -= ucItem_Selected;
                                    ui.Selected += ucItem_Selected;

                                }
                            }

                        }
                    }
                }
            }

            // Blanks every slot after the last filled one up to nRightPageSize. Clearing the data
            // and detaching the handler means a click on an empty slot does nothing.
            for (int j = nCountDetail; j < nRightPageSize; j++)
            {
                if (tabPanelRightContent.Controls[j] is UCItem)
                {
                    UCItem ui = (UCItem)tabPanelRightContent.Controls[j];
                    if (null != ui)
                    {
                        // Transparent colours here are what ucItem_Selected checks for, to tell
                        // empty slots apart from real ones.
                        ui.SetDataSource(null, false);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            ui.BackColor = Color.Transparent;
                            ui.Selected -= ucItem_Selected;
                        }
                        else
                        {
                            ui.BackColor = Color.Transparent;
                            ui.ForeColor = Color.Transparent;
                            ui.Selected -= ucItem_Selected;
                        }
                    }
                }
            }
            // A full garbage collection runs after each page bind, on the calling thread, before
            // control returns.
            DisposeMemory();
        }
        /// <summary>
        /// Forces a collection of all generations and then waits for pending finalizers. The caller
        /// is blocked until both finish.
        /// </summary>
        private static void DisposeMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Same paging as BindRightItem, but against the keyboard layout's tile grid. Unlike
        /// BindRightItem, it does no stocktaking check, so no tile is drawn as checked here.
        /// </summary>
        private void BindRightItemKeyboard(int nPageIndex)
        {
            int nCountDetail = 0;
            if (RightItemList != null)
            {
                // Uses the same LineNo window and nRightPageSize as BindRightItem. Both grids
                // therefore show the same items for a given page number.
                var lsts = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lsts != null)
                {
                    nCountDetail = lsts.Count;
                }

                for (int i = 0; lsts != null && i < lsts.Count; i++)
                {
                    var itemdata = lsts[i];
                    // Like the main grid, this indexes tiles by position and needs at least
                    // nRightPageSize children.
                    if (tabPanelRightContentKeyboard.Controls[i] is UCItem)
                    {
                        UCItem ui = (UCItem)tabPanelRightContentKeyboard.Controls[i];
                        if (null != ui)
                        {

                            ui.SetDataSource(itemdata, false);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                if (ui.BackColor != unSelectedColor)
                                {
                                    ui.BackColor = unSelectedColor_bj;
                                    ui.Selected -= ucItem_Selected;
                                    ui.Selected += ucItem_Selected;
                                }
                            }
                            else
                            {
                                // In text mode this path sets only the fore colour and the hook.
                                // The back colour is reset only when the tile gets its first
                                // background image.
                                ui.ForeColor = Color.Black;
                                ui.Selected -= ucItem_Selected;
                                ui.Selected += ucItem_Selected;
                                if (null == ui.BackgroundImage)
                                {
                                    Image sImage = ResourceMain.main_product1;

                                    ui.BackgroundImageLayout = ImageLayout.Stretch;
                                    ui.BackgroundImage = sImage;
                                    ui.BackColor = Color.Transparent;
                                    ui.ForeColor = Color.Black;
                                    ui.Selected -= ucItem_Selected;
                                    ui.Selected += ucItem_Selected;
                                }
                            }
                        }
                    }
                }
            }

            // Slots past the page's items are emptied, made transparent and unhooked, as in the
            // main grid.
            for (int j = nCountDetail; j < nRightPageSize; j++)
            {
                if (tabPanelRightContentKeyboard.Controls[j] is UCItem)
                {
                    UCItem ui = (UCItem)tabPanelRightContentKeyboard.Controls[j];
                    if (null != ui)
                    {
                        ui.SetDataSource(null, false);

                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            ui.BackColor = Color.Transparent;
                            ui.Selected -= ucItem_Selected;
                        }
                        else
                        {
                            ui.BackColor = Color.Transparent;
                            ui.ForeColor = Color.Transparent;
                            ui.Selected -= ucItem_Selected;
                        }
                    }
                }
            }
            DisposeMemory();
        }
        #endregion

        #region 初始化设置菜单
        /// <summary>
        /// State for weight-triggered AI recognition, kept across calls by the form's methods.
        /// </summary>
        private bool hasRecognition = false;/// 是否获取识别
        private int globalWeight = 0;/// 全局blance
        private int previonsweight = 0;
        /// <summary>
        /// Counts triggers. Past a threshold, feeding is taken as stable and image comparison
        /// stops.
        /// </summary>
        private int triggerCount = 0;// 触发次数,超过一定次数,认为稳定送料完成,不再进行AI图片比较识别
        private long identifyID = 0;

        bool aiStableflag = false;/// 是否稳定
        int aiRecognizeCount = 0;/// 视频识别计数
        int aiCompatibleLastTimes = 0;//上次稳定时间
        /// <summary>
        /// Each inner list holds one set of strings from a recognition result.
        /// </summary>
        List<List<string>> lstTopStr = new List<List<string>>();//识别结果
        List<List<string>> lstAiSim = new List<List<string>>();//三码List，三码查询 匹配结果AI结果

        byte[] imgBytes = null;//拍照图片转化为Bytes
        /// <summary>
        /// The newest and previous frames kept for a similarity comparison. Both start as null.
        /// </summary>
        Bitmap newImg = null;/// 相似度识别最新图   
        Bitmap oldImg = null;/// 相似度识别旧图
        public int aiVideoSelect;
        PictureBox pictureBoxSF = null;/// 商品识别的视频要显示的图片框架

        /// <summary>
        /// Only aiFourY has an explicit initialiser, but as fields all eight coordinates start at 0
        /// anyway.
        /// </summary>
        int aiOneX, aiOneY, aiTwoX, aiTwoY, aiThreeX, aiThreeY, aiFourX, aiFourY = 0;
        #endregion

        /// <summary>
        /// Public flags, so other classes can read or set the keyboard state of this form.
        /// </summary>
        public bool isOpenKeyboard = false;//是否打开了键盘
        public bool isKey = false;//正在拿键盘
        public int count = 0;

        /// <summary>
        /// Two time spans held as fields so their values last between calls. They start as zero.
        /// </summary>
        TimeSpan ts1;
        TimeSpan ts2;
        #region 主界面
        /// <summary>
        /// Main-screen state: whether a quantity change is in progress, and the running total
        /// weight, starting at 0.
        /// </summary>
        bool _changeQty = false;
        decimal _currentSumWeight = 0;
        #endregion

        #region 界面控件
        private IContainer components;
        private Panel pHeader;
        private PictureBox picExit;
        private Label lblStoreUserName;
        public Panel palSales;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tRightMenu;
        private Panel panel4;
        private TButton btnSearchKey;
        /// <summary>
        /// Public so other classes can write into or focus the keyword box. The selection handler
        /// returns focus here after each click.
        /// </summary>
        public WatermarkTextBox txtKeyword;
        private PictureBox picSKUbg;
        private TableLayoutPanel tRightTopMeun;
        private Button btnRightCat;
        private Button btnLeftCat;
        private TableLayoutPanel tRightSecondMeun;
        private Button btnRightSecondCat;
        private Button btnLeftSecondCat;
        private Panel panelNoCode;
        public Panel pleftMenu;
        private TableLayoutPanel leftTable;
        private Panel panel2;
        public Panel palSys;
        private Label lblTitle;
        private Label lblText1;
        private Label lblPriceNumbr;
        /// <summary>
        /// Owns the sales rows. SalesItemList, CurrentSalesItem and its height feed stocktaking
        /// checks, paging and GetPageSize.
        /// </summary>
        private UCGoodsRowList ucGoodsRowList1;
        /// <summary>
        /// Static lock objects, so one object of each is shared by every instance of this form
        /// rather than one per form.
        /// </summary>
        private static readonly object LockIntelSearch = new object();
        private static readonly object LockTackPicOpenCV = new object();
        private Panel pnlRowList1;
        private Panel panel1;
        private TButton btnPageDown;
        private TButton btnPageUp;
        private TButton btnempty;
        private Panel pnlNext;
        private Label lblNext;
        private CheckBox chk;
        private UCButton BtnDownBarCode;
        private FlowLayoutPanel flplayout;
        private TButton btnPut;
        private UCButton ucButton1;
        private Panel panel3;
        private Label lblPurchasePriceMsg;
        /// <summary>
        /// Keyboard control placed on the form, alongside btnKeyBoard.
        /// </summary>
        private UCOtherkeyboard ucOtherkeyboard1;
        private PictureBox btnKeyBoard;
        #endregion
    }
}
