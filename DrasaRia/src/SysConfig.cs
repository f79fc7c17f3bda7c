using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using System.Drawing;
using DrasaRia.TBLog;
using DrasaRia.Device.IntellectSetting;
using DrasaRia.CustManage.Entity;
using DrasaRia.API;
using System.Net;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using DrasaRia.AiManage;
using Microsoft.Win32;
using DrasaRia.API.SFAi;
using System.Management;
using System.Diagnostics;
using AForge.Video.DirectShow;

namespace DrasaRia
{
    /// <summary>
    /// Shared configuration and session holder; instance members are reached through GetInstance,
    /// while static members are shared by the type itself whether or not an instance exists.
    /// </summary>
    public class SysConfig
    {
        //这里是单例模式 GetInstance()方法
        private static SysConfig instance = null;

        /// <summary>
        /// Returns the single SysConfig, building it on the first call; every instance value below
        /// lives on that one object, so a value set by one form is what any other form reads back.
        /// </summary>
        public static SysConfig GetInstance()
        {
            if (instance == null)
            {
                instance = new SysConfig();
            }
            return instance;
        }

        #region 一些参数
        /// <summary>
        /// Starts as true before any code assigns it, so a fresh instance begins in the selling
        /// mode named in the comment.
        /// </summary>
        public bool SalesMode { get; set; } = true; //收银 或者 整单 (the till starts selling, as BaseForm.SalesMode)

        #endregion

        public bool ShowCustomerPanel{ get; set; } //是否显示会员面板

        public bool IsNormalOrWhole { get; set; }

        #region 用户登录信息
        public StaffMaster G_LoginStaff { get; set; }
        /// <summary>
        /// 电脑ID
        /// </summary>
        public static string POSId { get; set; }
        /// <summary>
        /// 客户端编号
        /// </summary>
        public static string POSClientId { get; set; }
        /// <summary>
        /// 当前系统时间
        /// </summary>
        public static DateTime CurrentDateTime
        {
            // Reads the clock through Common.Utils on every access instead of caching, so two
            // reads can differ.
            get { return DrasaRia.Common.Utils.CurrentDateTime; }
        }
        /// <summary>
        /// 当前系统时间
        /// </summary>
        public static string CurrentDateTimeString
        {
            // Same source as CurrentDateTime, but already formatted as text by Common.Utils.
            get { return DrasaRia.Common.Utils.CurrentDateTimeToString; }
        }

        #endregion

        #region 系统Config Model
        /// <summary>
        ///     系统参数
        /// </summary>
        public SysINI SysINIData
        {
            // Initialised with a new SysINI, so it is non-null unless something assigns null;
            // GetCateWithRecursive and HideCateIds still check for null before reading it.
            set;
            get;
        } = new SysINI();

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool IsCloseWebSocket { get; set; } = false;

        public SysINITwo SysINITwoData { get; set; }//选配参数

        public SysINICode SysINICodeData { get; set; }//代码参数

        #region 收银模式
        /// <summary>
        /// 收银模式
        /// </summary>
        public string CashMode { get; set; }
        #endregion

        #region 是否快收，不显示会员付款界面
        /// <summary>
        /// 是否快收
        /// </summary>
        public bool FastCash
        {
            get
            {
                // Starts as true, so a null or empty CashMode, or the value "0", counts as fast
                // cash; any other value, for example "1" or "2", turns it off.
                bool fc = true;

                if (!string.IsNullOrEmpty(CashMode) && !CashMode.Equals("0"))
                    fc = false;
                return fc;
            }
        }
        #endregion

        #region 收银查看可调商品库存量
        /// <summary>
        /// 收银查看可调商品库存量 
        /// </summary>
        public bool SearchShowStock { get; set; }
        #endregion

