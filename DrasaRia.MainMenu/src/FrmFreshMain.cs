/*
 * Holds the controls, state fields and startup code of FrmFreshMain, whose button handlers live in
 * other parts of the same partial class. The constructor builds the form hidden at zero opacity,
 * wires the shared CommonSales and CommonFormSet events, creates its timers and, when IsOpenIntel
 * is "1", starts the AI scale helper picked by AiBrandType. FrmFsMainLoad then starts the form
 * timer and sets the theme, the print and shop-order icons and the logo. FrmFsMainShown runs after
 * Load and starts payment setup and the suspended-order count on background threads before it
 * builds the menus, item lists and pay buttons. DoPrintWeight turns a weighed sales line into a
 * label, and isNumberic supports the live keyword search.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using DrasaRia.API;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.AiManage;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System.Net.Http;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManageUI;
using DrasaRia.TBLog;
using DrasaRia.API.SFAi;
using DrasaRia.CustManageUI;
using DrasaRia.CustManage.Entity;
using System.Collections.Concurrent;
using CommonHelper;
using OpenCvSharp;
using DrasaRia.ResultModel;
using System.Data;
using DrasaRia.TLog;
using System.Timers;
using DrasaRia.CustManage.BLL;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.Pay;
using static DrasaRia.AiManage.AiEntity;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        #region 窗体控件

        /// <summary>
        /// Designer container for the form's components; the fields that follow are the form's
        /// controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableBackground;
        public Panel panelHeader;
        private PictureBox picClose;
        private PictureBox picMin;
        private PictureBox PicNotificCenter;
        private PictureBox PicMsPifu;
        private Label lblStore;
        private UCButton BtnPay;
        private Panel PanelRight;
        private TableLayoutPanel tableBody;
        private TableLayoutPanel TableFirstCategory;
        private TableLayoutPanel TableRightBody;
        private TableLayoutPanel TableSecondCategory;
        private PictureBox btnKeyBoard;
        private PictureBox picSKUbg;
        /// <summary>
        /// Main keyword box. Handlers put focus back here after each dialog, so typed or scanned
        /// input goes into the search.
        /// </summary>
        public TextBoxWatermark.WatermarkTextBox txtKeyWord;
        private Panel panel1;
        private UControlBase UCNava;
        private UCImgButton btnItemLeft;
        private UCImgButton btnItemRight;
        private UCButton btnSearchKey;
        private Panel panel2;
        private TButton BtnUp;
        private TButton BtnDown;
        private UCButton BtnChange;
        private UCButton BtnDel;
        /// <summary>
        /// SetPicPrint sets this icon's background to show whether receipt printing is on.
        /// </summary>
        private PictureBox PicPrint;
        private Label lblDisc;
        private PictureBox PicNetWrok;
        private UCButton BtnAddItem;
        private UCButton BtnNoCode;
        private UCButton BtnOrderBy;
        private UCButton BtnChangePrice;
        private TableLayoutPanel TableNormalBtn;
        /// <summary>
        /// Its TipsText shows the number of suspended-order files, set by SuspendQty.
        /// </summary>
        private UCButton BtnSuspend;
        private PictureBox PicDataSwap;
        private UCImgButton BtnCloud;
        private UCTakeWeightQty UcTakeWeight;
        private TableLayoutPanel tableBottom;
        private TButton BtnOther;
        /// <summary>
        /// Cart control. A non-null SalesItemList with at least one item is the check that blocks
        /// handover, exit and the switch between sale and return mode.
        /// </summary>
        public UCFreshSalesRowList UcFreshSalesRowList;
        private TButton BtnBackLocal;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Panel panel4;
        private Label lblTime;
        private Label lblDay;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox pictureBox1;
        private TButton BtnHand;
        private TableLayoutPanel tlpBodyParent;
        private Panel panel5;
        private Panel palKeyboard;
        private UcNumKeyOther ucNumKeyOther1;
        private UCButton BtnShopOrder;
        private Button BtnYdPay;
        private TableLayoutPanel TablePay;
        private UCImgButton BtnSecondCateLeft;
        private UCImgButton BtnSecondCateRight;
        private UCImgButton BtnFirstCateLeft;
        private UCImgButton BtnFirstCateRight;
        private Panel panel6;
        private Button btnNextpage;
        private Panel panel7;
        private Button btnPreviouspage;
        private FlowLayoutPanel flowLayoutPanel2;
        private TButton BtnModifyPricel;
        private TableLayoutPanel TableNormalBtnEx;
        private UCButton BtnReturn;
        private UCButton BtnDisCount;
        private UCButton BtnFree;
        private UCButton BtnClear;
        private PictureBox BtnLock;
        private TableLayoutPanel UCNav;
        private UCButton BtnLeft;
        private UCButton BtnRight;
        private Label label1;
        private Label label2;
        private TButton picJoinShopPrint;
        private UCOtherkeyboard ucOtherkeyboard1;
        private PictureBox picOpenMoney;
        private TButton picOpenBox;
        private TButton btnOpenReprintSalesdoc;
        private System.Windows.Forms.Timer timer1;
        private TButton btnCoupon;
        private TButton btnRecognize;
        private Label lblPage;
        private UCButton BtnAddQty;
        private UCButton BtnReduceQty;
        private TButton btnAiTesting;
        private Button BtnCustPay;
        private UCMsCustomer UcCustomer;
        private UCButton BtnBusinessOrder;
        private FlowLayoutPanel flowLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private UCButton BtnOrderPay;
        private UCButton BtnAddWeight;

        #endregion

        /// <summary>
        /// 用于计时
        /// </summary>
        private System.Windows.Forms.Timer formTimer;

        /// <summary>
        /// 当前分类一级菜单的TTL页码
        /// </summary>
        private int nCatTTLPage = 0;

        /// <summary>
        /// 当前分类二级菜单的TTL页码
        /// </summary>
        private int nCatSecondTTLPage = 0;

        /// <summary>
        /// 当前商品列表的TTL页码
        /// </summary>
        private int nRightTTLPage = 0;

        /// <summary>
        /// 当前选中的商品分类编码
        /// </summary>
        private string selectCateCode { get; set; }

        /// <summary>
        /// 分类列表
        /// </summary>
        List<CategoryMaster> CatItemList { get; set; }

        /// <summary>
        /// 二级分类列表
        /// </summary>
        List<CategoryMaster> CatSecondList { get; set; }

        TablePanelEx TableFirstTopMenu { get; set; }

        TablePanelEx TableFirstTopMenuTwo { get; set; }

        TablePanelEx TableSecondTopMenu { get; set; }

        /// <summary>
        /// 当前选中的一级分类
        /// </summary>
        UCHorizontalItem FristSelectCateItem { get; set; }

        /// <summary>
        /// 当前选中的二级分类
        /// </summary>
        UCHorizontalItem SecondSelectCateItem { get; set; }

        /// <summary>
        /// 商品列表
        /// </summary>
        List<ItemMaster> RightItemList { get; set; }

        /// <summary>
        /// 当前选中的会员
        /// </summary>
        public CustMaster SelectedCustomer;

        /// <summary>
        /// 第一个商品布局
        /// </summary>
        TablePanelEx TableItemPanel { get; set; } = new TablePanelEx();

        /// <summary>
        /// 商品布局一键布局
        /// </summary>
        TablePanelEx TableItemPanelKeyboard { get; set; } = new TablePanelEx();
        /// <summary>
        /// 商品布局Ai识别消息提示
        /// </summary>
        TablePanelEx TableItemPanelAiMsg { get; set; } = new TablePanelEx();

        IUcItem<ItemMaster, SelectUcItemEventArgs> SelectUcItem { get; set; }

        /// <summary>
        /// 销售明细列表选中行
        /// </summary>
        UCFreshSalesRow CurrentSalesRow { get; set; }

        /// <summary>
        /// 取消时，前找零金额
        /// </summary>
        decimal ChangeAmt { get; set; }

        string SalesNo { get; set; }

        decimal ReturnSalesAmt { get; set; }

        TransferParam TranParam { get; set; }

        /// <summary>
        /// Background colours for item tiles. The selected colour is a light green, RGB 178, 215,
        /// 166.
        /// </summary>
        Color ItemUnSelectedColor = Color.White;
        Color ItemSelectedColor = Color.FromArgb(178, 215, 166);

        /// <summary>
        /// Created only in the constructor, and only when a store code and an API userId both
        /// exist. Otherwise it stays null.
        /// </summary>
        System.Windows.Forms.Timer AutoSalesRemindTimer;

        /// <summary>
        /// 老的搁置单,如果被修改后保存,保存的时候删掉之前搁置的单
        /// </summary>
        string OldSupendTableNo { get; set; }

        /// <summary>
        /// 商品单行高度
        /// </summary>
        readonly int nSalesItemHight = SysConfig.GetInstance().SysINIData.ShoppingHeight;

        /// <summary>
        /// 用于调整价格时禁止关闭小键盘的主菜单
        /// </summary>
        private bool YdpShortcut { get; set; }

        /// <summary>
        /// Its Elapsed event is handled by TimerShopOrderElapsed, attached in the constructor.
        /// </summary>
        System.Timers.Timer TimerShopOrder = new System.Timers.Timer();

        /// <summary>
        /// 网店订单刷新间隔(毫秒)
        /// </summary>
        private int ShopOrderInterval { get; set; } = 60000;

        /// <summary>
        /// 系统时间显示计时器
        /// </summary>
        private System.Timers.Timer SysTimer = new System.Timers.Timer();

        /// <summary>
        /// 系统时间刷新间隔(毫秒)
        /// </summary>
        private int SysTimeInterval { get; set; } = 60000;

        private string freeRemark { get; set; } = "";

        /// <summary>
        /// 处理完称重事件后(用于处理快捷键R)
        /// </summary>
        private bool ProcessTakeWeight = false;

        /// <summary>
        /// 判断当前是否是修改价格
        /// </summary>
        private bool IsModifyPrice { get; set; }

        Color colorStr = Color.Transparent;

        /// <summary>
        /// Page sizes and current pages for first-level categories, second-level categories and the
        /// item grid. Indexes start at 1. A page holds 7 categories or 39 items.
        /// </summary>
        int nCatPageSize = 7;
        int nCatPageIndex = 1;
        int nCatSecondPageSize = 7;
        int nCatSecondPageIndex = 1;
        int nRightPageSize = 39;
        int nRightPageIndex = 1;

        /// <summary>
        /// Set in the constructor only when the store system code is present, and given a
        /// back-reference to this form. Without a store code it stays null.
        /// </summary>
        public CommonFile.CommonDataDown comDataDown { get; set; }

        /// <summary>
        /// 窗体透明度
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public new double Opacity
        {
            // Reads return the base form's opacity unchanged.
            get { return base.Opacity; }
            // The assigned value is ignored and every set writes 0 to the base opacity. Only code
            // that writes base.Opacity directly can make the form visible.
            set { base.Opacity = 0d; }
        }

        /// <summary>
        /// 是否组合品 组合品缺货时的打印时标志 1缺货 0全到货
        /// </summary>
        private bool isGroup { get; set; }

        /// <summary>
        /// 判断是否开始支付(用于单次按钮支付功能)
        /// </summary>
        private bool PayIsBegin { get; set; }

        /// <summary>
        /// Ctrl+D代销数据下载
        /// </summary>
        private FrmOtherFunNew frmOther { get; set; }

        /// <summary>
        /// 判断搁置单库存数量是否足够
        /// </summary>
        private bool SuspendStockQtyNotEnough { get; set; }

        /// <summary>
        /// ID表示键盘输入
        /// </summary>
        private bool IsKbdInput { get; set; }

        /// <summary>
        /// 注册->AIAdd事件
        /// </summary>
        private bool IsCAiAddSubscribed { get; set; } = false;//com

        /// <summary>
        /// 注册->python事件
        /// </summary>
        private bool IsPythonAiAddSubscribed { get; set; } = false;//Py

        /// <summary>
        /// 销售数量
        /// </summary>
        private decimal SalesItemCount { get; set; } = 0;

        /// <summary>
        /// AI品牌类型
        /// </summary>
        private string AiType
        {
            // Read from the shared INI data on every access, so a changed brand setting is seen at
            // once.
            get
            {
                return SysConfig.GetInstance().SysINIData.AiBrandType;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, since every later step touches designer controls.
        /// Opacity starts at 0, so the form stays invisible while it is built.
        /// </summary>
        public FrmFreshMain()
        {
            InitializeComponent();
            LoadAiPromEvent();
            // Sets double buffering, full painting in WM_PAINT and redraw on resize to cut
            // background flicker. UpdateStyles applies the new flags.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//背景防抖动
            this.UpdateStyles();
            base.Opacity = 0;
            // Turns off the WinForms cross-thread access check for the whole process, not just for
            // this form.
            Control.CheckForIllegalCrossThreadCalls = false;

            UcFreshSalesRowList.VerticalScroll.Visible = false;
            // Ticks every 100 ms into FormTimerTick, but only after FrmFsMainLoad calls Start.
            formTimer = new System.Windows.Forms.Timer();
            formTimer.Interval = 100; //定时
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (comDataDown == null)
                {
                    comDataDown = new CommonFile.CommonDataDown();
                    comDataDown.frmFreshMain = this;
                }
            }
            // The subscriptions to static CommonSales and CommonFormSet events route refreshes,
            // clears, theme changes and retail/wholesale switches raised elsewhere to this form's
            // handlers.
            formTimer.Tick += FormTimerTick;
            btnKeyBoard.Click += KeyBoardClick;
            UcCustomer.CustClick += CustomerClick;
            CommonSales.RefreshFront += RefreshFrontBySet;
            CommonSales.CancelAndReuse += CancelAndReuse;

            TimerShopOrder.Elapsed += TimerShopOrderElapsed;
            CommonSales.ClearPosSales += ClearPosSalesByClear;
            CommonSales.ChangeTheme += ChangeThemeByColor;
            CommonFormSet.RefreshParamSet += RefreshParamBySet;
            CommonSales.RefreshSalesBySpecial += RefreshSalesBySpecial;
            UcFreshSalesRowList.SelectedRowItem += SelectedRowItem;
            CommonSales.RefreshSalesByPromEvent += RefreshSalesByProm;
            CommonFormSet.ChangeRetailWholesale += ChangeRetailWholesale;

            this.Resize += FrmFreshMainResize;
            // ----初始化成员变量
            #region 自动提醒监控退货或者收银员禁止登录达到AI相似度上限
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (!string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId))
                {
                    // A WinForms timer, so SalesRemindTimerTick runs on the UI thread every 5
                    // seconds.
                    AutoSalesRemindTimer = new System.Windows.Forms.Timer();
                    AutoSalesRemindTimer.Enabled = true;            //是否启用Timer.Tick事件  
                    AutoSalesRemindTimer.Tick += new EventHandler(SalesRemindTimerTick);
                    AutoSalesRemindTimer.Interval = 5000;	    //触发Timer.Tick事件的时间
                }
            }
            #endregion

            // Elapsed calls SysTimerShow every SysTimeInterval, which is 60000 ms by default.
            SysTimer.Elapsed += SysTimerShow;
            SysTimer.Interval = SysTimeInterval;
            // AI setup depends on AiBrandType. "4" starts its SDK, "7" loads a plugin-based helper
            // behind a waiting dialog, and any other value reads AI start parameters and installs
            // AiWorkingRecognize as the callback.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                btnAiTesting.Visible = true;
                btnRecognize.Visible = true;
                if (AiType.Equals("4"))
                {
                    // The SDK starts only when IsYtSDK finds its files and IsLoginNoStartYY is not
                    // "1". In each other case only an AI log entry is written.
                    if (Utils.IsYtSDK())
                    {
                        if (SysConfig.GetInstance().SysINIData.IsLoginNoStartYY != "1")
                        {
                            YoTooAi.GetInstance().SdkRun();
                        }
                        else
                        {
                            Log.SaveLogByAi("由由AI检测界面开启了'登录不启动'!");
                        }
                    }
                    else
                    {
                        Log.SaveLogByAi("D盘缺少SDK文件,请联系管理员!");
                    }
                }
                else if (AiType.Equals("7"))
                {
                    // The helper is shared through SysConfig, so it is built once per process
                    // unless a previous initialisation failed.
                    if (SysConfig.GetInstance().m_AIHelper == null)
                    {
                        // The lambda runs while FrmWaiting shows its wait text. If the form's
                        // Message is not empty afterwards, it is shown to the user.
                        FrmWaiting objWaiting = new FrmWaiting((objAI, args) =>
                        {
                            string deviceActiveKey = "YOUR_DEVICE_ACTIVE_KEY";
                            string sFPluginFilePath = Application.StartupPath + "\\bin\\SFScalePlugin.exe";
                            SysConfig.GetInstance().m_AIHelper = new SFAIHttpHelper(deviceActiveKey, sFPluginFilePath);
                            SysConfig.GetInstance().m_AIHelper.UpdateReceivedDataTextEvent += new SFAIHelper.UpdateReceivedDataDelegate(UpdateReceivedText);
                            // A failed initAI leaves m_AIHelper null, so the next construction of
                            // this form tries again.
                            if (!SysConfig.GetInstance().m_AIHelper.initAI())
                            {
                                SysConfig.GetInstance().m_AIHelper = null;
                            }
                        }, 300, "正在加载食方算法模型，请稍后...", false, true)
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        // Shown modal with this form as owner, even though this form is still at
                        // zero opacity.
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        // The waiting form's timer is disposed and cleared before the form itself.
                        // A full collection and finalizer pass then follows.
                        objWaiting._Timer.Dispose();
                        objWaiting._Timer = null;
                        objWaiting.Dispose();
                        objWaiting = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
                else
                {
                    GetAiStartParam();
                    // objAiWorking is set only on this path. Brands "4" and "7" leave it unset.
                    objAiWorking = AiWorkingRecognize; //回调函数
                }
            }
            else
            {
                // With AI off, both AI buttons are hidden.
                btnRecognize.Visible = false;
                btnAiTesting.Visible = false;
            }

            //操作人脸(开启状态时进行键值操作，需要其他操作时就需要将键值关闭)
            string IsOpenFace = SysConfig.GetInstance().SysINIData.ISOpenFace;


            // Face payment starts only for the value "1", compared ignoring case. A null value
            // skips it.
            if (IsOpenFace != null && string.Compare(IsOpenFace, "1", true) == 0)
            {
                DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.InitWXPayFace();
            }
        }

        private int aiItemRegz = 1;

        private string recognizeStr = String.Empty;
        private string topStr = string.Empty;

        /// <summary>
        /// AI图片路径
        /// </summary>
        private string aiImgPath = String.Empty;

        /// <summary>
        /// 图片底片路径
        /// </summary>
        private String aiImgBackPath = String.Empty;

        /// <summary>
        /// AI图片识别路径
        /// </summary>
        private string aiImgUploadPath = String.Empty;

        /// <summary>
        /// AI识别图像url
        /// </summary>
        private string aiRecognizeUrl = String.Empty;

        /// <summary>
        /// AI添加图像url
        /// </summary>
        private string aiAddUrl = String.Empty;

        /// <summary>
        /// AI确认图像URL | 天生准
        /// </summary>
        private string aiConfirmUrl = String.Empty;

        /// <summary>
        /// AI传入的重量
        /// </summary>
        private string aiWeight = String.Empty;

        /// <summary>
        /// AI相似度
        /// </summary>
        private decimal aiSimilarity = 0.6m;

        /// <summary>
        /// 最多查询次数
        /// </summary>
        public int aiRequestTime = 3;

        /// <summary>
        /// AI识别码
        /// </summary>
        private string aiImgItemCode = String.Empty;

        /// <summary>
        /// 上一次搜索的关键字
        /// </summary>
        private string preSearchKeyword = string.Empty;

        /// <summary>
        /// 订单号
        /// </summary>
        private string orderId = string.Empty;

        /// <summary>
        /// AI识别基础项是否开启0 关 1开
        /// </summary>
        public int aiVideoSelect = 1;

        //天生准完成出货循环次数
        private int aiRecognizeCount = 0;
        //天生准完成出货兼容次数
        private int aiCompatibleLastTimes = 0;

        /// <summary>
        /// AI图片文件名
        /// </summary>
        private string aiFileName { get; set; }
        // 商品名称
        private string regzOneItemCode { get; set; }
        // 存储一级品类下的商品列表
        private List<string> lstRegzOneItem { get; set; }
        // 由AI传来的结果负责筛选出商品列表
        private List<BLSAiDetail> lstRegzOneItemDetail { get; set; }
        // 特微
        private List<List<string>> lstAiSim = new List<List<string>>();

        private FeatureMaster feature { get; set; }

        /// <summary>
        /// 识别的结果，用于入库的
        /// </summary>
        private List<string> lstRegzResultCheck { get; set; }

        /// <summary>
        /// 识别的品类
        /// </summary>
        private string regzResultItemCode { get; set; }

        private byte[] imgBytes;
        private Bitmap newImg, oldImg;
        /// <summary>
        /// 比较次数超限时X坐标
        /// </summary>
        private int aiOneX = 537;
        /// <summary>
        /// 比较次数超限时Y坐标
        /// </summary>
        private int aiOneY = 350;
        /// <summary>
        /// 订单号不存在X坐标
        /// </summary>
        private int aiTwoX = 537;
        /// <summary>
        /// 订单号不存在Y坐标
        /// </summary>
        private int aiTwoY = 350;
        /// <summary>
        /// 图片特征中存在两条以上相同编码X坐标
        /// </summary>
        private int aiThreeX = 537;
        /// <summary>
        /// 图片特征中存在两条以上相同编码Y坐标
        /// </summary>
        private int aiThreeY = 350;
        /// <summary>
        /// 动态重量AI识别失败X坐标
        /// </summary>
        private int aiFourX = 537;
        /// <summary>
        /// 动态重量AI识别失败Y坐标
        /// </summary>
        private int aiFourY = 350;
        /// <summary>
        /// 动态称重图片是否需要稳定
        /// </summary>
        private bool aiStableflag = false;
        /// <summary>
        /// 动态称重没有识别到商品时，直接显示商品列表
        /// </summary>
        private bool aiNoItemShow = false;

        /// <summary>
        /// 回调函数(天生准中的AI事件)
        /// </summary>
        private AiWorking objAiWorking { get; set; }

        #region 辅助接口

        /// <summary>
        /// winmm's mciSendString, which sends a text command to the Windows media control
        /// interface.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(
        string m_strCmd,
        string m_strReceive,
        int m_v1,
        int m_v2);

        /// <summary>
        /// kernel32 call that sets a process's minimum and maximum working-set size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(System.IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 由由商秤接口
        /// </summary>
        /// <param name="nums"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        [DllImport("AIScaleEdge32.dll", EntryPoint = "getSmartTopN", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getSmartTopN_C32(double[] nums, int len);

        // 声明C++函数
        [DllImport("your_dll_name", EntryPoint = "YourNativeMethod")]
        public static extern IntPtr YourNativeMethod(byte[] managedArray);

        // 声明释放资源函数
        [DllImport("your_dll_name", EntryPoint = "ReleaseResource")]
        public static extern void ReleaseResource(IntPtr resource);


        #endregion

        private PictureBox pictureBoxSF;

        private bool PrintStatusIsOk = false;

        /// <summary>
        /// 防止误触
        /// </summary>
        public bool isKey = false;
        /// <summary>
        /// TxtKeyWordKeyUp recomputes isKey from the text only while count is zero or below. The
        /// ts1 and ts2 fields below hold the times it records at text lengths 1 and 2.
        /// </summary>
        public int count = 0;
        /// <summary>
        /// 虚假WAIT开始时间
        /// </summary>
        TimeSpan ts1;
        /// <summary>
        /// 虚假WAIT结束时间
        /// </summary>
        TimeSpan ts2;
        /// <summary>
        /// 天生准触发识别重量
        /// </summary>
        private int globalWeight;
        /// <summary>
        /// 天生准当前重量
        /// </summary>
        private int previonsweight;
        /// <summary>
        ///天生准触发AI识别
        /// </summary>
        private bool hasRecognition;
        private long identifyID;
        /// <summary>
        /// 天生准图片NTP更新
        /// </summary>
        private int triggerCount;

        private bool isDel;

        private bool voiceStatus = false;

        private int nInit = 0;

        /// <summary>
        /// 打印预包装商品称重标签
        /// </summary>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            // Any exception inside is swallowed, so a failed label never interrupts the sale. A
            // null item or sales line returns before anything is logged.
            try
            {
                if (itemMaster == null || objDetail == null)
                {
                    return;
                }
                Log.SaveLogByBusiness("打印预包装商品:" + itemMaster.ItemName);
                ItemMaster printItem = itemMaster;
                //称重小数位数
                int linkPlace = SysConfig.LinkElecZLPlace;
                // Maps the scale divisor to decimal places: 10 gives 1, 100 gives 2, 1000 gives 3,
                // 10000 gives 4 and 100000 gives 5. Any other value keeps 10 places. For example,
                // linkPlace 1000 rounds the weight to 3 digits.
                int nDigits = 10;
                if (linkPlace == 10)
                {
                    nDigits = 1;
                }
                else if (linkPlace == 100)
                {
                    nDigits = 2;
                }
                else if (linkPlace == 1000)
                {
                    nDigits = 3;
                }
                else if (linkPlace == 10000)
                {
                    nDigits = 4;
                }
                else if (linkPlace == 100000)
                {
                    nDigits = 5;
                }

                // SalesQty holds the weight on this path. A value of zero or less stops printing
                // with a message.
                decimal weight = DataParse.GetDecimal(DataParse.ToDBC(objDetail.SalesQty.ToString()), nDigits);
                if (weight <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                    return;
                }
                //扣除皮重
                if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                {
                    // With tare deduction on, grossWeight is subtracted, and a null grossWeight
                    // counts as 0. Example: 1.250 with a tare of 0.050 prints 1.200. A result of 0
                    // or less stops printing.
                    decimal? netWeight = weight - (printItem.grossWeight ?? 0m);
                    if (netWeight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    weight = DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), nDigits);
                }

                // Example: a price of 12.80 times a weight of 1.200 gives 15.36. That amount goes
                // through the label rounding rule from the base parameters and is then rounded to
                // 2 decimals.
                decimal amount = objDetail.SalesPrice * weight;
                string labelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                SRoundType roundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                decimal labelAmt = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(amount, labelRoundType, roundType), 2);
                // For the label, RetailPrice takes the sales line's unit price, OrgPrice1 carries
                // the weight and Price carries the rounded amount.
                printItem.RetailPrice = ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                printItem.OrgPrice1 = weight;
                printItem.Price = labelAmt;

                // With a .grf label template, the label goes through FrmCommonPrint, which is
                // created and disposed at once. The command-based printers below are skipped.
                if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                {
                    List<ItemMaster> lstPrintItem = new List<ItemMaster>();
                    lstPrintItem.Add(printItem);
                    using (new FrmCommonPrint(lstPrintItem, nDigits))
                    {
                    }
                    return;
                }

                // PrintZhiLing picks the print path. "1" and "2" use the two command-based
                // routines, and any other value uses doWeightPrint.
                if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                {
                    CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { printItem }, default(CommonPrintItem.OperationType), nDigits);
                }
                else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                {
                    CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { printItem }, default(CommonPrintItem.OperationType), nDigits);
                }
                else
                {
                    CommonPrintItem.doWeightPrint(new List<ItemMaster>() { printItem }, default(CommonPrintItem.OperationType), nDigits);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Load runs before Shown. Icon states set here come from the INI data.
        /// </summary>
        private void FrmFsMainLoad(object sender, EventArgs e)
        {
            // Starts the 100 ms form timer created in the constructor.
            formTimer.Start();
            CommonSales.ChangeThemeStyle(null);
            // The notification center icon shows only when a store code exists.
            PicNotificCenter.Visible = !SysConfig.GetInstance().StoreSysCodeIsNull;
            SetCateGoryStyle();
            // Passing true shows the icon from AllowPrint without a prompt. The normalised
            // IsNeedPrint value is still written back to the INI.
            SetPicPrint(true);
            SetPicJoinShopPrint(true);
            SetShopOrder();
            LoadTakeWeightControl();

            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(PicDataSwap, "下载云端数据(Ctrl+D)");
            // Short-circuit evaluation keeps G_StoreInfo from being read when no store code is
            // set.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Pos)
            {
                PicDataSwap.Visible = false;
            }
            toolTip.SetToolTip(picOpenMoney, "开钱箱(END)");

            // A store logo file replaces the bundled default. If loading that file fails, the
            // designer image stays.
            string storeLogoImg = GetStoreLogoImg();
            if (!String.IsNullOrEmpty(storeLogoImg))
            {
                try
                {
                    pictureBox1.BackgroundImage = System.Drawing.Image.FromFile(storeLogoImg);
                }
                catch
                {
                }
            }
            else
            {
                string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Img/LogoImage/fshpxx_mainlogo.png");
                pictureBox1.BackgroundImage = System.Drawing.Image.FromFile(path);
            }
        }

        /// <summary>
        /// Shown runs after Load and builds the visible layout: menus, item lists, pay buttons,
        /// sales totals and the search watermark.
        /// </summary>
        private void FrmFsMainShown(object sender, EventArgs e)
        {
            //新线程初始化支付
            Thread initPayTh = new Thread(DownLoadPay);
            // Payment setup runs on a background thread, so it does not hold the window and does
            // not keep the process alive on exit.
            initPayTh.IsBackground = true;
            initPayTh.Start();

            // The cart column width is the absolute pixel value ShoppingCartWidth.
            tableBody.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth);
            // Calls SysTimerShow directly before enabling the timer, so the clock shows at once
            // instead of after the first 60-second interval.
            SysTimerShow(null, null);
            SysTimer.Enabled = true;
            //小键盘按键初始化
            ucNumKeyOther1.KeyBoard += new UcNumKeyOther.KeyBoardEventHandler(board_Click);
            ucNumKeyOther1.KeyBoardOk += new UcNumKeyOther.KeyBoardEventHandler(boardOk_Click);
            //默认设置为数字键盘显示状态
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            //移除图片模块,聚焦核心内容(通用搜素框隐藏)
            RemoveSearchMain();
            //默认数字键盘,输入切换
            ucOtherkeyboard1.SwitchInput();

            //屏蔽一部分功能在设置界面可开启和关闭
            SetPanelAIFresh();

            //开启按钮定位设置
            SetPartBtnLocation();

            //替换搜索框提示文字
            TextBoxTool.SetWatermark(txtKeyWord, "条码/拼音码/名称[F1]");

            //设置用户名称+店铺为视图
            string version = Utils.GetPOSVersion();
            // Keeps the first 2 characters and the 8 starting at index 6, joined by a dot. The
            // version text needs at least 14 characters or Substring throws.
            version = string.Format("{0}.{1}", version.Substring(0, 2), version.Substring(6, 8));

            // The header label joins store name, POS id, shortened version and cashier with
            // hyphens.
            lblStore.Text = string.Format("{0}-{1}-{2}-{3}"
                                        , Utils.GetStoreName(SysConfig.GetInstance().G_StoreInfo.StoreName)
                                        , SysConfig.POSId
                                        , version
                                        , string.Format("收银员：{0}", StaffName));


            lblStore.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);

            lblPage.Font = new Font("Impact", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);

            SetCloudUser();
            // The back-to-local button shows only for the Pos store version.
            BtnBackLocal.Visible = SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Pos;
            //商品布局
            ShowItemList();
            //商品布局 键盘
            ShowItemListKeyboard();
            //商品布局 Ai
            ShowItemListAiMsg();
            //ButtomMenu显示
            ShowTopMenuList();
            //切换菜单
            FirstCateClick();
            SysConfig.GetInstance().RefreshPromotion();
            SysConfig.GetInstance().RefreshStoreDicItem();
            //切换到支付按钮
            LoadBtnPay();

            LoadNormalBtn();
            ShowTTLSales();
            BtnModifyPricel.Visible = !SysConfig.GetInstance().StoreSysCodeIsNull;
            //挂单数量
            SuspendQty();

            #region 独有版本

            // Opens the camera only for AI types outside "2" to "9"; see OpenVideo.
            OpenVideo();
            txtKeyWord.Focus();

            // The no-code, order-pay and add-weight buttons follow config. Their texts use \r\n to
            // split into two lines.
            BtnNoCode.Visible = SysConfig.GetInstance().OpenDisplayNoCode;
            BtnOrderPay.Visible = SysConfig.GetInstance().SysINIData.IsDisOrderPay;
            this.BtnOrderPay.BtnText = "  折扣\r\n  速结";
            BtnAddWeight.Visible = SysConfig.GetInstance().SysINIData.IsAddWeight;
            this.BtnAddWeight.BtnText = "  称重\r\n  加购";

            #endregion
            // Counts how many times Shown has completed.
            nInit++;

            CommonCache.GetInstance().GetNewAddItemPermmgr();

        }

        /// <summary>
        /// 挂单按钮数量
        /// </summary>
        private void SuspendQty()
        {
            // Counting runs on a background thread so a large suspend folder does not hold the UI.
            // The badge is updated through Invoke on the UI thread.
            var AsyncTask = new Thread(() =>
            {
                try
                {
                    string suspendDir = Utils.GetSuspendDir();
                    // A missing folder leaves the badge as it was.
                    if (!Directory.Exists(suspendDir))//如果不存在
                    {
                        return;
                    }

                    var lstFile = new List<FileInfo>();
                    var files = Directory.GetFiles(suspendDir); // 获取目录下所有文件
                    foreach (var file in files)
                    {
                        // Only files ending in .bat count, matched ignoring case.
                        if (file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                        {
                            lstFile.Add(new FileInfo(file));
                        }
                    }

                    this.Invoke(new Action(() =>
                    {
                        this.BtnSuspend.TipsText = lstFile.Count.ToString();

                    }));
                }
                catch
                {
                }
            });
            AsyncTask.IsBackground = true;
            AsyncTask.Start();
        }

        /// <summary>
        /// 由由AI开启
        /// </summary>
        private void OpenVideo()
        {
            #region 独有版本
            try
            {
                // Runs only when IsOpenIntel is "1" and AiType is non-empty and none of "2" to
                // "9".
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && !string.IsNullOrEmpty(AiType) && AiType != "2" && AiType != "3" && AiType != "4"
                    && AiType != "5" && AiType != "6" && AiType != "7" && AiType != "8" && AiType != "9")
                {
                    // The camera opens only when a capture object exists but has no open capture,
                    // so repeated calls do not reopen it. The feature list is loaded right after.
                    if (SysConfig.GetInstance().capVideo != null && SysConfig.GetInstance().capVideo.capture == null)
                    {
                        SysConfig.GetInstance().capVideo.OpenCv();
                        SysConfig.GetInstance().lstFeature = CommonAI.GetAiSqlite();
                    }
                }
            }
            catch (Exception ex)
            {
                // Camera errors are logged and not shown to the user.
                Log.SaveLogByError("python/C++打开摄像头失败:" + ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// 是否数字(long 范围内的整数)
        /// </summary>
        protected bool isNumberic(object obj)
        {
            // Uses long.TryParse with the default integer rules. "0123" and "-5" pass, while
            // "12.5" fails on the decimal point and a 20-digit code fails on overflow.
            // TxtKeyWordKeyUp uses the result to treat numeric text as a possible barcode scan.
            long parsedValue;
            return obj != null && long.TryParse(obj.ToString(), out parsedValue);
        }
    }
}
