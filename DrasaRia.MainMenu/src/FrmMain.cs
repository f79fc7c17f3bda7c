/*
 * Main point-of-sale window. The constructor wires the on-screen keyboard and the static sales and
 * settings events, and it starts a one-minute system timer. The Load handler then sets visibility,
 * texts and layout from the store, hardware and UI settings. Shared events from CommonSales and
 * CommonFormSet call back into this form to refresh prices, switch between retail and wholesale
 * mode, recalculate promotions, append special lines, clear the sale or update the stock label.
 * Scale readings go through TakeWeight, which runs its work on the UI thread and keeps a short
 * history of readings to judge whether the weight is stable. The form starts fully transparent,
 * and a 100 ms timer raises its real opacity in steps of 0.2.
 */
using DrasaRia.AiManage;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using FrmHelper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主界面菜单
    /// </summary>
    public partial class FrmMain : BaseForm
    {
        #region 控件
        private System.ComponentModel.IContainer components;
        private Panel pHeader;
        private PictureBox picExit;
        private PictureBox picMinSize;
        private PictureBox picLogo;
        private PictureBox picLockScreen;
        private PictureBox picPrint;
        private Label lblStoreName;
        private Label lblStoreUserName;
        private PictureBox picPifu;
        /// <summary>
        /// Timer here means System.Windows.Forms.Timer because of the alias in the usings, so its
        /// Tick runs on the UI thread. The constructor gives it a 1000 ms interval.
        /// </summary>
        private Timer timer1;
        public Panel palSales;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tRightMenu;
        private Panel panelBottom;
        private PictureBox btnKeyboard;
        private TButton btnAddItem;
        private TButton btnNoCode;
        private TButton btnSearchKey;
        public TextBoxWatermark.WatermarkTextBox txtKeyword;
        private PictureBox picSKUbg;
        private TableLayoutPanel tRightTopMeun;
        private Button btnRightCat;
        private Button btnLeftCat;
        private TableLayoutPanel tRightSecondMeun;
        private Button btnRightSecondCat;
        private Button btnLeftSecondCat;
        public Panel pleftMenu;
        private TableLayoutPanel leftTable;
        public UCSalesRowList ucSalesRowList1;
        private Panel panel2;
        private TButton btnSuspend;
        private TButton btnPageDown;
        private TButton btnCancelSales;
        private TButton btnPageUp;
        public ucCustomer ucCustomer1;
        private Panel pCenterMenu;
        private Label lblWMCount;
        private FlowLayoutPanel flowLCenterPanel;
        private TButton btnReduceQty;
        private TButton btnAddQty;
        private TButton btnChangeQty;
        public TButton btnChangePrice;
        public TButton btnDiscount;
        public TButton btnReturn;
        private TButton btnHandover;
        private TButton btnCustomer;
        private TButton btnZengsong;
        private TButton btnManageSys;
        private TButton btnOther;
        private TButton btnShopOrder;
        public Panel palSys;
        private PictureBox picNotificationCenter;
        private Label lblMessageCount;
        private Panel PanelDisc;
        private Label lblDisc;
        private Button btnPay;
        private Button BtnYdPay;
        private TButton btnOpenReprintSalesdoc;
        private PictureBox picDataSwap;
        private Timer timer2;
        public TButton btnDelete;
        private Label lblSuspend;
        private Button btnNextCat;
        private Button btnPreviousCat;
        private Panel paneldl;
        private LinkLabel lblVersionTilte;
        private LinkLabel lblVersionTiltess;
        private UCOtherkeyboard ucOtherkeyboard1;
        private Label LblShowStock;
        private PictureBox picOpenMoney;
        private Panel panelMessage;
        private TButton BtnAddWeight;
        private FlowLayoutPanel flpBottom;
        private Panel PanelShopOrder;
        private TButton BtnCustPay;
        private TableLayoutPanel TableLayoutPay;
        private TButton BtnBusinessOrder;
        private Label lblTime;
        private Label lblDate;
        private TButton btnStudyMode;
        private TButton btnActive;
        private TableLayoutPanel tlpHead;
        private TButton btnCoupon;
        private TButton btnModifyPricel;
        private UCButton picItemOrder;
        private PictureBox picJoinShopPrint;
        private DrasaRia.FrmKeyboard frmKeyborad;
        private TableLayoutPanel tabPanelRightContent;
        private TableLayoutPanel tabPanelRightContentKeyboard;
        private TablePanelEx tabPanelTopMenu;
        private TablePanelEx tabPanelTopMenuTwo;
        private TablePanelEx tabPanelSecondMenu;
        public Label lblStudyMode;
        #endregion

        #region 变量
        public bool uploga;
        public bool DelFlag;
        public bool YdpShortcut;
        public int PayStatus;
        private bool allCateDisPlay;
        private DrasaRia.SysManage.Entity.UISettingMaster g_UISettingMaster;
        private bool isHideOrder;
        public bool isKbdInput;
        private long longAiMatchID;
        private long longTargetID;
        private long aiMatchIDBefore;
        private bool IsRegzStop;
        public DrasaRia.AiManage.BaseImage aiBaseImg;
        private DrasaRia.CustManageUI.AccessType accessType;
        private DrasaRia.ManageUI.FrmSys frmSys;
        public bool isKey;
        public int count;
        private TimeSpan ts1;
        private TimeSpan ts2;
        private bool IsDel;
        private bool IsControlOrBtn;
        private bool voiceStatus;
        private bool SockTCAdd;
        private Image onLineImage;
        private Image offLineImage;
        private int nRightTTLPage;
        private int nCatTTLPage;
        private int nCatSecondTTLPage;

        /// <summary>
        /// Skin selector. It starts at 1 and is replaced by SysConfig.Skin when the form loads.
        /// </summary>
        private int skinStr = 1;
        //点击的商品对应的商品码
        private string strAmtId = "";

        #region 消息提醒
        /// <summary>
        /// 未读数量
        /// </summary>
        private System.Timers.Timer Timer_StartMessageCount = new System.Timers.Timer();
        #endregion

        /// <summary>
        /// 称重
        /// </summary>
        private UCTakeWeightCust uCTakeWeight { get; set; } = new UCTakeWeightCust();

        /// <summary>
        /// 免单的理由
        /// </summary>
        private string freeRemark = "";

        #region 商品分类
        /// <summary>
        /// 商品分类
        /// </summary>
        private string selectCateCode = "";
        #endregion

        #region 右侧商品
        /// <summary>
        /// 共享商品类
        /// </summary>
        public DrasaRia.Common.UcItemStyle ItemStyle = CommonFormSet.GetUcItemStyle();

        #endregion

        #region 桌台
        public CommonFile.CommonDataDown comDataDown { get; set; }
        #endregion

        /// <summary>
        /// Number of decimal places kept for quantities. It is set on load from the base parameter
        /// config, or to 2 when that config is null.
        /// </summary>
        private int QtyNumber { get; set; }

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Windows.Forms.Timer formTimer;

        private string tableNo = "";
        private string tableId = "";
        /// <summary>
        /// 当前选中的挂单order转台消息
        /// </summary>
        private string oldSupendTableNo = "";

        /// <summary>
        /// Shoppe id, resolved once in the constructor by passing ShoppeId to BaseForm.GetShoppeid.
        /// </summary>
        private string strShoppId = string.Empty;
        #endregion

        /// <summary>
        /// 系统定时器
        /// </summary>
        private System.Timers.Timer SysTimer = new System.Timers.Timer();

        /// <summary>
        /// 屏幕刷新时间 默认60秒
        /// </summary>
        private int SysTimeInterval
        {
            // Value in milliseconds. The constructor copies it once into SysTimer.Interval, so
            // changing it later does not change the timer period unless Interval is set again.
            get;
            set;
        } = 60000;

        #region 口碑商品

        private List<Foods> lsFoods = new List<Foods>();

        private List<Foods> lsFoodsKL = new List<Foods>();

        #endregion

        /// <summary>
        /// 商品图片
        /// </summary>
        private List<DrasaRia.ItemManage.Entity.ItemimageMaster> ItemimageList
        {
            // The constructor sets this to an empty list, so it is non-null from then on unless it
            // is reassigned.
            get;
            set;
        }

        #region 日志
        private DrasaRia.API.AiLogger log = new DrasaRia.API.AiLogger();
        #endregion

        /// <summary>
        /// 会员common
        /// </summary>
        private CommonCust ComCust = new CommonCust();

        private string preSearchKeyword = string.Empty;
        private int[] ts = new int[2];
        private System.Windows.Forms.Timer autoSalesRemindTimer = new System.Windows.Forms.Timer();
        private List<DrasaRia.ItemManage.Entity.SalesHRemindMaster> G_lstDicRemind = new List<DrasaRia.ItemManage.Entity.SalesHRemindMaster>();

        #region 颜色
        /// <summary>
        /// Fill colours for selected and unselected buttons. The Color.FromArgb(0, 255, 255, 255)
        /// entries have alpha 0, which makes them fully transparent.
        /// </summary>
        private Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor = ColorTranslator.FromHtml("#96c386");
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");
        /// <summary>
        /// Palettes for each skin. Blue, CiZuan and Green each give a category fill, a category
        /// border, a header colour and a bottom colour; the CiZuan header is transparent.
        /// </summary>
        private Color BlueCateBackColor = Color.FromArgb(5, 136, 180);
        private Color BlueCateBorderColor = Color.FromArgb(0, 117, 155);
        private Color BlueHeadBackColor = Color.FromArgb(0, 153, 203);
        private Color BlueBottomBackColor = Color.FromArgb(224, 239, 246);
        private Color CiZuanCateBackColor = Color.FromArgb(163, 85, 28);
        private Color CiZuanCateBorderColor = Color.FromArgb(134, 64, 14);
        private Color CiZuanHeadBackColor = Color.Transparent;
        private Color CiZuanBottomBackColor = Color.FromArgb(165, 110, 72);
        private Color GreenCateBackColor = Color.FromArgb(59, 137, 60);
        private Color GreenCateBorderColor = Color.FromArgb(51, 90, 35);
        private Color GreenHeadBackColor = Color.FromArgb(103, 181, 70);
        private Color GreenBottomBackColor = Color.FromArgb(156, 206, 138);
        private Color ChoseCateBackColor = Color.FromArgb(238, 127, 48);
        #endregion

        #region 分页
        /// <summary>
        /// Cart row height, read from the INI data by the field initializer, which runs before the
        /// constructor body.
        /// </summary>
        private readonly int nSalesItemHight = SysConfig.GetInstance().SysINIData.ShoppingHeight;
        /// <summary>
        /// Page sizes for the right item grid (39) and the two category rows (7 each), with page
        /// indexes that start at 1.
        /// </summary>
        private int nRightPageSize = 39;
        private int nRightPageIndex = 1;
        private int nCatPageSize = 7;
        private int nCatPageIndex = 1;
        private int nCatSecondPageSize = 7;
        private int nCatSecondPageIndex = 1;
        #endregion

        private string orderId = string.Empty;

        /// <summary>
        /// MCI command interface from winmm. m_strCmd holds the command text, and the return value
        /// is the MCI error code, which is 0 on success.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        /// <summary>
        /// Writes the short (8.3) form of path into shortPath and returns the length of that
        /// result.
        /// </summary>
        [DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// Returns the handle of the window that has keyboard focus in the calling thread's message
        /// queue, declared here as an int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern int GetFocus();

        /// <summary>
        /// Hides Form.Opacity. Reading it returns the real value, but any assignment through it
        /// stores 0, so the fade-in works through base.Opacity instead. Because the member is
        /// declared with new rather than override, code that sets Opacity through a Form or
        /// BaseForm reference reaches the base setter and is not affected.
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
                base.Opacity = 0d;
            }
        }

        /// <summary>
        /// Exposes the print icon's image so other code can read or swap it.
        /// </summary>
        public System.Drawing.Image SetPicPrint
        {
            get
            {
                return this.picPrint.Image;
            }
            set
            {
                this.picPrint.Image = value;
            }
        }

        /// <summary>
        /// The setter only replaces the field reference. The label that is already on the form
        /// stays in its Controls collection and on screen.
        /// </summary>
        public Label _lblStoreName
        {
            get
            {
                return this.lblStoreName;
            }
            set
            {
                this.lblStoreName = value;
            }
        }

        /// <summary>
        /// Like _lblStoreName, the setter changes only the field; the cart control already placed
        /// on the form is untouched.
        /// </summary>
        public UCSalesRowList ucSalesRowList
        {
            get
            {
                return this.ucSalesRowList1;
            }
            set
            {
                this.ucSalesRowList1 = value;
            }
        }

        #region 当前选中客户

        /// <summary>
        /// Customer tied to the current sale. RefreshSalesByProm overwrites it with whatever
        /// customer the promotion event passes, including null.
        /// </summary>
        public DrasaRia.CustManage.Entity.CustMaster SelectedCustomer;

        #endregion

        private bool SuspendStockQtyNotEnough
        {
            get;
            set;
        }

        public bool IsModifyPrice
        {
            get;
            set;
        }

        public FrmMain frmMains { get; set; }

        /// <summary>
        /// 获取AI品牌类型
        /// </summary>
        private string AiType => SysConfig.GetInstance().SysINIData.AiBrandType;

        public bool PayIsBegin { get; set; }

        public bool IsStudyMode { get; set; }

        /// <summary>
        /// The constructor subscribes to static events on CommonSales and CommonFormSet, so those
        /// events keep a reference to this form for as long as the handlers stay attached.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // Sends the auxiliary keyboard's other, clear and put-away keys to this form's
            // handlers.
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            ShowCustomKeys();
            // Stores the main button background image in the shared SysConfig singleton as
            // BtnBasicImg.
            System.Drawing.Image mainButton = ResourceMain.main_button;
            SysConfig.GetInstance().BtnBasicImg = mainButton;
            // Turns off the WinForms cross-thread call check. This static setting applies to every
            // control in the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Fade-in timer: on each 100 ms tick, formTimer_Tick adds 0.2 to the real opacity. The
            // timer is created and wired here but not started.
            formTimer = new System.Windows.Forms.Timer() { Interval = 100 };
            formTimer.Tick += new EventHandler(formTimer_Tick);
            // Writes base.Opacity directly. Assigning through the hiding Opacity property would
            // give the same result, because its setter always stores 0.
            base.Opacity = 0d;
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称[F1]");
            ucSalesRowList1.VerticalScroll.Visible = false;
            btnKeyboard.Click += new EventHandler(picKeyboard_Click);
            ItemimageList = new List<DrasaRia.ItemManage.Entity.ItemimageMaster>();
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Promotion recalculation, special lines, parameter changes, item price changes,
            // retail/wholesale switching, sale clearing, customer notices and stock text all
            // arrive through these static events.
            CommonSales.RefreshSalesByPromEvent += new RefreshSalesEventHandler(RefreshSalesByProm);
            CommonSales.RefreshSalesBySpecial += new EventHandler<SalesDetailEventArgs>(RefreshSalesBySpecial);
            CommonFormSet.RefreshParamSet += new RefreshParamSetEventHandler(ComRefreshParamSet);
            CommonFormSet.RefreshItem += new Action<ItemMaster>(ComRefreshItem);
            CommonFormSet.ChangeRetailWholesale += new Action<SalesStatusEnum>(ChangeRetailWholesale);
            CommonSales.ClearPosSales += new EventHandler(ClearPosSales);
            CommonSales.NotifyCustInfo += new EventHandler<CustNotifyEventArgs>(NotifyCustInfo);
            CommonSales.RefreshShowStock += new Action<string>(RefreshShowStock);
            // Gives the date and time labels a value at construction, with the time shown to the
            // minute.
            lblDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            lblTime.Text = DateTime.Now.ToString("HH:mm");
            // SysTimer is a System.Timers.Timer, so SysTimerShow runs on a thread-pool thread
            // every SysTimeInterval ms (60 s by default), not on the UI thread.
            SysTimer.Elapsed += new ElapsedEventHandler(SysTimerShow);
            SysTimer.Interval = SysTimeInterval;
            SysTimer.Enabled = true;
            // UI settings load here, before Load, and FrmMain_Load reads g_UISettingMaster to size
            // the cart and category rows.
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();
            LoadCustomControl();
            strShoppId = BaseForm.GetShoppeid(this.ShoppeId);
            isHideOrder = SysConfig.GetInstance().SysINIData.IsHideOrder;
            // The price-modify button is hidden when the store system code is null, or when a user
            // id is set, the store is in single mode and UIShowWinTask is on. In every other case
            // it is visible. The early returns are the constructor's last statements, so they skip
            // nothing else.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                btnModifyPricel.Visible = false;
                return;
            }
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SingleMode
                && SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
            {
                btnModifyPricel.Visible = false;
                return;
            }
            btnModifyPricel.Visible = true;
        }

        #region 方法
        /// <summary>
        /// Applies store, hardware and UI settings to visibility, texts and layout. It runs after
        /// the constructor, so g_UISettingMaster is already loaded by then.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The scale tag print icon appears only when an electronic scale is linked and
            // isNeedTagPrint equals 1.
            if (SysConfig.GetInstance().G_hardwareConfig.LinkElecScale && SysConfig.GetInstance().SysINIData.isNeedTagPrint == 1)
            {
                //加盟店打开秤打印按钮
                this.picJoinShopPrint.Visible = true;
            }
            else
            {
                this.picJoinShopPrint.Visible = false;
            }
            SetPicJoinShopPrint(true);
            skinStr = SysConfig.GetInstance().Skin;
            // If store info is missing, the store name label is left as it is.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                string storeName = Utils.GetStoreName(SysConfig.GetInstance().G_StoreInfo.StoreName);
                lblStoreName.Text = string.Format("{0}", storeName);
            }
            btnAddItem.FlatAppearance.BorderSize = 0;
            btnAddItem.ForeColor = Color.White;
            // G_BaseParamConfig may be null; quantities then fall back to 2 decimal places.
            QtyNumber = SysConfig.GetInstance().G_BaseParamConfig != null ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2;//数量保留 小数点2
            //5027批发，贸易型企业没有移动交班
            if (!SysConfig.GetInstance().NeedHandover)
            {
                btnHandover.Visible = false;
            }

            // NetworkAvailabilityChanged is raised on a non-UI thread, so OnlineStatusCallback
            // runs off the UI thread.
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(OnlineStatusCallback);

            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.ForeColor = Color.White;
            pleftMenu.BackColor = ColorTranslator.FromHtml("#f8f1e6");
            // The order button and its count label need both the IsOrder flag and a non-null store
            // system code.
            if (SysConfig.GetInstance().SysINIData.IsOrder
                && !SysConfig.GetInstance().StoreSysCodeIsNull) //是否启动展示订单
            {
                btnShopOrder.Visible = true;
                lblWMCount.Visible = true;
            }
            else
            {
                btnShopOrder.Visible = false;
                lblWMCount.Visible = false;
            }
            // When keyboard search is on, the full item list is cached in SysConfig.G_LstItemCache
            // at load time, with HideCateIds passed to GetAllList.
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(new string[] { SysConfig.GetInstance().HideCateIds });
            }
            #region MessageCount
            // The message centre needs store info with a non-empty StoreSysCode. Otherwise its
            // icon, count label and panel are hidden, and header columns 4 and 5 are set to 0 px
            // wide so the rest of the header closes up.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode)) //判断是否参加联盟
            {
                this.picNotificationCenter.Visible = true;
                this.lblMessageCount.Visible = true;
            }
            else
            {
                this.picNotificationCenter.Visible = false;
                this.lblMessageCount.Visible = false;
                this.panelMessage.Visible = false;
                tlpHead.ColumnStyles[4] = new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0);
                tlpHead.ColumnStyles[5] = new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0);

            }
            #endregion
            // When ShowYdPay is "1", the pay button shows the amount on a second line; otherwise
            // it uses one line. In both cases it starts at 0.00 with the configured currency
            // symbol.
            if (SysConfig.GetInstance().SysINIData.ShowYdPay == "1")
            {
                btnPay.Text = string.Format("  收款\r\n" + SysConfig.GetInstance().paySymbol + "0.00");
            }
            else
            {
                btnPay.Text = string.Format("收款     " + SysConfig.GetInstance().paySymbol + "0.00");
            }
            //在UI加载的时候重新设定HeadSizeType的大小
            if (g_UISettingMaster != null)
            {
                // Each category row takes SizeTypeHeight. With two rows, the first row gets double
                // height split 50/50; with one row, the second sub-row collapses to 0. Example:
                // SizeTypeHeight 50 gives 100 px with two rows and 50 px with one.
                float SizeTypeHeight = g_UISettingMaster.SizeTypeHeight;
                //是否两行显示分类，如果不是两行显示则取消第二行Cate显示
                if (g_UISettingMaster.UIShowCateInTwoRows)
                {
                    tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, SizeTypeHeight * 2);
                    tRightTopMeun.RowStyles[1] = new RowStyle(SizeType.Percent, 50);
                }
                else
                {
                    tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, SizeTypeHeight);
                    tRightTopMeun.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                }
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, SizeTypeHeight);
                // The cart column width comes from the UI settings, and the four bottom buttons
                // share it equally.
                tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, g_UISettingMaster.ShoppingCartWidth);
                // Each button grows from its designer width to a quarter of the cart width, and
                // each one moves right by the total growth of the buttons before it. Example: cart
                // 400 and designer width 80 give calcWidth 100 and offset 20, so PageDown moves
                // 20, CancelSales 40 and Suspend 60. Integer division drops any remainder: a cart
                // of 402 still gives 100.
                int width = this.btnPageUp.Width;
                int calcWidth = g_UISettingMaster.ShoppingCartWidth / 4;
                int offsetWidth = calcWidth - width;
                this.btnPageUp.Width = calcWidth;

                Point locationPoint = this.btnPageDown.Location;
                locationPoint.X += offsetWidth;
                this.btnPageDown.Location = locationPoint;
                this.btnPageDown.Width = calcWidth;

                Point locationPoint1 = this.btnCancelSales.Location;
                locationPoint1.X += offsetWidth * 2;
                this.btnCancelSales.Location = locationPoint1;
                this.btnCancelSales.Width = calcWidth;

                Point locationPoint2 = this.btnSuspend.Location;
                locationPoint2.X += offsetWidth * 3;
                this.btnSuspend.Location = locationPoint2;
                this.btnSuspend.Width = calcWidth;
            }

            // The data swap icon is hidden when there is no store system code or the store is in
            // single mode. Because the code check comes first, StoreVersion is read only when a
            // code exists.
            if (SysConfig.GetInstance().StoreSysCodeIsNull ||
                SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SingleMode)
                this.picDataSwap.Visible = false;
        }


        /// <summary>
        /// Handler for CommonSales.RefreshShowStock; it shows the text exactly as given.
        /// </summary>
        private void RefreshShowStock(string obj)
        {
            this.LblShowStock.Text = obj;
        }

        /// <summary>
        /// Handler for CommonFormSet.RefreshItem. It updates, in place, the cached right-grid item
        /// that has the same Id. An item whose new price is zero keeps its old prices, the
        /// wholesale price is copied only in wholesale mode, and items not in RightItemList are
        /// ignored.
        /// </summary>
        private void ComRefreshItem(ItemMaster obj)
        {
            if (this.RightItemList != null && this.RightItemList.Count > 0)
            {
                ItemMaster itemMaster = this.RightItemList.Find(p => p.Id.Equals(obj.Id));
                if (itemMaster != null && !obj.PriceIsZero)
                {
                    itemMaster.RetailPrice = obj.RetailPrice;

                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.WholesaleSale)
                    {
                        itemMaster.WholePrice1 = obj.WholePrice1;
                    }
                }
            }
        }
        /// <summary>
        /// Handler for CommonFormSet.ChangeRetailWholesale. Switching is refused while the cart has
        /// lines, and the user must confirm it. A switch to wholesale also needs WholesType
        /// authorisation when the logged-in staff member has that flag. If any step refuses, every
        /// setting stays unchanged.
        /// </summary>
        private void ChangeRetailWholesale(SalesStatusEnum obj)
        {
            if (this.ucSalesRowList1.SalesItemList != null && this.ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态");
                return;
            }
            if (obj == SalesStatusEnum.WholesaleSale)
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换") == DialogResult.No)
                    return;
                if (SysConfig.GetInstance().G_LoginStaff.WholesType && !GetStaffRule(BaseForm.Authorize.WholesType, this.StaffCode))
                    return;
            }
            else
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换") == DialogResult.No)
                    return;
            }
            // The mode is stored in both SysConfig and CommonParam and saved to the POS section of
            // the INI file as its integer value; SetSalesStus then updates the screen.
            SysConfig.GetInstance().G_SalesStatusEnum = obj;
            CommonParam.GetInstance().G_SalesStatus = obj;
            BaseForm.SalesMode = true;//变更窗体操作结算当前应收为正
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.OperatorMode, ((int)SysConfig.GetInstance().G_SalesStatusEnum).ToString());
            SetSalesStus();
        }
        /// <summary>
        /// Scale callback: obj is the reading text and dValue an optional stability marker. It runs
        /// only once the window handle exists, because Invoke needs one, and it ignores empty
        /// readings. Exceptions from the invoked work are caught and dropped.
        /// </summary>
        private void TakeWeight(string obj, string dValue)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    if (!string.IsNullOrEmpty(obj))
                    {
                        this.Invoke(new Action(() =>
                        {
                            // Keeps the last three readings, dropping the oldest before adding a
                            // new one when three are held. The weight is stable when all kept
                            // readings are equal, such as 1.25, 1.25, 1.25, and a first reading on
                            // its own also counts as stable. A non-empty dValue overrides this:
                            // "S" means stable and anything else unstable.
                            List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                            if (lstWeight.Count >= 3)
                            {
                                lstWeight.RemoveAt(0);
                            }
                            //单独设置第二屏的重量
                            CommonFormSet.SecondScreenSetWeight(obj);
                            lstWeight.Add(obj);
                            bool isStabled = lstWeight.Distinct().Count() > 1 ? false : true;
                            if (!string.IsNullOrEmpty(dValue))
                            {
                                isStabled = dValue.Equals("S") ? true : false;
                            }
                            // Accumulation counts as on for any Accum setting other than No.
                            bool isAccumulationType = SysConfig.GetInstance().G_hardwareConfig.Accum != ElecAccum.No;

                            decimal d = 0;
                            decimal dj;
                            // A reading that does not parse leaves dj at 0.
                            decimal.TryParse(obj, out dj);
                            if (this.ucSalesRowList1 != null && this.ucSalesRowList1.CurrentUCSales != null && this.ucSalesRowList1.CurrentUCSales.salesItem != null)
                            {
                                // Builds an amount preview for the selected weighed line, provided
                                // it is not an electronic-barcode item. The line is deep-cloned so
                                // the cart row keeps its own quantity. Weight is LinkElecScaleXS
                                // times the reading, truncated to 3 decimals: factor 1 and reading
                                // 0.4567 give 456.7, which truncates to 456 and becomes 0.456.
                                if (this.ucSalesRowList1.CurrentUCSales.salesItem.FlagType == MeasureFlagType.WeighedType && !this.ucSalesRowList1.CurrentUCSales.salesItem.ElecBar)//不是称量商品不应该进入
                                {
                                    var tempSalesItem = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(this.ucSalesRowList1.CurrentUCSales.salesItem);
                                    var tempWg = decimal.Round((Math.Truncate((SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS) * dj * 1000)) * 0.001m, 3).ToString();
                                    tempSalesItem.SalesQty = DataParse.GetDecimal(tempWg, 3);
                                    d = tempSalesItem.ShopSalesAmt;
                                }
                            }
                            // In fresh-retail mode, an open detail (when present) gets the weight
                            // written straight into its SalesQty with no clone, and its amount
                            // replaces the preview. The weighing control then receives the
                            // reading, amount, customer and flags.
                            if (SysConfig.GetInstance().SysINIData.IsRetailFresh)
                            {
                                if (this.OpenWin && this.CurObjDetial != null)
                                {
                                    this.CurObjDetial.SalesQty = decimal.Round((Math.Truncate((SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS) * dj * 1000)) * 0.001m, 3);
                                    d = this.CurObjDetial.ShopSalesAmt;
                                }
                                this.uCTakeWeight.SetDatasource(obj, d, SelectedCustomer, isStabled, isAccumulationType);
                            }
                            // With IsRestartElecAccum on, a reading from 0 to 0.002 inclusive sets
                            // CheckFlag on every cart line. An unparseable reading, parsed as 0,
                            // also counts.
                            if (SysConfig.GetInstance().SysINIData.IsRestartElecAccum && dj >= 0 && dj <= 0.002m)
                            {
                                ucSalesRowList1.SalesItemList.ForEach(p => p.CheckFlag = true);
                            }
                        }));

                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Handler for CommonFormSet.RefreshParamSet; it acts on each entry by key. ParamSet
        /// reapplies the base parameters and, in practice mode, shows an anchored warning on
        /// lblDisc. DataSwap runs DataSwaps, other keys are ignored, and a null dictionary does
        /// nothing.
        /// </summary>
        private void ComRefreshParamSet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            if (keyValues != null)
            {
                foreach (var item in keyValues)
                {
                    switch (item.Key)
                    {
                        case Authorize.ParamSet://如果是基础参数设置
                            ParamSet(item.Value);
                            if (this.POSPractice)
                            {
                                FrmAnchorTips.ShowTips(this.lblDisc, "当前是收银练习模式\n请注意!!!", AnchorTipsLocation.TOP, Color.FromArgb(237, 122, 37), null, null, 10, 5000, true, StringAlignment.Center, StringAlignment.Center);
                            }
                            break;
                        case Authorize.DataSwap:
                            DataSwaps();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handler for CommonSales.RefreshSalesBySpecial. Each line gets a LineNo one past the cart
        /// count at the moment it is added, and then it is added. Promotions are then recalculated
        /// for the event's customer as a payment operation. A null or empty list does nothing.
        /// </summary>
        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            var lsSale = e.SalesDetails;
            if (lsSale != null && lsSale.Count > 0)
            {
                lsSale.ForEach(p =>
                {
                    p.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                    AddUCSalesRow(p);
                });
                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.Payment, true);
            }
        }

        /// <summary>
        /// 计算 促销并刷新购物车
        /// </summary>
        private void RefreshSalesByProm(DrasaRia.CustManage.Entity.CustMaster custMaster, bool calcAgaina, BtnOperateType operateType, bool isRefreshGuestShow)
        {
            // The passed customer replaces the current one before promotions are recalculated and
            // the screen is refreshed.
            SelectedCustomer = custMaster;

            RefreshShopSalesByProm(calcAgaina);

            RefreshShopUI(operateType, isRefreshGuestShow);

            // Amount passed to ZFBPYPItem: the absolute cart total minus the full-markdown amounts
            // of lines that have FixedFullOrgPrice and are not TimesDKGoods. Example: a total of
            // -80 on a return with such markdowns of 10 and 5 gives 80 - 15 = 65.
            var OnlyPreferentialAmount = (Math.Abs(this.ucSalesRowList1.ShopTTLSalesAmt) - this.ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt));
            ZFBPYPItem(OnlyPreferentialAmount);
        }

        #region 界面刷新

        /// <summary>
        /// Handler for CommonSales.ClearPosSales; it clears the current sale through
        /// SalesCompleteByClear.
        /// </summary>
        private void ClearPosSales(object sender, EventArgs e)
        {
            SalesCompleteByClear();
        }

        #endregion
        #endregion

        /// <summary>
        /// Fade-in step: it reads the real opacity through the hiding property and, while that is
        /// below 1, adds 0.2 through base. Starting from 0 it takes about five ticks, roughly half
        /// a second at 100 ms, to reach 1, and then the timer stops itself.
        /// </summary>
        private void formTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity >= 1)
            {
                this.formTimer.Stop();
            }
            else
            {
                base.Opacity = base.Opacity + 0.2;

            }
        }
    }
}