        #region 结算金额判断
        /// <summary>
        /// 结算金额判断
        /// </summary>
        public string CheckPayAmt { get; set; }
        /// <summary>
        /// 结算金额判断是否开启
        /// </summary>
        public bool IsCheckPayAmt
        {
            get
            {
                bool ifCheck = false;
                // Only the exact string "1" switches the check on; null, empty, "0", " 1" or any
                // other text leave it off.
                if (!string.IsNullOrEmpty(CheckPayAmt) && CheckPayAmt.Equals("1"))
                    ifCheck = true;
                return ifCheck;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// 更新促销数据
        /// </summary>
        public void RefreshPromotion()
        {
            // Assigns a whole new list from PromotionBLL to PromHList instead of editing the
            // existing one.
            PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();
        }

        public void RefreshStoreDicItem()
        {
            string tStoreDicFrom = "storefee";
            // Beauty stores load dictionary items from "staffstation"; every other trade type loads
            // from "storefee".
            if (TradeType == TradeTypeEnum.Beauty)
                tStoreDicFrom = "staffstation";
            // The source key depends on TradeType, which reads G_StoreInfo, so if store info is
            // not loaded yet TradeType falls back to Retail and "storefee" is used.
            LstStoreDicItem = CommonParamBLL.GetInstance().GetStoreDicItem(tStoreDicFrom);
        }

        /// <summary>
        /// 当前打印机列表
        /// </summary>
        public List<StorePrinter> StorePrinterList { get; set; }
        /// <summary>
        /// 前台打印模板列表
        /// </summary>
        public List<StoreFrontprintsettingMaster> FrontPrintsettingList { get; set; }
        /// <summary>
        /// 是否需要交接班
        /// </summary>
        public bool NeedHandover { get; set; }

        /// <summary>
        /// 是否需要打印已交接班次
        /// </summary>
        public bool HOIsNeedPrint { get; set; }

        /// <summary>
        /// 打开钱箱时是否进行登记
        /// </summary>
        public bool OpenPettyCash { get; set; }

        /// <summary>
        /// 商品是否有调整
        /// </summary>
        public bool ItemChange { get { return _itemChange; } set { _itemChange = value; } }
        /// <summary>
        /// Backing field for ItemChange; it holds only whatever was last assigned and has no logic
        /// of its own.
        /// </summary>
        private bool _itemChange;

        /// <summary>
        /// 品类是否有调整
        /// </summary>
        public bool CateChange { get { return _cateChange; } set { _cateChange = value; } }
        private bool _cateChange;

        /// <summary>
        /// 积分规则
        /// </summary>
        public CustPointMaster G_CustPointConfig { get; set; }

        /// <summary>
        /// 扩展参数
        /// </summary>
        public AdvanceSetting G_AdvanceSetting { get; set; }

        public CustCodeSelfNumMaster G_CustCodeSelfNumConfig { get; set; }

        /// <summary>
        /// 小票打印模板
        /// </summary>
        public PrinterSettingMaster G_PrintSettingConfig { get; set; }

        /// <summary>
        /// 硬件配置参数
        /// </summary>
        public HardwareSettingMaster G_hardwareConfig { get; set; }
        /// <summary>
        /// 外观
        /// </summary>
        public UISettingMaster G_uiConfig { get; set; }
        /// <summary>
        /// 支付信息
        /// </summary>
        public static PaySettingMaster G_payConfig { get; set; }
        /// <summary>
        /// 标签打印
        /// </summary>
        private LabelSettingMaster g_LabelConfig;
        public LabelSettingMaster G_LabelConfig
        {
            get { return g_LabelConfig; }
            set { g_LabelConfig = value; }
        }

        /// <summary>
        /// 门店信息
        /// </summary>
        public StoreConfigMaster G_StoreConfig { get; set; }

        /// <summary>
        /// 商户API账号
        /// </summary>
        public StoreAccountMaster G_StoreAccount { get; set; }

        /// <summary>
        /// Starts with a new overlay object, so ComPrintDjStr is non-null until something assigns
        /// null.
        /// </summary>
        private ComPrintDjStrOverlay _comPrintDjStr = new ComPrintDjStrOverlay();
        public ComPrintDjStrOverlay ComPrintDjStr
        {
            get { return _comPrintDjStr; }
            set { _comPrintDjStr = value; }
        }

        /// <summary>
        /// 列表分页大小
        /// </summary>
        private int g_PageSize;
        /// <summary>
        /// Backing value for G_PageSize; it is 0 until something sets it.
        /// </summary>
        public int G_PageSize
        {
            get { return g_PageSize; }
            set { g_PageSize = value; }
        }

        /// <summary>
        /// 第三方商品参数
        /// </summary>
        public List<BuyProductMaster> G_BuyProductList { get; set; }

        public LinkagesParam G_LinkagesConfig { get; set; }

        public BaseParamMaster G_BaseParamConfig { get; set; }

        public ItemCodeMaster G_ItemCodeConfig { get; set; }

        public SelfNumMaster G_SelfNumConfig { get; set; }

        public ScreenAdsTunOffMaster G_ScreenAdsTunOffConfig { get; set; }

        public StockflowMaster G_StockflowConfig { get; set; }

        /// <summary>
        /// 会员等级
        /// </summary>
        public List<CustGradeMaster> G_GradeList { get; set; }

        /// <summary>
        /// 品类积分规则
        /// </summary>
        public List<CustCatePointRule> G_CustCatePointRules { get; set; }

        /// <summary>
        /// 获取品类积分规则
        /// </summary>
        /// <returns></returns>
        public List<CustCatePointRule> GetCustCatePointRules()
        {
            // Loads the rules from ParamBLL and stores them in G_CustCatePointRules first, so the
            // same list object is both cached on this instance and returned, with its entries
            // edited in place below.
            G_CustCatePointRules = ParamBLL.GetInstance().GetCustCatePointRuleList();
            if (G_CustCatePointRules != null && G_CustCatePointRules.Count > 0)
            {
                G_CustCatePointRules.ForEach(p =>
                {
                    if (!string.IsNullOrEmpty(p.cateId))
                    {
                        // The category id is wrapped in single quotes before the lookup, for
                        // example id 12 is passed as '12', the same quoted-list form that the
                        // private GetCateWithRecursive below builds for several ids.
                        List<CategoryMaster> lstCate = CategoryBLL.getInstance().GetCateWithRecursive(string.Format("'{0}'", p.cateId));
                        if (lstCate != null && lstCate.Count > 0)
                        {
                            // When the lookup returns categories, lstCate takes their ids and
                            // lstCode their codes; a rule with an empty cateId, or whose lookup
                            // returns nothing, keeps whatever lstCate and lstCode it already had.
                            p.lstCate = lstCate.Select(cate => cate.Id).ToList();
                            // Codes are sorted in descending string order, so a longer code that
                            // extends a shorter one comes first, for example "0101" before "01".
                            p.lstCode = lstCate.Select(cate => cate.CateCode).OrderByDescending(code => code).ToList();
                        }
                    }
                });

                // Only rules whose pointCateType is "0" take part in the overlap step; a null type
                // is treated as "" and excluded.
                List<CustCatePointRule> lstRules = G_CustCatePointRules.FindAll(p => (p.pointCateType ?? "").Equals("0"));
                if (lstRules != null && lstRules.Count > 0)
                {
                    // Pairwise pass over the selected rules: for each pair i < j, categories and
                    // codes that rule j also holds are removed from rule i. A category shared by
                    // several rules therefore stays only with the last of them in list order, for
                    // example rule A {c1,c2} and rule B {c2,c3} end as A {c1} and B {c2,c3}.
                    for (int i = 0; i < lstRules.Count - 1; i++)
                    {
                        for (int j = i + 1; j < lstRules.Count; j++)
                        {
                            List<string> firstCates = lstRules[i].lstCate;
                            List<string> secondCates = lstRules[j].lstCate;
                            if (firstCates != null && firstCates.Count > 0 && secondCates != null && secondCates.Count > 0)
                            {
                                // Except also drops duplicates inside rule i's own list, and the
                                // result replaces the list reference instead of changing the old
                                // list.
                                lstRules[i].lstCate = firstCates.Except(secondCates).ToList();
                                lstRules[i].lstCode = lstRules[i].lstCode.Except(lstRules[j].lstCode).ToList();
                            }
                        }
                    }
                }
            }
            // Returns the cached list, which may be null when ParamBLL returns null.
            return G_CustCatePointRules;
        }


        /// <summary>
        /// Cache for G_CommissionYalty; it stays null until the first read or an explicit set.
        /// </summary>
        private CommissionYaltyMaster YaltyMaster;
        /// <summary>
        /// 委托商品
        /// </summary>
        public CommissionYaltyMaster G_CommissionYalty
        {

            get
            {
                // Loaded from ParamBLL only on the first read while the field is null; later reads
                // return the cached object. Setting null makes the next read load it again.
                if (YaltyMaster == null)
                {
                    YaltyMaster = ParamBLL.GetInstance().GetCommissionYalty();
                }
                return YaltyMaster;
            }
            set
            {
                YaltyMaster = value;
            }

        }
        /// <summary>
        /// 门店信息
        /// </summary>
        public StoreMaster G_StoreInfo { get; set; }

        /// <summary>
        /// 门店系统编码是否为空
        /// </summary>
        public bool StoreSysCodeIsNull
        {
            get
            {
                // True when no store info is loaded or its StoreSysCode is null or empty; false
                // only when both are present.
                bool isNull = true;
                if (G_StoreInfo == null || string.IsNullOrEmpty(G_StoreInfo.StoreSysCode))
                    isNull = true;
                else
                    isNull = false;
                return isNull;
            }
        }

        public Image BtnBasicImg { get; set; }

        public Image BtnCloseImg { get; set; }

        public Image UCItemOpacityImg { get; set; }

        /// <summary>
        /// OSS配置信息
        /// </summary>
        public OSSConfigMaster G_OSSConfig { get; set; }

        #region 副屏


        /// <summary>
        /// The instance form is held on this object, while G_frmSecondaryScreenNew on the next line
        /// is static and shared by the type.
        /// </summary>
        public FrmSecondScreen G_frmSecondScreen { get; set; }
        public static FrmDeputyScreenV G_frmSecondaryScreenNew { get; set; }

        /// <summary>
        /// Static, so the second-screen settings are one copy for the whole process.
        /// </summary>
        private static SecondaryScreenMaster _secondScreen;
        /// <summary>
        /// 副屏参数
        /// </summary>
        public static SecondaryScreenMaster G_SecondScreenConfig
        {
            get
            {
                // Creates an empty SecondaryScreenMaster when none is set, so G_SecondScreenConfig
                // never returns null; assigning null just makes the next read create a new empty
                // object.
                if (_secondScreen == null)
                {
                    _secondScreen = new SecondaryScreenMaster();
                }
                return _secondScreen;
            }
            set
            {
                _secondScreen = value;
            }
        }


        #endregion

        #region 横屏
        public static FrmHorizontalScreen G_frmHorizontalScreen { get; set; }
        #endregion

        /// <summary>
        /// 系统登录用户信息
        /// </summary>
        public UserMaster G_User { get; set; }

        /// <summary>
        /// POS类型
        /// </summary>
        public POSCategory G_POSCategory { get; set; }

        /// <summary>
        /// POS DBFILE
        /// </summary>
        private string _pOSDBName;
        /// <summary>
        /// Plain wrapper over _pOSDBName with no validation; it holds whatever name was last
        /// assigned.
        /// </summary>
        public string POSDBName
        {
            get { return _pOSDBName; }
            set { _pOSDBName = value; }
        }

        /// <summary>
        /// The backing field is public, so code can change the flag either through this field or
        /// through OpenDebug, and both hold the same value.
        /// </summary>
        public bool _openDebug;
        public bool OpenDebug
        {
            get { return _openDebug; }
            set { _openDebug = value; }
        }

        /// <summary>
        /// 是否开启Ai调试功能
        /// </summary>
        public bool _openAiDebug;
        public bool OpenAiDebug
        {
            get { return _openAiDebug; }
            set { _openAiDebug = value; }
        }
        /// <summary>
        /// 控制非主屏的 无语义输入数据是否显示 
        /// </summary>
        public bool _openDisplayNoCode;
        public bool OpenDisplayNoCode
        {
            get { return _openDisplayNoCode; }
            set { _openDisplayNoCode = value; }
        }

        /// <summary>
        /// The same public-field-plus-property pattern as the debug flags above; writes to
        /// _openAutoPos and OpenAutoPos are interchangeable.
        /// </summary>
        public bool _openAutoPos;
        /// <summary>
        /// 自助机是否自动登录
        /// </summary>
        public bool OpenAutoPos
        {
            get { return _openAutoPos; }
            set { _openAutoPos = value; }
        }

        private string _measureFlagNo;
        //电子称管理条码
        public string MeasureFlagNo
        {
            get { return _measureFlagNo; }
            set { _measureFlagNo = value; }
        }
        /// <summary>
        /// Static default prefix used until something assigns another; every reader of
        /// ElecPrefixItem sees the same value.
        /// </summary>
        private static string _ElecPrefixItem = "21";
        //电子秤前缀
        public static string ElecPrefixItem
        {
            get { return _ElecPrefixItem; }
            set { _ElecPrefixItem = value; }
        }

        /// <summary>
        /// Static multiplier that starts at 1 until configuration sets it.
        /// </summary>
        public static int ElecJeMult
        {
            get; set;
        } = 1;


        /// <summary>
        /// Static default rule string kept as given; it is replaced only through the ElecBarRule
        /// setter.
        /// </summary>
        private static string _elecBarRule = "FFWWWWWEEEEEC";
        public static string ElecBarRule
        {
            get { return _elecBarRule; }
            set { _elecBarRule = value; }
        }

        /// <summary>
        /// Default place values for linked scale items that are not weighed; the weighed-item pair
        /// further down has separate fields with the same defaults, so the two can be configured
        /// independently.
        /// </summary>
        private static int _linkElecJEPlace = 100;
        /// <summary>
        /// 联动电子秤金额位数（商品不计重）
        /// </summary>
        public static int LinkElecJEPlace
        {
            get { return _linkElecJEPlace; }
            set { _linkElecJEPlace = value; }
        }
        private static int _linkElecZLPlace = 1000;
        /// <summary>
        /// 联动电子秤重量位数
        /// </summary>
        public static int LinkElecZLPlace
        {
            get { return _linkElecZLPlace; }
            set { _linkElecZLPlace = value; }
        }

        /// <summary>
        /// Weighed-item counterpart of _linkElecJEPlace, with the same starting value.
        /// </summary>
        private static int _linkElecJEPlaceS = 100;
        /// <summary>
        /// 联动电子秤金额位数（商品计重）
        /// </summary>
        public static int LinkElecJEPlaceS
        {
            get { return _linkElecJEPlaceS; }
            set { _linkElecJEPlaceS = value; }
        }
        private static int _linkElecZLPlaceS = 1000;
        /// <summary>
        /// 联动电子秤重量位数（商品计重）
        /// </summary>
        public static int LinkElecZLPlaceS
        {
            get { return _linkElecZLPlaceS; }
            set { _linkElecZLPlaceS = value; }
        }



        /// <summary>
        /// Defaults to "1"; ElecIsDiscount below reads this value to produce a boolean.
        /// </summary>
        private static string _linkElecDiscount = "1";
        /// <summary>
        /// 联动电子秤是否享受会员折扣
        /// </summary>
        public static string LinkElecDiscount
        {
            get { return _linkElecDiscount; }
            set { _linkElecDiscount = value; }
        }

        /// <summary>
        /// 联动电子秤是否享受会员折扣
        /// </summary>
        public static bool ElecIsDiscount
        {
            get
            {
                // Returns true when LinkElecDiscount is null, empty or "0", and false for "1" (the
                // default) or any other value.
                bool isDiscount = false;
                if (string.IsNullOrEmpty(LinkElecDiscount) || LinkElecDiscount.Equals("0"))
                    isDiscount = true;
                return isDiscount;
            }
        }


        /// <summary>
        /// 网络是否在线
        /// </summary>
        public static bool IsNetworkOnline
        {
            get
            {
                // Evaluated on every read through NetworkInterface.GetIsNetworkAvailable, which
                // reports whether any network connection is up, not whether a particular server
                // can be reached.
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }

        /// <summary>
        /// 重连时间间隔
        /// </summary>
        public int ReconnectionMinute
        {
            // Fixed at 1 with no setter.
            get { return 1; }
        }

        /// <summary>
        /// 主机: the store's first till (lowest number among its terminals); the others are 副机.
        /// </summary>
        public bool MainPOSClient
        {
            // Counts POS client records whose POSId is less than this terminal's, through a SQLite
            // parameter; a count of zero means this terminal holds the lowest id. For example,
            // with ids 01 and 02, terminal 01 finds none and is main, while 02 finds one and is
            // not. A null POSId is sent as "". The query runs on every read.
            get { return POSClientBLL.GetInstance().GetRecordCount(" AND POSId<@POSId", new[] { new System.Data.SQLite.SQLiteParameter("@POSId", POSId ?? "") }) == 0; }
        }

        /// <summary>
        /// False until startup code sets it.
        /// </summary>
        private bool _firstInitPOS = false;
        public bool FirstInitPOS
        {
            get { return _firstInitPOS; }
            set { _firstInitPOS = value; }
        }

        /// <summary>
        /// The initializer runs once when the type is first used, so SType takes SecondType's value
        /// at that moment; later changes in Permisson.Secondary are seen only through SecondType or
        /// after SType is set again.
        /// </summary>
        public static ScreenType SType
        {
            get; set;
        } = SecondType;

        /// <summary>
        /// 副屏类型
        /// </summary>
        public static ScreenType SecondType
        {
            get
            {
                // Asks Permisson on every read instead of storing the result.
                return Permisson.Secondary();
            }
        }

        /// <summary>
        /// 数据同步中
        /// </summary>
        public bool IsUploadSalesData { get; set; }

        /// <summary>
        /// 网络状态
        /// </summary>
        public bool NetWorkState { get { return IsNetworkOnline; } }

        /// <summary>
        /// 门店数据最后下载时间
        /// </summary>
        public string LastDownDateTime { get; set; }


        /// <summary>
        /// Public backing field with a property wrapper, as with _custChkABXFJPay below; both
        /// access paths share one value.
        /// </summary>
        public bool _custChkOpenIdPay;
        public bool custChkOpenIdPay { get { return _custChkOpenIdPay; } set { _custChkOpenIdPay = value; } }


        public bool _custChkABXFJPay;
        public bool custChkABXFJPay { get { return _custChkABXFJPay; } set { _custChkABXFJPay = value; } }

        public bool IsPriceOrTotal { get; set; }
        /// <summary>
        /// 接收客户端请求数据
        /// </summary>
        public bool IsReceiveData { get; set; }

        public bool IsVoidSalesMultiplexing { get; set; }

        public bool IsAiLog { get; set; }
        public bool IsWMLog { get; set; }

        #region 自助机异常登录记录
        /// <summary>
        /// 异常登录次数
        /// </summary>
        public int abnormalNumber { get; set; }

        public bool IsLoginLog { get; set; }


        #endregion

        /// <summary>
        /// Message list shared by the three WebSocketMsgBy methods below, all guarded by
        /// lockWebSocekt: Set appends at the end, Get looks at the first entry and Delete removes a
        /// given entry, so a consumer reads messages oldest first by calling Get and then Delete.
        /// </summary>
        private List<WebSocketMessage> G_ListWebSocketMsg;
        /// <summary>
        /// Static lock object, so the lock is held across the type and not per instance.
        /// </summary>
        private static readonly object lockWebSocekt = new object();
        /// <summary>
        /// 存WebSocketMsg集合
        /// </summary>
        /// <param name="objMsg"></param>
        public void WebSocketMsgBySet(WebSocketMessage objMsg)
        {
            lock (lockWebSocekt)
            {
                // A null message is ignored, so the list holds only real messages.
                if (objMsg != null)
                {
                    G_ListWebSocketMsg.Add(objMsg);
                }
            }
        }
        /// <summary>
        /// 取WebSocketMsg的值，
        /// </summary>
        /// <returns></returns>
        public WebSocketMessage WebSocketMsgByGet()
        {
            lock (lockWebSocekt)
            {
                // Returns the first entry without removing it, or null when the list is null or
                // empty; the same message keeps coming back until WebSocketMsgByDelete removes it.
                if (G_ListWebSocketMsg != null && G_ListWebSocketMsg.Count > 0)
                {
                    return G_ListWebSocketMsg[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 当前获取到webSocket消息删除
        /// </summary>
        /// <param name="objMsg"></param>
        public void WebSocketMsgByDelete(WebSocketMessage objMsg)
        {
            lock (lockWebSocekt)
            {
                // Null is ignored; otherwise List.Remove drops the first entry equal to objMsg and
                // does nothing when it is not present.
                if (objMsg != null)
                {
                    G_ListWebSocketMsg.Remove(objMsg);
                }
            }
        }

        public bool IsLKL
        {
            get
            {
                return _isLKL;
            }
            set
            {
                _isLKL = value;
            }
        }
        private bool _isLKL = false;


        /// <summary>
        /// 门店版本版本信息描述
        /// </summary>
        public string StoreVersionByName
        {
            get { 
                // Starts with the standalone label, which is kept when no store info is loaded or
                // when StoreVersion matches none of the branches below.
                string sRet = "单机版"; 
                if (G_StoreInfo != null)
                { 
                    // An empty StoreSysCode means a standalone store whatever StoreVersion says;
                    // only with a system code does the version pick the label, for example F1
                    // gives the plain label and F0 the starred one.
                    if (string.IsNullOrEmpty(G_StoreInfo.StoreSysCode))
                    { 
                        sRet = "单机版"; 
                    } 
                    else if (G_StoreInfo.StoreVersion == StoreVersionInfo.F0) 
                        sRet = "旗舰版*"; 
                    else if (G_StoreInfo.StoreVersion == StoreVersionInfo.F1) 
                        sRet = "旗舰版"; 
                    else if (G_StoreInfo.StoreVersion == StoreVersionInfo.Cloud) 
                        sRet = "本地云"; 
                    else if (G_StoreInfo.StoreVersion == StoreVersionInfo.E0) 
                        sRet = "企业版"; 
                    else if (G_StoreInfo.StoreVersion == StoreVersionInfo.E1) 
                        sRet = "企业版*"; 
                } 
                return sRet; 
            }
        }

        /// <summary>
        /// 门店版本号
        /// </summary>
        public StoreVersionInfo StoreVersion
        {
            get
            {
                // With no store info this reports Cloud, while StoreVersionByName shows the
                // standalone label for the same case, so the two properties can disagree before
                // store info is loaded.
                StoreVersionInfo storeVersion = StoreVersionInfo.Cloud;
                if (G_StoreInfo != null)
                {
                    storeVersion = G_StoreInfo.StoreVersion;
                } 
                return storeVersion;
            }
        }

        /// <summary>
        /// 当前收银POS机的状态
        /// </summary>
        private SalesStatusEnum _salesStatusEnum;
        public SalesStatusEnum G_SalesStatusEnum
        {
            get { return _salesStatusEnum; }
            set { _salesStatusEnum = value; }
        }

        private string _handoverhid;
        public string HandoverHId
        {
            get { return _handoverhid; }
            set { _handoverhid = value; }
        }

        public string HandoverCode { get; set; }

        private string _staffId;
        public string StaffId
        {
            get { return _staffId; }
            set { _staffId = value; }
        }

        private string _staffName;
        public string StaffName
        {
            get { return _staffName; }
            set { _staffName = value; }
        }

        private string _tableId;
        /// <summary>
        /// 桌号ID
        /// </summary>
        public string TableId
        {
            get { return _tableId; }
            set { _tableId = value; }
        }

        public string ExpiretionTime { get; set; }
        private int _skin;
        public int Skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        /// <summary>
        /// Skin values by name: 2 is the diamond skin, 3 the blue one.
        /// </summary>
        public enum skins
        {
            纯钻 = 2,
            恒基俱乐部 = 3
        }

        /// <summary>
        /// 代金券页 tbpCoupon 的行：0 选择行，1 列表行
        /// </summary>
        public enum TabCoup
        {
            SelectTab = 0,
            DisplayTab = 1
        }

        /// <summary>
        /// AI视频窗体（IsShowVideo 为 "1" 时关闭界面后重新显示）
        /// </summary>
        public BaseForm baseFormOpenCV { get; set; }

        /// <summary>
        /// 语音播报
        /// </summary>
        private string _wmvopath;
        public string wmVopath
        {
            get { return _wmvopath; }
            set { _wmvopath = value; }
        }
        private int _wmCount;
        public int wmCount
        {
            get { return _wmCount; }
            set { _wmCount = value; }
        }

        private string _socketmessagestr;
        public string SocketMessageStr
        {
            get { return _socketmessagestr; }
            set { _socketmessagestr = value; }
        }

        private CustMaster _custMaster;
        /// <summary>
        /// 当前会员信息
        /// </summary>
        public CustMaster CurCustMaster
        {
            get { return _custMaster; }
            set { _custMaster = value; }
        }
        
        private decimal _inputAmt;
        /// <summary>
        /// 当前输入的金额
        /// </summary>
        public decimal inputAmt
        {
            get { return _inputAmt; }
            set { _inputAmt = value; }
        }

        /// <summary>
        /// 下载的商品图片信息集合
        /// </summary>
        public List<ItemImage> ItemImageList { get; set; }

        /// <summary>
        /// 商品图片下载状态是否完成
        /// </summary>
        public bool ImageLoadComplete { get; set; }

        /// <summary>
        /// 支付方式图片信息
        /// </summary>
        public List<ItemImage> PayImgList { get; set; }

        public TradeTypeEnum TradeType
        {
            get {
                // Retail is the starting value, so the first branch below only restates the
                // default; only a recognised code moves the result away from Retail.
                TradeTypeEnum tradeType = TradeTypeEnum.Retail;

                // A missing store, an empty trade type, or "1" maps to Retail, and so does any
                // unrecognised value. Apart from "3", the codes are compared case-insensitively,
                // and both "hp" and "kc" map to Multis.
                if (G_StoreInfo == null || string.IsNullOrEmpty(G_StoreInfo.TradeType) || G_StoreInfo.TradeType.Equals("1"))
                    tradeType = TradeTypeEnum.Retail;
                else if (G_StoreInfo.TradeType.Equals("3"))
                    tradeType = TradeTypeEnum.Clothing;
                else if (G_StoreInfo.TradeType.ToLower().Equals("hp")|| G_StoreInfo.TradeType.ToLower().Equals("kc"))
                    tradeType = TradeTypeEnum.Multis;
                else if (G_StoreInfo.TradeType.ToLower().Equals("sv"))
                    tradeType = TradeTypeEnum.LiveServer;
                else if (G_StoreInfo.TradeType.ToLower().Equals("fs"))
                    tradeType = TradeTypeEnum.Fresh;
                else if (G_StoreInfo.TradeType.ToLower().Equals("bi"))
                    tradeType = TradeTypeEnum.Beauty;
                else if (G_StoreInfo.TradeType.ToLower().Equals("ts"))
                    tradeType = TradeTypeEnum.Travelagency;
                return tradeType;
            }
        }

        /// <summary>
        /// Per-sale counters and totals start at 0, and salesAmt is kept as the text "0.00" rather
        /// than a number.
        /// </summary>
        private int _isAndroJump = 0;
        public int isAndroJump
        {
            get { return _isAndroJump; }
            set { _isAndroJump = value; }
        }
        private int _salesQty = 0;
        public int salesQty
        {
            get { return _salesQty; }
            set { _salesQty = value; }
        }
        private decimal _salesShopQty = 0;
        public decimal salesShopQty
        {
            get { return _salesShopQty; }
            set { _salesShopQty = value; }
        }
        private string _salesAmt = "0.00";
        public string salesAmt
        {
            get { return _salesAmt; }
            set { _salesAmt = value; }
        }

        /// <summary>
        /// The backing field is static while TableSuspend is an instance property, so the value is
        /// shared by the type itself.
        /// </summary>
        private static string _tablesuspend = "0";
        /// <summary>
        /// 是否餐饮开单 （ 1 开启）
        /// </summary>
        public string TableSuspend
        {
            get { return _tablesuspend; }
            set { _tablesuspend = value; }
        }
        public bool IsTableSuspend
        {
            get
            {
                // Only the exact text "1" turns table-order mode on; the default "0", null or
                // empty leave it off.
                bool isTable = false;
                if (!string.IsNullOrEmpty(TableSuspend) && TableSuspend.Equals("1"))
                    isTable = true; 
                return isTable;
            }
        }
        private decimal _salesDiscount= 0;
        public decimal salesDiscount
        {
            get { return _salesDiscount; }
            set { _salesDiscount = value; }
        }

        /// <summary>
        /// 缓存商品数据
        /// </summary>
        public List<ItemMaster> ItemAllList { get; set; }


        /// <summary>
        /// 权限列表
        /// </summary>
        public List<string> SubstorePermmgrList { get; set; }

        private string _otherdeliverystr;
        public string otherDeliveryStr
        {
            get { return _otherdeliverystr; }
            set { _otherdeliverystr = value; }
        }

        /// <summary>
        /// 退货返回值
        /// </summary>
        public string strReturnSales { get; set; }

        /// <summary>
        /// 全场促销
        /// </summary>
        public List<PromHMaster> PromHList { get; set; }

        /// <summary>
        /// 系统缓存商品
        /// </summary>
        public List<ItemMaster> G_LstItemCache { get; set; }

        public List<CategoryMaster> G_LstCateCache { get; set; }

        /// <summary>
        /// 系统SPU主商品使用
        /// </summary>
        public List<ItemSpuMaster> G_LstSpuItemCache { get; set; }

        public List<ItemMaster> G_SpulstItems { get; set; }

        public List<ItemSpuMaster> G_LstSpuItemCacheGuQing { get; set; }

        public List<ItemGuQing> G_LstItemGuQing { get; set; }

        public List<ItemMaster> G_LstTakeItemCache { get; set; }

        /// <summary>
        /// 系统缓存套餐商品使用
        /// </summary>
        public List<ItemComBoGroup> G_ComboGroup { get; set; }

        /// <summary>
        /// 系统缓存套餐商品使用
        /// </summary>
        public List<ItemComBo> G_Combo { get; set; }

        public List<ItemMaster> XxMainItemList { get; set; }

        public List<ItemMultiCodeMaster> G_LstMultiItemCache { get; set; }
        /// <summary>
        /// 是否是叠加门店
        /// </summary>
        public bool IsSuperPosition { get; set; }

        /// <summary>
        /// POS类型代码
        /// </summary>
        public static string POSType { get; set; }

        /// <summary>
        /// POS类型描述
        /// </summary>
        public static string POSTypeRemark
        {
            get
            {
                string remark = "触屏收银";
                // Reading the description also writes "" back into the static POSType when it was
                // null, so after this getter POSType is no longer null.
                POSType = POSType ?? "";
                // The comparisons here are case-sensitive and each code is checked in turn, so "a"
                // keeps the touch-screen description; an empty or unknown code also keeps it.
                if (POSType.Equals("T"))
                    remark = "非触屏收银";
                if (POSType.Equals("A"))
                    remark = "自助收银";
                if (POSType.Equals("B"))
                    remark = "AI条码秤";
                if (POSType.Equals("C"))
                    remark = "餐饮自助称重";
                if (POSType.Equals("G"))
                    remark = "餐饮人工称重";
                if (POSType.Equals("P"))
                    remark = "团餐收银";
                return remark;
            }
        }

        /// <summary>
        /// pos类型
        /// PosTypes.Normal 为普通  PosTypes.Automatic自助，PosTypes.AiAutomatic为Ai自助，PosTypes.ScaleWeighing条码秤,PosTypes.WeightWeighting餐饮称重
        /// </summary>
        public static PosTypes PosType
        {
            get
            {
                PosTypes posType = PosTypes.Normal;
                // These comparisons ignore case, unlike POSTypeRemark, so "a" gives Automatic here
                // while the remark still shows the default. A null or unknown code stays Normal,
                // because string.Compare with null never returns 0 against these codes.
                if (string.IsNullOrEmpty(POSType) || string.Compare(POSType, "M", true) == 0)
                    posType = PosTypes.Normal;
                if (string.Compare(POSType, "A", true) == 0)
                    posType = PosTypes.Automatic;
                if (string.Compare(POSType, "T", true) == 0)  //非触屏
                    posType = PosTypes.Common;
                if (string.Compare(POSType, "B", true) == 0)  //条码秤
                    posType = PosTypes.ScaleWeighing;
                if (string.Compare(POSType, "C", true) == 0)  //餐饮称重
                    posType = PosTypes.WeightWeighting;
                if (string.Compare(POSType, "G", true) == 0)  //餐饮人工称重
                    posType = PosTypes.ArtificialWeighing;
                if (string.Compare(POSType, "P", true) == 0)  //团餐
                    posType = PosTypes.CateringWeighing;
                return posType;
            }
        }

        /// <summary>
        /// 门店会员卡折扣率
        /// </summary>
        private decimal _payCardRatio;
        public decimal payCardRatio
        {
            get { return _payCardRatio; }
            set { _payCardRatio = value; }
        }

        /// <summary>
        /// Public field with a wrapper property; the string settings down to _basemealnocheckrule
        /// follow the same pattern and hold raw text with no parsing.
        /// </summary>
        public string _custForegift;

        public string custForegift
        {
            get { return _custForegift; }
            set { _custForegift = value; }
        }

        public string CustOpenSalesCash { get; set; }

        public string _doRPriceRate;
        public string doRPriceRate
        {
            get { return _doRPriceRate; }
            set { _doRPriceRate = value; }
        }

        public string _openPurStsUnit;

        public string openPurStsUnit
        {
            get { return _openPurStsUnit; }
            set { _openPurStsUnit = value; }
        }

        public string _openStockPurVendor;

        public string openStockPurVendor
        {
            get { return _openStockPurVendor; }
            set { _openStockPurVendor = value; }
        }


        public string _YJItem;
        public string YJItem
        {
            get { return _YJItem; }
            set { _YJItem = value; }
        }

        public string _dbitem;
        public string DBItem
        {
            get { return _dbitem; }
            set { _dbitem = value; }
        }

        public string _basedbonOff;
        public string BaseDBOnOff
        {
            get { return _basedbonOff; }
            set { _basedbonOff = value; }
        }

        public string _baseshareno;
        public string BaseShareNo
        {
            get { return _baseshareno; }
            set { _baseshareno = value; }
        }

        public string _senddownmealno;
        public string SendDownMealNo
        {
            get { return _senddownmealno; }
            set { _senddownmealno = value; }
        }

        public string _basesharenoparam;
        public string BaseShareNoParam
        {
            get { return _basesharenoparam; }
            set { _basesharenoparam = value; }
        }

        public string _basemealnocheckrule;
        public string BaseMealNoCheckRule
        {
            get { return _basemealnocheckrule; }
            set { _basemealnocheckrule = value; }
        }

        /// <summary>
        /// 参数维护的 价格类型
        /// </summary>
        public string _bkDefaultPrice;
        public string bkDefaultPrice
        {
            get { return _bkDefaultPrice; }
            set { _bkDefaultPrice = value; }
        }

        public bool _openYFKCust;

        public bool openYFKCust
        {
            get { return _openYFKCust; }
            set { _openYFKCust = value; }
        }

        public bool _custCheckPay;

        public bool custCheckPay
        {
            get { return _custCheckPay; }
            set { _custCheckPay = value; }
        }

        public bool _iSRepOrder;
        public bool iSRepOrder
        {
            get { return _iSRepOrder; }
            set { _iSRepOrder = value; }
        }

        public string CustRecRate;


        /// <summary>
        /// 默认商品重量是否可手动修改
        /// </summary>
        public bool IsManualTakeWeight
        {
            get; set;
        }

        /// <summary>
        /// 添加副屏窗体事件
        /// </summary>
        public static event SecondAddItemHandler SecondAddItem;
        /// <summary>
        /// Raises the static SecondAddItem event with the given parameter when at least one handler
        /// is attached; with none the call does nothing. Because the event is static, handlers stay
        /// attached whatever instance is used.
        /// </summary>
        public void SecondAddControl(ControlParam o)
        {
            if (SecondAddItem != null)
            {
                SecondAddItem(o);
            }
        }

        /// <summary>
        /// 会员扫码支付
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public decimal CustChkPayByScan(CustMaster obj)
        {
            // Returns the handler's amount; if several handlers are attached, the multicast call
            // returns the last one's value, and with none the result is 0.
            if (ScanCustChkPay != null)
            {
                return ScanCustChkPay(obj);
            }
            return 0;
        }
        //定义委托,刷卡
        public event Func<CustMaster, decimal> ScanCustChkPay;
        /// <summary>
        /// 清除
        /// </summary>
        public void ClearScanCustChkPay()
        {
            // Allowed here because the event is declared in this class: setting it to null drops
            // every subscriber at once instead of removing them one by one.
            ScanCustChkPay = null;
        }

        //定义委托
        public event Func<SalesCommonMaster, bool, CustMaster,bool> SaveSalesData;
        /// <summary>
        /// 保存销售小票数据
        /// </summary>
        public bool ExecuteSaveSales(SalesCommonMaster salesCommon, bool allowPrint, CustMaster objCust)
        {
            // Delegates saving to whichever handler a form attached, passing the sale, the print
            // flag and the member. With no handler it returns false, and with several it returns
            // the last handler's result.
            if (SaveSalesData != null)
            {
                return SaveSalesData(salesCommon, allowPrint, objCust);
            }

            return false;
        }

        /// <summary>
        /// 比例设置使用
        /// </summary>
        public Dictionary<RatioPays, int> RatioPay
        {
            get
            {
                // Reads both values from G_BaseParamConfig, which must be loaded first; with a
                // null config this getter throws.
                string cusType = this.G_BaseParamConfig.CustRatioPayType;
                string maxCount = this.G_BaseParamConfig.CustRatioPayValue;
                RatioPays ratioPayType = 0;
                int count = 100;
                // Enum.TryParse accepts a name or a number, for example "1", and on failure leaves
                // ratioPayType at the enum value 0.
                Enum.TryParse<RatioPays>(cusType, out ratioPayType);
                int.TryParse(maxCount, out count);
                Dictionary<RatioPays, int> dict = new Dictionary<RatioPays, int>();
                // Builds a new dictionary on every read, always with exactly one entry, for
                // example type "1" and value "50" give {(RatioPays)1: 50}.
                dict.Add(ratioPayType, count);
                return dict;
            }
        }

        /// <summary>
        /// 比例设置使用
        /// </summary>
        public decimal RatioPayRange
        {
            get
            {
                // Passes CustRatioPayRange straight through, so G_BaseParamConfig must be set
                // before this is read.
                return this.G_BaseParamConfig.CustRatioPayRange;
            }
        }

        /// <summary>
        /// 系统参数集合
        /// </summary>
        public List<StoreDictItemMaster> LstStoreDicItem { get; set; }

        public DateTime YunTime { get; set; }

        /// <summary>
        /// 初始化Gridpp协议
        /// </summary>
        public bool _isRegisterGridppReport = false;
        public bool IsRegisterGridppReport
        {
            get { return _isRegisterGridppReport; }
            set { _isRegisterGridppReport = value; }
        }


        public bool _isRAYKT = false;
        public bool IsRAYKT
        {
            get { return _isRAYKT; }
            set { _isRAYKT = value; }
        }


        public bool _isRAYKTTime = false;
        public bool IsRAYKTTime
        {
            get { return _isRAYKTTime; }
            set { _isRAYKTTime = value; }
        }
        

        /// <summary>
        /// 识别设备的Tcp连接对象
        /// </summary>
        public IntellectDiscern pAITCPScoket { get; set; }

        public CouponH pCouponH { get; set; }
        public List<CouponH> pCouponHList { get; set; }

        /// <summary>
        /// 电子秤设置
        /// </summary>
        public List<StoreElecsetting> StoreElecset { get; set; }

        /// <summary>
        /// 是否双屏
        /// </summary>
        public bool IsDoubleScreen
        {
            get
            {
                // Asks Permisson on every read; nothing is cached here.
                return Permisson.IsDoubleScreen();
            }
        }

        /// <summary>
        /// 是否缓存Item数据,用于搜索
        /// </summary>
        public bool CacheSearchItem { get; set; }

        /// <summary>
        /// 门店数据源是否单机数据库
        /// true 是, false 否
        /// 默认false
        /// </summary>
        public bool SingleSalesDB { get; set; }

        /// <summary>
        /// 云端数据下载状态
        /// </summary>
        public bool YunDownloadDataStatus { get; set; }

        /// <summary>
        /// 系统缓存支付方式
        /// </summary>
        public List<PaymentMaster> G_LstPayment { get; set; }

        /// <summary>
        /// The public lists below have no initializer, so they stay null until other code assigns
        /// them.
        /// </summary>
        public List<PaymentMaster> G_LstZongPayment;

        public List<string> lstReceiptOrderPrint;

        public List<WaimaiMaster> lstWMPrint;

        public FilterInfoCollection baseVideoDevices;

        public int[] points;

        /// <summary>
        /// 获取当前支付方式
        /// </summary>
        /// <param name="strPayCode"></param>
        /// <returns></returns>
        public PaymentMaster GetPaymentByCache(string strPayCode)
        {
            PaymentMaster pMaster = null;
            if (G_LstPayment != null)
            {
                // Matches PayCode ignoring case, so "wx" finds "WX", and returns the first match
                // or null. When the cache itself is null, pMaster is returned, which is still
                // null.
                return G_LstPayment.FirstOrDefault(p => string.Compare(p.PayCode, strPayCode, true) == 0);
            }
            return pMaster;
        }

        public string ColorStr { get; set; }

        public bool isBlack { get; set; } = true;

        public OrderParameter orderParameter { get; set; }

        public bool IsOpenJfdx { get; set; }

        /// <summary>
        /// 批发查询标记
        /// </summary>
        public string SearchIsWhole
        {
            get
            {
                string isWhole = "";
                // Needs G_CustPointConfig to be loaded. When member wholesale search is off the
                // result is "", otherwise "1" while the till is in WholeSales status and "0" in
                // any other status.
                if (GetInstance().G_CustPointConfig.IsCustPfSearch)
                {
                    isWhole = "0";
                    if (G_SalesStatusEnum == SalesStatusEnum.WholeSales)
                        isWhole = "1";
                }
                return isWhole;
            }
        }

        public bool IsAiAutoRegz { get; set; }

        public string strPayIp { get; set; }

        public string strPayInternetIp { get; set; }

        /// <summary>
        /// Fixed payment codes returned as text; code should compare against the returned value,
        /// for example through GetPaymentByCache, because a few property names differ from their
        /// values.
        /// </summary>
        public static string WXPayCode { get { return "WX"; } }//微信
        public static string ZFBPayCode { get { return "ZFB"; } }//支付宝
        public static string ADPayCode { get { return "AD"; } }
        public static string ZJPayCode { get { return "ZJ"; } }
        public static string LKLPayCode { get { return "LKL"; } }

        public static string RSAPayCode { get { return "SXF"; } }

        public static string HMQPayCode { get { return "HMQ"; } }
        public static string HDPayCode { get { return "HD"; } }

        public static string FYPayCode { get { return "FY"; } }//富友

        public static string LFTPayCode { get { return "LFT"; } }
        public static string LFTHYPayCode { get { return "LFTHY"; } }

        
        public static string SQBPayCode { get { return "SQB"; } }//收钱吧
        public static string SQBPOSPayCode { get { return "SQBPOS"; } }//收钱吧POS

        public static string WFTZFPayCode { get { return "WFTZF"; } }

        public static string SDSZPayCode { get { return "SDSZ"; } }

        public static string LSYPayCode { get { return "LSY"; } }

        public static string YHFPayCode { get { return "YHF"; } }

        public static string LFPayCode { get { return "LF"; } }

        public static string XDLPayCode { get { return "XDL"; } }

        public static string SBPayCode { get { return "SB"; } }


        public static string YCFPayCode { get { return "YCF"; } }

        public static string NXYJHPayCode { get { return "NXYJH"; } }

        public static string HSMPayCode { get { return "HSM"; } }

        public static string FHBPayCode { get { return "FHB"; } }

        public static string ZFNHPayCode { get { return "ZFNH"; } }

        public static string GTJXPayCode { get { return "GTJX"; } }

        public static string WGJPayCode { get { return "WGJ"; } }

        public static string YXZFPayCode { get { return "YXZF"; } }

        public static string HKMQPayCode { get { return "HKMQ"; } }

        public static string LDYSPayCode { get { return "LDYS"; } }

        public static string LJNCSYYHPayCode { get { return "LJNCSYYH"; } }

        public static string HSBPayCode { get { return "HSB"; } }

        public static string HLBPayCode { get { return "HLB"; } }

        public static string YSZFPayCode { get { return "YSZF"; } }

        public static string ABFPayCode { get { return "ABF"; } }

        public static string YBPayCode { get { return "YB"; } }

        public static string TYZFPayCode { get { return "TYZF"; } }

        public static string KLZFPayCode { get { return "KLZF"; } }

        public static string SYFPayCode { get { return "SYF"; } }

        public static string JBKPayCode { get { return "JBK"; } }

        public static string JLJHPayCode { get { return "JLJH"; } }

        public static string HJPayCode { get { return "HJ"; } }

        public static string JLPayCode { get { return "JL"; } }

        public static string ZGPayCode { get { return "ZG"; } }

        public static string LSPayCode { get { return "LS"; } }

        public static string WFTPayCode { get { return "WFT"; } } //威富通

        public static string EMFPayCode { get { return "EMF"; } }

        public static string CCBPayCode { get { return "CCB"; } } //建设银行支付

        public static string YZPayCode { get { return "YZ"; } }

        public static string YSPayCode { get { return "YS"; } }

        public static string TGPayCode { get { return "TG"; } }

        public static string YZZFPayCode { get { return "YZZF"; } }

        public static string YHJPayCode { get { return "YHJ"; } }

        public static string SZPayCode { get { return "SZ"; } }

        public static string XFJPayCode { get { return "XFJ"; } }

        public static string CJPayCode { get { return "CJ"; } }

        public static string TLPayCode { get { return "TL"; } } //通联支付

        public static string YLJHPayCode { get { return "YLJH"; } }

        public static string TXYPayCode { get { return "TXY"; } }

        public static string JDJHPayCode { get { return "JDJH"; } }


        public static string KDBPayCode { get { return "KDB"; } }

        public static string NSPayCode { get { return "NS"; } }

        public static string HLTXPayCode { get { return "HLTX"; } }

        public static string JHFPayCode { get { return "JHF"; } }

        public static string YLPOSPayCode { get { return "YLPOS"; } } //银联POS支付方式

        public static string PCPayCode { get { return "PC"; } }

        public static string RBPayCode { get { return "RB"; } }

        public static string GWKPayCode { get { return "GWK"; } }

        public static string YDJPayCode { get { return "YDJ"; } }

        public static string XHPayCode { get { return "XH"; } }

        public static string XHTPayCode { get { return "XHT"; } }

        public static string QHNXPayCode { get { return "QHNX"; } }

        public static string HHYHPayCode { get { return "HHYH"; } }

        public static string GSNXPayCode { get { return "GSNX"; } }

        public static string NLKLPayCode{ get { return "NLKL"; } }

        public static string JFZFPayCode { get { return "JFZF"; } }

        public static string XXFPayCode { get { return "XXF"; } }

        public static string XHSKPayCode { get { return "XHSK"; } }

        public static string XKXFJPayCode { get { return "XKXFJ"; } }

        public static string JYEFPayCode { get { return "JYEF"; } }

        public static string SFTPayCode {get{return "SFT";}}

        public static string WYFPayCode { get { return "WYF"; } }

        /// <summary>
        /// These five codes are instance properties, unlike the static ones around them, so they
        /// are reached through GetInstance() rather than the type name.
        /// </summary>
        public string HFZFPayCode { get { return "HFZF"; } }

        public string HFTXPayCode { get { return "HFTX"; } }

        public string XYZFPayCode { get { return "XYZF"; } }

        public string HNNXPayCode { get { return "HNNX"; } }

        public string JSNSPayCode { get { return "JSNS"; } }

        public static string XXHPayCode { get { return "XXH"; } }

        public static string YFKPayCode { get { return "YFK"; } }

        public static string ABHYPayCode { get { return "ABHY"; } }

        public static string DQPayCode { get { return "DQ"; } }

        public static string ADMDPayCode { get { return "ADMD"; } }

        public static string FBPOSPayCode { get { return "FBPOS"; } }

        public static string HLMPayCode { get { return "HLM"; } }

        public static string ICBCPayCode { get { return "ICBC"; } } //工商银行

        public static string NSBoxPayCode { get { return "NSBox"; } }

        public static string GYNYBoxPayCode { get { return "GYNHBox"; } }

        public static string KGPayCode { get { return "KG"; } }

        public static string HYQBPayCode { get { return "HYQB"; } }

        public static string YKTPayCode { get { return "YKT"; } } //一卡通扫码

        public static string JFYKTPayCode { get { return "JFYKT"; } }

        /// <summary>
        /// The value is "RAYKT", not a text built from the property name; GYNYBoxPayCode and
        /// XYYHPayCode below differ from their names in the same way.
        /// </summary>
        public static string SYKTPayCode { get { return "RAYKT"; } }

        public static string NYYHPayCode { get { return "NYYH"; } } //农业银行

        public static string NYYHNEWPayCode { get { return "NYYHNEW"; } } //农业银行

        public static string FBPayCode { get { return "FB"; } }

        public static string SDDPayCode { get { return "SDD"; } } //SDD

        public static string YNNXPayCode { get { return "YNNX"; } }

        public static string KDLQPayCode { get { return "KDLQ"; } }

        public static string ESXFPayCode { get { return "ESXF"; } }

        public static string SMBMPPayCode { get { return "SMBMP"; } }

        public static string ABYXFJPayCode { get { return "ABYXFJ"; } }

        public static string JCPayCode { get { return "JC"; } }

        public static string DJQPayCode { get { return "DJQ"; } } //代金券

        public static string YZFPayCode { get { return "YZF"; } }

        public static string JQBPayCode { get { return "JQB"; } }

        public static string YHFZFPayCode { get { return "YHFZF"; } }

        public static string HRTPayCode { get { return "HRT"; } }

        public static string XYYHPayCode { get { return "XYYHGF"; } }

        public static string SBZFPayCode { get { return "SBZF"; } }

        public static string BCFPayCode { get { return "BCF"; } }

        public static string YGZXFJPayCode { get { return "YGZXFJ"; } }

        public static string KLXFJPayCode { get { return "KLXFJ"; } }

        /// <summary>
        /// SQLite数据库密码
        /// </summary>
        public static string SQLitePass { get; set; }

        #region 获取网站的外网IP
        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        public static String GetIP()
        {
            try
            {
                // Downloads a fixed page as GBK text and takes the first IPv4 pattern in it;
                // HttpGetPageHtml returns "" on failure, which simply gives no match.
                string html = HttpGetPageHtml("http://www.net.cn/static/customercare/yourip.asp", "gbk");
                string ip = GetIPFromHtml(html);
                if (!string.IsNullOrEmpty(ip))
                {
                    return ip;
                }
                // The same fallback literal is returned when nothing matches and when an exception
                // occurs, so callers always get a non-empty string.
                return "203.0.113.65";

            }
            catch (Exception)
            {
                return "203.0.113.65";
            }


        }

        /// <summary>
        /// 获取HTML
        /// </summary>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private static string HttpGetPageHtml(string url, string encoding)
        {
            string html = string.Empty;
            try
            {
                // The WebClient is disposed after one download; any failure, such as a network
                // error or an unknown encoding name, is swallowed and leaves html as "".
                using (WebClient wc = new WebClient())
                {
                    Encoding code = Encoding.GetEncoding(encoding);
                    // Sends a desktop-browser User-Agent header together with the process's
                    // default credentials.
                    wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/68.0.3440.84 Safari/537.36");
                    wc.Credentials = CredentialCache.DefaultCredentials;
                    byte[] pageData = wc.DownloadData(url);
                    // The raw bytes are decoded with the encoding named by the caller, not with
                    // the charset the server reports.
                    html = code.GetString(pageData);
                }
            }
            catch (Exception)
            {

            }

            return html;
        }

        /// <summary>
        /// 正则表达式从HTML中取IP
        /// </summary>
        /// <param name="pageHtml"></param>
        /// <returns></returns>
        private static String GetIPFromHtml(string pageHtml)
        {
            // Each octet alternative covers 0 to 255: 25[0-5], 2[0-4] followed by a digit, 1
            // followed by two digits, or an optional 1-9 followed by a digit. Only the first match
            // in the page is used.
            string regexstr = @"(?:(?:(25[0-5])|(2[0-4]\d)|((1\d{2})|([1-9]?\d)))\.){3}(?:(25[0-5])|(2[0-4]\d)|((1\d{2})|([1-9]?\d)))";
            string ip = "";
            Match m = Regex.Match(pageHtml, regexstr);
            if (m.Success)
            {
                ip = m.Value;
            }
            return ip;
        }
        #endregion


        #region 获取本地IP和mac

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            //获取本地的IP地址
            string AddressIP = string.Empty;
            // Only IPv4 addresses are considered, and each one found overwrites the previous one,
            // so the last IPv4 address in the resolver's order is returned, or "" when there is
            // none.
            foreach (IPAddress _IPAddress in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (_IPAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    AddressIP = _IPAddress.ToString();
                }
            }
            return AddressIP;
        }

        #region 获取MAC地址
        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            //获取网卡硬件地址
            string mac = GetMacAddressByReg();
            string result = string.Empty;
            // The raw hex string is split into two-character pairs joined by colons, for example
            // "A1B2C3" becomes "A1:B2:C3". Because the loop runs Length/2 times, an odd trailing
            // character is dropped; when no adapter is found the result is "".
            if (!string.IsNullOrEmpty(mac) && mac.Length >= 2)
            {
                for (int i = 0; i < mac.Length / 2; i++)
                {
                    if (i == 0)
                    {
                        result = mac.Substring(0, 2);
                    }
                    else
                    {
                        // Each pass appends the next pair, read from index i*2.
                        result = result + ":" + mac.Substring(i * 2, 2);
                    }
                }
            }
            return result.Trim(':');
        }
        /// <summary>
        /// 获取POS MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddressPos(int RetrunType = 0)
        {
            // With type 0 only PCI adapters of any media subtype are accepted; any other value
            // tries USB first and then falls back to PCI adapters whose MediaSubType is exactly 2.
            // The result is formatted in the same colon-separated way as GetMacAddress.
            NetworkInterface[] fNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            string mac = string.Empty;
            if (RetrunType == 0)
            {
                //1 普通 优先
                mac = GetMacAddress(fNetworkInterfaces, "PCI", null, 0);
            }
            else
            {
                //2 USB
                mac = GetMacAddress(fNetworkInterfaces, "USB", null, 0);
                // The PCI fallback runs only when no USB adapter matched.
                if (string.IsNullOrEmpty(mac))
                { mac = GetMacAddress(fNetworkInterfaces, "PCI", null, 2); }
            }
            string result = string.Empty;
            if (!string.IsNullOrEmpty(mac) && mac.Length >= 2)
            {

                for (int i = 0; i < mac.Length / 2; i++)
                {
                    if (i == 0)
                    {
                        result = mac.Substring(0, 2);
                    }
                    else
                    {
                        result = result + ":" + mac.Substring(i * 2, 2);
                    }
                }
            }
            return result.Trim(':');
        }
        /// <summary>
        /// 获取网卡硬件MAC地址
        /// </summary>
        /// <returns></returns>
        private static string GetMacAddressByReg()
        {
            // Looks for a PCI adapter first and uses USB only when no PCI adapter qualifies; it
            // returns the bare hex string, and GetMacAddress formats it.
            NetworkInterface[] fNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            string mac = string.Empty;
            mac = GetMacAddress(fNetworkInterfaces, "PCI", null, 0);
            if (string.IsNullOrEmpty(mac))
            {
                mac = GetMacAddress(fNetworkInterfaces, "USB", null, 0);
            }
            return mac;
        }

        /// <summary>
        /// 获取物理MAC
        /// </summary>
        /// <param name="fNetworkInterfaces"></param>
        /// <param name="PhysicalAddress"></param>
        /// <param name="isVerifyWireless"></param>
        /// <param name="MacMediaSubType"></param>
        /// <returns></returns>
        private static string GetMacAddress(NetworkInterface[] fNetworkInterfaces, string PhysicalAddress, string isVerifyWireless, int MacMediaSubType = 0)
        {
            foreach (NetworkInterface adapter in fNetworkInterfaces)
            {
                // Reads each adapter's Connection subkey under HKEY_LOCAL_MACHINE, keyed by the
                // adapter's Id; adapters without that key are skipped.
                string key = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + adapter.Id + "\\Connection";
                // HKEY_LOCAL_MACHINE

                RegistryKey rk = Registry.LocalMachine.OpenSubKey(key, false);
                if (rk != null)
                {
                    // Missing values fall back to "" and 0, so an adapter without PnpInstanceID
                    // fails every prefix check below.
                    string pnpInstanceId = rk.GetValue("PnpInstanceID", "").ToString();                     //设备实例ID
                    int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                    // Accepts a device instance id whose first three characters equal the bus name
                    // in either upper or lower case; a null bus name accepts any adapter at this
                    // step.
                    bool cnd1 = (PhysicalAddress == null ? true : (pnpInstanceId.Length > 3 && pnpInstanceId.Substring(0, 3) == PhysicalAddress.ToUpper() || pnpInstanceId.Length > 3 && pnpInstanceId.Substring(0, 3) == PhysicalAddress.ToLower()));//实体网卡
                    // Every call in this class passes null for isVerifyWireless, so this condition
                    // is true for them.
                    bool cnd2 = (isVerifyWireless == null ? true : (adapter.NetworkInterfaceType.ToString().Contains(isVerifyWireless.ToUpper()) || adapter.NetworkInterfaceType.ToString().Contains(isVerifyWireless.ToLower())));  //是否验证无线
                    // The interface type name must contain Wireless or Ethernet, which covers
                    // names such as Wireless80211, Ethernet and GigabitEthernet; loopback and
                    // tunnel types fail.
                    bool cnd3 = (adapter.NetworkInterfaceType.ToString().Contains("wireless") || adapter.NetworkInterfaceType.ToString().Contains("Wireless") || adapter.NetworkInterfaceType.ToString().Contains("Ethernet") || adapter.NetworkInterfaceType.ToString().Contains("ethernet"));
                    if (cnd1 && cnd2 && cnd3)         //描述中包含了：Wireless 或 Ethernet
                    {
                        // Subtype 0 ignores MediaSubType, while any other value requires an exact
                        // match. Both branches also compare the prefix with the bus name exactly
                        // as passed, so only "PCI" or "USB" in that case returns an address.
                        if (MacMediaSubType == 0)
                        {
                            if (pnpInstanceId.Length > 3 && pnpInstanceId.Substring(0, 3) == PhysicalAddress)
                            {
                                return adapter.GetPhysicalAddress().ToString();
                            }
                        }
                        else
                        {
                            // The first adapter in enumeration order that passes returns its
                            // physical address as bare hex without separators.
                            if (pnpInstanceId.Length > 3 && pnpInstanceId.Substring(0, 3) == PhysicalAddress && mediaSubType == MacMediaSubType)
                            {
                                return adapter.GetPhysicalAddress().ToString();
                            }
                        }
                    }
                }
            }
            // An empty string means no adapter passed, which callers check with IsNullOrEmpty.
            return "";
        }
        #endregion
        #endregion

        public string[] lstSWwhiteList { get; set; }

        /// <summary>
        /// 获取CPU
        /// </summary>
        /// <returns></returns>
        public static string GetCpuID()
        {
            try
            {
                string cpuInfo = "";//cpu序列号 

                // Queries WMI Win32_Processor; with several processors the loop keeps the last
                // ProcessorId, and with none the result is "".
                ManagementClass mc = new ManagementClass("Win32_Processor");

                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // A null ProcessorId throws here, and that error, like any WMI failure, is
                    // caught and turned into "unknow".
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }

                return cpuInfo;
            }
            catch
            {
                return "unknow";
            }

        }


        #region 获取网站的DNS
        /// <summary>
        /// 获取网站的DNS
        /// </summary>
        /// <returns></returns>
        public static string GetPrimaryDNS()
        {
            // Runs nslookup with no arguments and takes the first dotted-number group in its
            // output; unlike GetIPFromHtml, the pattern does not limit each part to 0-255. It
            // returns null when nothing matches, which includes the error text RunApp returns on
            // failure unless that text happens to contain such a group.
            Match m = Regex.Match(RunApp("nslookup", "", true), @"\d+\.\d+\.\d+\.\d+");
            if (m.Success)
            {
                return m.Value;
            }
            else
                return null;
        }

        /// <summary>
        /// 执行本地程序
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="arguments"></param>
        /// <param name="recordLog"></param>
        /// <returns></returns>
        public static string RunApp(string filename, string arguments, bool recordLog)
        {
            try
            {
                if (recordLog) { Trace.WriteLine(filename + " " + arguments); }

                // Output is redirected without a shell so that it can be read back; CreateNoWindow
                // keeps a console window from appearing.
                Process proc = new Process();
                proc.StartInfo.FileName = filename;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.Arguments = arguments;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                using (System.IO.StreamReader sr = new System.IO.StreamReader(proc.StandardOutput.BaseStream, Encoding.Default))
                {
                    // Waits only 100 ms and then kills the process if it is still running, so a
                    // slower command returns only what it wrote in that time.
                    Thread.Sleep(100);
                    if (!proc.HasExited)
                    {
                        proc.Kill();
                    }
                    // Once the process has exited or been killed, the output stream ends, so
                    // ReadToEnd returns the buffered text instead of waiting for more.
                    string txt = sr.ReadToEnd();
                    sr.Close();
                    if (recordLog) { Trace.WriteLine(txt); }
                    return txt;
                }
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of output, so callers get
                // text in both cases and must tell them apart by content.
                Trace.WriteLine(ex);
                return ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// 临时存储订单号
        /// </summary>
        public string paySymbol { get; set; }

        /// <summary>
        /// 桌台商品
        /// </summary>
        public List<TableItem> lstTableItem { get; set; }

        /// <summary>
        /// 扫码自助点击识别标记
        /// </summary>
        public bool EntranceMarking { get; set; }

        /// <summary>
        /// 支付活动
        /// </summary>
        public List<payactivityItem> payActivityItem { get; set; }

        /// <summary>
        /// 储值活动
        /// </summary>
        public List<CustreChargeAct> custreChargeAct { get; set; }


        /// <summary>
        /// 上级销售单据
        /// </summary>
        public SalesCommonMaster upperSalesCommon
        {
            get;
            set;
        }

        /// <summary>
        /// 上级销售单据状态
        /// </summary>
        public SalesStatusEnum upperSalesStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 上级销售单据是否允许打印
        /// </summary>
        public bool upperSalesTicket { get; set; }

        /// <summary>
        /// 上级会员信息
        /// </summary>
        public CustMaster upperSelectedCustomer
        {
            get;
            set;
        }

        /// <summary>
        /// 补打发送上级焦点事件
        /// </summary>
        public bool homeReprint
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化Ai
        /// </summary>
        public DrasaRia.API.SFAi.SFAIHelper m_AIHelper;

        /// <summary>
        /// 扫描支付
        /// </summary>
        public List<OnlinePayScan> lstPayScan;

        /// <summary>
        /// Ai视频文件流
        /// </summary>
        public CapVideo capVideo { get; set; }

        /// <summary>
        /// 是否开始使用Ai录制
        /// </summary>
        public int aiVideoSelect { get; set; }

        public decimal? ttlscRemainAmt;

        public string OpenAiKeyBordStr { get; set; }

        /// <summary>
        /// 开启临时变价
        /// </summary>
        public bool OpenTemporaryUpPrice { get; set; }

        public List<string> lstVoiceInfo { get; set; }

		public List<CustomKeys> lstCustomKeys { get; set; }

        public List<CustomKeys> lstLetterCustomKeys { get; set; }

        public List<ItemMaster> lstBarcodeItem { get; set; }

        /// <summary>
        /// 获取总部分店权限
        /// </summary>
        public void GetAuthorityOfHeadOffice()
        {
            // Builds the head-office permission list and stores it in SubstorePermmgrList; when no
            // record or no JSON is found, a fixed built-in list is used instead.
            List<string> lstPermission = new List<string>();
            SubstorePermmgr permmgr = StaffBLL.GetInstance().GetModelByGetSubstorePermmgrList();
            if (permmgr == null || string.IsNullOrEmpty(permmgr.permissionJson))
            {
                // Built-in entries kept exactly as given, used as the whole list whenever no
                // permission JSON is stored.
                lstPermission.AddRange(new string[]
                {
                    "2515:1", "2702:1", "2514:1", "2513:1", "2524:1", "2512:1", "2523:1",
                    "2511:1", "2522:1", "2510:1", "2521:1", "2520:1", "2519:1", "2518:1",
                    "2517:1", "2704:1", "2516:1", "2703:1", "9000:1"
                });
                GetInstance().SubstorePermmgrList = lstPermission;
                return;
            }

            // Removes every double quote from the stored JSON text, so what remains is a
            // bracketed, comma-separated list of bare tokens.
            permmgr.permissionJson = permmgr.permissionJson.Replace("\"", "");
            // Drops the first and last characters, which are the brackets, and splits on commas;
            // for example ["x:1","y:1"] becomes x:1 and y:1. Spaces around the commas are kept.
            lstPermission = permmgr.permissionJson.Substring(1, permmgr.permissionJson.Length - 2).Split(',').ToList();
            GetInstance().SubstorePermmgrList = lstPermission;
        }

        /// <summary>
        /// 发票配置
        /// </summary>
        public InvoiceMaster InvoiceConfig { get; set; }

        public List<ItemAdditionGroupMaster> ItemLstAdditionGroup { get; set; }

        public List<ItemAdditionMaster> ItemLstAddition { get; set; }

        public string IsCJAiInitSuccess { get; set; }

        public string Key1 { get; set; }
        public string Key2 { get; set; }
        public string Key3 { get; set; }

        public bool HandYYXJShow { get; set; }

        public bool HandBYJShow { get; set; }

        public bool HandYYSSShow { get; set; }

        public bool IsSalesGuQing { get; set; }

        public bool HandFXJShow { get; set; }

        public bool HandMJJEShow { get; set; }

        public DrasaRia.API.SysParamMenu VoiceDownLink { get; set; }

        /// <summary>
        /// 取品类拼接格式
        /// </summary>
        private List<CategoryMaster> GetCateWithRecursive()
        {
            List<CategoryMaster> lstCateArry = null;
            try
            {
                // GetInstance() is this same object, so these checks read this instance's
                // SysINIData.
                if (GetInstance().SysINIData != null)
                {
                    string strCategoryId = GetInstance().SysINIData.DisPlayItemCateAll;
                    if (!string.IsNullOrEmpty(strCategoryId))
                    {
                        string cate = "";
                        string[] strArr = strCategoryId.Split(',');
                        if (strArr != null && strArr.Length > 0)
                        {
                            // Quotes each configured id and joins them, for example "a,b" becomes
                            // "'a','b'". Split always returns at least one element, so this line
                            // runs whenever the setting is non-empty.
                            cate = "'" + string.Join("','", strArr) + "'";
                        }
                        // Any exception during the lookup is swallowed, so callers get null both
                        // when nothing is configured and when the lookup fails.
                        lstCateArry = CategoryBLL.getInstance().GetCateWithRecursive(cate);
                    }
                }
            }
            catch { }
            return lstCateArry;
        }

        /// <summary>
        /// 取品类拼接格式
        /// </summary>
        public List<CategoryMaster> LstCateoryKv { get; set; }

        /// <summary>
        /// 隐藏品类（多级）
        /// </summary>
        /// <returns></returns>
        public string HideCateIds
        {
            get
            {
                // Returns "" unless SysINIData is set, CateItemIsSearch is false and LstCateoryKv
                // has entries; otherwise it returns the quoted ids, for example "'a','b'".
                // LstCateoryKv is filled by GetLstHideCate, so that has to run first.
                string cate = "";
                if (GetInstance().SysINIData != null)
                {
                    if (GetInstance().SysINIData.CateItemIsSearch == false)
                    {
                        if (LstCateoryKv != null && LstCateoryKv.Count > 0)
                        {
                            List<string> cateArry = new List<string>();
                            LstCateoryKv.ForEach(p =>
                            {
                                cateArry.Add(p.Id);
                            });
                            // Uses the same quoted, comma-joined form that GetCateWithRecursive
                            // builds for its lookup.
                            cate = "'" + string.Join("','", cateArry) + "'";
                        }
                    }
                }
                return cate;
            }
        }

        /// <summary>
        /// 取品类拼接格式
        /// </summary>
        public List<CategoryMaster> GetLstHideCate()
        {
            // Overwrites LstCateoryKv with a fresh lookup, which may be null; HideCateIds reads
            // the new value on its next access.
            LstCateoryKv = GetInstance().GetCateWithRecursive();
            return LstCateoryKv;
        }

        #region 外卖
        /// <summary>
        /// 物流列表
        /// </summary>
        public WaimaiLogisticsTypeList lstWaimaiLogisticsType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为自动下单到配送
        /// </summary>
        public string isAutoArrival { get; set; }

        /// <summary>
        /// 外送参数
        /// </summary>
        public string accessToken { get; set; }
        public string apiSignKey { get; set; }
        public string sign { get; set; }
        public string deliveryName { get; set; }
        public string deliveryPhone { get; set; }
        #endregion

        public string SalesPrintGDJZLabel { get; set; }

        public List<StorePrinter> lstStorePrinter { get; set; }

        /// <summary>
        /// 是否已经登录
        /// </summary>
        public bool IsLoginRegzStatu { get; set; }

        /// <summary>
        /// 是否已经连接Ws
        /// </summary>
        public bool IsConnect { get; set; }

        #region Ai相关

        public string strPresentItem { get; set; }
        public PresentItemMaster presentItem { get; set; }

        /// <summary>
        /// 相关小票打印存储当次订单的唯一值
        /// </summary>
        public string presentParentDetailId { get; set; }

        public List<FSItemG> FSItemGList { get; set; }

        #endregion

        /// <summary>
        /// 呼叫
        /// </summary>
        public MealMaster MealCall { get; set; }

        #region AI录制文件

        /// <summary>
        /// 记录特征值及路径
        /// </summary>
        public List<FeatureMaster> lstFeature { get; set; }

        /// <summary>
        /// 记录天内是否有学习记录
        /// </summary>
        public List<FeatureMaster> lstAiDayStudyRecord { get; set; }

        #endregion

        //第一级品类编号
        public List<CategoryMaster> lstCates { get; set; }

        /// <summary>
        /// 取反差色
        /// </summary>
        public static string IsReveScreen { get; set; }


        #region 文本域

        /// <summary>
        /// 加载文本域控件(收银菜单)
        /// </summary>
        public List<CustLabelJson> G_LstSpecs { get; set; }


        /// <summary>
        /// 文本域键盘语言
        /// </summary>
        public string KeyBoard { get; set; }
        #endregion

        /// <summary>
        /// 程序启动初始化桌台信息
        /// </summary>
        public List<StoreTable> lstStoreTableSys { get; set; }

        /// <summary>
        /// Public backing field; writes through _smsvcount and smSVCount share one value, starting
        /// at 0.
        /// </summary>
        public int _smsvcount = 0;
        public int smSVCount { get { return _smsvcount; } set { _smsvcount = value; } }
    }
}
