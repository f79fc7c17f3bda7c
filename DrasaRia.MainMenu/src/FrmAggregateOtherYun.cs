/*
 * A Windows Forms screen that holds working state for sales returns and voids, payments, points,
 * recharges, member times, handovers and day-end records. Each constructor calls
 * InitializeComponent before touching any control. It then records the hosting main form or forms,
 * the local IP, the men access type and the BaseBillQty setting. On Load, the form creates the
 * return-print lists, shows or hides item exchange by store trade type, sets both date pickers to
 * the current day, routes five pagers to their loaders, reads the parameter model and runs the
 * first Bind. Almost every field starts null, empty, zero or false, and each one is filled by the
 * work it describes.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.ItemManage.DAL;
using TextBoxWatermark;
namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
    {
        #region 当前销售单信息
        /// <summary>
        /// 当前销售信息
        /// </summary>
        private API.sales objSalesHMaster { get; set; }
        /// <summary>
        /// 当前销售支付方式集合
        /// </summary>
        public List<SalesPayMaster> lstSalesPays { get; set; }
        /// <summary>
        /// Public list of API.salesPay entries kept beside lstSalesPays. The two have different
        /// element types, so filling one does not fill the other.
        /// </summary>
        public List<API.salesPay> salesPays { get; set; }
        /// <summary>
        /// 当前选中的顾客信息
        /// </summary>
        private CustMaster curCustMaster { get; set; }
        /// <summary>
        /// 当前选择的单据总表
        /// </summary>
        private API.ReturnSalesMaster salesMaster { get; set; }
        /// <summary>
        /// 当前选择的充值信息
        /// </summary>
        private API.ReturnChargInfo chargInfo { get; set; }
        /// <summary>
        /// 当前选择的赠送信息
        /// </summary>
        private API.ReturnPointBounsInfo pointBounsInfo { get; set; }
        /// <summary>
        /// 当前选择的赠送信息
        /// </summary>
        private API.ReturnPointBounsInfo lstPointBouns { get; set; }
        /// <summary>
        /// 当前选择的促销订单
        /// </summary>
        private ReturnOrderSheetMaster returnOrderSheetMaster { get; set; }
        /// <summary>
        /// 当前选择的销售单总表
        /// </summary>
        private List<API.sales> lstSalesH { get; set; }
        /// <summary>
        /// A single API.sales value, held separately from the lstSalesH list of the same element
        /// type.
        /// </summary>
        private API.sales salesH { get; set; }
        /// <summary>
        /// 当前选择的销售单的详细表
        /// </summary>
        private List<SalesDetailMaster> itemSalesDetailList { get; set; }
        /// <summary>
        /// Same element type as itemSalesDetailList, but a separate list. It differs only by letter
        /// case from salesDetailList further down, which has another element type; C# treats them
        /// as distinct members.
        /// </summary>
        private List<SalesDetailMaster> SalesDetailList { get; set; }
        /// <summary>
        /// The list of stored-value handover headers, from which curSvApiHandOverH holds one entry.
        /// </summary>
        private List<API.SvAPIHandOverH> lstSvApiHandOverH { get; set; }
        /// <summary>
        /// 储值交帐
        /// </summary>
        private API.SvAPIHandOverH curSvApiHandOverH { get; set; }
        /// <summary>
        /// 手机端日结
        /// </summary>
        private API.APIHandOverDayEnd sHandOverDayEnd { get; set; }
        /// <summary>
        /// 当前选择的云微式销售单
        /// </summary>
        public SalesHMaster SalesHW { get; set; }

        /// <summary>
        /// The single payment currently in focus, paired with the lstPayment collection below.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }
        /// <summary>
        /// Collection of PaymentMaster records. It starts null until something assigns it.
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }


        /// <summary>
        /// Salesperson bonus records. It is null until assigned.
        /// </summary>
        private List<SalesManBonusMaster> salesManBonusList { get; set; }
        /// <summary>
        /// Point ledger record in focus. It is a different object from the dalPointLedger
        /// data-access instance declared further down.
        /// </summary>
        private PointLedgerMaster objPoint { get; set; }
        /// <summary>
        /// Starts as String.Empty; returnPayType below starts as an empty literal, so both begin
        /// equal.
        /// </summary>
        private string strPayType = String.Empty;
        /// <summary>
        /// Return-side pay type, kept apart from strPayType so the sale's payment type and the
        /// return's can differ.
        /// </summary>
        private string returnPayType = "";
        /// <summary>
        /// 销售退货：根据倍数进行有效检索
        /// </summary>
        private string billQty = "";
        /// <summary>
        /// Starts at 1 rather than 0, so a counter based on it begins counting from one.
        /// </summary>
        private int payNumber = 1;
        /// <summary>
        /// Status text for a third-party step. It starts empty.
        /// </summary>
        private string t3dStatus = "";
        /// <summary>
        /// Transaction id of a payment. It starts empty until a payment step fills it.
        /// </summary>
        private string strPayTransId = "";
        /// <summary>
        /// Decimal cost of a return, starting at zero.
        /// </summary>
        private decimal returnCost = 0;
        #endregion

        /// <summary>
        /// Backing field for _AccessType. It is distinct from the lowercase accessType field
        /// declared further down, which none of the constructors set.
        /// </summary>
        private DrasaRia.CustManageUI.AccessType _accessType;
        /// <summary>
        /// Plain get/set wrapper with no validation. Every constructor except the parameterless one
        /// sets it to AccessType.men.
        /// </summary>
        public DrasaRia.CustManageUI.AccessType _AccessType
        {
            get { return _accessType; }
            set { _accessType = value; }
        }

        #region 后台门店参数
        /// <summary>
        /// Store-parameter flag; like the other flags in this region it starts false until set.
        /// </summary>
        bool isFenTanReturnAmt = false;
        /// <summary>
        /// 当前销售单是否有使用储值支付
        /// </summary>
        bool isCustCharge = false;
        /// <summary>
        /// 当前销售单是否已经记录返还积分
        /// </summary>
        bool isVoidSales = false;
        /// <summary>
        /// 当前销售单是否已经记录返还积分
        /// </summary>
        bool isSalesAllNoPointPC = false;
        /// <summary>
        /// 当前销售单是否积分已经日结
        /// </summary>
        bool isPoint = false;

        /// <summary>
        /// 返回当前积分值
        /// </summary>
        decimal returnPointValue = 0.0m;
        /// <summary>
        /// 返回当前消费积分
        /// </summary>
        decimal returnDeductValue = 0.0m;
        /// <summary>
        /// 当前销售单是否已经记录返还积分
        /// </summary>
        bool isDeduct = false;
        /// <summary>
        /// 返还红包积分
        /// </summary>
        bool isYHJ = false;
        /// <summary>
        /// 返还活动积分
        /// </summary>
        bool isPC = false;

        /// <summary>
        /// Another store-parameter flag that starts false.
        /// </summary>
        bool isJZ = false;
        /// <summary>
        /// 单笔销售积分
        /// </summary>
        decimal pointValue = 0.0m;
        #endregion
        /// <summary>
        /// 退货单标志：当存在红包的时，设置为False，不保存
        /// </summary>
        bool isBHDBAmt = false;
        /// <summary>
        /// 退货前积分
        /// </summary>
        decimal beforeTTLPoint = 0;
        /// <summary>
        /// 获取充值时赠送的积分
        /// </summary>
        decimal pointCashInAmt = 0.0m;
        /// <summary>
        /// 发放充值积分：0：按销售日期；1，按立即发放；
        /// </summary>
        bool isCashInSalesPoint = false;
        /// <summary>
        /// One point-ledger data-access instance per form. It is created with the form and cannot
        /// be replaced, because it is readonly.
        /// </summary>
        private readonly DrasaRia.ItemManage.DAL.PointLedgerDAL dalPointLedger = new DrasaRia.ItemManage.DAL.PointLedgerDAL();
        /// <summary>
        /// Helper for customer operations, created once per form instance.
        /// </summary>
        private CommonCust comCust = new CommonCust();
        /// <summary>
        /// 储值取消记录
        /// </summary>
        DrasaRia.CustManageUI.AccessType accessType;
        /// <summary>
        /// Message text. It has no initializer, so it starts null, unlike the string fields around
        /// it, which start empty.
        /// </summary>
        private string Msg;
        /// <summary>
        /// Four decimals declared together, all starting at zero; each must be reset explicitly if
        /// a second record is handled on the same form.
        /// </summary>
        decimal deductValue = 0, deductItemValue = 0, deductQty = 0, deductBili = 0;
        /// <summary>
        /// 获取支付码
        /// </summary>
        string payCode = "";
        /// <summary>
        /// Payment name that goes with payCode. It starts empty.
        /// </summary>
        string payName = "";
        /// <summary>
        /// Order id from a third party. It starts empty.
        /// </summary>
        string thirdOrderID = "";
        /// <summary>
        /// Sales number. It is separate from strSalesNo further down; both start empty and are not
        /// linked.
        /// </summary>
        string salesNo = "";
        /// <summary>
        /// 获取订单金额
        /// </summary>
        private string amtTotal = "";
        /// <summary>
        /// 是否原单退
        /// </summary>
        bool isPrimaryR = false;
        /// <summary>
        /// Refund-all flag. bRefundAll on the next line is an independent flag, and setting one
        /// does not change the other.
        /// </summary>
        bool isRefundAll = false;
        /// <summary>
        /// Second refund-all flag, starting false.
        /// </summary>
        bool bRefundAll = false;
        /// <summary>
        /// 是否允许退账户余额
        /// </summary>
        bool AllowReturnAccount = false;

        /// <summary>
        /// Payment business-logic object, created once when the form is constructed and shared by
        /// every payment call made from this form.
        /// </summary>
        private DrasaRia.Pay.CommBLL.CommPayBLL commPayBLL = new Pay.CommBLL.CommPayBLL();

        /// <summary>
        /// Sales number string, separate from salesNo above.
        /// </summary>
        private string strSalesNo = string.Empty;
        /// <summary>
        /// Free-form text value. It starts empty.
        /// </summary>
        private string Define3 = "";
        /// <summary>
        /// Batch number string. It starts empty.
        /// </summary>
        private string pcBatchNo = "";
        /// <summary>
        /// The only bool field here that starts true. Code that checks it can tell the first change
        /// apart from later ones.
        /// </summary>
        bool isFirstChange = true;
        /// <summary>
        /// Public so the caller can pass a password string in or read it back. It starts empty.
        /// </summary>
        public string pwd = string.Empty;

        #region 自定义销售退货日志
        /// <summary>
        /// 选中的已经销售退货的单号
        /// </summary>
        DrasaRia.ItemManage.Entity.SalesCommonMaster lstSelect = new ItemManage.Entity.SalesCommonMaster();
        /// <summary>
        /// 是否批次
        /// </summary>
        bool isPici = false;
        /// <summary>
        /// 当前销售单是否全部退款
        /// </summary>
        bool isAll = false;
        /// <summary>
        /// 售出成本
        /// </summary>
        decimal amtCost = 0;
        #endregion
        #region 当前未发布VIP充值数据
        /// <summary>
        /// 是否已打印小票
        /// </summary>
        bool isPrint = false;
        /// <summary>
        /// Public decimal amounts set from outside. They start at zero, so any total built from
        /// them is unaffected until they are assigned.
        /// </summary>
        public decimal FullMarkdownAmt = 0.0m;
		/// <summary>
		/// Public order-level discount amount. It starts at zero.
		/// </summary>
		public decimal FullOrderDiscountAmt=0.0m;
		/// <summary>
		/// Public total discount amount. It starts at zero.
		/// </summary>
		public decimal TTLDiscAmt = 0.0m;
		/// <summary>
		/// Public rounding amount. It starts at zero.
		/// </summary>
		public decimal RoundAmt = 0.0m;
        #endregion
        
        /// <summary>
        /// 是否存在云次元活动，如果存在，需要退款
        /// </summary>
        decimal yhjPayAmt = 0.0m;
        #region 会员次数
        //会员送回的批次次数
        TBLog.DocycLog selectDocycLog = new TBLog.DocycLog();
        //会员次数发放记录
        CustPromoterRecord selectCustPromoterRecord = new CustPromoterRecord();
        #endregion

        /// <summary>
        /// Public remark text. It starts empty.
        /// </summary>
        public string yjRemark = string.Empty;

        #region 销售小票打印界面参数
        /// <summary>
        /// 是否打印销售明细
        /// </summary>
        private bool isprintSalesDetail = false;
        /// <summary>
        /// 是否打印销售扩展明细
        /// </summary>
        private bool isprintSalesDetailExend = false;
        #endregion
        #region 设置显示界面数据
        /// <summary>
        /// 当前用户参数
        /// </summary>
        public string crlmGuid { get; set; }
        #endregion

        /// <summary>
        /// Read once in the Load handler from ParamBLL.GetXFJSettingModel. It is null before Load
        /// runs.
        /// </summary>
        private DrasaRia.SysManage.Entity.ParmMaster parmMaster { get; set; }

        #region 共享呼出
        /// <summary>
        /// Public item list. None of the constructors assign it, so it stays null until a caller
        /// sets it.
        /// </summary>
        public List<DrasaRia.ItemManage.Entity.ItemMaster> lstYJItems { get; set; }
        /// <summary>
        /// Set by the FrmMain constructors. It stays null when the form is built with only a
        /// FrmGridMain or with no arguments.
        /// </summary>
        public FrmMain frmMain { get; set; }
        /// <summary>
        /// Set only by the two constructors that take a FrmGridMain.
        /// </summary>
        public FrmGridMain frmGridMain { get; set; }
        /// <summary>
        /// Public keyboard form reference. No constructor assigns it.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        #endregion

        #region 异常销售数据查询
        /// <summary>
        /// List of abnormal sales records. It starts null.
        /// </summary>
        List<SalesCommonMaster> lstAbnormal { get; set; }
        /// <summary>
        /// Name differs by one letter from the public lstSalesPays, but this is a separate private
        /// list.
        /// </summary>
        List<DrasaRia.ItemManage.Entity.SalesPayMaster> lstSalesPay { get; set; }

        #endregion

        #region 云微式退货打印数据
        /// <summary>
        /// Given a fresh empty list on every Load, so return-print rows never carry over from an
        /// earlier load of the same instance.
        /// </summary>
        private List<YunReturnPrintMaster> yunReturnPrint { get; set; }
        #endregion

        #region 储值Sales退货打印数据
        /// <summary>
        /// Also reset to an empty list in Load. Its name differs only by case from SalesDetailList.
        /// </summary>
        List<DrasaRia.ItemManage.Entity.SalesDetailReturnMaser> salesDetailList { get; set; }
        #endregion

        #region 销售退货

        /// <summary>
        /// 打印小票的销售单及明细数据集合
        /// </summary>
        private SalesHMaster CurrSalesMaster { get; set; }
        /// <summary>
        /// Detail rows that go with CurrSalesMaster for printing. The two are set separately, and
        /// neither is set in the constructors.
        /// </summary>
        private List<SalesDetailMaster> CurrSalesDetail { get; set; }

        #endregion

        #region VIP使用充值
        /// <summary>
        /// 是否存在VIP支付
        /// </summary>
        public bool isVIPPay { get; set; }
        /// <summary>
        /// 退还VIP的总金额
        /// </summary>
        public decimal thisTimeVIPPayAmt { get; set; }
        /// <summary>
        /// 退还VIP的积分
        /// </summary>
        public decimal thisTimeVIPPoint { get; set; }
        /// <summary>
        /// 当前登录PC的IP
        /// </summary>
        public string strIp { get; set; }
        #endregion

        /// <summary>
        /// 是否存在线上支付
        /// </summary>
        public bool isOnlinePay { get; set; }
        /// <summary>
        /// 线上支付类型编码
        /// </summary>
        public string OnlinePayCode { get; set; }
        /// <summary>
        /// 线上支付类型名称
        /// </summary>
        public string OnlinePayName { get; set; }
        /// <summary>
        /// 线上支付金额
        /// </summary>
        public decimal OnlinePayAmt { get; set; }
        /// <summary>
        /// 线上支付单号
        /// </summary>
        public string OnlinePayOrderId { get; set; }
        /// <summary>
        /// Private decimal total with no initializer, so it starts at zero.
        /// </summary>
        decimal currenttlRecharge { get; set; }

        /// <summary>
        /// InitForm runs first, and then the print lists are created. The date pickers take the
        /// first ten characters of SysConfig.CurrentDateTimeString and append 00:00:00 and
        /// 23:59:59, so the range covers the whole current day. This assumes that string starts
        /// with a ten-character date; a shorter string makes Substring throw. Pagers are wired
        /// before parmMaster is read and Bind runs.
        /// </summary>
        private void FrmAggregateOther_Load(object sender, EventArgs e)
        {
            // Runs before anything else in the handler, ahead of the list creation and date setup
            // below.
            InitForm();
            #region 云微式退货打印数据
             // An empty list rather than null, so code adding print rows can add without a null
             // check.
             yunReturnPrint = new List<YunReturnPrintMaster>();


             // The return-detail list is reset to empty here as well.
             salesDetailList = new List<SalesDetailReturnMaser>();
            #endregion
             // Case-insensitive compare: "sv", "SV" and "Sv" all hide item exchange. A null
             // TradeType compares as less than "sv", so the button stays visible.
             if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
             {
                 // Stored-value stores hide item exchange.
                 btnChangeItem.Visible = false;
             }
             else
             {
                 // Every other trade type shows the button.
                 btnChangeItem.Visible = true;
             }
            //搜索起始日期是当前日期的当天最小时间
            dtpStartTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00");
            //搜索终止日期是当前日期的当天最大时间
            dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");

            // pagerControl4 drives Bind. Only five pagers are subscribed here; pagerControl1 and
            // pcOrderSheet get no handler in this method.
            pagerControl4.OnPageChanged += pagerControl4_changePage;
            // pagerControl5 runs the handover loader chosen by trade type.
            pagerControl5.OnPageChanged += pagerControl5_changePage;
            // pagerControl2 calls SearchRechargeData.
            pagerControl2.OnPageChanged += pagerControl2_changePage;
            // pagerControl3 calls SearchCustTimesData.
            pagerControl3.OnPageChanged += pagerControl3_changePage;
            // pagerControl6 calls GetHandOverDayEnd.
            pagerControl6.OnPageChanged += pagerControl6_changePage;
            // Read before Bind and LoadIsShowBtn, so parmMaster is already set when they run.
            parmMaster = SysManage.BLL.ParamBLL.GetInstance().GetXFJSettingModel();
            // First bind, done after the date range is set, so it uses the current-day bounds.
            Bind();
            // Sets the image of the chkSalesDetail picture box once, at load.
            SetchkSalesDetailImage();

            //设置保存按钮可见性
            LoadIsShowBtn();
        }
        /// <summary>
        /// A page change on pagerControl4 re-runs Bind with whatever dates and keyword are in the
        /// controls at that moment.
        /// </summary>
        void pagerControl4_changePage(object sender, EventArgs e)
        {
            // Same call Load makes for the first bind.
            Bind();

        }
        /// <summary>
        /// The trade type is re-read from SysConfig on each page change, using the same
        /// case-insensitive "sv" test as Load.
        /// </summary>
        void pagerControl5_changePage(object sender, EventArgs e)
        {
            // A null TradeType fails this test and falls to LoadHandoverData.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                // Stored-value stores page through their own handover list.
                BindSvHandover();
            }
            else
            {
                // Other stores reload handovers, passing false to LoadHandoverData.
                LoadHandoverData(false);
            }

        }
        /// <summary>
        /// Recharge pager: each page change calls SearchRechargeData.
        /// </summary>
        void pagerControl2_changePage(object sender, EventArgs e)
        {
            // Called with no arguments, like every other loader here.
            SearchRechargeData();
        }
        /// <summary>
        /// Member-times pager: each page change calls SearchCustTimesData.
        /// </summary>
        void pagerControl3_changePage(object sender, EventArgs e)
        {
            // Called with no arguments.
            SearchCustTimesData();
        }
        /// <summary>
        /// Day-end pager: each page change calls GetHandOverDayEnd.
        /// </summary>
        void pagerControl6_changePage(object sender, EventArgs e)
        {
            // Called with no arguments.
            GetHandOverDayEnd();
        }
        /// <summary>
        /// Only builds the controls. strIp, frmMain, frmGridMain and _AccessType stay at their
        /// defaults, and billQty keeps its empty initializer.
        /// </summary>
        public FrmAggregateOtherYun()
        {
            // Must stay first, so every control field is assigned before anything uses it.
            InitializeComponent();
        }

        /// <summary>
        /// type defaults to "1". Only "2" selects the alternate layout; any other value, including
        /// null, sets the title text instead.
        /// </summary>
        public FrmAggregateOtherYun(FrmMain _frmMain, string type = "1")
        {
            // Creates the controls before panel1, palSearch and lblTitle are used below.
            InitializeComponent();
            // Captures the local IP once, at construction.
            strIp = SysConfig.GetLocalIP();
            // Same access type as the other two constructors that take arguments.
            this._AccessType = CustManageUI.AccessType.men;
            // frmGridMain is left null in this variant.
            frmMain = _frmMain;
            //销售退货：根据倍数进行有效检索
            billQty = SysConfig.GetInstance().G_BaseParamConfig.BaseBillQty;
            // Case-insensitive, though the digit "2" has no case. A null type does not match,
            // because string.Compare puts null first.
            if (string.Compare(type, "2", true) == 0)
            {
                #region 点菜时间界面调整
                // Recolors the top panel from the base form's GetColor.
                this.panel1.BackColor = base.GetColor();
                // Moves the search panel to (7, 11). lblTitle keeps whatever text
                // InitializeComponent gave it.
                this.palSearch.Location = new Point(7, 11);
                #endregion
            }
            else
            {
                // Only the non-"2" path writes the POS version into the title.
                this.lblTitle.Text = Common.Utils.GetPOSVersion();
            }
        }



        /// <summary>
        /// Grid-main variant: it always sets the title, and frmMain stays null.
        /// </summary>
        public FrmAggregateOtherYun(FrmGridMain _frmGridMain)
        {
            // Creates the controls before lblTitle is written below.
            InitializeComponent();
            // Sets the title unconditionally; there is no type switch here.
            this.lblTitle.Text = Common.Utils.GetPOSVersion();
            // Local IP captured at construction.
            strIp = SysConfig.GetLocalIP();
            // Same access type as the FrmMain constructor.
            this._AccessType = CustManageUI.AccessType.men;
            // Only the grid host is stored.
            frmGridMain = _frmGridMain;
            //销售退货：根据倍数进行有效检索
            billQty = SysConfig.GetInstance().G_BaseParamConfig.BaseBillQty;
        }

        /// <summary>
        /// Receives both host forms and stores both. Apart from that, it sets the same title, IP,
        /// access type and bill quantity as the grid-main variant.
        /// </summary>
        public FrmAggregateOtherYun(FrmMain _frmMain, FrmGridMain _frmGridMain)
        {
            // Creates the controls before the title is set.
            InitializeComponent();
            // Title set unconditionally, as in the grid-main variant.
            this.lblTitle.Text = Common.Utils.GetPOSVersion();
            // Local IP captured at construction.
            strIp = SysConfig.GetLocalIP();
            // Same access type as the other two argument-taking constructors.
            this._AccessType = CustManageUI.AccessType.men;
            // The FrmMain host is stored here.
            frmMain = _frmMain;
            // The grid host is stored as well.
            frmGridMain = _frmGridMain;
            //销售退货：根据倍数进行有效检索
            billQty = SysConfig.GetInstance().G_BaseParamConfig.BaseBillQty;
        }

        #region 界面控件
        /// <summary>
        /// These control fields are null until InitializeComponent assigns them, which is why each
        /// constructor calls it before touching lblTitle, panel1 or palSearch.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Recolored in the type "2" layout.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnVoidSales;
        private DrasaRia.TControl.TButton btnReturn;
        private DrasaRia.TControl.TButton btnRePrint;
        /// <summary>
        /// Receives the POS version except in the type "2" layout.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnSearch;
        /// <summary>
        /// Holds tabPage1 to tabPage9, each with its own grid.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Recharge pager, wired to SearchRechargeData.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Member-times pager, wired to SearchCustTimesData.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl3;
        private System.Windows.Forms.Panel panel13;
        private DrasaRia.TControl.TDataGridView dgvCustTimes;
        /// <summary>
        /// Pager wired to Bind.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl4;
        /// <summary>
        /// Relocated to (7, 11) in the type "2" layout.
        /// </summary>
        private System.Windows.Forms.Panel palSearch;
        /// <summary>
        /// Set to the end of the current day (23:59:59) on Load.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Set to the start of the current day (00:00:00) on Load.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.TabPage tabPage2;
        private DrasaRia.TControl.TDataGridView dgvRecharge;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Gets no page-change handler in the Load method.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnPettyCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLVoidAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLReturntAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLFreeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLSalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLTimesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLRechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPostingStaffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvStaffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandoverId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private DrasaRia.TControl.TDataGridView dgvHandover;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Handover pager; its handler branches on trade type.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl5;
        private DrasaRia.TControl.TButton btnReturnAll;
        private DrasaRia.TControl.TButton btnRefresh;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblSalesTime;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel palBottom;
        private DrasaRia.TControl.TButton lblToDay;
        private DrasaRia.TControl.TButton lblThreeDay;
        private DrasaRia.TControl.TButton lblSevenDay;
        private DrasaRia.TControl.TButton lblOneMonty;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblVertical;
        private System.Windows.Forms.Label lblHorizontal2;
        private System.Windows.Forms.Label lblHorizontal1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// A picture box rather than a check box. Load sets its image through
        /// SetchkSalesDetailImage.
        /// </summary>
        private System.Windows.Forms.PictureBox chkSalesDetail;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tbpAbnormal;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dgvAbnormalH;
        /// <summary>
        /// Binding source for the common sales rows.
        /// </summary>
        private System.Windows.Forms.BindingSource salesCommonMasterBindingSource;
        private System.Windows.Forms.DataGridView dgvAbnormalDeils;
        /// <summary>
        /// Binding source for the sales detail rows.
        /// </summary>
        private System.Windows.Forms.BindingSource salesDetailMasterBindingSource;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblnumber1;
        private System.Windows.Forms.Label lblPayCode;
        private System.Windows.Forms.Label lblCountAmt;
        private System.Windows.Forms.DataGridView dgvH;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.DataGridView dgvOrderSheetDetail;
        private System.Windows.Forms.DataGridView dgvOrderSheet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Order-sheet pager; it is not among the pagers subscribed in Load.
        /// </summary>
        private DrasaRia.TControl.PagerControl pcOrderSheet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldSalesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesNR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.CheckBox chkChoice;
        /// <summary>
        /// Hidden on Load when the trade type is "sv", and shown otherwise.
        /// </summary>
        private DrasaRia.TControl.TButton btnChangeItem;
        private DrasaRia.TControl.TButton btnItemSelect;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView dgvPromoterRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn superLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn superSalesH;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTime;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DrasaRia.TControl.TDataGridView dgvDayEndH;
        /// <summary>
        /// Day-end pager, wired to GetHandOverDayEnd.
        /// </summary>
        private DrasaRia.TControl.PagerControl pagerControl6;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.DataGridView dgvCustTimeAnomaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesId;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesDocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesCreateTime;
        private System.Windows.Forms.Label label7;
        private DrasaRia.TControl.TButton BtnEtStorePostSales;
        private System.Windows.Forms.Label LbEtStore;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTimesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn posId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn usedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn beforeTimesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn useTimesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn payName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridView dgvDetail;
        private DrasaRia.TControl.TButton btnPrintInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesQtyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn POSIdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RechargeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayId;
        private System.Windows.Forms.DataGridViewTextBoxColumn RechargeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn RechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn FreeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreBalanceAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLRecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn FreePoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustId;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreIdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private DrasaRia.TControl.TButton btnRefundYJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlOrderAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlCustCardFeeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlPrecardAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label lblSalesmanName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesN;
        private System.Windows.Forms.DataGridViewTextBoxColumn posIdcolumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cancelStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesType;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn saleStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn POSType;
        private System.Windows.Forms.DataGridViewTextBoxColumn tableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn personNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkN;
        private DrasaRia.TControl.TButton btnConfigure;
        /// <summary>
        /// Checkbox column for marking rows.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesDetailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnQty;
        /// <summary>
        /// Link column, so its cells raise link clicks rather than accept typed input.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn thqtyEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesQtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn returnReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalespersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDefine3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeductType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemType;
        private System.Windows.Forms.DataGridViewTextBoxColumn shoppeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn shoppeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn shoppeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lyRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn define2Sv;
        private System.Windows.Forms.DataGridViewTextBoxColumn define3Sv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        #endregion
    }

}
