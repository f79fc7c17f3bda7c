/*
 * Runs the main front screen of a weighing scale as a Windows Forms form that shows weight, tare,
 * unit price and amount next to pageable category and item button panels. The constructor does the
 * setup in a fixed order: it builds the controls, subscribes to shared price and settings events,
 * applies a colour theme read from configuration and loads the cached item data into the menus. It
 * then wires the on-screen search keyboard's events, creates a fade-in timer and a one-minute
 * system timer, and, when intelligent recognition is switched on, starts the recognition back end
 * chosen by the configured type. State shared with the rest of the program lives in the SysConfig
 * singleton: the cached barcode item list, the recognition helper, the video capture object and
 * the feature list. A keyboard search queues the actual search onto the UI thread, so results are
 * drawn after the click handler has returned.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using DrasaRia.SysManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ResultModel;

using DrasaRia.API;

using DrasaRia.StockManageUI;
using DrasaRia.StockManage.Entity;


namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 前台（芯片称）
    /// </summary>
    public partial class FrmBarcodeMain : BaseForm
    {
        /// <summary>
        /// 分类按钮数量
        /// </summary>
        private int nCatTTLPage = 0;
        /// <summary>
        /// 商品按钮数量
        /// </summary>
        private int nRightTTLPage = 0;
        /// <summary>
        /// 智能键盘载入
        /// </summary>
        private UCBarcodekeyboard ucBarcodekeyboard1 = new UCBarcodekeyboard();
        /// <summary>
        /// 享JS特殊处理（判断打印类型）
        /// </summary>
        public bool ProcessTakeWeight = false;
        TableLayoutPanel tableItemPanelKeyboard { get; set; } = new TableLayoutPanel();
        private DrasaRia.TControl.TablePanelEx TableItemPanelAiMsg { get; set; } = new DrasaRia.TControl.TablePanelEx();
        /// <summary>
        /// 智能键盘
        /// </summary>
        private TableLayoutPanel tlpSearchKeyboard;
        /// <summary>
        /// Filled once in the constructor from BaseForm.GetShoppeid, using this form's ShoppeId.
        /// </summary>
        private string strShoppId = string.Empty;

        #region 分类信息

        /// <summary>
        /// 分类信息
        /// </summary>
        private List<CategoryMaster> LstCategory { get; set; }

        /// <summary>
        ///selected category code
        /// </summary>
        private string selectCateCode = string.Empty;

        /// <summary>
        /// menu table(type is left category)
        /// </summary>
        private TableLayoutPanel tableFirstCateMenu { get; set; }

        /// <summary>
        /// 第一级分类按钮每页按钮数
        /// </summary>
        private int nCatPageSize = 7;

        /// <summary>
        /// 第一级分类按钮当前页数
        /// </summary>
        private int nCatPageIndex = 1;

        /// <summary>
        /// Holds only the text set for it elsewhere; it starts as null because it has no
        /// initializer.
        /// </summary>
        private string strShowItemCateList { get; set; }

        #endregion 分类信息

        #region 商品信息

        /// <summary>
        /// item list
        /// </summary>
        private TableLayoutPanel tableItemPanel { get; set; }

        /// <summary>
        /// 商品按钮每页按钮数
        /// </summary>
        private int nRightPageSize = 30;

        /// <summary>
        /// 商品按钮当前页数
        /// </summary>
        private int nRightPageIndex = 1;

        /// <summary>
        /// right item list
        /// </summary>
        private List<ItemMaster> RightItemList { get; set; }

        public DrasaRia.ItemManage.Entity.ItemMaster _masterObj { get; set; }

        /// <summary>
        /// 芯片称当前称重中的商品信息
        /// </summary>
        public DrasaRia.ItemManage.Entity.ItemMaster fz_masterObj { get; set; }

        /// <summary>
        /// 系统时器
        /// </summary>
        System.Timers.Timer SysTimer = new System.Timers.Timer();

        private string strAmtFormatTMCC = "";

        #endregion 商品信息

        #region 系统定时器

        /// <summary>
        /// Sixty seconds in milliseconds; the constructor copies it into SysTimer.Interval, so
        /// changing it here changes how often SysTimerShow runs.
        /// </summary>
        private int SysTimeInterval = 60000;

        #endregion 系统定时器

        #region 判断条件

        /// <summary>
        /// 判断是否快捷键查询
        /// </summary>
        private bool IsQuickSearch;
        /// <summary>
        /// 页码查询
        /// </summary>
        private bool IsPluSearch;
        /// <summary>
        /// 判断是否修改商品单价
        /// </summary>
        private bool IsUpdatePrice;
        /// <summary>
        /// 判断是否修改商品零售单价
        /// </summary>
        private bool IsLsUpdatePrice;

        /// <summary>
        /// 定义AI识别次数
        /// </summary>
        private int aiRecognizeCount;

        /// <summary>
        /// 定义AI一致次数
        /// </summary>
        public int aiCompatibleTimes;

        /// <summary>
        /// 定义AI上次一致次数
        /// </summary>
        private int aiCompatibleLastTimes;

        #endregion 判断条件

        #region AI信息

        /// <summary>

        /// 定义AI图片路径
        /// </summary>

        private string topStr = string.Empty;

        private string aiImgPath = string.Empty;
        private string aiImgBackPath = string.Empty;
        private string aiImgUploadPath = string.Empty;
        private byte[] imgBytes;

        /// <summary>
        /// 定义AI商品查询接口地址
        /// </summary>
        private string aiRecognizeUrl = string.Empty;

        /// <summary>
        /// 定义AI商品新增接口地址
        /// </summary>
        private string aiAddUrl = string.Empty;

        /// <summary>
        /// 定义AI商品确认接口地址
        /// </summary>
        private string aiConfirmUrl = string.Empty;

        private System.Drawing.Bitmap newImg;

        private System.Drawing.Bitmap oldImg;

        /// <summary>
        ///  定义AI重量
        /// </summary>
        private string aiWeight = string.Empty;

        /// <summary>
        /// 定义AI识别 相似度识别参数
        /// </summary>
        private decimal aiSimilarity = 0.6M;

        /// <summary>
        /// 定义调用AI识别接口出现等待界面时间
        /// </summary>
        public int aiRequestTime = 3;

        private string aiImgItemCode = string.Empty;

        private string aiFilePath { get; set; }

        private string aiFileName { get; set; }

        private DrasaRia.TBLog.FeatureMaster feature { get; set; }

        /// <summary>
        /// Starts as null because it has no initializer, so code that reads it before assigning it
        /// must check for null.
        /// </summary>
        private List<string> lstRegzResultCheck { get; set; }

        private string regzResultItemCode { get; set; }

        private List<string> lstYWeightFirstRegzItem { get; set; }

        private bool IsCAiAddSubscribed { get; set; }

        private bool IsPythonAiAddSubscribed { get; set; }

        /// <summary>
        /// Read from the live configuration on every access rather than cached, so the
        /// constructor's repeated comparisons always see the current setting.
        /// </summary>
        private string AiType
        {
            get
            {
                return DrasaRia.SysConfig.GetInstance().SysINIData.AiBrandType;
            }
        }

        #region 【半自主模式锁定】坐标变量

        /// <summary>
        /// X坐标
        /// </summary>
        private int aiOneX = 0;

        /// <summary>
        /// Y坐标
        /// </summary>
        private int aiOneY = 0;

        /// <summary>
        /// These remaining corner coordinates start at 0 like aiOneX and aiOneY, and together the
        /// four pairs describe the locked region.
        /// </summary>
        private int aiTwoX = 0;
        private int aiTwoY = 0;
        private int aiThreeX = 0;
        private int aiThreeY = 0;
        private int aiFourX = 0;
        private int aiFourY = 0;
        public int aiVideoSelect = 0;
        /// <summary>
        /// Starts false because bool fields default to false.
        /// </summary>
        private bool aiStableflag;

        #endregion 【半自主模式锁定】坐标变量

        #endregion AI信息

        #region 自动重量字段

        /// <summary>
        /// Signature with no arguments and no result, so any parameterless void method can be
        /// stored in objAiWorking.
        /// </summary>
        private delegate void AiWorking();

        /// <summary>
        /// The constructor assigns this only in the general recognition branch, where it points to
        /// AiWorkingRecognize; for types "4" and "7", or when recognition is off, the constructor
        /// leaves it null.
        /// </summary>
        private AiWorking objAiWorking;

        private int globalWeight = 0;

        private int previonsweight = 0;

        /// <summary>
        /// A Windows Forms timer, so its Tick event runs on the UI thread and FormTimerTick can
        /// change Opacity directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer formTimer;

        private int triggerCount = 0;

        private bool hasRecognition = false;

        private long identifyID;

        public int weightNumber = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the hardware
        /// configuration object the singleton holds at construction time; if the singleton later
        /// replaces that object, this field still points to the old one.
        /// </summary>
        public DrasaRia.SysManage.Entity.HardwareSettingMaster Hardonfig = DrasaRia.SysConfig.GetInstance().G_hardwareConfig;

        private List<List<string>> lstAiSim;

        #endregion 自动重量字段

        #region 是否启动打印

        /// <summary>
        /// 定义人脸是否打印
        /// </summary>
        public bool IsOpenPrint = false;

        #endregion

        /// <summary>
        /// Created by the constructor only when the store system code is set and no instance exists
        /// yet, so it stays null on a scale without a store code.
        /// </summary>
        public DrasaRia.MainMenu.CommonFile.CommonDataDown comDataDown { get; set; }

        #region 控件

        /// <summary>
        /// Container for designer components; the constructor calls InitializeComponent before it
        /// touches any of the control fields declared below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel palTime;
        private System.Windows.Forms.Panel palLeftMenu;
        private System.Windows.Forms.Panel palItemPage;
        private System.Windows.Forms.Panel palItem;
        private System.Windows.Forms.Panel palCate;
        private System.Windows.Forms.Panel palPiZhong;
        private System.Windows.Forms.Panel palGuiLing;
        private System.Windows.Forms.Panel palPrice;
        private System.Windows.Forms.Panel palAmt;
        private System.Windows.Forms.Label lblTare;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.TableLayoutPanel tlpLeftMenu;
        private System.Windows.Forms.TableLayoutPanel tlpItemPage;
        private DrasaRia.TControl.TButton BtnParamSet;
        private System.Windows.Forms.TableLayoutPanel tlpCate;
        private DrasaRia.TControl.TButton BtnLeftCate;
        private DrasaRia.TControl.TButton BtnRightCate;
        private System.Windows.Forms.TableLayoutPanel tlpCateContent;
        private System.Windows.Forms.TableLayoutPanel tlpRightItem;
        private DrasaRia.TControl.TButton BtnExitSystem;
        private DrasaRia.TControl.UCImgButton BtnReset;
        private DrasaRia.TControl.UCImgButton BtnStableWeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblPriceUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPiWeight;
        private System.Windows.Forms.Panel palBoard;
        private DrasaRia.TControl.TButton btnLeftItem;
        private DrasaRia.TControl.TButton btnRightItem;
        private DrasaRia.TControl.TButton btnQuickSearch;
        private System.Windows.Forms.TableLayoutPanel TableRightBody;
        private System.Windows.Forms.TableLayoutPanel tlpBodyParent;
        private System.Windows.Forms.Panel palRight;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblLine4;
        private DrasaRia.TControl.TButton btnDataSwap;
        private DrasaRia.TControl.TButton btnAIConfirm;
        private System.Windows.Forms.Label lblLine5;
        private System.Windows.Forms.Label lblLine6;
        private System.Windows.Forms.Label lblLine7;
        private System.Windows.Forms.Label lblLine8;
        private System.Windows.Forms.Label lblLine9;
        private System.Windows.Forms.Label lblLine10;
        private System.Windows.Forms.Label lblLine11;
        private DrasaRia.TControl.TButton BtnBarcodeParamSet;
        private DrasaRia.TControl.TButton btnUpdatePrice;
        private System.Windows.Forms.Label lblLine12;
        private System.Windows.Forms.Label lblLine13;
        private DrasaRia.TControl.TButton btnLsUpdatePrice;
        private System.Windows.Forms.Panel palVip;
        public AForge.Controls.VideoSourcePlayer vidP;
        public System.Windows.Forms.ComboBox cmbDiv;
        private System.Windows.Forms.Label lblLine14;
        private DrasaRia.TControl.TButton btnVideoStatu;
        private System.Windows.Forms.Label lblVar;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton btnCopyPrint;
        private DrasaRia.TControl.TButton btnAiTesting;
        private System.Windows.Forms.Label lblLine15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private DrasaRia.TControl.TButton btnUpdatePiFu;
        private System.Windows.Forms.Panel panel10;

        #endregion 控件

        /// <summary>
        /// The calls run in a fixed order: controls, then event subscriptions, then theme, then
        /// data loading and menus, then keyboard wiring, timers and recognition start-up.
        /// </summary>
        public FrmBarcodeMain()
        {
            // Must come first because every later step reads or writes the control fields.
            InitializeComponent();

            //订阅智能提示（降价处理）
            LoadAiPromEvent();
            // The promotion and settings events are subscribed through their type names, so these
            // handlers also run when code elsewhere raises the events.
            CommonUitls.RefreshAiTPriceByPromEvent += new DrasaRia.SysManageUI.EventArg.RefreshAiTPriceEventHandler(RefreshAiTPriceByProm);
            CommonFormSet.RefreshParamSet += new RefreshParamSetEventHandler(RefreshParamBySet);
            // Date and time are written once here from the local clock, in year-month-day and
            // 24-hour formats.
            lblDay.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            lblTime.Text = System.DateTime.Now.ToString("HH:mm");
            var version = DrasaRia.Common.Utils.GetPOSVersion();
            // Takes the first two characters and the eight characters starting at index 6 of the
            // version string, so the string must be at least 14 characters long or Substring
            // throws; for a version "0123456789ABCD" the label shows "01" and "6789ABCD" on two
            // lines because of the line break.
            lblVar.Text = string.Format("版本号\r\n{0}.{1}", version.Substring(0, 2), version.Substring(6, 8));
            strShoppId = DrasaRia.BaseForm.GetShoppeid(this.ShoppeId);
            // Double buffering and painting everything in WM_PAINT reduce flicker, and
            // ResizeRedraw repaints the whole form when it is resized.
            this.SetStyle(
             ControlStyles.ResizeRedraw |
             ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the style bits just set so they take effect on the existing window.
            this.UpdateStyles();
            // The form starts fully transparent; FormTimerTick raises the opacity step by step
            // once formTimer is running.
            this.Opacity = 0;
            InitForm();
            //加载数据
            GetCacheItemList();
            ShowCateMenuList();
            ShowItemList();
            ShowItemListAiMsg();
            ShowItemListKeyboard();
            ClickFirstTopMenu();
            LoadTakeWeight();
            // Refreshes the promotion data held by the shared configuration singleton.
            DrasaRia.SysConfig.GetInstance().RefreshPromotion();
            // Each keyboard user-control event gets its own handler on this form;
            // BarKeyboard_Click handles the search key.
            ucBarcodekeyboard1.barkeyboard += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboard_Click);
            ucBarcodekeyboard1.bareyboardPrint += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardPrint_Click);
            ucBarcodekeyboard1.bareyboardClose += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardClose_Click);
            ucBarcodekeyboard1.bareyboardLeftItem += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardLeftItem_Click);
            ucBarcodekeyboard1.bareyboardRigthItem += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardRightItem_Click);
            ucBarcodekeyboard1.bareyboardSwitch += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardSwitch_Click);
            ucBarcodekeyboard1.bareyboardConfirm += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardConfirm_Click);
            ucBarcodekeyboard1.bareyboardRecognize += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardRecognize_Click);
            ucBarcodekeyboard1.bareyboardKeyPrint += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardKeyPrint_Click);
            ucBarcodekeyboard1.bareyboardWeightZCount += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardWeightZCount_Click);
            ucBarcodekeyboard1.bareyboardMorePrint += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardMorePrint_Click);
            ucBarcodekeyboard1.mouseHoverMorePrint += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardMorePrint_MouseHover);
            ucBarcodekeyboard1.mouseHoverKeyPrint += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardKeyPrint_MouseHover);
            ucBarcodekeyboard1.mouseHoverWeightZCount += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardWeightZCount_MouseHover);
            // A setting value of "1" shows one label and any other value, including empty, shows
            // the other; the next two blocks use the same rule for the count mode and continuous
            // printing buttons.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.AiWeightSelectedNoPrint == "1")
            {
                ucBarcodekeyboard1.btnKeyPrint.Text = "不凑整";
            }
            else
            {
                ucBarcodekeyboard1.btnKeyPrint.Text = "凑整";
            }
            if (DrasaRia.SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem == "1")
            {
                ucBarcodekeyboard1.btnWeightZCount.Text = "计份模式";
            }
            else
            {
                ucBarcodekeyboard1.btnWeightZCount.Text = "计重模式";
            }
            //设置延连打印初始化按钮文字
            if (DrasaRia.SysConfig.GetInstance().SysINIData.AiBarCodePrint == "1")
            {

                ucBarcodekeyboard1.btnMorePrint.Text = "关闭连续打印";
            }
            else
            {

                ucBarcodekeyboard1.btnMorePrint.Text = "开启连续打印";
            }
            // A 100 ms interval with a 0.2 opacity step makes the fade-in take about five ticks,
            // roughly half a second.
            formTimer = new System.Windows.Forms.Timer
            {
                Interval = 100
            };
            formTimer.Tick += new EventHandler(this.FormTimerTick);
            // System.Timers.Timer raises Elapsed on a thread-pool thread when no
            // SynchronizingObject is set, and none is set here, so SysTimerShow runs off the UI
            // thread.
            SysTimer.Elapsed += new ElapsedEventHandler(SysTimerShow);
            SysTimer.Interval = SysTimeInterval;
            // Enabling the timer starts the one-minute cycle right away; the first Elapsed event
            // comes one interval after this line.
            SysTimer.Enabled = true;
            //开启AI
            #region AI
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")////开启AI
            {
                if (AiType.Equals("4"))//由由AI
                {
                    //SDK文件不存在
                    if (!DrasaRia.Common.Utils.IsYtSDK())
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("D盘缺少SDK文件,请联系管理员!");
                    }
                    //不等于1,继续往下执行
                    else if (DrasaRia.SysConfig.GetInstance().SysINIData.IsLoginNoStartYY != "1")
                    {
                        //启动SDK
                        DrasaRia.YoTooAi.GetInstance().SdkRun();
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("由由AI检测界面开启了'登录不启动'!");
                    }
                }
                else if (AiType.Equals("7"))//专天下
                {
                    // The helper is kept on the singleton, so it is created once per process and
                    // later instances of this form reuse it instead of starting the plugin again.
                    if (DrasaRia.SysConfig.GetInstance().m_AIHelper == null)//只启动一次
                    {
                        string soft = @"<SF_AI_APP_CREDENTIALS>";
                        // The plugin executable is expected in the bin folder under the
                        // application's start-up directory.
                        string url = Application.StartupPath + "\\bin\\" + "SFScalePlugin.exe";
                        DrasaRia.SysConfig.GetInstance().m_AIHelper = new DrasaRia.API.SFAi.SFAIHttpHelper(soft, url);
                        // Received data from the helper is routed to UpdateReceivedText on this
                        // form.
                        DrasaRia.SysConfig.GetInstance().m_AIHelper.UpdateReceivedDataTextEvent += UpdateReceivedText;
                        // If initialisation fails, the helper is cleared so the null check above
                        // tries again the next time this form is constructed.
                        if (DrasaRia.SysConfig.GetInstance().m_AIHelper.initAI() == false)
                        {
                            DrasaRia.SysConfig.GetInstance().m_AIHelper = null;
                        }
                    }
                }
                else
                {
                    // Start parameters are loaded for every type that reaches this branch,
                    // including an empty type.
                    GetAiStartParam();
                    if (!string.IsNullOrEmpty(AiType))
                    {
                        // Types "4" and "7" are already handled by the branches above, so this
                        // test in effect sends every other non-empty type except "2", "3", "5" and
                        // "6" to the local video-based recognition.
                        if (AiType != "2" && AiType != "3" && AiType != "4" && AiType != "5" && AiType != "6" && AiType != "7")
                        {
                            if (null != DrasaRia.SysConfig.GetInstance().capVideo)
                            {
                                // The camera is opened and the local feature list loaded only when
                                // a capture object exists but has no open capture, so a capture
                                // that is already open is not opened again.
                                if (DrasaRia.SysConfig.GetInstance().capVideo.capture == null)
                                {
                                    DrasaRia.SysConfig.GetInstance().capVideo.OpenCv();
                                    DrasaRia.SysConfig.GetInstance().lstFeature = CommonAI.GetAiSqlite();
                                }
                            }
                        }
                    }

                    // Assigned even when the type is empty or one of the excluded numbers, as long
                    // as this branch was taken.
                    objAiWorking = AiWorkingRecognize;
                }
            }

            #endregion
            //新增一个键盘显示状态，保持视频区域显示
            btnVideoStatu.Text = "手动识别";
            // The form's button and the keyboard's recognize button get the same caption so both
            // show the same mode.
            ucBarcodekeyboard1.btnRecognize.Text = "手动识别";
            // A download helper is created only for a scale with a store system code, and only if
            // none exists yet.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (comDataDown == null)
                {
                    comDataDown = new CommonDataDown();
                }
            }
        }

        /// <summary>
        /// Native Win32 call that sets the process's minimum and maximum working-set sizes; nothing
        /// in this form calls it.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Cdecl export from a native library, so the process must load a build of that library
        /// matching its own bitness; it takes an array of doubles with its length and returns an
        /// int.
        /// </summary>
        [DllImport("AIScaleEdge32.dll", EntryPoint = "getSmartTopN", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]

        public static extern int getSmartTopN_C32(double[] nums, int len);

        /// <summary>
        /// Each tick adds 0.2 to Opacity; once Opacity has reached 1, the next tick stops the timer
        /// and returns without changing anything.
        /// </summary>
        private void FormTimerTick(object sender, EventArgs e)
        {

            if (this.Opacity >= 1)
            {

                formTimer.Stop();
                return;
            }
            this.Opacity += 0.2;
        }

        /// <summary>
        /// Picks one background colour set from the skin setting: "blue" and "green" each have
        /// their own set, and any other value, including empty, falls back to the grey set; the
        /// same controls are coloured in all three branches, and the button caption shows the
        /// active skin.
        /// </summary>
        private void InitForm()
        {
            if (DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue == "blue")
            {
                btnUpdatePiFu.Text = "蓝色换肤";
                tlpCateContent.BackColor = System.Drawing.ColorTranslator.FromHtml("#2D4471");
                tlpCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#2D4471");
                BtnLeftCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#2D4471");
                BtnRightCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#2D4471");

                // In the blue skin the form and panels use a different shade from the category
                // strip above; in the green and grey skins both use the same colour.
                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palLeftMenu.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palPiZhong.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palGuiLing.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palPrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palAmt.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                palTime.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");

                btnQuickSearch.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnAIConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnVideoStatu.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnAiTesting.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");

                btnLeftItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnRightItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                BtnExitSystem.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnCopyPrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnLsUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                BtnParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnDataSwap.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                BtnBarcodeParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                btnUpdatePiFu.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                lblVar.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
            }
            else if (DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue == "green")
            {
                btnUpdatePiFu.Text = "绿色换肤";
                tlpCateContent.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                tlpCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                BtnLeftCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                BtnRightCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");

                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palLeftMenu.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palPiZhong.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palGuiLing.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palPrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palAmt.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                palTime.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");

                btnQuickSearch.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnAIConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnVideoStatu.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnAiTesting.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");

                btnLeftItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnRightItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                BtnExitSystem.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnCopyPrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnLsUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                BtnParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnDataSwap.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                BtnBarcodeParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                btnUpdatePiFu.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                lblVar.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
            }
            else
            {
                btnUpdatePiFu.Text = "灰色换肤";
                tlpCateContent.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                tlpCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                BtnLeftCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                BtnRightCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");

                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palLeftMenu.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palCate.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palPiZhong.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palGuiLing.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palPrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palAmt.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                palTime.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");

                btnQuickSearch.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnAIConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnVideoStatu.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnAiTesting.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");

                btnLeftItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnRightItem.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                BtnExitSystem.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnCopyPrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnLsUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                BtnParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnDataSwap.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                BtnBarcodeParamSet.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnUpdatePrice.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                btnUpdatePiFu.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                lblVar.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            }
            // Colours below are set after the branches and do not depend on the skin: weight and
            // amount share one highlight colour and the other labels are white.
            lblWeight.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFC402"); ;
            lblAmt.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFC402"); ;

            lblTare.ForeColor = System.Drawing.Color.White;
            lblPrice.ForeColor = System.Drawing.Color.White;

            lblTime.ForeColor = System.Drawing.Color.White;
            lblDay.ForeColor = System.Drawing.Color.White;
            lblVar.ForeColor = System.Drawing.Color.White;

            label1.ForeColor = System.Drawing.Color.White;
            lblPiWeight.ForeColor = System.Drawing.Color.White;
            lblUnit.ForeColor = System.Drawing.Color.White;
            lblPriceUnit.ForeColor = System.Drawing.Color.White;
            label4.ForeColor = System.Drawing.Color.White;

            BtnStableWeight.BtnForeColor = System.Drawing.Color.White;
            BtnReset.BtnForeColor = System.Drawing.Color.White;
            //初始化显示信息
            lblTare.Text = "0.000";
            lblWeight.Text = "0.000";
            lblPrice.Text = "0.00";
            lblAmt.Text = "0.00";
        }

        /// <summary>
        /// Handles the keyboard's search key: it points RightItemList at the shared cached barcode
        /// list, then queues a keyword search if the search box has text, or otherwise a reload of
        /// the selected category.
        /// </summary>
        private void BarKeyboard_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                var strKeyword = ucBarcodekeyboard1.txtSearch.Text;
                // RightItemList now refers to the same list object as the cache, so changes made
                // through either one affect the other.
                RightItemList = SysConfig.GetInstance().lstBarcodeItem;
                // The cache size is logged only when recognition logging is on and the cache has
                // been loaded.
                if (SysConfig.GetInstance().IsAiLog)
                {
                    if (SysConfig.GetInstance().lstBarcodeItem != null)
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("缓存记录数:" + SysConfig.GetInstance().lstBarcodeItem.Count);
                    }
                }
                if (!string.IsNullOrEmpty(strKeyword))
                {
                    // BeginInvoke queues the search onto the UI thread and returns at once, so the
                    // search runs after this handler has finished.
                    this.BeginInvoke(new Action(() =>
                    {
                        SearchItemByCateOrCache(strKeyword);
                    }));
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // With an empty search box the items of selectCateCode are shown again; if
                        // no category has been selected, that code is still the empty string it
                        // started with.
                        SearchItem(selectCateCode);
                    }));
                }
            }
            catch
            {
            }

        }
    }
}
