/*
 * Runs the main point-of-sale ordering window. The constructor builds the controls, collapses
 * left-menu rows according to configuration, and subscribes handlers to the sales row list and to
 * static events on CommonSales, CommonFormSet and FrmWebSocketBox. The load handler docks the
 * embedded browser and sets up the theme, keyboard and logo. The shown handler starts the
 * background payment download, the 100 ms form timer and the one-second system timer, reloads the
 * shared SPU caches on the SysConfig singleton and trims process memory. Keyboard shortcuts call
 * the same click handlers the buttons use, and closing the form uploads pending data before the
 * whole application exits.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.ManageUI;
using DrasaRia.Sockets;
using DrasaRia.TControl;
using FrmHelper;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        private UCSuspendCancel pUCNormal;
        /// <summary>
        /// Windows Forms timer with a 100 ms interval, created in the constructor and started in
        /// FrmMsMainShown; its Tick runs FormTimerTick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer formTimer;
        /// <summary>
        /// System.Timers timers raise Elapsed on a thread-pool thread, not the UI thread, so any
        /// handler of theirs that touches controls runs off the UI thread; NetWrokInterval holds
        /// 30000 ms, which is 30 seconds.
        /// </summary>
        private System.Timers.Timer TimerNetWork = new System.Timers.Timer();
        private int NetWrokInterval { get; set; } = 30000;
        /// <summary>
        /// Its Elapsed event goes to TimerShopOrderElapsed, which the constructor subscribes;
        /// ShopOrderInterval holds 1000 ms.
        /// </summary>
        private System.Timers.Timer TimerShopOrder = new System.Timers.Timer();
        private int ShopOrderInterval { get; set; } = 1000;
        /// <summary>
        /// Configured in FrmMsMainShown to raise SysTimerShow every 1000 ms on a thread-pool
        /// thread.
        /// </summary>
        private System.Timers.Timer sysTimer = new System.Timers.Timer();
        /// <summary>
        /// Total page counts for the first-level categories, the second-level categories and the
        /// right-hand item grid; they pair with the page sizes and 1-based page indexes declared
        /// further down.
        /// </summary>
        private int nCatTTLPage;
        private int nCatSecondTTLPage;
        private int nRightTTLPage;
        public CustMaster SelectedCustomer;
        private FrmSys frmSys;
        private FrmUCAnchor FrmUcAnchor;
        private bool PayIsBegin;
        public bool isKey;
        public int count;
        private bool isDel;
        private bool voiceStatus;
        private FrmOrder frmOrder;
        private string orderId =string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableBackground;
        public System.Windows.Forms.Panel panelHeader;
        public System.Windows.Forms.TableLayoutPanel tableLeft;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.PictureBox PicNotificCenter;
        private System.Windows.Forms.PictureBox PicMsPifu;
        private System.Windows.Forms.Label lblStore;
        private UCButton BtnPay;
        private System.Windows.Forms.TableLayoutPanel tableBody;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.TableLayoutPanel tableRight;
        private System.Windows.Forms.TableLayoutPanel tableFirstCategory;
        private System.Windows.Forms.TableLayoutPanel tableRightMenu;
        private System.Windows.Forms.TableLayoutPanel tableSecondCategory;
        private System.Windows.Forms.Label lblVersionTile;
        private System.Windows.Forms.PictureBox btnKeyBoard;
        private System.Windows.Forms.PictureBox picSKUbg;
        public TextBoxWatermark.WatermarkTextBox txtKeyWord;
        private System.Windows.Forms.Panel panel1;
        private UControlBase UCNav;
        private UCImgButton btnItemLeft;
        private UCImgButton btnItemRight;
        private UCImgButton BtnFirstCateLeft;
        private UCImgButton BtnFirstCateRight;
        private UCImgButton BtnSecondCateLeft;
        private UCImgButton BtnSecondCateRight;
        private UCButton btnSearchKey;
        public UCMsSalesRowList UcMsSalesRowList;
        private System.Windows.Forms.TableLayoutPanel TableCenterPanel;
        private System.Windows.Forms.Panel panel2;
        private TButton BtnUp;
        private TButton BtnDown;
        private UCMsCustomer UcCustomer;
        private System.Windows.Forms.PictureBox PicPrint;
        private System.Windows.Forms.Panel PanelDisc;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.PictureBox PicNetWrok;
        private TButton BtnPos;
        private TButton BtnBack;
        private TButton BtnOther;
        private UCButton BtnAddItem;
        private TButton BtnHandover;
        private TButton BtnLock;
        private UCButton BtnNoCode;
        private UCButton BtnOrderBy;
        private System.Windows.Forms.Panel PanelsAction;
        private System.Windows.Forms.TableLayoutPanel TableSuspendCancel;
        private UCButton BtnTableSuspend;
        private UCButton BtnTableClear;
        private System.Windows.Forms.TableLayoutPanel TableSuspend;
        private UCButton BtnTableTakeOrder;
        private TButton BtnOpenTable;
        private UCButton BtnShopOrder;
        private TButton BtnReturn;
        private System.Windows.Forms.PictureBox picDataSwap;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnNextpage;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnPreviouspage;
        private System.Windows.Forms.TableLayoutPanel TablePay;
        private System.Windows.Forms.Button BtnYdPay;
        private System.Windows.Forms.Button BtnCustPay;
        private UCButton BtnBusinessOrder;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel PanelCenter;
        private System.Windows.Forms.Label lblDayTime;
        private ButtonEx BtnChangeQty;
        private ButtonEx BtnChangePic;
        private ButtonEx BtnDiscount;
        private ButtonEx BtnDel;
        private ButtonEx BtnZengsong;
        private ButtonEx BtnSuspend;
        private ButtonEx BtnCancel;
        private System.Windows.Forms.Panel palShowFrm;
        private TButton btnAssessOutStock;
        private TButton BtnAllBillsManage;
        private ButtonEx BtnAllBillsManage1;
        private UCButton ucButton1;
        private ButtonEx BtnCall;
        private ButtonEx btnCoupon;
        private ButtonEx BtnOpenBox;
        private ButtonEx BtnReprintSalesdoc;
        private ButtonEx BtnFullOrderRemark;

        /// <summary>
        /// The browser and its host panel are created together with the form, but they are only
        /// docked into panelRight during FrmMsMainLoad.
        /// </summary>
        public System.Windows.Forms.WebBrowser BackBrowser { get; set; } = new System.Windows.Forms.WebBrowser();
        public System.Windows.Forms.Panel panelWebBrowser { get; set; } = new System.Windows.Forms.Panel();

        public CommonDataDown comDataDown { get; set; }
        private int SysTimeInterval { get; set; }
        /// <summary>
        /// Hides the inherited Opacity from the designer and property grid. Reads pass through to
        /// the base form, but the setter ignores the assigned value and always writes 0, so
        /// assigning through this property leaves the form fully transparent.
        /// </summary>
        [DefaultValue(0), Browsable(false)]
        public new double Opacity
        {
            get { return base.Opacity; }
            set { base.Opacity =0; }
        }
        private int warningCount { get; set; }
        private int gradeCount { get; set; }
        private int guaranteeCount { get; set; }

        private string selectCateCode
        {
            get;
            set;
        }
        private bool IsShowSearchKeyboard { get; set; }
        public FrmKeyboard frmKeyborad { get; set; }

        /// <summary>
        /// Home keyboard control whose keyboardhome event the constructor routes to KeyBoardHome.
        /// </summary>
        public UCkeyboardHome KeyBoard { get; set; } = new UCkeyboardHome();

        public System.Windows.Forms.Control CurrentControl { get; set; }
        private TablePanelEx tableItemPanel { get; set; }
        private List<CategoryMaster> CatItemList { get; set; }

        private List<CategoryMaster> CatSecondList { get; set; }

        private System.Windows.Forms.TableLayoutPanel tableFirstTopMenu { get; set; }
        private System.Windows.Forms.TableLayoutPanel tableFirstTopMenuTwo { get; set; }
        private System.Windows.Forms.TableLayoutPanel tableSecondTopMenu { get; set; }

        private UCHorizontalItem FristSelectCateItem { get; set; }
        private UCHorizontalItem SecondSelectCateItem { get; set; }

        private List<ItemSpuMaster> RightItemList { get; set; }
        private IUCMsItem SelectUcMsItem { get; set; }

        /// <summary>
        /// First-level category strip shows 7 categories per page, with pages numbered from 1.
        /// </summary>
        private int nCatPageSize = 7;
        private int nCatPageIndex = 1;

        /// <summary>
        /// Second-level category strip uses the same paging: 7 per page, starting at page 1.
        /// </summary>
        private int nCatSecondPageSize = 7;
        private int nCatSecondPageIndex = 1;

        /// <summary>
        /// Right-hand item grid shows 39 items per page, starting at page 1.
        /// </summary>
        private int nRightPageSize = 39;
        private int nRightPageIndex = 1;
        /// <summary>
        /// Reads straight through to the SysConfig singleton's SPU cache, which FrmMsMainShown
        /// reloads; callers get the same shared list object, so changes made through it are seen
        /// everywhere.
        /// </summary>
        public List<ItemSpuMaster> lstSpuItems
        {
            get { return SysConfig.GetInstance().G_LstSpuItemCache; }
        }

        /// <summary>
        /// Likewise exposes the shared item list held by SysConfig, which FrmMsMainShown fills with
        /// GetItemsBySpuId.
        /// </summary>
        public List<ItemMaster> SpulstItems
        {
            get { return SysConfig.GetInstance().G_SpulstItems; }
        }

        private Color ItemUnSelectedColor = Color.White;
        /// <summary>
        /// Background colour for a selected item tile; unselected tiles use plain white.
        /// </summary>
        private Color ItemSelectedColor = ColorTranslator.FromHtml("#B2D7A6");
        private readonly int nSalesItemHight = 90;
        /// <summary>
        /// 数量修改、会员折扣、改价状态下，主界面物理键盘数值（包含计数器称重）输入
        /// </summary>
        public bool TakeWeightFlag { get; set; } = true;
        public SalesCommonMaster objSupend { get; set; }

        public UCMsSalesRow CurrentUcSalesRow { get; set; }
        public decimal ChangeAmt { get; set; }
        public string SalesNo { get; set; }
        public decimal ReturnSalesAmt { get; set; }

        public ItemMaster CurrentItem { get; set; }
        public SalesDetailMaster CurrentSalesDetail { get; set; }
        public TransferParam TakeParam { get; set; }
        public TransferParam TableParam { get; set; }
        private string oldSupendTableNo { get; set; }
        /// <summary>
        /// Windows Forms timer, so AutoSalesRemindTimerTick runs on the UI thread; the constructor
        /// only enables and wires it under the store and user checks.
        /// </summary>
        System.Windows.Forms.Timer AutoSalesRemindTimer = new System.Windows.Forms.Timer();

        public bool YdpShortcut { get; set; }
        private bool IsChangeQty { get; set; }
        /// <summary>
        /// 键盘输入状态
        /// </summary>
        public bool IsKbdInput { get; set; }
        /// <summary>
        /// 可设置自定义展示图片标记
        /// </summary>
        private bool isGroup { get; set; }
        // 需要一个非全局的商品对象，因为其他用全局的有冲突
        public ItemMaster curItem { get; set; }

        /// <summary>
        /// 销售备注
        /// </summary>
        public string fullOrderRemark { get; set; }

        private string freeRemark { get; set; } = "";

        // 缓存已经打开的Form对象
        private Dictionary<string, Form> childForms = new Dictionary<string, Form>();

        // 调用系统API释放进程工作集内存
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Imports the MCI string-command entry point from winmm.dll.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        // 内部变量记录变化量  
        int[] ts = new int[2];
        private FrmMain _frmMain;
        public FrmMain frmMain
        {
            set { _frmMain = value; }
            get { return _frmMain; }
        }
        public event AiManage.MealRefreshEventHandler MealefreshByPromEvent;

        //webScoket自动提示
        public FrmShopOrder frmShopOrder { get; set; }

        //缺货登记
        public FrmAssessOutofStock frmAssessOutofStock { get; set; }

        /// <summary>
        /// 点单窗体初始化事件
        /// </summary>
        public FrmMsMain()
        {
            InitializeComponent();
            // Writes through base because the overriding Opacity setter above would discard any
            // value anyway.
            base.Opacity = 0;
            this.frmKeyborad = new FrmKeyboard();
            // Turns off the cross-thread check for all controls in the process, so code raised on
            // pool threads by the System.Timers timers can touch controls without an
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.UcMsSalesRowList.VerticalScroll.Visible = false;
            formTimer = new System.Windows.Forms.Timer();
            formTimer.Interval = 100;
            // Rows 5 and 6 of tableLeft are collapsed to height 0 rather than removed, so the
            // layout keeps the rows but gives them no space.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.店铺自取)
            {
                //隐藏外卖、线上订单
                this.tableLeft.RowStyles[5].Height = 0;
            }
            if (SysConfig.GetInstance().G_uiConfig.IsHideYun)
            {
                //隐藏云端推送
                this.tableLeft.RowStyles[6].Height = 0;
            }
            formTimer.Tick += new EventHandler(FormTimerTick);
            btnKeyBoard.Click += new EventHandler(KeyBoardClick);
            UcCustomer.CustClick += new EventHandler<UcCustEventArgs>(CustomerClick);
            UcCustomer.TableClick += new EventHandler<TransferParam>(TableChoseClick);
            KeyBoard.keyboardhome += new UCkeyboardHome.KeyboardhomeEventHandler(KeyBoardHome);
            // These static events keep a reference to this form for as long as the handlers stay
            // subscribed.
            CommonSales.RefreshFront += new EventHandler(RefreshFrontBySet);
            CommonSales.RefreshTable += new EventHandler(RefreshTableByClear);
            TimerShopOrder.Elapsed += TimerShopOrderElapsed;
            CommonSales.ChangeTheme += new ChangeThemeEventHandler(ChangeThemeByColor);
            CommonFormSet.RefreshParamSet += new RefreshParamSetEventHandler(RefreshParamBySet);
            CommonSales.RefreshSalesBySpecial += new EventHandler<SalesDetailEventArgs>(RefreshSalesBySpecial);
            CommonSales.RefreshSalesByPromEvent += new RefreshSalesEventHandler(RefreshSalesByProm);
            FrmWebSocketBox.ShowWmFrmLoad += new EventHandler(BtnShopOrderClick);
            // Row list events feed quantity changes, row deletions and row selection back into
            // this form.
            UcMsSalesRowList.NumChanged += new EventHandler<SelectMsSalesItemEventArgs>(UcMsSalesRowNumChanged);
            UcMsSalesRowList.DeleteMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UcMsSalesRowDelete);
            UcMsSalesRowList.SelectedMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UcMsSalesRowSelectedItem);
            // The reminder timer runs only for a store with a system code and a logged-in API user
            // id; otherwise it stays disabled and never ticks.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId))
            {
                AutoSalesRemindTimer.Enabled = true;
                AutoSalesRemindTimer.Tick += new EventHandler(AutoSalesRemindTimerTick);
                AutoSalesRemindTimer.Interval = 5000;//5秒提示一次 
            }
        }

        /// <summary>
        /// 窗体加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMsMainLoad(object sender, EventArgs e)
        {
            CommonSales.ChangeThemeStyle(null);
            // Docks the browser into its host panel, then docks that panel into panelRight, both
            // with zero margin, so the browser fills the right-hand area.
            this.panelWebBrowser.Controls.Add(this.BackBrowser);
            this.BackBrowser.Dock = DockStyle.Fill;
            this.BackBrowser.Margin = new Padding(0);
            this.panelRight.Controls.Add(this.panelWebBrowser);
            this.panelWebBrowser.Dock = DockStyle.Fill;
            this.panelWebBrowser.Margin = new Padding(0);
            // Same SetPanelBeginToEnd(false, true) call that BtnPosClick makes when switching back
            // to sales.
            SetPanelBeginToEnd(false, true);
            InitKeyBorard();
            SetNotificCenter();
            SetCateGoryStyle();
            SetPicPrint(true);
            SetShopOrder();
            LoadCustomControl();
            //体验门店云端数据同步按钮隐藏
            if (SysConfig.GetInstance().StoreSysCodeIsNull
               || SysConfig.GetInstance().G_StoreInfo.StoreVersion == 0)
            {
                picDataSwap.Visible = false;
            }
            // Checked after the hide above, so the Ctrl+D tooltip is attached only when the button
            // shows. The Ctrl+D shortcut in FrmMsMainKeyDown still calls PicDataSwapClick whether
            // or not this button is visible.
            if (picDataSwap.Visible)
            {
                //设置tootip提示
                System.Windows.Forms.ToolTip tr = new System.Windows.Forms.ToolTip();
                tr.SetToolTip(picDataSwap, "下载云端数据(Ctrl+D)");
            }
            // The call button shows only when CallMeal in the INI data is exactly "1"; any other
            // value, including an empty one, hides it.
            if (SysConfig.GetInstance().SysINIData.CallMeal == "1")
            {
                this.BtnCall.Visible = true;
            }
            else
            {
                this.BtnCall.Visible = false;
            }

            // Uses the store logo path when one is returned and otherwise the bundled default
            // under the startup folder. Any failure, such as a missing file that makes
            // Image.FromFile throw, is swallowed and leaves the designer's background image in
            // place.
            try
            {
                string ImageUrl = GetStoreLogoImg();
                if (!string.IsNullOrEmpty(ImageUrl))
                {
                    this.pictureBox1.BackgroundImage = Image.FromFile(ImageUrl);
                }
                else
                {
                    string fullPathName = System.IO.Path.Combine(Application.StartupPath, "Img\\LogoImage\\fshpxx_mainlogo.png");
                    this.pictureBox1.BackgroundImage = Image.FromFile(fullPathName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 窗体显示加载列表信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMsMainShown(object sender, EventArgs e)
        {
            // DownLoadPay runs on its own thread so it doesn't block showing the form;
            // IsBackground lets the process exit without waiting for that thread.
            var thread = new Thread(DownLoadPay)
            {
                IsBackground = true
            };
            thread.Start();
            // Starts the 100 ms UI timer that drives FormTimerTick.
            formTimer.Start();
            TextBoxTool.SetWatermark(txtKeyWord, "条码/拼音码/名称[F1]");
            VerLocation();
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Without a store system code, the version label is shifted right by 80 pixels
                // plus half its text length; a 10-character title moves 85 pixels.
                lblVersionTile.Location = new Point(lblVersionTile.Location.X + 80 + (lblVersionTile.Text.Length / 2), lblVersionTile.Location.Y);
            }
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // For a store with a system code, the label is disabled whenever the cloud push
                // entry is hidden.
                lblVersionTile.Enabled = !SysConfig.GetInstance().G_uiConfig.IsHideYun;
            }
            lblStore.Text = string.Format("{0}", Utils.GetStoreName(SysConfig.GetInstance().G_StoreInfo.StoreName)) ?? "";
            //初始化折扣Label
            lblDisc.Location = new Point((PanelDisc.Width - lblDisc.Width) / 2, (PanelDisc.Height - lblDisc.Height) / 2);
            // Builds the item list and the top category menus, then selects the first category;
            // this happens before the SPU caches below are reloaded.
            ShowItemList();
            ShowTopMenuList();
            FirstCateClick();
            #region 载入SPU
            // Refreshes promotions and store dictionary items, then replaces the shared SPU cache
            // with a fresh read and removes entries whose code is "999999999". The null check
            // keeps RemoveAll from running on a null list.
            SysConfig.GetInstance().RefreshPromotion();
            SysConfig.GetInstance().RefreshStoreDicItem();
            SysConfig.GetInstance().G_LstSpuItemCache = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetAllSpuList();
            if (SysConfig.GetInstance().G_LstSpuItemCache != null && SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
            {
                SysConfig.GetInstance().G_LstSpuItemCache.RemoveAll(p => { return p.SpuCode.Equals("999999999"); });
            }
            // An empty SPU id fills the shared item cache, which is filtered on the same item
            // code.
            SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
            if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
            {
                SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => { return p.ItemCode.Equals("999999999"); });
            }
            #endregion
            TableBtnShow(true);
            // The system timer is only configured here, so SysTimerShow first fires about one
            // second after the form is shown and then every second on a pool thread.
            sysTimer.Elapsed += new ElapsedEventHandler(SysTimerShow);
            sysTimer.Interval = 1000;
            sysTimer.Enabled = true;
            LoadBtnPay();
            //主界面挂单数量展示
            UpdateSuspendQty();
            // CommonDataDown is created only once, only for a store with a system code, and gets a
            // back-reference to this form; FrmMsMainFormClosing closes its socket.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && comDataDown == null)
            {
                comDataDown = new CommonDataDown();
                comDataDown.frmMsMain = this;
            }
            // Puts keyboard focus in the search box, so typed input goes there first.
            this.txtKeyWord.Focus();
            // Forces a full collection and waits for finalizers. Then, on NT-family Windows, it
            // passes -1, -1 to SetProcessWorkingSetSize, which asks the OS to trim the process
            // working set as far as it can.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// 主界面快捷键操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMsMainKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are tested top to bottom and most branches return after one action, so the
            // first match wins; Up and Down move the selection in the sales row list.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) //上下箭头选中商品
            {
                UcMsSalesRowUpDown(e);
                return;
            }

            // Delete acts only while BtnDel is enabled; otherwise it falls through and matches
            // nothing below.
            if (e.KeyCode == Keys.Delete)
            {
                if (BtnDel.Enabled)
                {
                    BtnDelClick(null, null);
                    return;
                }
            }

            // KeyValue 106 is Keys.Multiply, the numpad asterisk, which opens the quantity change.
            if (e.KeyValue == 106)
            {
                BtnChangeQtyClick(null, null);
                return;
            }

            if (e.KeyCode == Keys.Home)
            {
                BtnChangePriceClick(null, null);
                return;
            }

            if (e.KeyCode == Keys.F11)
            {
                BtnCancelSalesClick(null, null);
                return;
            }

            // KeyValue 111 is Keys.Divide, the numpad slash.
            if (e.KeyValue == 111)
            {
                BtnDiscountClick(null, null);
                return;
            }

            //数据同步快捷键
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)
            {
                DataSwaps();
                return;
            }

            //数据同步快捷键
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
            {
                PicDataSwapClick(null, null);
                return;
            }

            //菜品打折快捷键
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F12)
            {
                BtnShoortCutClick(null, null);
                return;
            }

            // Ctrl+F12 has to be tested above, because this check ignores modifiers and would
            // otherwise treat Ctrl+F12 as a suspend. With table suspend on, F12 goes to
            // BtnTableSuspendClick with the real sender; otherwise it goes to BtnSuspendClick.
            if (e.KeyCode == Keys.F12)
            {
                if (!SysConfig.GetInstance().IsTableSuspend)
                {
                    BtnSuspendClick(null, null);
                    return;
                }
                else
                {
                    BtnTableSuspendClick(sender, null);
                    return;
                }
            }

            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
            {
                BtnFreeClick(null, null);
                return;
            }

            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F4)
            {
                BtnLockClick(null, null);
                return;
            }

            // Enter pays only when this form itself raised the event, the cart holds at least one
            // row and the search box is blank or whitespace. Enter from this form in any other
            // state does nothing, and every other key, including Enter from another sender, goes
            // to the else branch.
            if (e.KeyCode == Keys.Enter && sender is FrmMsMain)
            {
                if ((this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0))
                {
                    if (string.IsNullOrEmpty(this.txtKeyWord.Text.Trim()))
                    {
                        BtnPayClick(null, null);
                        return;
                    }
                    else
                    {
                        if (e.KeyCode == Keys.F1)
                        {
                            this.txtKeyWord.Focus();
                        }
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.F10)
                {
                    CustomerClick(null, null);
                    return;
                }

                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)
                {
                    BtnOtherClick(null, null);
                    return;
                }

                if (e.KeyCode == Keys.F2)
                {
                    BtnNoCodeClick(null, null);
                    return;
                }

                if (e.KeyCode == Keys.End)
                {
                    // End opens the cash box under the current StaffCode.
                    CommonFormSet.OpenBox(StaffCode);
                    return;
                }

                if (e.KeyCode == Keys.F5)
                {
                    //前置后付
                    YdpShortcut = true;
                    // YdpShortcut is true only while BtnYdPayClick runs from F5 and is reset
                    // straight after it returns.
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                    return;
                }

                // 双手结算按钮
                if (e.Alt && e.KeyCode == Keys.Space)
                {
                    // The Space branches don't return, so the S checks below still run, though
                    // they can't match Space. Plain Space uses PerformClick, which does nothing
                    // while BtnCustPay is hidden or disabled.
                    DisCountPay();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    this.BtnCustPay.PerformClick();
                }

                // Ctrl+Shift+S must come before Ctrl+S, because the Ctrl+S test doesn't exclude
                // Shift.
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    CommonFormSet.OpenStockQuery(StaffCode);
                    return;
                }

                if (e.Control && e.KeyCode == Keys.S)
                {
                    if (!BtnCustPay.Visible)
                    {
                        // 防止结算按钮不可见时快捷键依旧可触发
                        return;
                    }
                    else
                        BtnBusinessOrderClick(null, null);
                    return;
                }

                if (e.Control && e.KeyCode == Keys.A)
                {
                    BtnAllBillsManage_BtnClick(null, null);
                    return;
                }

                if (e.KeyCode == Keys.Insert)
                {
                    BtnReprintSalesdocClick(null, null);
                    return;
                }

                //数值增减
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Right)
                {
                    // Plus/Right and Minus/Left step the selected row's quantity up or down; with
                    // no selected row, nothing happens.
                    if (CurrentUcSalesRow != null)
                        CurrentUcSalesRow.UcNumControl.NumAddClick();
                }
                else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left)
                {
                    if (CurrentUcSalesRow != null)
                        CurrentUcSalesRow.UcNumControl.NumMinusClick();
                }
            }
        }

        /// <summary>
        /// 窗体关闭控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMsMainFormClosing(object sender, FormClosingEventArgs e)
        {
            // When offline, nothing is uploaded and the comDataDown socket is left alone; the
            // close still proceeds.
            if (!SysConfig.IsNetworkOnline) return;
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.IsNetworkOnline)
            {
                // Counts records still waiting for cloud upload; only when there are any does the
                // blocking wait dialog run the upload delegate.
                int count = API.BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
                if (count > 0)
                {
                    FrmWaiting FrmWaiting = new FrmWaiting(delegate
                    {
                        API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                    }, 250, "正在上传数据至云端，请稍后...");
                    FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    FrmWaiting.ShowDialog(this);
                    // A non-empty Message from the wait dialog closes the socket server before the
                    // message is shown.
                    if (!string.IsNullOrEmpty(FrmWaiting.Message))
                    {
                        DrasaRia.Sockets.SocketServe.Close();
                        DrasaRiaMessageBox.ShowMsg(FrmWaiting.Message);
                    }
                    // The dialog's timer and the dialog itself are disposed by hand and the
                    // references cleared before a forced collection.
                    FrmWaiting._Timer.Dispose();
                    FrmWaiting._Timer = null;
                    FrmWaiting.Dispose();
                    FrmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // Counts again after the upload attempt; if, say, 3 records remain, the user
                    // is told that 3 records still need uploading.
                    count = API.BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
                    if (count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("{0}条数据还未上传，请检查网络并及时上传至云端", count), new int[] { 10 });
                    }
                }
                // Errors from closing the data socket are swallowed so they never block the form
                // from closing.
                try
                {
                    if (comDataDown != null)
                    {
                        comDataDown.CloseScoket();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 点单窗体关闭控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMsMainFormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application, not just this window.
            Application.Exit();
            Application.ExitThread();
        }

        /// <summary>
        /// 选择销售面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPosClick(object sender, EventArgs e)
        {
            // Shows the sales panel and hides the child-form panel before the cart check, so the
            // view switches even when the mode change is refused.
            this.tableRight.BringToFront();
            this.tableRight.Visible = true;
            palShowFrm.Visible = false;
            CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            SetPanelBeginToEnd(false, true);
            // With items in the cart, the category refresh and the mode switch are skipped; the
            // warning appears only when not already in sales mode, and focus goes back to the
            // search box.
            if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                if (!BaseForm.SalesMode)
                    DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "销售");
                txtKeyWord.Focus();
                return;
            }

            RefreshCateItem();
            CurrentControl = BtnPos;
            // The voice prompt and the message are given only on an actual switch into sales mode;
            // pressing the button while already selling stays silent.
            if (!BaseForm.SalesMode)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SalesVoice();
                }
                DrasaRiaMessageBox.ShowMsg("当前为【销售】状态！");
            }
            BaseForm.SalesMode = true;
            // Mirrors the mode into SysConfig so code that reads the singleton sees the same state
            // as BaseForm.
            SysConfig.GetInstance().SalesMode = BaseForm.SalesMode;
            ShowTTLSales();
        }
        /// <summary>
        /// 开启桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOpenTableClick(object sender, EventArgs e)
        {
            // Turning table mode on needs an empty cart and a confirmation. It then writes
            // TableSuspend "1" to the POS section of the INI file and to each in-memory copy in
            // SysConfig, so the setting lasts across a restart and also applies at once.
            if (!SysConfig.GetInstance().IsTableSuspend)
            {
                if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("销售模式下无法开启桌台模式！\r\n请清空购物车后再试！");
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg("是否开启桌台模式", "开启桌台") == DialogResult.No)
                {
                    return;
                }
                CommonSales.SetMsBtnStyle(tableLeft, BtnOpenTable);
                INIFile.GetInstance().IniWriteValue("POS", INIType.TableSuspend, "1");
                SysConfig.GetInstance().G_BaseParamConfig.TableSuspend = "1";
                SysConfig.GetInstance().TableSuspend = "1";
                SysConfig.GetInstance().SysINIData.TableSuspend = "1";
                TableBtnShow(false);
            }
            else
            {
                // With table mode already on, the button opens the table list after these checks
                // on the current table parameter.
                if (TableParam != null)
                {
                    // A selected table number has to be cleared before the list can open.
                    if (!string.IsNullOrEmpty(TableParam.TableNo))
                    {
                        DrasaRiaMessageBox.ShowMsg("请先清空选中桌台再跳转桌台列表!");
                        return;
                    }

                    // A TableTypes.外卖 order that has items is cleared together with its table
                    // before the list opens.
                    if (TableParam.TableType == TableTypes.外卖 && UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
                    {
                        ClearTableInfo(true);
                        SalesCompleteByClear(true);
                        TableBtnShow(false);
                    }

                    // A TableTypes.堂食 entry with no items just has its table info cleared.
                    if (TableParam != null && TableParam.TableType == TableTypes.堂食 && UcMsSalesRowList.SalesItemList.Count <= 0)
                    {
                        ClearTableInfo(true);
                        TableBtnShow(false);
                    }
                    // A TableTypes.寄存 order blocks the table list entirely.
                    if (TableParam != null && TableParam.TableType == TableTypes.寄存)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前单据尚未收银，不允许选择桌号！");
                        return;
                    }
                }
                // Reached with no TableParam at all, or after the clearing steps above.
                TableChoseClick(null, null);
            }
            // Highlights the table button on every path that gets here, including a confirmed
            // switch-on, which has already set it once.
            CommonSales.SetMsBtnStyle(tableLeft, BtnOpenTable);
        }
    }
}
