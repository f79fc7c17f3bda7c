/*
 * Holds the payment state for one sale. It takes the sale lines and the payable total from the
 * checkout screen that opened it, keeps a list of tender records (lstSalesPay), and works out the
 * amount paid, the amount still owed and the change by comparing that list with TTLFactPayAmt. The
 * restaurant constructor runs the shared setup first, then loads lines from the main screen and
 * calls SetPayData. A customer-scan callback registered on the shared SysConfig instance reprices
 * the lines for the scanned customer and redraws the payment display on the UI thread.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.Common;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.Device;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.MainMenu.CommonFile;
    using DrasaRia.TControl;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmPay : BaseForm
    {
        // How change is handled at payment; the names of one choice share its value.
        public enum ChangeEnum
        {
            /// <summary>
            /// The three names on this line share the value 0, so comparing or switching on any one
            /// of them also matches the other two.
            /// </summary>
            not, THEREISNOCHAIN = not, CashPayment = not,
            /// <summary>
            /// Every name on this line has the value 1.
            /// </summary>
            section, REALCHANGE = section, WantIgnore = section,
            /// <summary>
            /// Every name on this line has the value 2, including the one TransferOfChange uses as
            /// its default.
            /// </summary>
            rounding, SPECIFYCHAIN = rounding, WantSave = rounding, 转入到押金账户 = rounding
        }

        public bool isShieldPay = false;

        public IdentityCard IdentityObj { get; set; }

        public  List<DictionaryEntry> DicAuthority { get; set; }

        /// <summary>
        /// The default has the underlying value 2, the same as rounding, SPECIFYCHAIN and WantSave.
        /// </summary>
        public ChangeEnum TransferOfChange { get; set; } = ChangeEnum.转入到押金账户;

        public bool isKbdInput { get; set; }

        public YdPayType PayType { get; set; }

        public bool PaybyCust { get; set; }

        /// <summary>
        /// Read once from the shared SysConfig instance when the form is created, so later changes
        /// to that config are not picked up by this form.
        /// </summary>
        private DrasaRia.SysManage.Entity.CustPointMaster CustPoint { get; set; } = SysConfig.GetInstance().G_CustPointConfig;

        private RoundType DisRoundType { get; set; } = RoundType.优惠取小;

        private FullOrderDisType FullOrderDis { get; set; } = FullOrderDisType.优惠取小;

        public string G_FkmCode { get; set; }

        public bool TradingTraded { get; set; }

        public decimal DisLaterPayAmt { get; set; }

        private decimal TransforChangeAmt = 0m;

        private decimal _returnChangeAmt = 0m;

        private string _returnSalesNo = "";

        public bool bYuOrder = false;

        public bool iSYuOrder = false;//预约订单

        public bool IsPreAmtBigSalesAmt { get; set; }//预付款大于销售金额

        public string strPreAmtBigSalesAmt { get; set; } = "";//提示信息

        public CustRechargeLedgerMaster RechargeModel { get; set; }

        private decimal DeductibleCash { get; set; }

        private decimal DeductiblePoint { get; set; }

        private decimal PcPoint { get; set; }

        private decimal PcCach { get; set; }

        private string PcRemark { get; set; }

        public decimal MainCustPayAmt = 0;

        private bool IsRefreshUI;

        private int textFocu;

        private bool IsGetGXMealNo;

        public bool IsGZXFJofflinePay;

        public decimal MainXxChangeAmt;

        private bool IsAdPay;

        private bool IsPlayTipVoice;

        private bool bCkbPointState;

        private bool ismealno;

        private bool isPayOpenVoice;

        private bool IsCloseCustAdPayTip;

        private bool isDisorderSalesNo;

        private bool isinputmealno;

        private bool isShowWxZfbPayCode;

        private bool isShowXJPayVoiceAmt;

        private bool ispytype;

        private List<TButton> buttons = new List<TButton>();

        public FrmKeyboard keyboard { get; set; }

        public FrmMain frmMainData { get; set; }

        public FrmMsMain FrmMs { get; set; }

        public FrmFreshMain FrmFresh { get; set; }

        public FrmBeautyMain FrmBeauty { get; set; }

        public FrmScMainExt FrmSmExt { get; set; }

        public FrmTcMain FrmTcExt { get; set; }

        private List<SalesDetailMaster> lstSalesDetail { get; set; }

        private List<SalesDetailMaster> lstSalesDetailMFree { get; set; }

        private List<SalesDetailMaster> lstSalesDetailDzFree { get; set; }

        private List<SalesDetailMaster> lstSalesDetailAllFree { get; set; }

        public CustMaster SelectedCustomer { get; set; }

        public List<SalesDetailMaster> oldSalesItemList { get; set; }

        private decimal TTLSalesAmt { get; set; }

        public ItemMaster curItem { get; set; }

        /// <summary>
        /// Rounding amount for the current sale, read from the row list of the screen that matches
        /// cashType. Each branch dereferences that screen's reference, so the matching reference
        /// must be set before this is read; the restaurant constructor sets only frmMainData. A
        /// cashType that matches none of the five branches gives 0.
        /// </summary>
        private decimal TTLRoundAmt
        {
            get
            {
                decimal tmpAmt = 0.00m;
                // When PayIsCust is true, the value comes from sRoundAmt, which ScanCustChkPay
                // sets after repricing the lines for a customer.
                if (!PayIsCust)
                {
                    if (cashType == CashType.餐厅收银)
                    {
                        tmpAmt = frmMainData.ucSalesRowList1.RoundAmt;
                    }
                    if (cashType == CashType.商超收银)
                    {
                        tmpAmt = FrmSmExt.UcSalesRowList.RoundAmt;
                    }
                    if (cashType == CashType.酒店收银)
                    {
                        // Hotel checkout reads from G_SalesHGrid rather than from a screen
                        // reference.
                        tmpAmt = G_SalesHGrid.RoundAmt;
                    }
                    if (cashType == CashType.美容美发)
                    {
                        tmpAmt = FrmMs.UcMsSalesRowList.RoundAmt;
                    }
                    if (cashType == CashType.生鲜收银)
                    {
                        tmpAmt = FrmFresh.UcFreshSalesRowList.RoundAmt;
                    }
                }
                else
                {
                    tmpAmt = sRoundAmt;
                }
                return tmpAmt;
            }
        }

        public  List<CustMaster> lstPayCust { get; set; }
        public  string custPutOrderName = string.Empty;

        private  decimal sRoundAmt { get; set; }

        private decimal TTLCtDisAmt { get; set; }

        private decimal TTLCtDisCount { get; set; }

        private decimal TTLFactPayAmt { get; set; }

        private CashType cashType { get; set; }

        private bool acTypeServer { get; set; }

        /// <summary>
        /// Payable total minus the sum of the tenders. For a total of 100 with payments of 30 and
        /// 50 it returns 20. With payments totalling 110 it returns -10, so a negative value means
        /// the customer paid too much.
        /// </summary>
        public decimal RemainderPayAmt
        {
            get
            {
                if (lstSalesPay == null || lstSalesPay.Count == 0)
                {
                    return TTLFactPayAmt;
                }
                return TTLFactPayAmt - lstSalesPay.Sum(p => p.PayAmt);
            }
        }

        private string svSalesHId { get; set; }

        public string salesPayStr { get; set; } = "";

        /// <summary>
        /// Sum of every tender recorded so far, or 0 when there are none.
        /// </summary>
        private decimal AlreadyPayAmt
        {
            get
            {
                if (lstSalesPay == null || lstSalesPay.Count == 0)
                {
                    return 0.0M;
                }
                return lstSalesPay.Sum(p => p.PayAmt);
            }
        }


        /// <summary>
        /// Only the overpaid part is counted as change. For a total of 100 and payments of 110 it
        /// returns 10; it returns 0 whenever the payments do not exceed the total, so it is never
        /// negative.
        /// </summary>
        private decimal ChangeAmt
        {
            get
            {
                if (TTLFactPayAmt < AlreadyPayAmt)
                {
                    return AlreadyPayAmt - TTLFactPayAmt;
                }
                return 0.00M;
            }
        }

        public decimal ReturnChangeAmt
        {
            get
            {
                return _returnChangeAmt;
            }
        }
        public string ReturnSalesNo
        {
            get
            {
                return _returnSalesNo;
            }
        }

        public string ReturnSalesId { get; set; }

        public decimal ReturnSalesAmt { get; set; }

        public List<SalesPayMaster> lstSalesPayReturn { get; set; }

        private List<SalesPayMaster> lstSalesPay { get; set; }

        private List<PaymentMaster> lstPayment { get; set; }

        private List<PaymentMaster> orgLstPayment { get; set; }

        private PaymentMaster CurrentPayment { get; set; }

        public SalesCommonMaster CurrentSalesCommmon { get; set; }

        /// <summary>
        /// Total of all discounts: the per-line promotion discounts, SingleDiscountAmt,
        /// ALLFreeValue and TTLDiscAmt, rounded to 2 places. Lines flagged TimesDKGoods are left
        /// out of every per-line sum. lstSalesDetail must be non-null before this is read.
        /// </summary>
        private decimal ALLDiscountValue
        {
            get
            {
                decimal lTDAmt = lstSalesDetail.Where(p => p.IsPromDzDis && !p.TimesDKGoods).Sum(p => p.DzDiscountAmt);
                decimal lTZAmt = lstSalesDetail.Where(p => p.IsPromGroup && !p.TimesDKGoods).Sum(p => p.GroupDiscountAmt);
                decimal lTTAmt = lstSalesDetail.Where(p => p.IsPromTd && !p.TimesDKGoods).Sum(p => p.TdDiscountAmt);
                decimal lTHAmt = lstSalesDetail.Where(p => p.IsPromHg && !p.TimesDKGoods).Sum(p => p.HgDiscountAmt);
                decimal lTRAmt = lstSalesDetail.Where(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);
                return Math.Round(SingleDiscountAmt + ALLFreeValue + lTDAmt + lTZAmt + lTTAmt + lTHAmt + lTRAmt + TTLDiscAmt, 2);
            }
        }


        /// <summary>
        /// Free items are valued at retail price times quantity. For example, 2 units at 3.50 count
        /// as 7.00.
        /// </summary>
        private decimal ALLFreeValue
        {
            get
            {
                if (lstSalesDetailAllFree != null && lstSalesDetailAllFree.Count > 0)
                {
                    return Math.Round(lstSalesDetailAllFree.Sum(p => p.RetailPrice * p.SalesQty), 2);
                }
                return 0.00M;
            }
        }

        public decimal SingleDiscountAmt
        {
            get
            {
                List<SalesDetailMaster> lstSales = lstSalesDetail.Where(p => !p.FreeGoods && !p.TimesDKGoods).ToList();
                // Each of the five sums is rounded to 3 places before the total is rounded to 2.
                // VIPDiscAmt and DiscountByOne are per-unit values, so they are multiplied by
                // SalesQty; for example, 0.5 × 3 gives 1.5. Free and TimesDKGoods lines are
                // excluded.
                return Math.Round(Math.Round(lstSales.Sum(p => p.SingleDiscAmt), 3) + Math.Round(lstSales.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + Math.Round(lstSales.Sum(p => p.SalesQty * p.DiscountByOne), 3) + Math.Round(lstSales.Sum(p => p.DiscSalesAmt), 3) + Math.Round(lstSales.Sum(p => p.DiscountAmount), 3), 2); ;
            }
        }

        private SalesHGridMaster G_SalesHGrid { get; set; }

        private decimal FullMarkdownAmt { get; set; }

        private decimal FullOrderDiscountAmt { get; set; }

        private decimal TTLDiscAmt { get; set; }

        private TableTransferParam TableParam { get; set; }

        private List<SalesDetailMaster> listSalesDetail { get; set; }

        private List<ListCoupons> lstCoupons { get; set; }

        private List<PosCoupondetail> LstCoupondetail { get; set; }

        private List<ComCoupon> LstComCoupon { get; set; }

        private bool IsAutoCoupon { get; set; } = true;

        public List<CustCardPay> lstAgPay { get; set; }

        public string merchantId { get; set; }

        public decimal mShopTTLSalesAmt { get; set; }

        private bool IsSalesOk { get; set; }

        public bool SpecialSalesIsOk { get; set; }

        public string TableNo { get; set; }

        private TransferParam HpKcParam { get; set; }

        private string JsMode { get; set; }

        private string EtStoreType { get; set; }

        private string payRemark { get; set; }

        private CustItemTimesMaster objCustItemTimes { get; set; }

        private decimal SVTotalAmt { get; set; }

        private string RechargeType { get; set; } = "0";

        private bool isCloseLoadPayAmt { get; set; } = true;

        public bool skipTransferAmtTips { get; set; } = false;

        private decimal DisRate { get; set; }

        public FrmPay()
        {
            InitializeComponent();
            // Without a store system code, the recharge and transfer-tip buttons are hidden, and
            // the salesman button is moved into the space they leave.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                BtnRecharge.Visible = false;
                btnTransferAmtTips.Visible = false;
                btnSalesman.Location = new Point(64, 7);
            }
            panelRemark.Visible = false;
            BindClick();

            CurrentSalesCommmon = new DrasaRia.ItemManage.Entity.SalesCommonMaster();
            CurrentSalesCommmon.objSalesH = new SalesHMaster();
            // The id joins POSId, the store code, the letter a and a GUID-based string, then keeps
            // only the first 32 characters, so the end of the GUID part can be cut off. The joined
            // string must be at least 32 characters long or Substring throws.
            CurrentSalesCommmon.objSalesH.Id = string.Format("{0}{1}a{2}", POSId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, DrasaRia.Common.Utils.GuidToStringID()).Substring(0, 32);
            CurrentSalesCommmon.IsBatchManage = SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;
            CurrentSalesCommmon.IsBatchCostPrice = SysConfig.GetInstance().G_BaseParamConfig.IsBatchCostPrice;

            // Starts empty, so AlreadyPayAmt, RemainderPayAmt and ChangeAmt can be read before any
            // tender is added.
            this.lstSalesPay = new List<SalesPayMaster>();

            // Both removals name the same method of this instance. Removing the handler before
            // adding it keeps this form from being attached to the shared callback more than once.
            SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
            SysConfig.GetInstance().ScanCustChkPay -= new Func<CustMaster, decimal>(ScanCustChkPay);
            SysConfig.GetInstance().ClearScanCustChkPay();
            SysConfig.GetInstance().ScanCustChkPay += new Func<CustMaster, decimal>(ScanCustChkPay);
            InitializtionRoundAmt();

            string ks = SysConfig.GetInstance().SysINIData.AutoCoupon ?? "";

            // Automatic coupons are on when the AutoCoupon setting is null, empty or "0". Any
            // other value, such as "1", turns them off.
            IsAutoCoupon = string.IsNullOrEmpty(ks) || ks.Equals("0");
        }


        /// <summary>
        /// Called through the shared SysConfig callback when a customer is scanned. It reprices the
        /// lines for that customer and returns the new payable amount to the caller.
        /// </summary>
        private decimal ScanCustChkPay(CustMaster obj)
        {
            this.SelectedCustomer = obj;
            decimal TTLSalesAmt;
            decimal sRoundAmt;
            decimal TTLRoundCtDisAmt;
            // The local variables TTLSalesAmt and sRoundAmt hide the properties with the same
            // names. Only sRoundAmt is copied back to its property below, so the TTLSalesAmt
            // property keeps its earlier value.
            this.listSalesDetail = CommonSales.RefreshCustchkPayByScan(lstSalesDetail, obj, true, BaseForm.SalesMode, SalesStatus, out TTLSalesAmt, out sRoundAmt, out TTLRoundCtDisAmt);
            // The sign is dropped. For example, a sales total of 80 with a rounding-and-discount
            // amount of 5 gives 75, and a total of -80 with 5 gives 85.
            decimal nShopTTLSalesAmt = Math.Abs(TTLSalesAmt - TTLRoundCtDisAmt);
            this.sRoundAmt = sRoundAmt;
            // Control.Invoke runs the display updates on the form's own thread and waits for them
            // to finish, so this method can be called from a thread that is not the UI thread.
            this.Invoke(new Action(() =>
            {
                SetPayData(listSalesDetail, nShopTTLSalesAmt);
                ShowCustomerInfo();
                ShowPayInfo(listSalesDetail, nShopTTLSalesAmt);
            }));
            return nShopTTLSalesAmt;
        }

        /// <summary>
        /// The call to this() runs first, so the sale id, the empty tender list and the scan
        /// callback are in place before the main screen's lines are loaded.
        /// </summary>
        public FrmPay(CustMaster objCustomer, FrmMain frmMain, FrmKeyboard frmKeyborad)
            : this()
        {
            this.keyboard = frmKeyborad;
            this.cashType = CashType.餐厅收银;
            // Every line on the main screen gets a new id, which replaces any id it had before.
            frmMain.ucSalesRowList1.SalesItemList.ForEach(p =>
            {
                p.id = DrasaRia.Common.Utils.GuidToStringID();
            });
            this.frmMainData = frmMain;
            this.SelectedCustomer = objCustomer;
            SetItemCustTimes(objCustomer, frmMain.ucSalesRowList1.SalesItemList);
            // Markdowns on lines flagged FixedFullOrgPrice are subtracted from the shop total. For
            // example, a shop total of 120 with 15 of such markdowns sends 105 to SetPayData.
            this.FullMarkdownAmt = frmMain.ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            this.mShopTTLSalesAmt = frmMain.ucSalesRowList1.ShopTTLSalesAmt - this.FullMarkdownAmt;
            SetPayData(frmMain.ucSalesRowList1.SalesItemList, this.mShopTTLSalesAmt);
            this.isKbdInput = frmMain.isKbdInput;
            isShieldPay = ShieldPayControl.IsForegroundWindow(frmMain);

        }

        private IContainer components;
    }
}
