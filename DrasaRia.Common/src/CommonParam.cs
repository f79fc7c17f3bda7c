/*
 * Keeps process-wide settings and session state in one lazily created CommonParam object reached
 * through GetInstance. Callers read and write its properties directly, so a value set in one place
 * is seen by every later caller. Defaults come from the property initializers, which run once when
 * the instance is first built; for example, volume starts at 10 and PlayingTime at 2. The file
 * also declares the data-holder classes CommonParam uses: ItemCommeal entries in LstCommeal,
 * CommonParamPaymentMaster rows in CommonPayList and CustomerSetting in G_CustomerSetting.
 * TransferData is declared here but is not referenced by CommonParam.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.Common
{
    public class CommonParam
    {
        /// <summary>
        /// OutofDB starts as an empty string, not null, so callers can compare it without a null
        /// check.
        /// </summary>
        public string OutofDB { get; set; } = "";
        /// <summary>
        /// 串菜商品
        /// </summary>
        public List<ItemCommeal> LstCommeal { get; set; } = new List<ItemCommeal>();
        /// <summary>
        /// 语音播放音量
        /// </summary>
        public int PlayVoiceVolumeValue { get; set; } = 10;
        public string SelectVoiceName { get; set; } = "";
        public int PlayingTime { get; set; } = 2;
        /// <summary>
        /// VolumeInputDevices, OpenBinaryPrint and BinaryValue keep a device index, a flag and a
        /// number as strings, defaulting to "0", "0" and "200", so readers must parse them.
        /// </summary>
        public string VolumeInputDevices { get; set; } = "0";
        /// <summary>
        /// Created along with the instance, so it is non-null unless something assigns null later.
        /// </summary>
        public CustomerSetting G_CustomerSetting { get; set; } = new CustomerSetting();
        public string OpenBinaryPrint { get; set; } = "0";
        public string BinaryValue { get; set; } = "200";
        /// <summary>
        /// 是否是支付宝或微信支付
        /// </summary>
        public bool IsADPay { get; set; }
        /// <summary>
        /// PaybyCust and the bool flags below have no initializer and start false.
        /// </summary>
        public bool PaybyCust { get; set; }
        /// <summary>
        /// 是否是独立销售数据库
        /// </summary>
        public bool SingleSalesDB { get; set; }
        /// <summary>
        /// 负责人在线下载基础数据状态  1为正常
        /// </summary>
        public bool YunDownloadDataStatus { get; set; }
        /// <summary>
        /// 云负责人同步电子称，计算机号
        /// </summary>
        public bool SyncAutoDownScale { get; set; }
        /// <summary>
        /// 验证是否是云版数据库
        /// </summary>
        public bool YunVersionData { get; set; }
        /// <summary>
        /// 上下水单需要交班
        /// </summary>
        public bool NeedHandover { get; set; } = false;
        /// <summary>
        /// HandoverHId and HandoverCode have no initializer and start null.
        /// </summary>
        public string HandoverHId { get; set; }
        public string HandoverCode { get; set; }


        /// <summary>
        /// Starts false, so it stays off until something sets it.
        /// </summary>
        public bool QueryAllOrder { get; set; } = false;


        /// <summary>
        /// 当前选中数据库ID
        /// </summary>
        public string SelectDB { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeTypeEnum TradeType { get; set; }
        /// <summary>
        /// The backing field is public, so code can set it directly or through
        /// PrintWeightFormatting; both paths read and write the same value.
        /// </summary>
        public string _printWeightFormatting;
        /// <summary>
        /// 函数参数和打印小票上重量格式化配置
        /// </summary>
        public string PrintWeightFormatting
        {
            // The getter and setter pass the value through unchanged, with no checks or
            // formatting.
            get
            {
                return _printWeightFormatting;
            }
            set
            {
                _printWeightFormatting = value;
            }
        }
        /// <summary>
        /// 交易售卡是否本地
        /// </summary>
        private bool _tradeSVIsLocal;
        /// <summary>
        /// 交易售卡是否本地
        /// 交易售卡是否本地(true 本地实体卡，false 线上虚拟卡)
        /// </summary>
        public bool TradeSVIsLocal
        {
            // The getter and setter store and return the flag unchanged.
            get
            {
                return _tradeSVIsLocal;
            }
            set
            {
                _tradeSVIsLocal = value;
            }
        }
        /// <summary>
        /// POSID
        /// </summary>
        public string POSId { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public List<CommonParamPaymentMaster> CommonPayList { get; set; }


        /// <summary>
        /// 门店号
        /// </summary>
        public string StoreSysCode { get; set; }
        /// <summary>
        /// 门店赊销区域CODE
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 电子称设备环境变量 UAT 测试环境，PROD 生产环境
        /// </summary>
        public string Apos_env { get; set; }


        /// <summary>
        /// 系统配置
        /// </summary>
        public SysINI SysINIData { get; set; }
        /// <summary>
        /// 打印小票上显示LOGO或文字
        /// </summary>
        public bool TicketLogo { get; set; }
        /// <summary>
        /// 打印小票页脚显示LOGO或文字
        /// </summary>
        public bool TicketFooterLogo { get; set; }
        /// <summary>
        /// 销售模式
        /// </summary>
        public SalesStatusEnum G_SalesStatus { get; set; }


        /// <summary>
        /// 2019-09-12增加此参数 是否验证限价商品
        /// </summary>
        public bool LimitItemFlag { get; set; }
        #region 单例
        /// <summary>
        /// Holds the one shared instance; it stays null until the first GetInstance call.
        /// </summary>
        private static CommonParam instance;

        /// <summary>
        /// The private constructor means GetInstance is the only way to obtain an object.
        /// </summary>
        private CommonParam()
        {
        }

        /// <summary>
        /// Creates the instance on the first call, when the field is null, and returns that same
        /// object on every later call, so all properties behave as shared global state.
        /// </summary>
        public static CommonParam GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonParam();
            }
            return instance;
        }
        #endregion
    }
    [Serializable]
    /// <summary>
    ///  记录串菜商品,勿删
    /// </summary>
    public class ItemCommeal
    {
        /// <summary>
        /// Qty is decimal, so fractional quantities are kept exactly.
        /// </summary>
        public string PItemId { get; set; }
        public string ItemId { get; set; }
        public string ItemCode { get; set; }
        public decimal Qty { get; set; }
    }


    /// <summary>
    /// 记录一些参数，勿删
    /// </summary>
    public class TransferData
    {

        /// <summary>
        /// Every property is a string with no initializer, so each starts null.
        /// </summary>
        public string PayChannel { get; set; }
        public string OrderId { get; set; }
        public string BusinessStatus { get; set; }
        public string OrderStatus { get; set; }
        public string OrgOrderId { get; set; }

    }
    /// <summary>
	/// 支付方式
	/// </summary>
	[Serializable]
    public class CommonParamPaymentMaster
    {
        #region 方法
        private string _id;
        /// <summary>
        /// The setter stores the value in _id unchanged.
        /// </summary>
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        private string _sellerid;
        /// <summary>
        /// StoreId reads and writes the field _sellerid.
        /// </summary>
        public string StoreId
        {
            get
            {
                return _sellerid;
            }
            set
            {
                _sellerid = value;
            }
        }
        private string _paycode;
        public string PayCode
        {
            get { return _paycode; }
            set { _paycode = value; }
        }
        private string _payname;
        public string PayName
        {
            get { return _payname; }
            set { _payname = value; }
        }
        private string _disabled;
        public string Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }
        /// <summary>
        /// Computed from Disabled and has no setter: "0" gives "是", and any other value, including
        /// null, gives "否". For example, Disabled = "1" gives "否".
        /// </summary>
        public string DisabledName
        {
            get
            {
                return Disabled == "0" ? "是" : "否";
            }
        }
        private int _isdelete;
        /// <summary>
        /// An int with no initializer, so it starts at 0.
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        #endregion
    }
    public class CustomerSetting
    {
        /// <summary>
        /// Read-only, and it returns the constant "CustomerSetting" on every access.
        /// </summary>
        public string ParamType
        {
            get
            {
                return "CustomerSetting";
            }
        }
        /// <summary>
        /// Defaults to "LR" and can be replaced.
        /// </summary>
        public string qryCustLikeType { get; set; } = "LR";
    }
}
