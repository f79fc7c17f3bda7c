/*
 * Drives the category menu and product grid of a sales form. ShowTopMenuList loads the root
 * categories, drops any disabled for this POS, and pages them into a column of buttons.
 * ShowItemList builds a fixed grid of UCMsItem cells whose size comes from INI row and column
 * codes. Clicking a category filters the shared SPU cache by category-code prefix, renumbers
 * LineNo and fills the grid; both lists page by LineNo windows. Choosing a cell highlights it and
 * hands the SPU to QueryLstItem, which sends combos to ScanCombo (through a choice dialog when a
 * group is not fixed) and everything else to ScanSku. ShowItemList must run before BindRightItem,
 * which indexes the grid's existing cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using DrasaRia.Device;
using System.Runtime.InteropServices;
using System.Net.WebSockets;
using System.Threading;
using Newtonsoft.Json;
using DrasaRia.GoodTraffic;
using AForge.Video.DirectShow;

using OpenCvSharp.Extensions;


namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain : BaseForm
    {

        /// <summary>
        /// Product grid built by ShowItemList; BindRightItem addresses its cells by index 0 to
        /// nRightPageSize-1, so it must hold at least that many controls.
        /// </summary>
        private TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// Category button column, recreated by ShowTopMenuList and refilled by BindTopMenu; its
        /// children alternate separator label and button, starting with a separator.
        /// </summary>
        private TableLayoutPanel tabPanelTopMenu;

        /// <summary>
        /// 左边分类，总页数
        /// </summary>
        private int nCatTTLPage;

        /// <summary>
        /// 右边商品，总页数
        /// </summary>
        private int nRightTTLPage;
        public CustMaster SelectedCustomer
        {
            get;
            set;
        }

        /// <summary>
        /// Root categories after GetCateList filtering; BindTopMenu pages them by each entry's own
        /// LineNo.
        /// </summary>
        private List<CategoryMaster> CatItemList
        {
            get;
            set;
        }

        /// <summary>
        /// SPUs of the selected category, ordered by SortNo and renumbered 1..n in btnTopMenu_Click
        /// so BindRightItem can slice pages by LineNo.
        /// </summary>
        private List<ItemSpuMaster> RightItemList
        {
            get;
            set;
        }
        /// <summary>
        /// Reads the global SPU cache on every access, so it reflects whatever SysConfig currently
        /// holds; QueryLstItem searches it by Id.
        /// </summary>
        public List<ItemSpuMaster> lstSpuItems
        {
            get
            {
                return SysConfig.GetInstance().G_LstSpuItemCache;
            }
        }
        /// <summary>
        /// Global SKU cache; QueryLstItem picks the SKUs of an SPU from it by SpuId.
        /// </summary>
        public List<ItemMaster> SpulstItems
        {
            get
            {
                return SysConfig.GetInstance().G_SpulstItems;
            }
        }
        private string _returnSalesNo = string.Empty;

        /// <summary>
        /// Sends a text command string to the Windows multimedia (MCI) interface.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        /// <summary>
        /// Win32 call that converts a path to its short 8.3 form, written into shortPath up to
        /// shortPathLength characters.
        /// </summary>
        [DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);

        public MainScreenMaster mainobj = null;
        /// <summary>
        /// 选择的UC商品
        /// </summary>
        private IUCMsItem SelectUcMsItem { get; set; }
        public string storeId = "";
        public string storeName = "";
        public string pyfsType = "";

        /// <summary>
        /// 打包金额
        /// </summary>
        private static decimal dbAmt = 0M;

        private bool _changeQty;
        private decimal _currentSumWeight;
        private bool IsOpenDoor;
        private int imgIndex;

        private System.ComponentModel.IContainer components;
        private Panel pHeader;
        private Label lblStoreName;
        private Label lblPay;
        private Panel panel2;
        private TableLayoutPanel tRightMenu1;
        private TableLayoutPanel tRightTopMeun;
        private Button btnLeftCat;
        private Button btnRightCat;
        private TableLayoutPanel tRightMenu;
        public UCAndroidSalesRowList ucAndroidSalesRowList1;
        private Panel palCust;
        private Label lblShopQty;
        private Panel palSalesList;
        private TButton btnPageDown;
        private Label lblCustPhone;
        private Label lblCustCode;
        private PictureBox btnClose;
        private Panel palBanner;
        private TButton btnReturnSales;
        private System.Windows.Forms.Timer timer1;
        private PictureBox picLogo;
        private System.Windows.Forms.Timer timerImgLoop;
        private Panel pnlWXFacePay;
        private Panel panel1;
        private PictureBox picCustLogin;
        private PictureBox picClearShop;
        private Panel palPayAmt;
        private Panel picShop;
        private TButton btnPageUp;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel4;
        private Panel panel3;
        private TButton btnRight;
        private TButton btnLeft;

        /// <summary>
        /// Wires the category paging buttons and hides the sales list. Sizes depend on screen
        /// height: exactly 1080 pixels gives a wide, short sales panel (1900x518), and any other
        /// height gives a tall, narrow one (1060x1350).
        /// </summary>
        private void InitForm()
        {
            btnLeftCat.Click += btnLeftCat_Click;
            btnRightCat.Click += btnRightCat_Click;
            palSalesList.Visible = false;
            ucAndroidSalesRowList1.Visible = false;
            lblCustCode.Visible = false;
            lblCustPhone.Visible = false;
            if (Screen.PrimaryScreen.Bounds.Height == 1080)
            {
                palSalesList.Location = new System.Drawing.Point(10, 130);
                palSalesList.Height = 518;
                palSalesList.Width = 1900;
                ucAndroidSalesRowList1.Height = 360;
            }
            else
            {
                palSalesList.Location = new System.Drawing.Point(10, 130);
                palSalesList.Height = 1350;
                palSalesList.Width = 1060;
                ucAndroidSalesRowList1.Height = 1250;
            }
            // The label becomes store name and POS id joined by a hyphen; it is left unchanged
            // when no store info is loaded.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                lblStoreName.Text = string.Format("{0}-{1}", SysConfig.GetInstance().G_StoreInfo.StoreName, POSId);
            }
            
            
        }

        /// <summary>
        /// 菜单栏目
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            if (CatItemList == null)
            {
                return;
            }
            // Selects the page window by LineNo: page n holds LineNo (n-1)*size+1 to n*size, e.g.
            // page 2 at size 3 is LineNo 4..6.
            var lstMenu = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
            // Clearing first lets paging rebuild the column from scratch on every call.
            tabPanelTopMenu.Controls.Clear();
            for (int i = 0; lstMenu != null && i < lstMenu.Count; i++)
            {
                if (Screen.PrimaryScreen.Bounds.Height == 1080)
                {
                    // With page size 3 at 1080 height only i = 0 satisfies this, so one separator
                    // is added above the first button; ClickFirstTopMenu relies on that button
                    // then sitting at index 1.
                    if ((i + 1) % 11 == 1)
                    {
                        Label lblBottom1 = new Label();
                        lblBottom1.BackColor = ColorTranslator.FromHtml("#d7d7d7");
                        lblBottom1.Margin = new Padding(0);
                        lblBottom1.Padding = new Padding(0, 0, 0, 0);
                        lblBottom1.Width = 170;
                        lblBottom1.Height = 1;
                        lblBottom1.BorderStyle = BorderStyle.None;
                        tabPanelTopMenu.Controls.Add(lblBottom1);
                    }
                }
                else
                {
                    // Same top separator for the ten-per-page layout: within a page of ten,
                    // (i+1)%21==1 holds only at i = 0.
                    if ((i + 1) % 21 == 1)
                    {
                        Label lblBottom1 = new Label();
                        lblBottom1.BackColor = ColorTranslator.FromHtml("#d7d7d7");
                        lblBottom1.Margin = new Padding(0);
                        lblBottom1.Padding = new Padding(0, 0, 0, 0);
                        lblBottom1.Width = 170;
                        lblBottom1.Height = 1;
                        lblBottom1.BorderStyle = BorderStyle.None;
                        tabPanelTopMenu.Controls.Add(lblBottom1);
                    }
                }
                CategoryMaster obj = lstMenu[i];

                Button childButton = new Button();
                // Name carries the category Id and Tag the category code; btnTopMenu_Click filters
                // SPUs by the Tag as a prefix.
                childButton.Name = obj.Id;
                childButton.Tag = obj.CateCode;
                // Names over ten characters show only their first five, e.g. a 12-character name
                // displays 5 characters.
                if (obj.CateName.Length > 10)
                {
                    childButton.Text = string.Format("{0}", obj.CateName.Substring(0, 5));
                }
                else
                {
                    childButton.Text = string.Format("{0}", obj.CateName);
                }
                childButton.AutoEllipsis = true;
                childButton.Margin = new Padding(0);
                childButton.BackColor = ColorTranslator.FromHtml("#f6f6f6");
                childButton.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#d7d7d7");
                childButton.FlatStyle = FlatStyle.Flat;
                childButton.FlatAppearance.BorderSize = 0;
                childButton.Font = new Font(G_FontName, 18f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                // Every button shares one click handler, which finds its category through sender.
                childButton.Click += new EventHandler(btnTopMenu_Click);
                childButton.Width = 170;
                if (Screen.PrimaryScreen.Bounds.Height == 1080)
                {
                    childButton.Height = 60;
                }
                else
                {
                    childButton.Height = 98;
                }

                tabPanelTopMenu.Controls.Add(childButton);
                // A 1-pixel grey label follows each button as a divider, so the children run
                // separator, button, separator, button, and so on.
                Label lblBottom = new Label();
                lblBottom.BackColor = ColorTranslator.FromHtml("#d7d7d7");
                lblBottom.Margin = new Padding(0);
                lblBottom.Padding = new Padding(0, 0, 0, 0);
                lblBottom.Width = 170;
                lblBottom.Height = 1;
                tabPanelTopMenu.Controls.Add(lblBottom);
            }
        }

        /// <summary>
        /// 二级菜单，点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {

            // A newly chosen category always starts its products on the first page.
            nRightPageIndex = 1;
            Button button = (Button)sender;
            
            if (button != null)
            {
                string strCatCode = string.Empty;
                if (button.Tag != null)
                {
                    strCatCode = button.Tag.ToString();
                }
                // An empty Tag leaves strCatCode empty, and StartsWith then matches every SPU;
                // otherwise any category whose code begins with this one is included.
                RightItemList = SysConfig.GetInstance().G_LstSpuItemCache.Where(p => p.CateCode.StartsWith(strCatCode)).OrderBy(p => p.SortNo).ToList();
                // The list holds the cached SPU objects, so LineNo 1..n in SortNo order is written
                // onto them for BindRightItem's page windows.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Pages round up, e.g. 25 SPUs in a 16-cell grid give 2 pages.
                    nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }
                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                {
                    // Resets every category button to the unselected grey, so only the clicked one
                    // ends up highlighted blue.
                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                    {
                        if (tabPanelTopMenu.Controls[i] is Button)
                        {
                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                            if (btn != null)
                            {
                                if (btn.BackColor != Color.FromArgb(246, 246, 246))
                                {
                                    btn.BackColor = ColorTranslator.FromHtml("#f6f6f6");
                                    btn.ForeColor = Color.Black;
                                }

                            }
                        }
                    }
                }
                button.BackColor = ColorTranslator.FromHtml("#1261e0");
                button.ForeColor = Color.White;
                // Arrow buttons appear only when there is more than one page, and only once the
                // grid has cells.
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    if (nRightTTLPage <= 1)
                    {
                        btnLeft.Visible = false;
                        btnRight.Visible = false;
                    }
                    else
                    {
                        btnLeft.Visible = true;
                        btnRight.Visible = true;
                    }
                }
                // Fills the first page, matching nRightPageIndex reset to 1 above.
                BindRightItem(1);
            }
        }

        /// <summary>
        /// 商品列表面板上显示所有贷品
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {

            // Number of cells filled with data; cells from this index up to the page size are
            // blanked afterwards.
            int nCount = 0;
            if (RightItemList != null)
            {
                // Same LineNo window as BindTopMenu using nRightPageSize, e.g. page 3 of a 4x4
                // grid shows LineNo 33..48.
                var lstRight = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (lstRight != null)
                {
                    nCount = lstRight.Count;
                }
                for (int i = 0; lstRight != null && i < lstRight.Count; i++)
                {
                    ItemSpuMaster obj = lstRight[i];
                    // Cell i of the grid shows the i-th SPU of the page.
                    if (tabPanelRightContent.Controls[i] is UCMsItem)
                    {
                        UCMsItem UCCatMsItem = (UCMsItem)tabPanelRightContent.Controls[i];
                        if (UCCatMsItem != null)
                        {
                            UCCatMsItem.SetDataSource(obj);
                            UCCatMsItem.LoadData(obj);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // Cells already in unSelectedColor are left as they are, handler
                                // included; others, such as a previous highlight or a blanked
                                // cell, go back to unSelectedColor_bj.
                                if (UCCatMsItem.BackColor != unSelectedColor)
                                {
                                    UCCatMsItem.BackColor = unSelectedColor_bj;

                                    // Removing before adding keeps exactly one SelectedItem
                                    // subscription per cell, however often the page is rebound.
                                    UCCatMsItem.SelectedSpuItem -= SelectedItem;
                                    UCCatMsItem.SelectedSpuItem += SelectedItem;
                                }
                            }
                            else
                            {
                                // In text mode a missing background image or a transparent
                                // ForeColor marks a cell blanked earlier, so it gets the product
                                // template image back.
                                if (UCCatMsItem.BackgroundImage == null || UCCatMsItem.ForeColor == Color.Transparent)
                                {
                                    Image ModelImage = ResourceMain.main_product1;
                                    UCCatMsItem.BackgroundImageLayout = ImageLayout.Stretch;
                                    UCCatMsItem.BackgroundImage = ModelImage;
                                    UCCatMsItem.BackColor = Color.Transparent;
                                    UCCatMsItem.ForeColor = Color.Black;
                                    UCCatMsItem.SelectedSpuItem -= SelectedItem;
                                    UCCatMsItem.SelectedSpuItem += SelectedItem;
                                }
                            }
                        }
                    }
                }
            }
            // Blanks the unused cells of a short last page, e.g. 20 SPUs on a 16-cell grid leave
            // cells 4..15 empty on page 2. Transparent is the marker that SelectedItem and the
            // refill check above use to recognise empty cells.
            for (int i = nCount; i < nRightPageSize; i++)
            {
                if (tabPanelRightContent.Controls[i] is UCMsItem)
                {
                    UCMsItem UCCatMsItem = (UCMsItem)tabPanelRightContent.Controls[i];
                    if (UCCatMsItem != null)
                    {
                        UCCatMsItem.SetDataSource(null);
                        UCCatMsItem.LoadData(null);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            UCCatMsItem.BackColor = Color.Transparent;
                        }
                        else
                        {
                            UCCatMsItem.BackColor = Color.Transparent;
                            UCCatMsItem.ForeColor = Color.Transparent;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 获取商品面板中显示的行数
        /// </summary>
        /// <returns></returns>
        private int GetRowCount()
        {
            // Maps AutoItemRow codes 0 to 4 onto 2 to 6 rows; an empty or any other value keeps 4.
            int nRowCnt = 4;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AutoItemRow))
            {
                if (SysConfig.GetInstance().SysINIData.AutoItemRow == "0")
                {
                    nRowCnt = 2;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemRow == "1")
                {
                    nRowCnt = 3;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemRow == "2")
                {
                    nRowCnt = 4;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemRow == "3")
                {
                    nRowCnt = 5;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemRow == "4")
                {
                    nRowCnt = 6;
                }
            }
            return nRowCnt;
        }
        /// <summary>
        /// 获取商品面板中显示的列数
        /// </summary>
        /// <returns></returns>
        private int GetColumnCount()
        {
            // Same mapping for AutoItemCloumn: codes 0..4 give 2..6 columns, default 4.
            int nColCnt = 4;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AutoItemCloumn))
            {
                if (SysConfig.GetInstance().SysINIData.AutoItemCloumn == "0")
                {
                    nColCnt = 2;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemCloumn == "1")
                {
                    nColCnt = 3;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemCloumn == "2")
                {
                    nColCnt = 4;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemCloumn == "3")
                {
                    nColCnt = 5;
                }
                else if (SysConfig.GetInstance().SysINIData.AutoItemCloumn == "4")
                {
                    nColCnt = 6;
                }
            }
            return nColCnt;
        }

        /// <summary>
        /// 右边商品显示的列表
        /// </summary>
        private void ShowItemList()
        {
            int nColCnt = 4;
            int nRowCnt = 4;
            nRowCnt = GetRowCount();
            nColCnt = GetColumnCount();
            // Creates a new grid and places it in the first cell of tRightMenu.
            tabPanelRightContent = new TableLayoutPanel();
            tRightMenu.Controls.Add(this.tabPanelRightContent, 0, 0);
            this.tabPanelRightContent.ColumnCount = nColCnt;
            // Equal percentage weights give every column the same share of the width; the rows
            // below likewise split the height evenly.
            for (int i = 1; i <= nColCnt; i++)
            {
                float len = 80;
                this.tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, len));
            }
            this.tabPanelRightContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRightContent.Location = new System.Drawing.Point(0, 0);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            this.tabPanelRightContent.RowCount = nRowCnt;
            for (int i = 1; i <= nRowCnt; i++)
            {
                float len = 120;
                this.tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, len));
            }
            this.tabPanelRightContent.Size = new System.Drawing.Size(846, 394);
            this.tabPanelRightContent.TabIndex = 1;

            int nItemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;;
            // Page size is columns times rows, e.g. AutoItemRow "1" and AutoItemCloumn "3" give
            // 3x5 = 15 cells. This value also drives BindRightItem's paging and nRightTTLPage.
            nRightPageSize = nColCnt * nRowCnt;
            // One UCMsItem per cell, created here and afterwards only rebound with data.
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCMsItem UCItem = new UCMsItem(nItemFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
                UCItem.BackColor = Color.White;
                UCItem.Margin = new Padding(10);
                UCItem.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPanelRightContent.Controls.Add(UCItem);
            }
        }

        /// <summary>
        /// Keeps categories whose autoDisable is empty and drops those whose autoDisable text
        /// contains this POS id. The input list must not be null; ShowTopMenuList checks this
        /// before calling.
        /// </summary>
        private List<CategoryMaster> GetCateList(List<CategoryMaster> CatItemList)
        {
            List<CategoryMaster> CatList = new List<CategoryMaster>();

           
            string machineCode = POSId;

            

            foreach (var item in CatItemList)
            {
                if (!string.IsNullOrEmpty(item.autoDisable))
                {
                    //离线版过滤，电脑ID 堆在 autoDisable 多个用“，” 分割
                    if (item.autoDisable.Contains(machineCode)== false)
                    {
                        CatList.Add(item);
                    }
                    
                }
                else
                {
                    CatList.Add(item);
                }
            }
            return CatList;
        }
        /// <summary>
        /// 菜单栏上显示类别列表
        /// </summary>
        private void ShowTopMenuList()
        {
            // Root categories from CategoryBLL, shaped by the UICateIncludeItem and UILossItemCate
            // settings.
            CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, string.Empty, SysConfig.GetInstance().G_uiConfig.UILossItemCate);

            if (CatItemList != null && CatItemList.Count > 0)
            {
                CatItemList = GetCateList(CatItemList);
            }

            tabPanelTopMenu = new System.Windows.Forms.TableLayoutPanel();
            tabPanelTopMenu.Name = "tabPanelTopMenu";
            tabPanelTopMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelTopMenu.Padding = new System.Windows.Forms.Padding(0);
            tabPanelTopMenu.Margin = new System.Windows.Forms.Padding(0);
            // Removes any earlier panel by name before adding the new one into column 1, so
            // repeated calls don't stack panels.
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            tRightTopMeun.Controls.Add(this.tabPanelTopMenu, 1, 0);
            // Ten categories per page normally, three when the screen is exactly 1080 pixels high.
            // The earlier RowCount assignments are overwritten by the final one, which equals the
            // page size.
            this.nCatPageSize = 10;
            if (Screen.PrimaryScreen.Bounds.Height == 1080)
            {
                nCatPageSize = 3;
            }
            tabPanelTopMenu.Controls.Clear();
            tabPanelTopMenu.RowCount = 10;
            if (Screen.PrimaryScreen.Bounds.Height == 1080)
            {
                tabPanelTopMenu.RowCount = 3;
            }
            tabPanelTopMenu.RowCount = nCatPageSize;
            if (CatItemList != null && CatItemList.Count > 0)
            {
                tRightTopMeun.Margin = new System.Windows.Forms.Padding(0, 14, 0, 15);
                btnLeftCat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
                btnRightCat.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
                // E.g. 7 categories at 3 per page give 3 pages; with no categories nothing is
                // bound and the panel stays empty.
                nCatTTLPage = (int)(Math.Ceiling(CatItemList.Count * 1.0 / nCatPageSize));
                BindTopMenu(1);
            }
        }

        /// <summary>
        /// 菜单按钮 左翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            // Stops at page 1; the inner test repeats the same bound.
            if (nCatPageIndex > 1)
            {
                if (nCatPageIndex - 1 >= 1)
                {
                    nCatPageIndex--;
                    BindTopMenu(nCatPageIndex);
                }
            }
        }

        /// <summary>
        /// 菜单按钮 右翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {

            // Stops at nCatTTLPage, so with 3 pages the index never passes 3.
            if (nCatPageIndex < nCatTTLPage)
            {
                if (nCatPageIndex + 1 <= nCatTTLPage)
                {
                    nCatPageIndex++;
                    BindTopMenu(nCatPageIndex);
                }
            }
        }
        /// <summary>
        /// 默认点第一个菜单
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // Index 1 is the first button because BindTopMenu puts a separator label at index 0;
            // with no categories the panel is empty and nothing is clicked.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {

                if (tabPanelTopMenu.Controls[1] is Button)
                {
                    Button button = (Button)tabPanelTopMenu.Controls[1];
                    if (button != null)
                    {
                        // Passes null EventArgs, which btnTopMenu_Click does not read.
                        btnTopMenu_Click(button, null);
                    }
                }

            }

        }

        /// <summary>
        /// 切换商品颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedItem(object sender, SelectSpuIemsEventArgs e)
        {
            // First clears the highlight from all cells, then marks the chosen one.
            if (tabPanelRightContent != null)
            {
                foreach (var item in tabPanelRightContent.Controls)
                {
                    if (item is UCMsItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // Transparent cells are blank, so they are skipped and stay invisible.
                            if ((item as UCMsItem).BackColor != unSelectedColor && (item as UCMsItem).BackColor != Color.Transparent)
                            {
                                (item as UCMsItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // Text mode restores the template image on any cell that is in neither
                            // unselected colour and is not blank.
                            if ((item as UCMsItem).BackColor != unSelectedColor && (item as UCMsItem).BackColor != unSelectedColor1 && (item as UCMsItem).ForeColor != Color.Transparent)
                            {
                                Image ModelImage = ResourceMain.main_product1;
                                (item as UCMsItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (item as UCMsItem).BackgroundImage = ModelImage;
                                (item as UCMsItem).BackColor = Color.Transparent;
                                (item as UCMsItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            // Kept for QueryLstItem, which reloads this cell with the SPU data.
            SelectUcMsItem = e.UCItem as IUCMsItem;
            if (SelectUcMsItem != null && e.Item != null)
            {
                SetUcMsItemBackColor(SelectUcMsItem, ItemSelectedColor);

                Log.SaveLogByBusiness(string.Format("点选商品:条码{0},名称{1}", e.Item.SpuCode, e.Item.SpuName));

                // Query type "1" marks a selection from the grid; no pre-chosen SKU is passed.
                QueryLstItem(e.Item.Id, "1",e.Item.FlagType, sender, e, null);
                
            }
        }
        /// <summary>
        /// 根据选择商品，查询商品 
        /// </summary>
        /// <param name="strQueryType">0扫描条码，1选择商品，2输入条码</param>
        private void QueryLstItem(string spuId, string strQueryType, MeasureFlagType flagType, object sender, SelectSpuIemsEventArgs e, ItemMaster queryItem)
        {
            List<ItemMaster> lstSkuItems = null;
            List<ItemMaster> items = null;
            ItemMaster item = null;
            TransferParam Param = new TransferParam();
            ItemSpuMaster SpuItem = null;
            // Looks up the SPU by Id in the global cache; only the first match is used.
            List<ItemSpuMaster> list = lstSpuItems.FindAll(p => p.Id == spuId).ToList<ItemSpuMaster>();
            if (list != null && list.Count > 0)
            {
                SpuItem = list[0];
                // Only a grid selection refreshes the selected cell, so type "1" also needs
                // SelectUcMsItem to be set.
                if (strQueryType == "1")
                {
                    SelectUcMsItem.LoadData(SpuItem);
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请联系管理员!");
                return;
            }
            // An SPU with no SKUs in the cache is reported and nothing is added.
            items = SpulstItems.FindAll(p => p.SpuId == spuId).ToList();
            if (items == null || items.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请联系管理员!");
                return;
            }
            // SKUs are passed on as a DeepClone result rather than as the cached list itself.
            lstSkuItems = Common.CommonClone.ObjClone<List<ItemMaster>>.DeepClone(items);
            //判断商品是否为组合，非固定套餐先弹出选择窗口
            if (SpuItem.ItemTypes == ItemsType.Combo && SysConfig.GetInstance().G_StoreInfo.TradeType != "3")
            {
                // The combo path applies only when the store's TradeType is not "3"; otherwise
                // combos take the ScanSku branch like any SPU.
                List<ItemComBoGroup> lstItemComBoGroup = SysConfig.GetInstance().G_ComboGroup.FindAll(p => p.refSpuId.Equals(SpuItem.Id));
                if (lstItemComBoGroup != null)
                {
                    // One group without FixedNum is enough to require the choice dialog.
                    ItemComBoGroup unfixedGroup = lstItemComBoGroup.Find(p => p.FixedNum == false);
                    if (unfixedGroup != null)
                    {
                        FrmItemComboGroup frm = new FrmItemComboGroup(new TransferParam
                        {
                            Title = SpuItem.SpuName + ":" + SpuItem.RetailPrice,
                            SpuId = SpuItem.Id
                        });
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                        // Cancelling, or OK with any result list null, adds nothing; the form is
                        // disposed and the method returns in every case.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            if (frm.ReturnLstGroup != null && frm.ReturnLstCombo != null && frm.ReturnLstItems != null)
                            {
                                // Items are appended with no separator between them, e.g. codes A1
                                // and B2 log as "A1,nameB2,name".
                                string detail = "套餐明细:";
                                frm.ReturnLstItems.ForEach(p =>
                                {
                                    detail += p.ItemCode + "," + p.ItemName;
                                });
                                Log.SaveLogByBusiness(string.Format("弹出框,套餐商品:主条码{0},名称{1},{2},准备加入购物车", lstSkuItems[0].ItemCode, lstSkuItems[0].ItemName, detail));

                                // Attribute choices from the dialog travel with the combo in
                                // Param.
                                Param.DynamicAttrList = frm.LstFlaor; 
                                // The first cloned SKU is passed as the main item, together with
                                // the groups, combo lines, items and CreasePrice returned by the
                                // dialog.
                                ScanCombo(lstSkuItems[0], Param, SpuItem, frm.ReturnLstGroup, frm.ReturnLstCombo, frm.ReturnLstItems, frm.CreasePrice);
                            }
                            this.DisposeControl(frm);
                            return;
                        }
                        this.DisposeControl(frm);
                        return;
                    }
                    else
                    {
                        List<ItemComBo> lstItemCombo;
                        List<ItemMaster> lstComItems;
                        decimal creasePrice;
                        // All groups are fixed, or none were found: GetItemCombo derives the combo
                        // lines, items and creasePrice itself. If either list comes back empty,
                        // nothing is added and the method ends.
                        CommonSales.GetInstance().GetItemCombo(lstItemComBoGroup, out lstItemCombo, out lstComItems, out creasePrice);
                        if (lstItemCombo != null && lstItemCombo.Count > 0 && lstComItems != null && lstComItems.Count > 0)
                        {
                            string detail = "套餐明细:";
                            lstComItems.ForEach(p =>
                            {
                                detail += p.ItemCode + "," + p.ItemName;
                            });
                            Log.SaveLogByBusiness(string.Format("固定套餐商品:主条码{0},名称{1},{2},准备加入购物车", lstSkuItems[0].ItemCode, lstSkuItems[0].ItemName, detail));
                            ScanCombo(lstSkuItems[0], Param, SpuItem, lstItemComBoGroup, lstItemCombo, lstComItems, creasePrice);
                            return;
                        }
                    }
                }
            }
            else
            {
                // controlShow stays null unless the click came from the panel named PanelImage and
                // MsIsShowUpdateQty is "1"; it is the control handed to ScanSku.
                Panel controlShow = null;
                Panel p = sender as Panel;
                if (p != null)
                {
                    Log.SaveLogByBusiness(string.Format("点击商品图片区域,当前商品:条码{0},名称{1}", e.Item.SpuCode, e.Item.SpuName));
                    if (SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty == "1")
                    {
                        if (p.Name.Equals("PanelImage"))
                        {
                            controlShow = p;
                        }
                    }
                }
                else
                {
                    // Non-panel senders differ only in the log text; a UCMsItem cell logs as
                    // middle-image mode.
                    if( e.UCItem is UCMsItem)
                    {
                        Log.SaveLogByBusiness(string.Format("中图模式:当前商品:条码{0},名称{1}", e.Item.SpuCode, e.Item.SpuName));
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前商品非图片区域:当前商品:条码{0},名称{1}", e.Item.SpuCode, e.Item.SpuName));
                    }
                    
                }


                // Ordinary SPUs go to ScanSku with item still null and the caller's queryItem.
                ScanSku (Param, e,lstSkuItems, item, controlShow,queryItem);
                
            }


        }
    }
}
