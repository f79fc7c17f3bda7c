/*
 * Runs a borderless item-picking screen whose selected product is sent to an AI image-recognition
 * server for photo training. On Shown, the form builds a grid of UCItem cells with a trailing
 * UCNav, builds the top category strip and, if enabled, the second-level strip, skins everything
 * from SysConfig.Skin, and clicks the first category so the grid fills. Category clicks load
 * RightItemList, renumber each item's LineNo, and page the list into the fixed cells. Item clicks
 * and keyword searches end in ScanSKU, which only writes the item name and code into the left
 * labels. The training button reads those labels, talks to the server over the socket held in
 * SysConfig, and reports the result in txtMsg.
 */
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmIntellectSetting : BaseForm
    {
        /// <summary>
        /// On-screen keyboard window, created in FrmIntellectSetting_Shown. It is null before that,
        /// which HiddenFrmKeyword tolerates. The same window is handed to FrmSelectItem when a
        /// keyword matches several items.
        /// </summary>
        private FrmKeyboard frmKeyborad;
        private TableLayoutPanel tabPanelRightContent;      //右侧菜单容器
        private TableLayoutPanel tabPanelTopMenu;           //商品大类容器
        private TableLayoutPanel tabPanelSecondMenu;        //商品小类容器
        private List<CategoryMaster> CatItemList { get; set; }      //商品大类列表
        private List<CategoryMaster> CatSecondList { get; set; }    //商品小类列表
        private List<ItemMaster> RightItemList { get; set; }        //商品列表
        /// <summary>
        /// Fade-in timer. It is created in the constructor but started only in Shown, and its ticks
        /// raise base.Opacity by 0.2 every 100 ms until the form is opaque.
        /// </summary>
        private Timer formTimer;
        /// <summary>
        /// Layout settings read once in the constructor. When present, FrmMain_Load uses them to
        /// size the two category rows and the left column.
        /// </summary>
        private UISettingMaster g_UISettingMaster;
        private int nRightTTLPage = 0;      //商品总页码
        private int nCatTTLPage = 0;        //大类总页码
        private int nCatSecondTTLPage = 0;  //小类总页码
        private List<ItemMaster> lstItem { get; set; }                //AI商品图像识别使用，商品列表
        private List<ItemimageMaster> ItemimageList { get; set; }     //AI商品图像识别使用，商品图片
        Image onLineImage;          //网络在线图标
        Image offLineImage;         //网络脱机图标
        /// <summary>
        /// Receive buffer of 4,194,304 bytes (4 MiB), shared by both AI server exchanges. Each
        /// Receive reports how many bytes it wrote, and only that many are decoded.
        /// </summary>
        byte[] receiveData = new byte[4194304];
        /// <summary>
        /// Quantity setting taken from the base parameter config in FrmMain_Load, or 2 when that
        /// config is null.
        /// </summary>
        private int QtyNumber { get; set; }
        /// <summary>
        /// Category code of the last top-level category button clicked. btnTopMenu_Click sets it
        /// only when the button carries a Tag.
        /// </summary>
        private string selectCateCode = "";
        /// <summary>
        /// Last status text written to txtMsg by the AI routines. It keeps this starting text until
        /// one of them overwrites it.
        /// </summary>
        string msg = "同步数据成功";

        /// <summary>
        /// Hides Form.Opacity. Reads pass through to the base value, but every assignment through
        /// this property forces the form fully transparent, whatever value is given. The fade-in
        /// therefore has to raise base.Opacity directly, as formTimer_Tick does. Browsable(false)
        /// keeps the property out of the designer's property grid.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(false)]
        public new double Opacity
        {
            get
            {
                return base.Opacity;
            }
            set
            {
                // The assigned value is ignored, so even an assignment of 1 through this property
                // leaves the form invisible.
                base.Opacity = 0d;
            }
        }

        /// <summary>
        /// 商品总页面数
        /// </summary>
        private int nRightPageSize = 39;

        /// <summary>
        /// 右侧商品页码
        /// </summary>
        private int nRightPageIndex = 1;

        /// <summary>
        /// 商品未选中颜色
        /// </summary>
        private Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        /// <summary>
        /// White with alpha 0. Color equality also compares names, so this value is not equal to
        /// Color.Transparent even though the ARGB values match. ucItem_Selected compares cell back
        /// colors against it in the layout without images.
        /// </summary>
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);

        /// <summary>
        /// 商品选中颜色
        /// </summary>
        private Color selectedColor = ColorTranslator.FromHtml("#96c386");

        /// <summary>
        /// 商品未选中颜色
        /// </summary>
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);

        /// <summary>
        /// 商品选中颜色
        /// </summary>
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");

        /// <summary>
        /// 大类总页面数
        /// </summary>
        private int nCatPageSize = 7;

        /// <summary>
        /// 大类页码
        /// </summary>
        private int nCatPageIndex = 1;

        /// <summary>
        /// 小类总页面数
        /// </summary>
        private int nCatSecondPageSize = 7;

        /// <summary>
        /// 小类页码
        /// </summary>
        private int nCatSecondPageIndex = 1;
        /// <summary>
        /// Runs InitializeComponent first, so txtKeyword, btnKeyboard and the other designer
        /// controls exist before they are configured. Building the item grid and the category menus
        /// waits for the Shown handler.
        /// </summary>
        public FrmIntellectSetting()
        {
            InitializeComponent();

            // Loads the shared base button image from disk and publishes it through SysConfig.
            // Image.FromFile throws if the file cannot be read, and the form would then not be
            // created.
            Image basicImg = System.Drawing.Image.FromFile(DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_button.jpg"));
            SysConfig.GetInstance().BtnBasicImg = basicImg;

            // CheckForIllegalCrossThreadCalls is a static property of Control, so this turns off
            // the cross-thread access check for every control in the process, not just for this
            // form.
            CheckForIllegalCrossThreadCalls = false;
            // Started only in FrmIntellectSetting_Shown, after the form has been moved to location
            // 0,0.
            formTimer = new Timer() { Interval = 100 };
            formTimer.Tick += new EventHandler(formTimer_Tick);
            // Goes through the hiding Opacity property, which stores 0 whatever it is given, so
            // the form starts invisible until the timer fades it in.
            this.Opacity = 0;
            DrasaRia.Common.TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称[F1]");
            // The keyboard picture has no click handler in the designer. This one toggles the
            // on-screen keyboard row and saves the choice to the INI file.
            this.btnKeyboard.Click += new EventHandler(picKeyboard_Click);
            ItemimageList = new List<ItemimageMaster>();
            //轮播商品窗体及商品详情窗体改变销售数量事件监听
            CommonSales.RefreshSalesBySpecial += RefreshSalesBySpecial;
            //获取布局配置
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();
        }

        #region 监听触发事件处理

        /// <summary>
        /// 秤非商品促销刷新购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            // A refresh happens only when the event carries a non-empty detail list; a null or
            // empty list is ignored. The refresh uses the customer from the event arguments, not
            // any state held by this form.
            List<SalesDetailMaster> SalesDetails = e.SalesDetails;

            if (SalesDetails != null && SalesDetails.Count > 0)
            {
                //刷新购物车
                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.Manual, true);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            int Width = Screen.PrimaryScreen.Bounds.Width;
            // Centers the title on the primary screen's width, allowing about 190 pixels for the
            // title. On a 1920-pixel-wide screen it lands at x = (1920 - 190) / 2 = 865. The
            // screen width is used, not the form width.
            lblTitle.Location = new Point((Width - 190) / 2, 10);
            QtyNumber = SysConfig.GetInstance().G_BaseParamConfig != null ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2;
            // Availability changes reach CheckNetStatus through OnlineStatusCallback. The
            // subscription is made each time Load runs.
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(OnlineStatusCallback);

            // Skins 2 and 3 each get their own palette, and any other value falls to the green
            // default. Skin 3 sets no form background image here. InitForm later repaints many of
            // these same controls by skin, so a color set here may be overwritten there.
            if (SysConfig.GetInstance().Skin == 2)
            {

                label1.ForeColor = Color.White;
                label2.ForeColor = Color.White;
                tRightTopMeun.BackColor = ColorTranslator.FromHtml("#9b6641");
                tRightSecondMeun.BackColor = ColorTranslator.FromHtml("#9b6641");
                tRightMenu.BackColor = ColorTranslator.FromHtml("#9b6641");
                txtKeyword.BackColor = ColorTranslator.FromHtml("#9b6641");
                pHeader.BackColor = Color.Transparent;
                Image setCaoyuanGreen = ResourceMain.main_cizuan;

                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackgroundImage = setCaoyuanGreen;
                Point newPoint = new Point(525, 51);
                Point newPointTopMeun = new Point(409, 51);
                tRightMenu.Location = newPoint;
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                tRightMenu.BackColor = ColorTranslator.FromHtml("#9b6641");
                txtKeyword.BackColor = ColorTranslator.FromHtml("#9b6641");
                pHeader.BackColor = Color.Transparent;

                Image setCaoyuanGreen = ResourceMain.main_pcenter;

                label1.ForeColor = Color.Black;
                label2.ForeColor = Color.Black;
                tRightTopMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");
                tRightSecondMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");


                Point newPointTopMeun = new Point(409, 52);
                Point newPoint = new Point(525, 52);
                tRightMenu.Location = newPoint;
            }
            else
            {
                label1.ForeColor = Color.White;
                label2.ForeColor = Color.White;
                tRightTopMeun.BackColor = ColorTranslator.FromHtml("#95c385");
                tRightSecondMeun.BackColor = ColorTranslator.FromHtml("#95c385");
                tRightMenu.BackColor = ColorTranslator.FromHtml("#95c385");
                txtKeyword.BackColor = ColorTranslator.FromHtml("#95c385");

                pHeader.BackColor = ColorTranslator.FromHtml("#67b546");

                Image setCaoyuanGreen = ResourceMain.mainnew_home3;

                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackgroundImage = setCaoyuanGreen;
                Point newPointTopMeun = new Point(409, 51);
                Point newPoint = new Point(525, 51);
                tRightMenu.Location = newPoint;
            }




            // Applied for every skin, after the skin branch.
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.ForeColor = Color.White;

            // The left panel background is the same for every skin.
            pleftMenu.BackColor = ColorTranslator.FromHtml("#f8f1e6");

            // When keyboard search is switched on, all items are loaded once into the global item
            // cache in SysConfig.
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                //缓存商品
                SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList();
            }

            // Without stored layout settings, the designer sizes remain: 50-pixel category rows
            // and a 406-pixel left column.
            if (g_UISettingMaster != null)
            {
                float rowHeight = g_UISettingMaster.SizeTypeHeight;
                // Row 1 of tRightMenu holds the top-category strip and row 2 the second-level
                // strip, so both rows take the configured height.
                tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, rowHeight);
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, rowHeight);
                // Column 0 holds the left panel with the training controls. The right column is
                // sized by percent, so it takes whatever width remains.
                tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, g_UISettingMaster.ShoppingCartWidth);
                int buttonWidth = g_UISettingMaster.ShoppingCartWidth / 4;

            }
        }

        #endregion

        /// <summary>
        /// 隐藏二级菜单
        /// </summary>
        private void RemoveRightSecondMeun()
        {
            // When child categories are off, the second strip is removed and its row is collapsed
            // to 0 pixels, so the item grid in row 3 grows into the space. This runs after
            // ShowTopMenuList, which is where that strip's table is built.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tRightMenu.Controls.Remove(tRightSecondMeun);
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        /// <summary>
        /// 隐藏虚拟键盘
        /// </summary>
        private void HiddenFrmKeyword()
        {
            // Hides the window instead of closing it, so the same keyboard window is reused.
            // Before Shown creates it, this does nothing.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        #region 商品展示区
        /// <summary>
        /// 向左翻页商品菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            // Both tests say the same thing: move back only when not already on page 1.
            if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
            {
                nRightPageIndex = nRightPageIndex - 1;
                BindRightItem(nRightPageIndex);
            }
            // Focus returns to the keyword box after paging, so typed or scanned input keeps
            // landing there.
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向右翻页商品菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            // Advances only while a later page exists. nRightTTLPage is 0 for an empty list, so
            // the button then does nothing.
            if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
            {
                nRightPageIndex = nRightPageIndex + 1;
                BindRightItem(nRightPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 商品菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // Fills the fixed grid of UCItem cells with one page of RightItemList and blanks the
            // remaining cells. It depends on two rules: each item's LineNo was renumbered 1..n
            // after sorting, and the first nRightPageSize controls of tabPanelRightContent are
            // UCItem cells in order.
            int RowCount = 0;
            if (RightItemList != null)
            {
                // Selects the page by a LineNo window. With 39 cells, page 2 takes LineNo 40
                // through 78, since (2-1)*39+1 = 40 and 2*39 = 78.
                List<ItemMaster> lstM = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lstM != null)
                {
                    RowCount = lstM.Count;
                }
                for (int i = 0; lstM != null && i < lstM.Count; i++)
                {
                    ItemMaster obj = lstM[i];
                    // Cell i of the grid shows item i of the page. The type test skips any control
                    // that is not a UCItem.
                    if (tabPanelRightContent.Controls[i] is UCItem)
                    {
                        UCItem uc = (UCItem)tabPanelRightContent.Controls[i];
                        if (uc != null)
                        {
                            uc.SetDataSource(obj);
                            // With item images on, cells are distinguished by back color rather
                            // than by the product background image.
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // A cell already at unSelectedColor keeps its color. Any other
                                // cell, including one highlighted by an earlier click, is reset to
                                // unSelectedColor_bj, and its Selected handler is detached and
                                // reattached so that it is attached exactly once.
                                if (uc.BackColor != unSelectedColor)
                                {
                                    uc.BackColor = unSelectedColor_bj;
                                    uc.Selected -= ucItem_Selected;
                                    uc.Selected += ucItem_Selected;
                                }
                                // Label colors depend on whether the cell has a background image.
                                // With one, the LSBottomImg INI value "0" gives white text and any
                                // other value gives a red name with a black price. Without one,
                                // the name is red and the price black.
                                if (uc.BackgroundImage != null)
                                {
                                    //配置为0 白字
                                    if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
                                    {
                                        uc.lblItemName.ForeColor = Color.White;
                                        uc.lblPrice.ForeColor = Color.White;
                                    }
                                    else //配置为1 红，黑字
                                    {
                                        uc.lblItemName.ForeColor = Color.Red;
                                        uc.lblPrice.ForeColor = Color.Black;
                                    }
                                }
                                else
                                {
                                    uc.lblItemName.ForeColor = Color.Red;
                                    uc.lblPrice.ForeColor = Color.Black;
                                }



                            }
                            else
                            {
                                // Without item images, the look and the handler are set while the
                                // cell still has no background image, which is on its first bind,
                                // or is blanked (Transparent ForeColor) from a shorter page.
                                if (uc.BackgroundImage == null || uc.ForeColor == Color.Transparent)
                                {
                                    Image setCaoyuanGreen = ResourceMain.main_product1;

                                    uc.BackgroundImageLayout = ImageLayout.Stretch;
                                    uc.BackgroundImage = setCaoyuanGreen;
                                    uc.BackColor = Color.Transparent;
                                    uc.ForeColor = Color.Black;
                                    uc.Selected -= ucItem_Selected;
                                    uc.Selected += ucItem_Selected;
                                }
                            }
                        }
                    }
                }
            }
            //清除未选中商品
            for (int i = RowCount; i < nRightPageSize; i++)
            {
                // Blanks the cells past the last item of the page. RowCount items were bound, so
                // cells RowCount through nRightPageSize-1 get no data and lose this form's
                // Selected handler. On a last page of 2 items with 39 cells, cells 2 to 38 are
                // cleared.
                if (tabPanelRightContent.Controls[i] is UCItem)
                {
                    UCItem uc = (UCItem)tabPanelRightContent.Controls[i];
                    if (uc != null)
                    {
                        uc.SetDataSource(null);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            uc.BackColor = Color.Transparent;
                            uc.Selected -= ucItem_Selected;
                        }
                        else
                        {
                            // In the layout without images, the fore color is also made
                            // transparent. BindRightItem and ucItem_Selected treat a transparent
                            // fore color as the mark of a blank cell.
                            uc.BackColor = Color.Transparent;
                            uc.ForeColor = Color.Transparent;
                            uc.Selected -= ucItem_Selected;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 商品点击操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            // Handles a click on any item cell. It first returns every other filled cell to its
            // unselected look, then highlights the clicked cell, reloads its item and shows it in
            // the left panel.
            txtKeyword.Focus();
            if (tabPanelRightContent != null)
            {
                foreach (var item in tabPanelRightContent.Controls)
                {
                    if (item is UCItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)//有图片显示时
                        {
                            // Cells already at unSelectedColor and blank cells with a transparent
                            // back color are left alone; every other cell goes back to the
                            // unselected back color.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != Color.Transparent)
                            {
                                (item as UCItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // Blank cells are recognised by their transparent fore color and
                            // skipped. Every other cell gets the normal product background image
                            // back, which removes the checked image from the previous selection.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != unSelectedColor1 && (item as UCItem).ForeColor != Color.Transparent)
                            {
                                Image setCaoyuanGreen = ResourceMain.main_product1;

                                (item as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (item as UCItem).BackgroundImage = setCaoyuanGreen;
                                (item as UCItem).BackColor = Color.Transparent;
                                (item as UCItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            // The sender is the clicked cell. The cast throws if the event ever comes from a
            // control that is not a UCItem.
            UCItem uc = (UCItem)sender;
            if (uc != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)//有图片显示时
                {
                    uc.BackColor = selectedColor_bj;
                }
                else
                {
                    Image setCaoyuanGreen = ResourceMain.main_product_check1;
                    uc.BackgroundImage = setCaoyuanGreen;
                    uc.BackgroundImageLayout = ImageLayout.Stretch;
                    uc.BackgroundImage = setCaoyuanGreen;
                    uc.BackColor = Color.Transparent;
                    uc.ForeColor = Color.Black;
                }
                ItemMaster item = e.Item;
                //重新刷新该商品标签信息
                string where = " and id =@id ";

                // Reloads the item from the database by id, so the cell and the left labels show
                // current data. If the lookup returns nothing, the item from the event is used
                // unchanged.
                List<ItemMaster> lstItem = ItemBLL.getInstance().GetModelList(where, new SQLiteParameter[] { new SQLiteParameter("@id", e.Item.Id) });
                if (lstItem != null && lstItem.Count > 0)
                {
                    item = lstItem[0];
                    uc.SetDataSource(item);
                    // Detaching before attaching keeps a single subscription even though
                    // SetDataSource has just been called again.
                    uc.Selected -= ucItem_Selected;
                    uc.Selected += ucItem_Selected;
                }
                // ScanSKU only fills lblItemName and lblItemCode, which are what the training
                // button reads later.
                ScanSKU(item);
                //clear
                txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }
        #endregion

        #region 大类栏位
        /// <summary>
        /// 向左翻页类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            // Hides the on-screen keyboard, then moves back one category page unless the strip is
            // already on its first page.
            HiddenFrmKeyword();
            if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
            {
                nCatPageIndex = nCatPageIndex - 1;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向右翻页类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Advances while a later page exists. With 15 categories and 7 per page, nCatTTLPage
            // is 3, so page 3 is the last.
            if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
            {
                nCatPageIndex = nCatPageIndex + 1;
                BindTopMenu(nCatPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 商品大类
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // While the category list is null nothing is rebuilt, and the strip keeps whatever
            // buttons it already had.
            if (CatItemList == null)
            {
                return;
            }
            // Uses the LineNo values as loaded from CategoryBLL; this method does not renumber
            // them, so pages follow those numbers. With 7 per page, page 3 covers LineNo 15 to 21.
            List<CategoryMaster> lstM = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
            // The old buttons are removed before the new ones are added, so a page holds at most
            // nCatPageSize buttons, one per column.
            tabPanelTopMenu.Controls.Clear();

            for (int i = 0; lstM != null && i < lstM.Count; i++)
            {
                CategoryMaster obj = lstM[i];

                Button btn = new Button();
                // Name carries the category id and Tag carries the category code. btnTopMenu_Click
                // reads the code from Tag.
                btn.Name = obj.Id;
                btn.Tag = obj.CateCode;
                // Names longer than five characters are cut to their first five; a name of exactly
                // five characters is shown whole.
                if (obj.CateName.Length <= 5)
                {
                    btn.Text = string.Format("{0}", obj.CateName);
                }
                else
                {
                    btn.Text = string.Format("{0}", obj.CateName.Substring(0, 5));
                }
                btn.AutoEllipsis = true;
                // UICateSpace sets the same margin on all four sides of the button.
                btn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);

                //设置类别按钮背景图片
                Image setCaoyuanGreen = null;
                // Chooses the normal image and text color for the skin. searchItemByCateOrCache
                // repeats the same choice when it clears the selection.
                if (SysConfig.GetInstance().Skin == 2)
                {
                    setCaoyuanGreen = ResourceMain.main_button_cizuan;
                    btn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    setCaoyuanGreen = ResourceMain.main_cate_blue;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    setCaoyuanGreen = ResourceMain.mainnew_button;
                    btn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                }
                if (btn.BackgroundImage != setCaoyuanGreen)
                {
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImage = setCaoyuanGreen;

                }
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                // Each button gets its own new Font at the configured category size, using the
                // font name from BaseForm.
                btn.Font = new System.Drawing.Font(G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                btn.Dock = DockStyle.Fill;
                // All top buttons share this handler, which tells them apart by sender.
                btn.Click += btnTopMenu_Click;
                tabPanelTopMenu.Controls.Add(btn);
            }
        }

        /// <summary>
        /// 点击第一个大类
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Does nothing when the strip is empty, for example when no categories were loaded.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0 && tabPanelTopMenu.Controls[0] is Button)
            {
                Button btn = (Button)tabPanelTopMenu.Controls[0];
                if (btn != null)
                {
                    // EventArgs is passed as null; btnTopMenu_Click does not read it.
                    btnTopMenu_Click(btn, null);
                }
            }
        }

        /// <summary>
        /// 大类点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Any category change starts the item grid on page 1.
            nRightPageIndex = 1;
            Button btn = (Button)sender;
            if (btn != null)
            {
                string id = btn.Name;
                string CateCode = string.Empty;
                if (btn.Tag != null)
                {
                    CateCode = btn.Tag.ToString();
                    // When the button has no Tag, CateCode stays empty and selectCateCode keeps
                    // its previous value, but the empty code is still passed on to load items.
                    selectCateCode = CateCode;
                }
                // This call resets every top button to its normal image. The checked image below
                // must therefore be applied afterwards, or the reset would wipe it.
                searchItemByCateOrCache(false, CateCode);
                if (btn != null)
                {
                    //设置类别按钮背景图片
                    Image setCaoyuanGreen = ResourceMain.main_cate_check;
                    // The checked image and light text mark the clicked button whatever the skin.
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImage = setCaoyuanGreen;
                    btn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 按类别加载商品
        /// </summary>
        /// <param name="cacheSearch"></param>
        /// <param name="strKeyword"></param>
        private void searchItemByCateOrCache(bool cacheSearch, string strKeyword)
        {
            // Loads the items for a category code and rebuilds everything that depends on them:
            // sort order, LineNo numbering, the second strip, the page count, the top strip's
            // look, the nav control and page 1 of the grid. txtKeyword_KeyUp also calls this,
            // passing the upper-cased keyword in place of a category code.
            RightItemList = ItemBLL.getInstance().GetPrepackagingList(strKeyword);
            // Items with SortNo 0 get int.MaxValue so that, when sorting by number, unnumbered
            // items come after all numbered ones.
            RightItemList.Where(p => p.SortNo == 0).ToList().ForEach(p => p.SortNo = int.MaxValue);
            //商品展示排序
            if (SysConfig.GetInstance().SysINIData.SortDB == "0")
            {
                //按商品编码
                RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
            {
                //按拼音码
                RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
            {
                //按序号
                RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
            {
                //按售价
                RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
            }
            //重新排序序列
            for (int i = 0; i < RightItemList.Count; i++)
            {
                // After sorting, LineNo is rewritten as 1..n so that BindRightItem's LineNo
                // windows follow the chosen order. A SortDB value other than 0 to 3 leaves the
                // list in the order it was returned.
                RightItemList[i].LineNo = i + 1;
            }
            //是否展示二级类别
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                // The child categories are loaded with the same code, so the second strip always
                // belongs to the list that was just loaded.
                ShowSecondMenu(strKeyword);
            }

            if (RightItemList != null && RightItemList.Count > 0)
            {
                // The page count rounds up. 80 items at 39 per page give 80/39 ≈ 2.05, so 3 pages;
                // an empty list gives 0.
                nRightTTLPage = ((Int32)Math.Ceiling((decimal)(RightItemList.Count * 1.0 / nRightPageSize)));
            }
            else
            {
                nRightTTLPage = 0;
            }
            //清除分类等选中状态
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                // Every top-category button goes back to its normal image and text color for the
                // skin, which clears the previous highlight.
                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                {
                    if (tabPanelTopMenu.Controls[i] is Button)
                    {
                        Button oBtn = (Button)tabPanelTopMenu.Controls[i];
                        if (oBtn != null)
                        {
                            //设置类别按钮背景图片
                            Image setCaoyuanGreen = null;
                            if (SysConfig.GetInstance().Skin == 2)
                            {
                                setCaoyuanGreen = ResourceMain.main_button_cizuan;
                                oBtn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                            }
                            else if (SysConfig.GetInstance().Skin == 3)
                            {
                                setCaoyuanGreen = ResourceMain.main_cate_blue;
                                oBtn.ForeColor = Color.Black;
                            }
                            else
                            {
                                setCaoyuanGreen = ResourceMain.mainnew_button;
                                oBtn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                            }
                            // A button whose back color is exactly (255, 224, 192) keeps its
                            // current image, while still getting the text color set above.
                            if (oBtn.BackColor != Color.FromArgb(255, 224, 192))
                            {
                                oBtn.BackgroundImageLayout = ImageLayout.Stretch;
                                oBtn.FlatAppearance.BorderSize = 0;
                                oBtn.BackgroundImage = setCaoyuanGreen;
                            }
                        }
                    }
                }
            }

            //商品列表展示导航
            if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0 && tabPanelRightContent.Controls[nRightPageSize] is UCNav)
            {
                // The nav control is the cell right after the last item cell, so its index equals
                // nRightPageSize. It is shown only when there is more than one page.
                UCNav navItem = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                if (navItem != null)
                {
                    if (nRightTTLPage <= 1)
                    {
                        navItem.Visible = false;
                    }
                    else
                    {
                        navItem.Visible = true;
                    }
                }
            }

            //绑定商品
            BindRightItem(1);
        }
        #endregion

        #region 小类栏位
        /// <summary>
        /// 向左翻页小类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Hides the on-screen keyboard, then moves back one child-category page unless already
            // on the first.
            if (nCatSecondPageIndex > 1 && nCatSecondPageIndex - 1 >= 1)
            {
                nCatSecondPageIndex = nCatSecondPageIndex - 1;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向右翻页小类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves on while a later child-category page exists.
            if (nCatSecondPageIndex < nCatSecondTTLPage && nCatSecondPageIndex + 1 <= nCatSecondTTLPage)
            {
                nCatSecondPageIndex = nCatSecondPageIndex + 1;
                BindSecondMenu(nCatSecondPageIndex);
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 展示二级类别
        /// </summary>
        /// <param name="strCatCode"></param>
        private void ShowSecondMenu(string strCatCode)
        {
            // Loads the children of the given category code. The UICateIncludeItem setting is
            // passed through to CategoryBLL as its first argument.
            bool isincludesubcat = DrasaRia.SysConfig.GetInstance().G_uiConfig.UICateIncludeItem;
            CatSecondList = CategoryBLL.getInstance().GetModelByChild(isincludesubcat, strCatCode);
            // The arrows appear only when the children do not fit on one page.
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
                // This page count divides by nCatPageSize. ShowTopMenuList sets nCatSecondPageSize
                // to the same value when a column count is configured, and both start at 7. With
                // 10 children and 7 per page, the count is 2.
                nCatSecondTTLPage = ((Int32)Math.Ceiling((decimal)(CatSecondList.Count * 1.0 / nCatPageSize)));
            }
            else
            {
                nCatSecondTTLPage = 0;
            }
            // Each new parent category starts the second strip on page 1.
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);
        }

        /// <summary>
        /// 商品小类
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindSecondMenu(int nPageIndex)
        {
            if (CatSecondList == null)
            {
                return;
            }
            // Same LineNo window as the top strip, using nCatSecondPageSize.
            List<CategoryMaster> lstM = CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1 && p.LineNo <= nPageIndex * nCatSecondPageSize);
            if (tabPanelSecondMenu != null)
            {
                // The current buttons are copied out before Clear, because Clear empties the
                // collection and leaves nothing to dispose. Each old button is then disposed. Its
                // Font is disposed first when the button carries a Tag, as the buttons built below
                // do whenever their category has a code.
                List<Control> oldBtns = tabPanelSecondMenu.Controls.Cast<Control>().ToList();
                tabPanelSecondMenu.Controls.Clear();
                foreach (Control oldBtn in oldBtns)
                {
                    if (oldBtn.Tag != null)
                    {
                        oldBtn.Font.Dispose();
                    }
                    oldBtn.Dispose();
                }
            }
            for (int i = 0; lstM != null && i < lstM.Count; i++)
            {
                CategoryMaster obj = lstM[i];

                // Built the same way as the top-strip buttons: Name holds the id, Tag holds the
                // code, and names are cut to five characters.
                Button btn = new Button();
                btn.Name = obj.Id;
                btn.Tag = obj.CateCode;
                if (obj.CateName.Length <= 5)
                {
                    btn.Text = string.Format("{0}", obj.CateName);
                }
                else
                {
                    btn.Text = string.Format("{0}", obj.CateName.Substring(0, 5));
                }
                btn.AutoEllipsis = true;
                btn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);

                //设置类别按钮背景图片
                Image setCaoyuanGreen = null;
                // The second strip uses its own set of images per skin. The default skin gives it
                // dark green text.
                if (SysConfig.GetInstance().Skin == 2)
                {
                    setCaoyuanGreen = ResourceMain.main_tow_cizuan;
                    btn.ForeColor = Color.White;
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    setCaoyuanGreen = ResourceMain.main_tow_blue;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    setCaoyuanGreen = ResourceMain.main_tow;
                    btn.ForeColor = ColorTranslator.FromHtml("#205c20");
                }
                if (btn.BackgroundImage != setCaoyuanGreen)
                {
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImage = setCaoyuanGreen;

                }
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Font = new System.Drawing.Font(G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                btn.Dock = DockStyle.Fill;
                // All child buttons share btnSecondMenu_Click. When tabPanelSecondMenu is null,
                // the buttons are built but never added.
                btn.Click += btnSecondMenu_Click;
                if (tabPanelSecondMenu != null)
                {
                    tabPanelSecondMenu.Controls.Add(btn);
                }
            }
        }

        /// <summary>
        /// 小类点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecondMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Loads the items of one child category. Unlike the top-category path, it does not
            // rebuild the second strip and does not move SortNo 0 items, so with SortDB "2" those
            // items sort first.
            nRightPageIndex = 1;
            Button btn = (Button)sender;
            if (btn != null)
            {
                string id = btn.Name;
                string CateCode = string.Empty;
                if (btn.Tag != null)
                {
                    CateCode = btn.Tag.ToString();
                }
                // Uses GetModelListByCat with an empty second argument, a different query from the
                // one the top-category path uses.
                RightItemList = ItemBLL.getInstance().GetModelListByCat(CateCode, string.Empty);

                //商品展示排序
                if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                {
                    //按商品编码
                    RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                {
                    //按拼音码
                    RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                {
                    //按序号
                    RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                {
                    //按售价
                    RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                }

                //重新排序序列
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }

                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Same rounding as for top categories: 40 items at 39 per page give 2 pages.
                    nRightTTLPage = ((Int32)Math.Ceiling((decimal)(RightItemList.Count * 1.0 / nRightPageSize)));
                }
                else
                {
                    nRightTTLPage = 0;
                }
                //清除二级类别选中状态
                if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                {
                    for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                    {
                        if (tabPanelSecondMenu.Controls[i] is Button)
                        {
                            Button oBtn = (Button)tabPanelSecondMenu.Controls[i];
                            if (oBtn != null)
                            {
                                // Resets every child button except one whose back color is exactly
                                // (255, 224, 192). The clicked button is marked after this loop.
                                if (oBtn.BackColor != Color.FromArgb(255, 224, 192))
                                {
                                    //设置类别按钮背景图片
                                    Image setCaoyuanGreen = null;
                                    //设置类别按钮背景图片
                                    if (SysConfig.GetInstance().Skin == 2)
                                    {
                                        setCaoyuanGreen = ResourceMain.main_tow_cizuan;
                                        oBtn.ForeColor = Color.White;
                                    }
                                    else if (SysConfig.GetInstance().Skin == 3)
                                    {
                                        setCaoyuanGreen = ResourceMain.main_tow_blue;
                                        oBtn.ForeColor = Color.Black;
                                    }
                                    else
                                    {
                                        setCaoyuanGreen = ResourceMain.main_tow;
                                        oBtn.ForeColor = ColorTranslator.FromHtml("#205c20");
                                    }
                                    oBtn.BackgroundImageLayout = ImageLayout.Stretch;
                                    oBtn.FlatAppearance.BorderSize = 0;
                                    oBtn.BackgroundImage = setCaoyuanGreen;
                                }
                            }
                        }
                    }
                }

                //设置类别按钮背景图片
                Image setCaoyuanGreen0 = ResourceMain.main_cate_check;
                // Marked after the reset loop, because that loop also puts the normal image back
                // on the clicked button.
                btn.BackgroundImage = setCaoyuanGreen0;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.BackgroundImage = setCaoyuanGreen0;
                btn.ForeColor = ColorTranslator.FromHtml("#fbfaf5");

                //商品列表展示导航
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0 && tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                {
                    // As in searchItemByCateOrCache, the nav control at index nRightPageSize is
                    // shown only when there is more than one page.
                    UCNav navItem = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                    if (navItem != null)
                    {
                        if (nRightTTLPage <= 1)
                        {
                            navItem.Visible = false;
                        }
                        else
                        {
                            navItem.Visible = true;
                        }
                    }
                }
                //绑定商品
                BindRightItem(1);
            }
            txtKeyword.Focus();
        }
        #endregion

        #region 通用操作
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitForm()
        {

            // Applies the per-skin images and colors that come from resources, then wires the
            // click handlers of the four category paging buttons. Because those handlers are
            // attached here, running InitForm twice would make each click page twice.
            // FrmIntellectSetting_Shown is its only caller.
            Image setCaoyuanGreen = null;
            string picPath1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_close.png");

            //設置在線圖標
            picPath1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_online.png");
            // The path returned by GetFilePath is checked for empty before loading. Image.FromFile
            // still throws if a non-empty path cannot be read as an image.
            if (!string.IsNullOrEmpty(picPath1))
            {
                onLineImage = Image.FromFile(picPath1);
            }
            //設置脫機圖標
            picPath1 = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_offline.png");
            if (!string.IsNullOrEmpty(picPath1))
            {
                offLineImage = Image.FromFile(picPath1);
            }
            // Runs the network check once at start; later changes arrive through
            // OnlineStatusCallback.
            CheckNetStatus();

            //右邊選單
            leftTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;




            //輸入框背景
            setCaoyuanGreen = ResourceMain.main_key;
            // The keyword box background comes from resources and is the same for every skin,
            // unless the Skin 3 branch below replaces it.
            if (setCaoyuanGreen != null)
            {
                picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
                picSKUbg.Text = string.Empty;
                picSKUbg.BackgroundImage = setCaoyuanGreen;
            }

            //虛擬鍵盤
            if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                // Keyboard picture image: the blue one for Skin 3, the home key image otherwise.
                setCaoyuanGreen = ResourceMain.jp_blue;
            }
            else
            {
                setCaoyuanGreen = ResourceMain.main_homekey1;
            }
            if (setCaoyuanGreen != null)
            {
                Image.FromFile(picPath1);
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                btnKeyboard.BackgroundImage = setCaoyuanGreen;
            }

            // Skin 2 and the default skin are handled by SetCiZuan and SetCaoYuanGreen. Skin 3 is
            // handled inline and then by SetBlue.
            if (DrasaRia.SysConfig.GetInstance().Skin == 2)
            {
                SetCiZuan();

            }
            else if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                Point newPoint = new Point(525, 52);
                tRightMenu.Location = newPoint;
                this.BackColor = Color.White;
                label1.ForeColor = Color.Black;
                label2.ForeColor = Color.Black;
                pHeader.BackColor = ColorTranslator.FromHtml("#00a3f5");

                txtKeyword.BackColor = Color.White;
                tRightMenu.BackColor = Color.White;
                tRightTopMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");
                tRightSecondMeun.BackColor = ColorTranslator.FromHtml("#f5f5f5");
                SetBlue();
                // Skin 3 also writes SkinBD = "3" to the POS section of the INI file and mirrors
                // it in SysINIData and CommonAPI.Pifu, so opening this form stores that value.
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.SkinBD, "3");
                SysConfig.GetInstance().SysINIData.SkinBD = "3";
                DrasaRia.CommonTool.CommonAPI.Pifu = "3";
                // When a path is returned, the keyboard image chosen above is replaced with the
                // one loaded from icon/SalesPic/jp_blue.png.
                string picPath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/jp_blue.png");
                if (!string.IsNullOrEmpty(picPath))
                {
                    Image image = Image.FromFile(picPath);
                    btnKeyboard.BackColor = Color.Transparent;
                    btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                    btnKeyboard.BackgroundImage = image;
                }
                picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
                picSKUbg.Text = string.Empty;
                picSKUbg.BackgroundImage = ResourceMain.txtbg;
            }
            else
            {
                SetCaoYuanGreen();

            }
            // The paging arrows of both strips share one image and one text color per skin.
            if (DrasaRia.SysConfig.GetInstance().Skin == 2)
            {
                setCaoyuanGreen = ResourceMain.cizuan_fanye;
                btnLeftCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnRightCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnLeftSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnRightSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                setCaoyuanGreen = ResourceMain.blue_fanye;
                btnLeftCat.ForeColor = Color.Black;
                btnRightCat.ForeColor = Color.Black;
                btnLeftSecondCat.ForeColor = Color.Black;
                btnRightSecondCat.ForeColor = Color.Black;
            }
            else
            {
                setCaoyuanGreen = ResourceMain.mainnew_fanye;
                btnLeftCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnRightCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnLeftSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                btnRightSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }

            btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftCat.FlatAppearance.BorderSize = 0;
            btnLeftCat.BackgroundImage = setCaoyuanGreen;

            btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightCat.FlatAppearance.BorderSize = 0;
            btnRightCat.BackgroundImage = setCaoyuanGreen;

            btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;

            btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightSecondCat.FlatAppearance.BorderSize = 0;
            btnRightSecondCat.BackgroundImage = setCaoyuanGreen;

            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                if (SysConfig.GetInstance().Skin == 2)
                {
                    setCaoyuanGreen = ResourceMain.main_noprint_cizuan;
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    setCaoyuanGreen = ResourceMain.main_noprint_blue;
                }
                else
                {
                    setCaoyuanGreen = ResourceMain.main_noprint;
                }
            }

            // Click handlers for the four paging buttons. The designer wires only their hover
            // handlers.
            btnLeftSecondCat.Click += new EventHandler(btnLeftSecondCat_Click);
            btnRightSecondCat.Click += new EventHandler(btnRightSecondCat_Click);
            btnLeftCat.Click += new EventHandler(btnLeftCat_Click);
            btnRightCat.Click += new EventHandler(btnRightCat_Click);
        }

        /// <summary>
        /// 构造大类菜单
        /// </summary>
        private void ShowTopMenuList()
        {
            // Loads the root categories and builds a fresh strip table inside tRightTopMeun, and
            // inside tRightSecondMeun when child categories are shown. An earlier table with the
            // same name is removed first, so repeated calls do not stack tables in the same cell.
            CatItemList = CategoryBLL.getInstance().GetModelByRootPrepackaging();

            tabPanelTopMenu = new TableLayoutPanel();
            tabPanelTopMenu.Name = "tabPanelTopMenu";
            tabPanelTopMenu.Dock = DockStyle.Fill;
            tabPanelTopMenu.Padding = new Padding(0, 0, 0, 0);
            tabPanelTopMenu.Margin = new Padding(0, 0, 0, 0);
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.Add(tabPanelTopMenu, 1, 0);
            int width = tabPanelTopMenu.Size.Width;
            // A configured column count above 1 sets the page size of both strips; otherwise both
            // keep 7.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                this.nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                this.nCatSecondPageSize = nCatPageSize;
            }
            tabPanelTopMenu.Controls.Clear();
            tabPanelTopMenu.ColumnCount = nCatPageSize;
            for (int idx = 0; idx < nCatPageSize; idx++)
            {
                // 100 / nCatPageSize is integer division: with 7 columns it gives 14, and times
                // 100 that is 1400 for each column. Percent styles share the width in proportion,
                // and every column gets the same value, so the columns split the width evenly.
                tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 1.0f * 100));
            }
            tabPanelTopMenu.RowCount = 1;
            tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The second strip's table exists only when child categories are shown. Otherwise
            // tabPanelSecondMenu stays null, which BindSecondMenu checks for.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TableLayoutPanel();
                tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                tabPanelSecondMenu.Dock = DockStyle.Fill;
                tabPanelSecondMenu.Padding = new Padding(0, 0, 0, 0);
                tabPanelSecondMenu.Margin = new Padding(0, 0, 0, 0);
                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                tRightSecondMeun.Controls.Add(tabPanelSecondMenu, 1, 0);

                tabPanelSecondMenu.Controls.Clear();
                tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                // This loop uses nCatPageSize, which equals nCatSecondPageSize after the lines
                // above.
                for (int idx = 0; idx < nCatPageSize; idx++)
                {
                    tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 1.0f * 100));
                }
                tabPanelSecondMenu.RowCount = 1;
                tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            // The arrows show only when the categories overflow one page. With 15 categories and 7
            // per page, nCatTTLPage = ceiling(15/7) = 3.
            if (CatItemList != null && CatItemList.Count > 0)
            {
                if (CatItemList.Count <= nCatPageSize)
                {
                    btnLeftCat.Visible = false;
                    btnRightCat.Visible = false;
                }
                else
                {
                    btnLeftCat.Visible = true;
                    btnRightCat.Visible = true;
                }
                nCatTTLPage = ((Int32)Math.Ceiling((decimal)(CatItemList.Count * 1.0 / nCatPageSize)));
                BindTopMenu(1);
            }
            else
            {
                // With no categories, the whole right-hand menu is hidden, including the item grid
                // it contains.
                tRightMenu.Visible = false;
                btnLeftCat.Visible = false;
                btnRightCat.Visible = false;
            }
        }

        /// <summary>
        /// 构建商品列表
        /// </summary>
        private void ShowItemList()
        {
            // Builds the item grid once as colCount by rowCount cells of equal percent size. Every
            // cell but the last holds a UCItem, and the last holds the UCNav. This must run before
            // anything calls BindRightItem or searchItemByCateOrCache, since both index into this
            // table.
            int colCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;       //商品列数
            int rowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;          //商品行数
            tabPanelRightContent = new TableLayoutPanel();
            // Placed in row 3 of tRightMenu, the 100-percent row between the category strips and
            // the keyboard row.
            tRightMenu.Controls.Add(tabPanelRightContent, 0, 3);
            tabPanelRightContent.ColumnCount = colCount; //列数量
            for (int idx = 1; idx <= colCount; idx++)
            {
                // Each column gets 100/colCount percent; for example, 5 columns get 20 percent
                // each. Rows are split the same way below.
                float percent = 100.0f / (colCount);
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
            }
            tabPanelRightContent.Dock = DockStyle.Fill;
            tabPanelRightContent.Location = new Point(4, 106);
            tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = rowCount;
            for (int idx = 1; idx <= rowCount; idx++)
            {
                float percent = 100.0f / (rowCount);
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, percent));
            }
            tabPanelRightContent.Size = new Size(769, 513);
            tabPanelRightContent.TabIndex = 1;

            int nFont = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // One cell is kept for navigation: 5 columns by 8 rows give 40 cells, that is 39 items
            // plus the nav control. This value drives paging and the nav index, so it must match
            // the grid built here.
            nRightPageSize = colCount * rowCount - 1;   //最后一行预留为导航键
            for (int idx = 0; idx < nRightPageSize; idx++)
            {
                //商品按钮事件
                UCItem ucitem = new UCItem(nFont, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                // Starting color of a fresh cell; BindRightItem changes the look on first bind.
                ucitem.BackColor = System.Drawing.ColorTranslator.FromHtml("#339933");
                ucitem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucitem.Dock = DockStyle.Fill;
                tabPanelRightContent.Controls.Add(ucitem);
            }
            // The nav control's left and right events page the grid through btnLeftItem_Click and
            // btnRightItem_Click. Added last, it sits at index nRightPageSize.
            UCNav uccodeNav = new UCNav(nFont, G_FontName);
            uccodeNav.NavMenuLeft += new EventHandler(btnLeftItem_Click);
            uccodeNav.NavMenuRight += new EventHandler(btnRightItem_Click);
            uccodeNav.Dock = DockStyle.Fill;
            tabPanelRightContent.Controls.Add(uccodeNav);
        }
        #endregion

        #region 输入框
        /// <summary>
        /// 按配置显示或隐藏首页键盘
        /// </summary>
        private void RemoveSearchMain()
        {
            // The INI value must be exactly "true". Anything else, including a missing key, hides
            // the keyboard row; when shown, row 4 is 162 pixels high.
            string tmpKeyboardSearchMain = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.KeyboardSearchMain.ToString());
            if (!string.IsNullOrEmpty(tmpKeyboardSearchMain) && tmpKeyboardSearchMain == "true")
            {
                tRightMenu.Controls.Add(uCkeyboardHome1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 162);
            }
            else
            {
                tRightMenu.Controls.Remove(uCkeyboardHome1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        /// <summary>
        /// Filters the keyword box: *, + and / are always swallowed, a minus sign only when the box
        /// is blank, and Enter runs the search.
        /// </summary>
        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)sender).Text.Trim() == "")
            {
                e.Handled = true;
            }
            // Enter (character 13) clicks the search button and is marked handled, so the text box
            // does not process the key itself.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnSearchKey.PerformClick();
                txtKeyword.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Live search while typing. It runs only when the key is not Escape, the keyboard row is
        /// enabled in the INI file, OpenKeyboardSearch is "1", and the trimmed text is not empty.
        /// </summary>
        private void txtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            string tmpKeyboardSearch = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.KeyboardSearchMain.ToString());
            if (string.IsNullOrEmpty(tmpKeyboardSearch) || tmpKeyboardSearch != "true")
            {
                return;
            }

            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string strKeyword = txtKeyword.Text.Trim();
                if (!string.IsNullOrEmpty(strKeyword))
                {
                    // The upper-cased keyword goes through the same loader as a category click, so
                    // it resets paging, sorting and the grid in the same way.
                    searchItemByCateOrCache(true, strKeyword.ToUpper());
                }
            }
        }
        #endregion

        #region 图片按钮事件
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExit_Click(object sender, EventArgs e)
        {
            // Closes the form from the exit picture in the header.
            Close();
        }

        /// <summary>
        /// 更改虚拟键盘显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picKeyboard_Click(object sender, EventArgs e)
        {
            // Toggles the keyboard row and saves the new state under the INI key that
            // RemoveSearchMain and txtKeyword_KeyUp read. The choice is therefore kept across
            // restarts, and it also switches live keyword search on or off.
            string tmpKeyboardSearchMain = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.KeyboardSearchMain.ToString());
            if (!string.IsNullOrEmpty(tmpKeyboardSearchMain) && tmpKeyboardSearchMain == "true")
            {
                //文件中值
                string strSetting = "false";
                //修改配置文件
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.KeyboardSearchMain, strSetting);
                // Row 4 collapses to 0 pixels, and the space goes back to the item grid.
                tRightMenu.Controls.Remove(uCkeyboardHome1);

                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            }
            else
            {
                //文件中值
                string strSetting = "true";
                //修改配置文件
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.KeyboardSearchMain, strSetting);
                tRightMenu.Controls.Add(uCkeyboardHome1);

                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 162);
            }
        }
        #endregion

        #region 网络状态
        /// <summary>
        /// 在线状态变化
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void OnlineStatusCallback(object Sender, NetworkAvailabilityEventArgs e)
        {
            // Called for each availability change that NetworkChange reports.
            CheckNetStatus();
        }

        /// <summary>
        /// 检查网络状态
        /// </summary>
        private void CheckNetStatus()
        {
            NetworkInterface.GetIsNetworkAvailable();
        }
        #endregion

        #region 通用操作
        /// <summary>
        /// Only when UIShowWinTask is on, a press on the header is handed to this window through
        /// ReleaseCapture and SendMessage on the form's own handle. Otherwise pressing the header
        /// does nothing.
        /// </summary>
        private void pHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
            {
                DrasaRia.BaseForm.ReleaseCapture();
                DrasaRia.BaseForm.SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }
        #endregion

        /// <summary>
        /// Hover look for the left top-category arrow, chosen by skin. Skin 3 swaps only the image
        /// and keeps black text; the other skins also change the back color.
        /// </summary>
        private void btnLeftCat_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye_check;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;
                btnLeftCat.BackColor = ColorTranslator.FromHtml("#885228");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye_check;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;
                btnLeftCat.ForeColor = Color.Black;
            }
            else
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button_check;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;

                btnLeftCat.BackColor = ColorTranslator.FromHtml("#5AA75C");
            }
        }

        /// <summary>
        /// Ends the hover look of the left top-category arrow: back color transparent and the
        /// skin's leave image.
        /// </summary>
        private void btnLeftCat_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnLeftCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;

            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnLeftCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;
            }
            else
            {
                btnLeftCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button;
                btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftCat.FlatAppearance.BorderSize = 0;
                btnLeftCat.BackgroundImage = setCaoyuanGreen;
            }

        }

        /// <summary>
        /// Hover look for the right top-category arrow, using the same per-skin images and colors
        /// as the left arrow.
        /// </summary>
        private void btnRightCat_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye_check;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;
                btnRightCat.BackColor = Color.Transparent;
                btnRightCat.BackColor = ColorTranslator.FromHtml("#885228");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye_check;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;
                btnRightCat.ForeColor = Color.Black;
            }
            else
            {
                btnRightCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button_check;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;
                btnRightCat.BackColor = ColorTranslator.FromHtml("#5AA75C");
            }

        }

        /// <summary>
        /// Ends the hover look of the right top-category arrow, as for the left arrow.
        /// </summary>
        private void btnRightCat_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnRightCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;

            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnRightCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;
            }
            else
            {
                btnRightCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button;
                btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightCat.FlatAppearance.BorderSize = 0;
                btnRightCat.BackgroundImage = setCaoyuanGreen;
            }

        }

        /// <summary>
        /// Hover look for the left child-category arrow. Only the image changes with skin; the
        /// default skin also clears the back color.
        /// </summary>
        private void btnLeftSecondCat_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye_check;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye_check;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
                btnLeftSecondCat.ForeColor = Color.Black;
            }
            else
            {
                btnLeftSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button_check;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            }

        }

        /// <summary>
        /// Ends the hover look of the left child-category arrow: transparent back color and the
        /// skin's leave image.
        /// </summary>
        private void btnLeftSecondCat_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnLeftSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;

            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnLeftSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            }
            else
            {
                btnLeftSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button;
                btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnLeftSecondCat.FlatAppearance.BorderSize = 0;
                btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            }

        }

        /// <summary>
        /// Hover look for the right child-category arrow, the same as for the left one.
        /// </summary>
        private void btnRightSecondCat_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye_check;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye_check;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
                btnRightSecondCat.ForeColor = Color.Black;
            }
            else
            {
                btnRightSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button_check;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            }

        }

        /// <summary>
        /// Ends the hover look of the right child-category arrow, the same as for the left one.
        /// </summary>
        private void btnRightSecondCat_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnRightSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.cizuan_fanye;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;

            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnRightSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.blue_fanye;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            }
            else
            {
                btnRightSecondCat.BackColor = Color.Transparent;
                //设置类别按钮背景图片
                Image setCaoyuanGreen = ResourceMain.mainnew_button;
                btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
                btnRightSecondCat.FlatAppearance.BorderSize = 0;
                btnRightSecondCat.BackgroundImage = setCaoyuanGreen;

            }

        }

        /// <summary>
        /// 设置刺桐色
        /// </summary>
        private void SetCiZuan()
        {


            //商品查询背景
            Image setCaoyuanGreen = ResourceMain.main_button_cizuan;
            Image old = ResourceMain.main_button_cizuan_old;
            // Skin 2 images for the search button and the four paging arrows. Press and hover
            // colors are set transparent, so these flat buttons keep showing their background
            // image instead of a solid color.
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = setCaoyuanGreen;
            btnSearchKey.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;
            Image noItemBgImg = ResourceMain.main_noitem_cz;
            Image orderBgImg = ResourceMain.main_order_cz;

            //分页按钮颜色
            setCaoyuanGreen = ResourceMain.cizuan_fanye;
            //上下类别
            btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftCat.FlatAppearance.BorderSize = 0;
            btnLeftCat.BackgroundImage = setCaoyuanGreen;
            btnLeftCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnLeftCat.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnLeftCat.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightCat.FlatAppearance.BorderSize = 0;
            btnRightCat.BackgroundImage = setCaoyuanGreen;
            btnRightCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnRightCat.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnRightCat.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //上下翻页
            btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            btnLeftSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnLeftSecondCat.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnLeftSecondCat.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightSecondCat.FlatAppearance.BorderSize = 0;
            btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            btnRightSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnRightSecondCat.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnRightSecondCat.FlatAppearance.MouseOverBackColor = Color.Transparent;
        }

        /// <summary>
        /// 设置草原绿
        /// </summary>
        private void SetCaoYuanGreen()
        {
            //商品查询背景
            Image setCaoyuanGreen = ResourceMain.mainnew_button;
            // Default-skin version: green search button and paging arrows with light text. Unlike
            // SetCiZuan, it leaves the arrows' press and hover colors unchanged.
            Image old = ResourceMain.mainnew_button_old;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = setCaoyuanGreen;
            btnSearchKey.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //設置按下、滑過功能鍵時所顯示的顏色為透明
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;
            Image noItemBgImg = ResourceMain.main_noitem_lv;
            Image orderBgImg = ResourceMain.main_order_lv;

            //分页按钮颜色
            setCaoyuanGreen = ResourceMain.mainnew_fanye;
            //上下类别
            btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftCat.FlatAppearance.BorderSize = 0;
            btnLeftCat.BackgroundImage = setCaoyuanGreen;
            btnLeftCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");

            btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightCat.FlatAppearance.BorderSize = 0;
            btnRightCat.BackgroundImage = setCaoyuanGreen;
            btnRightCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            //上下翻页
            btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            btnLeftSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");

            btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightSecondCat.FlatAppearance.BorderSize = 0;
            btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            btnRightSecondCat.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
        }

        /// <summary>
        /// 设置蓝色
        /// </summary>
        private void SetBlue()
        {
            //左右类别背景
            Image setCaoyuanGreen = ResourceMain.main_blue;
            Image old = ResourceMain.main_blue_old;

            setCaoyuanGreen = ResourceMain.blue_fanye;
            //左右翻页
            //上下类别
            btnLeftCat.BackgroundImageLayout = ImageLayout.Stretch;
            // Skin 3 arrows get the blue paging image with black text, the same as InitForm gives
            // them for this skin.
            btnLeftCat.FlatAppearance.BorderSize = 0;
            btnLeftCat.BackgroundImage = setCaoyuanGreen;
            btnLeftCat.ForeColor = Color.Black;

            btnRightCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightCat.FlatAppearance.BorderSize = 0;
            btnRightCat.BackgroundImage = setCaoyuanGreen;
            btnRightCat.ForeColor = Color.Black;

            btnLeftSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            btnLeftSecondCat.BackgroundImage = setCaoyuanGreen;
            btnLeftSecondCat.ForeColor = Color.Black;

            btnRightSecondCat.BackgroundImageLayout = ImageLayout.Stretch;
            btnRightSecondCat.FlatAppearance.BorderSize = 0;
            btnRightSecondCat.BackgroundImage = setCaoyuanGreen;
            btnRightSecondCat.ForeColor = Color.Black;

            //输入框背景
            setCaoyuanGreen = ResourceMain.main_button_blue;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = setCaoyuanGreen;
            btnSearchKey.ForeColor = Color.White;
            //设置按下、滑过功能键时所显示的颜色为透明
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;


            Image noItemBgImg = ResourceMain.main_noitemnew;
            Image orderBgImg = ResourceMain.main_order;
        }

        /// <summary>
        /// Each press on the home keyboard control returns focus to the keyword box; the handler is
        /// subscribed in Shown.
        /// </summary>
        private void Keyboardhome_Click(object sender, UCkeyboardHome.KeyboardhomeEventHandlears e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// One fade-in step. It reads Opacity through the hiding property, which returns the real
        /// value, but writes base.Opacity because the hiding setter would reset the form to 0.
        /// Starting from 0, about five ticks of 0.2 at 100 ms bring the form to full opacity in
        /// roughly half a second.
        /// </summary>
        private void formTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity >= 1)
            {
                formTimer.Stop();
                return;
            }
            base.Opacity += 0.2;
        }

        /// <summary>
        /// 按编码得到商品
        /// </summary>
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            // Resolves the text in the keyword box to one item. Scale barcodes that match the
            // configured ElecBarRule, prefix and length are decoded first. Otherwise the order is:
            // an exact single match, then a picker when several items match, then the not-found
            // path that can open an add-item form. Blank input does nothing.
            string itemCode = txtKeyword.Text.Trim();

            if (string.IsNullOrEmpty(itemCode))
            {
                return;
            }

            // Writes the trimmed text back and selects it, so an early return leaves the code
            // highlighted for retyping.
            txtKeyword.Text = itemCode.Trim();
            txtKeyword.SelectAll();

            ItemMaster tmpItemMaster = null;
            // Every search attempt is logged with its text.
            TLog.Log.SaveLogByBusiness(string.Format("触摸版本:当前文本框文本值:{0}", itemCode));

            //扩增条码秤，当当前输入框中数据类似于FFWWWWWEEEEEC调用扩增条码秤功能（FF:前导码,WWWWW:商品条码,EEEEE:商品金额,C:效验位customCheck)
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0
                && itemCode.Length == 13
                && string.Compare(itemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // 13-character amount code: positions 0-1 hold the prefix, 2-6 the item code, 7-11
                // the amount and 12 the check character. The rule name and the prefix are compared
                // case-insensitively.
                string prefixItem = itemCode.Substring(0, 2);//前导码
                string itemBarCode = itemCode.Substring(2, 5);
                string itemMoney = itemCode.Substring(7, 5);
                string customCheck = itemCode.Substring(12, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}",
                    itemCode, prefixItem, itemBarCode, itemMoney, customCheck));

                // The item lookup happens before the amount is validated, but an invalid amount is
                // reported before a missing item.
                tmpItemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemBarCode, "");
                int intItemMoney = 0;
                // The five characters must parse as an integer: "00678" gives 678, while "12a45"
                // fails and stops here with the text still selected.
                if (!Int32.TryParse(itemMoney, out intItemMoney))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemMoney), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (tmpItemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemBarCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }

                // The code is rebuilt from the found item's own ItemCode and must equal the input,
                // ignoring case. It fails when that ItemCode is not exactly the five characters
                // read from the input. The check character is copied from the input, not computed.
                string scanBarCoderType = prefixItem + tmpItemMaster.ItemCode + itemMoney + customCheck;
                if (string.Compare(itemCode.Trim(), scanBarCoderType.Trim(), true) == 0)
                {
                    //输入框条码于配置一致,加入购物车
                    tmpItemMaster.BarCode = scanBarCoderType;

                    // The amount passed on is the integer divided by LinkElecJEPlace, so 678 with
                    // a divisor of 100 becomes 6.78. No quantity is passed.
                    ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace, null);
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", itemCode, scanBarCoderType));
                }
                // Whether the item was passed on or the mismatch was only logged, the box is
                // cleared and refocused.
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                return;
            }
            //扩增条码秤，当当前输入框中数据类似于FFWWWWWNNNNNC调用扩增条码秤功能（FF:前导码,WWWWW:商品条码,NNNNN:商品重量,C:效验位customCheck)
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0
                && itemCode.Length == 13
                && string.Compare(itemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // 13-character weight code: positions 0-1 hold the prefix, 2-6 the item code, 7-11
                // the weight and 12 the check character.
                string prefixItem = itemCode.Substring(0, 2);//前导码
                string itemBarCode = itemCode.Substring(2, 5);// 商品条码
                string itemWeight = itemCode.Substring(7, 5);
                string customCheck = itemCode.Substring(12, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}",
                   itemCode, prefixItem, itemBarCode, itemWeight, customCheck));

                tmpItemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemBarCode, "");
                int intItemWeight = 0;
                if (!Int32.TryParse(itemWeight, out intItemWeight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (tmpItemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemBarCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }

                // Same rebuild-and-compare check as for the amount code, with the weight field in
                // place of the amount.
                string scanBarCoderType = prefixItem + tmpItemMaster.ItemCode + itemWeight + customCheck;
                if (string.Compare(itemCode.Trim(), scanBarCoderType.Trim(), true) == 0)
                {
                    //输入框条码于配置一致,加入购物车
                    tmpItemMaster.BarCode = scanBarCoderType;
                    // MeasureFlag "S" marks an item sold by the piece. Without UsePcsDecimal, the
                    // parsed number is passed whole as the quantity, so "00003" means 3 pieces.
                    // With UsePcsDecimal, or for any other item, it is divided by LinkElecZLPlace.
                    if (string.Compare(tmpItemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //计件商品
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            //计件取整
                            ScanSKUByBase(tmpItemMaster, true, null, intItemWeight);
                        }
                        else
                        {
                            ScanSKUByBase(tmpItemMaster, true, null,
                        (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(tmpItemMaster, true, null,
                        (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", itemCode, scanBarCoderType));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                return;
            }
            //扩增条码秤，当当前输入框中数据类似于FFWWWWWNNNNNEEEEEC调用扩增条码秤功能（FF: 前导码, WWWWW: 商品条码,NNNNN:商品重量,EEEEE:商品金额,C:效验位customCheck)
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0
                && itemCode.Length == 18
                && string.Compare(itemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // 18-character weight-then-amount code: positions 0-1 hold the prefix, 2-6 the
                // item, 7-11 the weight, 12-16 the amount and 17 the check character. Both numbers
                // must parse before the lookup result is checked.
                string prefixItem = itemCode.Substring(0, 2);//前导码
                string itemBarCode = itemCode.Substring(2, 5);// 商品条码
                string itemWeight = itemCode.Substring(7, 5);
                string itemMoney = itemCode.Substring(12, 5);
                string customCheck = itemCode.Substring(17, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}",
                   itemCode, prefixItem, itemBarCode, itemWeight, itemMoney, customCheck));

                tmpItemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemBarCode, "");
                int intItemWeight = 0;
                if (!Int32.TryParse(itemWeight, out intItemWeight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                int intItemMoney = 0;
                if (!Int32.TryParse(itemMoney, out intItemMoney))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemMoney), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (tmpItemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemBarCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }

                // Rebuilt in weight-then-amount order, matching this layout.
                string scanBarCoderType = prefixItem + tmpItemMaster.ItemCode + itemWeight + itemMoney + customCheck;
                if (string.Compare(itemCode.Trim(), scanBarCoderType.Trim(), true) == 0)
                {
                    //输入框条码于配置一致,加入购物车
                    tmpItemMaster.BarCode = scanBarCoderType;
                    if (string.Compare(tmpItemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //计件商品
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            //计件取整
                            ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace, intItemWeight);
                        }
                        else
                        {
                            ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace,
                        (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace,
                        (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", itemCode, scanBarCoderType));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                return;
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0
                && itemCode.Length == 18
                && string.Compare(itemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // 18-character amount-then-weight code: the same fields as above, but with the
                // amount at 7-11 and the weight at 12-16.
                string prefixItem = itemCode.Substring(0, 2);//前导码
                string itemBarCode = itemCode.Substring(2, 5);// 商品条码
                string itemWeight = itemCode.Substring(12, 5);//商品重量
                string itemMoney = itemCode.Substring(7, 5);
                string customCheck = itemCode.Substring(17, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}",
                   itemCode, prefixItem, itemBarCode, itemWeight, itemMoney, customCheck));

                tmpItemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemBarCode, "");
                int intItemWeight = 0;
                if (!Int32.TryParse(itemWeight, out intItemWeight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                int intItemMoney = 0;
                if (!Int32.TryParse(itemMoney, out intItemMoney))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemMoney), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (tmpItemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemBarCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }

                // Rebuilt in amount-then-weight order, matching this layout.
                string scanBarCoderType = prefixItem + tmpItemMaster.ItemCode + itemMoney + itemWeight + customCheck;
                if (string.Compare(itemCode.Trim(), scanBarCoderType.Trim(), true) == 0)
                {
                    //输入框条码于配置一致,加入购物车
                    tmpItemMaster.BarCode = scanBarCoderType;
                    if (string.Compare(tmpItemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //计件商品
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            //计件取整
                            ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace, intItemWeight);
                        }
                        else
                        {
                            ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace, (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(tmpItemMaster, true,
                        (decimal)intItemMoney / SysConfig.LinkElecJEPlace,
                        (decimal)intItemWeight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", itemCode, scanBarCoderType));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                return;
            }

            //精准查询匹配度
            string st = "0";
            // Matching precision read from the INI, with "0" kept when that value is "0". It is
            // only used on the not-found path, by GetItemStr.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
            {
                st = DrasaRia.SysConfig.GetInstance().SysINIData.SkuItemAccurate;
            }
            // Only a single match counts as found. Zero or several matches leave tmpItemMaster
            // null and fall through to the count query below.
            List<ItemMaster> lstItemMaster = ItemBLL.getInstance().GetModelByListYBZ(itemCode, "", "");
            if (lstItemMaster != null && lstItemMaster.Count == 1)
            {
                tmpItemMaster = lstItemMaster[0];
            }

            // Status "1" blocks the item as no longer sold, and the box is cleared.
            if (tmpItemMaster != null && tmpItemMaster.Status == "1")
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", tmpItemMaster.ItemCode, tmpItemMaster.ItemName), "商品");
                txtKeyword.Text = string.Empty;
                return;
            }

            // Items with IsSys equal to 1 are refused, and the box is cleared.
            if (tmpItemMaster != null && tmpItemMaster.IsSys == 1)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", tmpItemMaster.ItemCode, tmpItemMaster.ItemName), "商品");
                txtKeyword.Text = string.Empty;
                return;
            }
            //实际取得商品
            if (tmpItemMaster != null)
            {
                TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!",
                    itemCode, SysConfig.ElecBarRule, tmpItemMaster.ItemCode));
                // A direct match is shown in the left panel, and the box is reset.
                ScanSKU(tmpItemMaster);
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                return;
            }
            //第N次查询商品
            if (ItemBLL.getInstance().GetTTLCountByKeyword(itemCode, "", "0") > 0)
            {
                // When several items match, the on-screen keyboard is hidden and a modal picker
                // opens with the keyword and the same keyboard window. The using block disposes
                // the picker once it closes.
                HiddenFrmKeyword();
                using (FrmSelectItem uc = new FrmSelectItem(frmKeyborad, itemCode))
                {
                    uc.StartPosition = FormStartPosition.CenterScreen;
                    uc.ShowDialog();

                    // Only an OK result that returns an item shows that item; otherwise the text
                    // is left as it is.
                    if (uc.DialogResult == DialogResult.OK)
                    {
                        tmpItemMaster = uc.ReturnItem;
                        if (tmpItemMaster != null)
                        {
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!",
                                itemCode, SysConfig.ElecBarRule, tmpItemMaster.ItemCode));
                            ScanSKU(tmpItemMaster);
                            txtKeyword.Text = string.Empty;
                            txtKeyword.Focus();
                        }
                    }
                }
            }
            else
            {
                // No item matches the keyword. GetItemStr is called with the keyword and the
                // precision before the messages below.
                ItemBLL.getInstance().GetItemStr(itemCode, st, string.Empty);
                // In the free edition on a client that is not the main POS, only a not-found
                // message is shown, and the search stops.
                if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Free && !DrasaRia.SysConfig.GetInstance().MainPOSClient)
                {
                    DrasaRiaMessageBox.ShowConfirmMsg("商品[" + itemCode + "]未找到", "商品");
                    return;
                }

                // In a store that belongs to a main store, the code must also be present in
                // SubstorePermmgrList. Without it, the user is told there is no item for the
                // barcode.
                if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore
                    && !DrasaRia.Common.JsonFile<bool>.IsSubstorePermmgr("2510", DrasaRia.SysConfig.GetInstance().SubstorePermmgrList))
                {
                    DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料.");
                    return;

                }
                // Only a Yes answer continues to the add-item forms.
                if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + itemCode + "]未找到，是否新增该商品", "商品") == DialogResult.Yes)
                {
                    // Adding requires that the logged-in staff may edit items or that GetStaffRule
                    // grants StaffAddItem for StaffCode. Otherwise the text is reselected and no
                    // form opens.
                    if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.StaffAddItem, this.StaffCode))
                    {
                        txtKeyword.SelectAll();
                        return;
                    }

                    // The Clothing trade type opens FrmAddClorthesNew without the keyword; any
                    // other trade type opens FrmAddItem prefilled with it.
                    if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) != 0)
                    {
                        new FrmAddItem() { StartPosition = FormStartPosition.CenterParent, keyWord = itemCode }.ShowDialog();
                    }
                    else
                    {
                        Form uc = new FrmAddClorthesNew() { StartPosition = FormStartPosition.CenterParent };
                        uc.ShowDialog();

                    }


                }
                // Leaves the code selected after the not-found path, so the next scan replaces it.
                txtKeyword.SelectAll();
            }
        }
        /// <summary>
        /// 销售商品
        /// </summary>
        public void ScanSKU(ItemMaster obj)
        {
            // Public entry for showing an item. It passes no scale flag and zero for both amount
            // and quantity.
            this.ScanSKUByBase(obj, false, 0, 0);
        }

        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            try
            {
                // Writes only the item's name and code to the left labels and refocuses the
                // keyword box. Any exception, including the one a null item causes, is caught and
                // dropped; with a null item the labels keep the previous item.
                lblItemName.Text = obj.ItemName;
                lblItemCode.Text = obj.ItemCode;
                txtKeyword.Focus();
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// 获得AI已经学习了的
        /// </summary>
        /// <returns></returns>
        List<DrasaRia.Device.IntellectSetting.AIDiscernMaster.AIItem> GetAlreadyAiItem()
        {
            // Asks the AI server for the items it has already learned. Returns null when sending
            // fails, or when the socket reports 0 bytes, in which case txtMsg shows a connection
            // failure. Otherwise it returns the list parsed from the reply.
            List<DrasaRia.Device.IntellectSetting.AIDiscernMaster.AIItem> alreadyAiItem = null;
            // The query is the fixed CMD 4 message from SelectAiSentStr.
            string message = SelectAiSentStr();
            if (CommonAI.AISendMessage(message))
            {
                // Receive returns the number of bytes written into receiveData; 0 is treated as a
                // failed connection.
                int ret = SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Receive(receiveData);
                if (ret == 0)
                {
                    msg = "服务器连接失败.";
                    txtMsg.Text = msg;
                    return null;
                }
                else
                {
                    // Decodes as GBK and only the first ret bytes, so bytes left in the shared
                    // buffer by an earlier, longer reply are not read.
                    string sss = Encoding.GetEncoding("GBK").GetString(receiveData, 0, ret);
                    if (!string.IsNullOrEmpty(sss))
                    {
                        //只取返回数据中首个方括号内的内容进行解析
                        alreadyAiItem = JsonConvert.DeserializeObject<List<DrasaRia.Device.IntellectSetting.AIDiscernMaster.AIItem>>("[" + Common.Utils.GetMidStrEx(sss, "[", "]") + "]");
                    }

                    return alreadyAiItem;
                }
            }
            return alreadyAiItem;
        }

        /// <summary>
        /// 过滤已经学了的
        /// </summary>
        /// <param name="lstAlreadyAiItem"></param>
        /// <param name="lstItem"></param>
        void GetFilterList(List<DrasaRia.Device.IntellectSetting.AIDiscernMaster.AIItem> lstAlreadyAiItem, List<ItemMaster> lstItem)
        {
            // Removes from lstItem, in place, each item whose ItemCode equals the code of an
            // already-learned AI item. For each learned code, only the first matching item is
            // removed, because the inner loop stops at the first hit, so duplicate codes in
            // lstItem stay. A null or empty learned list leaves lstItem unchanged.
            if (lstAlreadyAiItem != null && lstAlreadyAiItem.Count > 0)
            {
                for (int i = 0; i < lstAlreadyAiItem.Count; i++)
                {
                    for (int j = 0; j < lstItem.Count; j++)
                    {
                        if (lstItem[j].ItemCode == lstAlreadyAiItem[i].code)
                        {
                            lstItem.RemoveAt(j);
                            j--;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 增加AI学习请求字符串
        /// </summary>
        /// <param name="lstItem"></param>
        /// <returns></returns>
        string AddAiSentStr(List<ItemMaster> lstItem)
        {
            // Builds one CMD 1 request per item. Each request is a JSON object on its own line
            // ending in CR LF, with the item name as DATA1 and the code as DATA2. An empty list
            // gives an empty string.
            string message = string.Empty;

            for (int i = 0; i < lstItem.Count; i++)
            {


                message += "{\"PID\":\"BZAICLIEND\",\"CMD\":\"1\",\"DATA1\":\"" + lstItem[i].ItemName + "\",\"DATA2\":\"" + lstItem[i].ItemCode + "\"}\r\n";

            }

            return message;
        }


        /// <summary>
        /// AI查询已经学过的商品训练，本地服务器的数量
        /// </summary>
        /// <returns></returns>
        string SelectAiSentStr()
        {
            // Fixed CMD 4 query with an empty DATA1, sent by GetAlreadyAiItem.
            string message = "{\"PID\":\"BZAICLIEND\",\"CMD\":\"4\",\"DATA1\":\"\"}";
            return message;
        }

        /// <summary>
        /// 训练商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAiTrainingItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Training needs a connected AI socket in SysConfig and a selected item; both are
                // checked before anything is sent.
                if (SysConfig.GetInstance().pAITCPScoket == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请先连接服务器.");
                    return;
                }

                // The item comes from the left labels that ScanSKU fills, so an item must first be
                // clicked or found by search.
                string strItemName = lblItemName.Text.Trim();
                string strItemCode = lblItemCode.Text.Trim();
                if (string.IsNullOrEmpty(strItemName) || string.IsNullOrEmpty(strItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请选中商品后,再点击训练商品.");
                    return;
                }

                // CommonAI builds and sends the training request. A false return means sending
                // failed, and the failure message below is shown.
                if (CommonAI.AISendMessage(CommonAI.TrainAiSentStr(strItemCode, strItemName)))
                {
                    // The shared buffer is zeroed before receiving.
                    System.Array.Clear(receiveData, 0, receiveData.Length);
                    int ret = SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Receive(receiveData);
                    if (ret == 0)
                    {
                        txtMsg.Text = "服务器连接失败.";
                        return;
                    }

                    string sss = string.Empty;
                    // This reply is decoded as UTF-8, while GetAlreadyAiItem decodes its reply as
                    // GBK. The raw text is logged before it is parsed.
                    string yuanshi = System.Text.Encoding.UTF8.GetString(receiveData, 0, ret);

                    TLog.Log.SaveLogByBusiness(yuanshi);//记录原始数据
                    if (!string.IsNullOrEmpty(yuanshi) && yuanshi.Contains('}'))
                    {
                        // Picks one JSON object from a reply that holds several. Splitting on '}'
                        // gives more than two pieces when there are two or more objects, and the
                        // second piece plus '}' is used. For "{a}{b}" the pieces are "{a", "{b"
                        // and "", so "{b}" is parsed; a single "{a}" gives two pieces and is
                        // parsed whole.
                        string[] strArray = yuanshi.Split('}');

                        if (strArray.Length > 2)
                        {
                            sss = strArray[1] + '}';
                        }
                        else
                        {
                            sss = yuanshi;
                        }
                    }
                    else
                    {
                        sss = yuanshi;
                    }

                    // Deserialization throws on text that is not valid JSON for TrainAIMaster. The
                    // catch below then shows the exception message in txtMsg.
                    DrasaRia.Device.IntellectSetting.AIDiscernMaster.TrainAIMaster trainAIMaster = JsonConvert.DeserializeObject<DrasaRia.Device.IntellectSetting.AIDiscernMaster.TrainAIMaster>(sss);
                    // Any data1 other than "1" counts as success. data2 then names the captured
                    // image file under AIServerImgPath.
                    if (trainAIMaster != null && trainAIMaster.data1 != "1")
                    {
                        //先判断图片是否存在
                        string filePath = SysConfig.GetInstance().SysINIData.AIServerImgPath + "\\" + trainAIMaster.data2;
                        TLog.Log.SaveLogByBusiness(trainAIMaster.data2);
                        // The thumbnail is shown only when the file exists, but success is
                        // reported either way.
                        if (System.IO.File.Exists(filePath))
                        {
                            // The image is loaded through GetCustHeadPicture, reduced by
                            // CommonImage.ImageThumbnail to 260 by 180, and stretched to fill
                            // picAITrainImg.
                            Image objImg = CommonImage.ImageThumbnail(DrasaRia.Common.Utils.GetCustHeadPicture(filePath), 260, 180, 85);
                            picAITrainImg.Image = objImg;
                            picAITrainImg.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                        msg = "商品[" + strItemCode + "/" + strItemName + "]拍照训练成功.";
                    }
                    else
                    {
                        msg = "商品[" + strItemCode + "/" + strItemName + "]拍照训练失败!";
                    }
                    txtMsg.Text = msg;
                }
                else
                {
                    msg = "发送请求至服务端失败!";
                    txtMsg.Text = msg;
                }
            }
            catch (Exception ex)
            {
                // Any failure during the exchange, including a parse error, ends with the
                // exception text shown in the message area.
                txtMsg.Text = ex.Message;
            }

        }

        /// <summary>
        /// Turns bytes into uppercase hex, two digits per byte: {0x0A, 0xFF} gives "0AFF". A null
        /// array gives an empty string.
        /// </summary>
        public static string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// F1 clicks the camera preview button and F2 the training button, matching the key hints
        /// in those buttons' captions.
        /// </summary>
        private void FrmIntellectSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                btnDebugCamera.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                btnAiTrainingItem.PerformClick();
                return;
            }
        }

        #region 界面
        /// <summary>
        /// The order matters here. The item grid and the category strips must exist before
        /// ClickFirstTopMenu loads the first category into them, and RemoveRightSecondMeun must
        /// follow ShowTopMenuList, which builds the second strip.
        /// </summary>
        private void FrmIntellectSetting_Shown(object sender, EventArgs e)
        {
            this.uCkeyboardHome1.keyboardhome += new UCkeyboardHome.KeyboardhomeEventHandler(Keyboardhome_Click);
            // Shows or hides the keyboard row according to the INI setting.
            this.RemoveSearchMain();
            this.uCkeyboardHome1.LowerBackGroundImage();
            // Pins the form to the top-left corner before the fade-in starts.
            this.Location = new Point(0, 0);
            formTimer.Start();
            ShowItemList();
            ShowTopMenuList();
            InitForm();
            RemoveRightSecondMeun();
            // The on-screen keyboard window is created only here; until then HiddenFrmKeyword does
            // nothing.
            frmKeyborad = new FrmKeyboard();
            this.MaximizeBox = true;
            // Loads the items of the first category so the grid is filled when the form appears.
            // With no categories, nothing is clicked.
            ClickFirstTopMenu();//先自动点击第一个大类
            txtKeyword.Focus();
        }
        #endregion

        /// <summary>
        /// 摄像头调试。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDebugCamera_Click(object sender, EventArgs e)
        {
            try
            {
                string mobilepicname = "摄像头预览";
                // Opens the camera preview as a separate topmost window that is not modal, so this
                // form stays usable. Each click opens another window.
                Form popWin = new FrmCustAddHead("", mobilepicname) { StartPosition = FormStartPosition.CenterScreen, TopMost = true };
                popWin.Show();
            }
            catch
            {
                throw;
            }
        }

    }
}
