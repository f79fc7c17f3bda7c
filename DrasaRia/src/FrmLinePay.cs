/*
 * Runs a modal online-payment form for one sale or recharge. The constructor builds an order
 * number in the format each pay way needs, stores the pending sale when one is passed, and decides
 * which scan buttons appear. A scanned customer code goes through btnPay_Click, which classifies
 * the code, calls CommPay and, while the channel reports the user is still paying, polls
 * CommQueryPay inside a FrmWaiting dialog; getScanPayCode does the same for a merchant QR code
 * shown on the second screen, and Orders for the POS-terminal buttons. Paystatus "False" marks a
 * failed or unclear attempt, so the next attempt builds a fresh order number, and Isdeal decides
 * whether cancelling needs confirmation. Results reach the caller through ReturnPayValue,
 * ReturnTransId, DialogResult and the public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.ZFBPYPBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia
{
    public partial class FrmLinePay : Form
    {
        #region 公共变量

        /// <summary>
        /// 交易ID
        /// </summary>
        public string G_TransId { get; set; }

        /// <summary>
        /// Main-screen model, loaded by the constructor only when SysConfig.POSType is "A".
        /// CloseLinePay drops the reference once payment has finished.
        /// </summary>
        public MainScreenMaster mainobj;

        /// <summary>
        /// 返回的支付备注
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// 返回的支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }

        /// <summary>
        /// 返回的流水号
        /// </summary>
        public string ReturnTransId { get; set; }

        /// <summary>
        /// 支付标志
        /// </summary>
        public string Paystatus { get; set; }

        /// <summary>
        /// 订单查询使用订单号
        /// </summary>
        public string queryOrderId { get; set; }

        /// <summary>
        /// 支付单标识
        /// </summary>
        public bool Isdeal;

        /// <summary>
        /// 是否隐藏
        /// </summary>
        public bool isHit;

        /// <summary>
        /// 支付渠道类型
        /// </summary>
        public string strPayTypeCode = string.Empty;

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string PayType = string.Empty;

        /// <summary>
        /// 支付方式代码
        /// </summary>
        public string strPayCode = string.Empty;

        /// <summary>
        /// 支付时间
        /// </summary>
        public string PayTime { get; set; }

        /// <summary>
        /// 买家Id
        /// </summary>
        public string ReturnbuyerId = string.Empty;

        /// <summary>
        /// Merchant id copied from the channel reply: on immediate success or at the start of
        /// polling in btnPay_Click, and on success in getScanPayCode and Orders.
        /// </summary>
        public string merchantId = string.Empty;

        /// <summary>
        /// 小票打印的订单名
        /// </summary>
        public string orderFileName { get; set; }

        /// <summary>
        /// 支付IP
        /// </summary>
        public string strIP = string.Empty;

        /// <summary>
        /// Second payment address, read from SysConfig.strPayInternetIp in the constructor and sent
        /// next to strIP in each pay and query request built here.
        /// </summary>
        public string InternetIP = string.Empty;

        /// <summary>
        /// Local time text, written by getScanPayCode and Orders each time they build a request.
        /// </summary>
        public string dateTime = string.Empty;

        /// <summary>
        /// Staff code of the logged-in user, sent as LoginID in every PayMaster built here.
        /// </summary>
        public string loginId = string.Empty;

        /// <summary>
        /// Store Id from SysConfig, sent as StoreId in both pay and query requests.
        /// </summary>
        public string strStoreId = string.Empty;

        /// <summary>
        /// Store name from SysConfig, sent as StoreName in PayMaster.
        /// </summary>
        public string strStoreName = string.Empty;

        /// <summary>
        /// Store system code. Most order-number formats embed it, so its length moves where the
        /// Substring cuts fall and how many GUID characters survive.
        /// </summary>
        public string strStoreCode = string.Empty;

        /// <summary>
        /// Terminal number from the INI data, sent as PMac in the PayMaster built by btnPay_Click.
        /// </summary>
        public string strPMac = string.Empty;

        /// <summary>
        /// Empty for ordinary code payments. The POS buttons set it to their Tag ("Yu" or "Pay")
        /// just before Orders runs, and it is then sent as Define4 in PayMaster and as Define3 in
        /// the polling query.
        /// </summary>
        public string YuOrderType = string.Empty;

        /// <summary>
        /// 用第三方的订单查询 Define1
        /// </summary>
        public string Define1 { get; set; }

        /// <summary>
        /// 用第三方的订单查询 Define2
        /// </summary>
        public string Define2 { get; set; }

        /// <summary>
        /// 用第三方的订单查询 Define3
        /// </summary>
        public string Define3 { get; set; }

        /// <summary>
        /// 银联卡类型
        /// </summary>
        public string LklRemark { get; set; }

        /// <summary>
        /// 线上扫码支付信息
        /// </summary>
        public List<PayItemMaster> lstPayItem { get; set; }

        /// <summary>
        /// 查询的实体
        /// </summary>
        public QueryPayMaster queryMaster { get; set; }

        /// <summary>
        /// Shared gateway for CommPay, CommSCANPay, CommQueryPay, CommPostPayOrder and the OpenId
        /// member lookup. CloseLinePay sets it to null, so no payment or query may run after that
        /// call.
        /// </summary>
        private CommPayBLL commPayBLL = new CommPayBLL();

        /// <summary>
        /// 支付语音提示配置
        /// </summary>
        public string payOpenVoice { get; set; }

        /// <summary>
        /// 是否会员使用押金支付
        /// </summary>
        public bool PaybyCust { get; set; }

        /// <summary>
        /// 是否使用了押金支付
        /// </summary>
        public bool UsePaybyCust { get; set; }

        /// <summary>
        /// 等待识别的弹出框
        /// </summary>
        public FrmWaiting waiting { get; set; }

        /// <summary>
        /// Two-digit prefixes that btnPay_Click maps to WXPAY, and only for codes of exactly 18
        /// characters. Example: 134567890123456789 has prefix "13" and length 18, so it is classed
        /// WXPAY.
        /// </summary>
        private readonly string[] WxPayPrefixes = { "10", "11", "12", "13", "14", "15" };
        /// <summary>
        /// Two-digit prefixes that btnPay_Click maps to ALIPAY. They are tested only after the
        /// WXPAY list fails, and the two lists share no entry.
        /// </summary>
        private readonly string[] ZfbPayPrefixes = { "25", "26", "27", "28", "29", "30" };

        /// <summary>
        /// 已经发起支付
        /// </summary>
        public bool IsBeginPay { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrgTransId { get; set; }

        /// <summary>
        /// 当前订单
        /// </summary>
        private SalesCommonMaster currentSalesH { get; set; }

        /// <summary>
        /// 线上支付标志
        /// </summary>
        public bool isOnliePay;

        /// <summary>
        /// 是否会员支付
        /// </summary>
        public bool isCustOpenIdPay;

        /// <summary>
        /// 是否会员订单
        /// </summary>
        public bool isCust;

        /// <summary>
        /// 是否有积分抵现或者优惠券
        /// </summary>
        public bool isPlentyPay;

        /// <summary>
        /// 会员标签打开
        /// </summary>
        public bool isOpenIdPay;

        /// <summary>
        /// 预支付的是否预支付
        /// </summary>
        public bool bYuOrder;

        /// <summary>
        /// 预支付的主扫是否预支付
        /// </summary>
        public bool iSYuOrder;

        /// <summary>
        /// 预支付订单确定的支付成功标志
        /// </summary>
        public bool iSPay;

        /// <summary>
        /// 是否已客户预存款配置
        /// </summary>
        public bool isOpenCustReisCustRecharge;

        /// <summary>
        /// 是否充值标志
        /// </summary>
        public bool isCustRecharge;
        /// <summary>
        /// For YGZXFJ payments, true makes btnPay_Click set AllowEnabled to false on the waiting
        /// dialog before showing it.
        /// </summary>
        public bool IsPayStop { get; set;}
        /// <summary>
        /// POS id from SysConfig.POSId. It is set before the order-number switch in the constructor
        /// because most formats begin with it.
        /// </summary>
        public string PayPosId { get; set;}
        /// <summary>
        /// Read by showScanPay. The scan-to-pay buttons are only shown when this is true and the
        /// second screen is of the hanging type.
        /// </summary>
        public bool isDoubleScreen;

        /// <summary>
        /// 返回的支付方式代码
        /// </summary>
        public string ReturnPayTypeCode;
        #endregion 公共变量

        /// <summary>
        /// Display name copied from the title in FrmLinePay_Shown and used in the log lines of
        /// btnPay_Click. It stays empty until the form is shown.
        /// </summary>
        public string PayName = string.Empty;

        /// <summary>
        /// Raised by btnPay_Click only when no online order was stored (isOnliePay false). It
        /// carries the caller's number, the generated number and the detected channel. CloseLinePay
        /// removes every subscriber.
        /// </summary>
        public event Action<TransferData> LinePayCallBack;

        /// <summary>
        /// payCode must name an ePayWay member, matched without case, or Enum.Parse throws. TransId
        /// is the caller's sale number and is kept in OrgTransId, while a new order number is built
        /// for the channel. G_FkmCode pre-fills the code box, and a non-blank value makes
        /// FrmLinePay_Shown start payment at once.
        /// </summary>
        public FrmLinePay(string payCode, decimal payValue, string TransId, SalesCommonMaster currentSalesCommmon, string G_FkmCode, bool isBcustRecharge)
        {
            // InitializeComponent has to run first because every later step reads or changes
            // designer controls.
            InitializeComponent();
            // KeyPreview lets FrmLinePay_KeyDown receive F1 to F6 and Escape even while the code
            // box has focus.
            KeyPreview = true;
            this.isOnliePay = false;
            this.bYuOrder = false;
            this.iSYuOrder = false;
            YuOrderType = string.Empty;
            // Recharge-to-bank setting. The pay and query requests send isCustRechargeIsPBank only
            // when both this and isCustRecharge are true.
            this.isOpenCustReisCustRecharge = APICommonData.GetInstance().isCustRechargeIsPBank;
            this.isCustRecharge = isBcustRecharge;
            // Member OpenId pricing switch. It gates the isCust and isPlentyPay checks below and
            // the member price path inside btnPay_Click.
            this.isCustOpenIdPay = SysConfig.GetInstance().custChkOpenIdPay;
            this.queryMaster = new QueryPayMaster();
            this.strPayCode = payCode;
            // strPayCode is set on the line above because showScanPay filters lstPayScan by it.
            // The switch below may then hide or relabel the buttons that showScanPay made visible.
            showScanPay();
            payOpenVoice = SysConfig.GetInstance().SysINIData.PayOpenVoice;

            // isHit is true when IsPay is off in the INI data. It suppresses the success message
            // in btnPay_Click and Orders but does not change the result.
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;

            strStoreId = SysConfig.GetInstance().G_StoreInfo.Id;

            strPMac = SysConfig.GetInstance().SysINIData.NSTerminalNo;

            strStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;

            strStoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;

            loginId = SysConfig.GetInstance().G_LoginStaff.StaffCode;

            this.lstPayItem = new List<PayItemMaster>();
            txtPayValue.Enabled = false;
            // The box is disabled, so this formatted text is the amount the pay methods read back.
            // N2 uses group separators, so 1234.5 shows as "1,234.50". decimal.TryParse in the
            // same culture accepts that form.
            txtPayValue.Text = payValue.ToString("N2");

            // orderFileName starts as the caller's number. It is replaced by a timestamp further
            // down when the sale is stored.
            orderFileName = TransId;

            OrgTransId = TransId;

            // G_TransId and the TransId parameter both take a fresh GuidToStringID value. Every
            // format in the switch below that uses TransId therefore embeds this new id, not the
            // caller's number kept in OrgTransId.
            G_TransId = TransId = Utils.GuidToStringID();

            strIP = SysConfig.GetInstance().strPayIp;
            InternetIP = SysConfig.GetInstance().strPayInternetIp;
            PayPosId = SysConfig.POSId;

            this.currentSalesH = currentSalesCommmon;

            // Chooses the order-number format for each pay way. Most formats cut the joined text
            // with Substring(0, n), which throws ArgumentOutOfRangeException if the joined text is
            // shorter than n.
            switch ((ePayWay)Enum.Parse(typeof(ePayWay), payCode, true))
            {
                case ePayWay.XH:
                case ePayWay.XHT:
                case ePayWay.QHNX:
                case ePayWay.GSNX:
                case ePayWay.HHYH:
                case ePayWay.XXH:
                    // A plain 17-digit local timestamp, with no store or POS part.
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    break;
                case ePayWay.FY:
                    isOpenIdPay = true;
                    // Literal prefix 1428, store code, "A", then the GUID id, cut to 30. With
                    // store code "S100" the first 9 characters are "1428S100A", followed by 21
                    // characters of the id.
                    G_TransId = string.Format("1428{0}A{1}", strStoreCode, G_TransId).Substring(0, 30);//1428
                    if (currentSalesCommmon != null)
                    {
                        lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                    }
                    break;
                case ePayWay.TXY://腾讯云
                    string storeAuthToken = string.Empty;
                    // Without a configured store token this case changes nothing, and G_TransId
                    // stays the raw GUID id from above.
                    if (APICommonData.TXYConfig != null && APICommonData.TXYConfig.payStoreAuthToken != null)
                    {
                        storeAuthToken = APICommonData.TXYConfig.payStoreAuthToken.Trim();
                        // Store token, POS id and GUID id joined with no separator and cut to 32
                        // characters.
                        G_TransId = string.Format("{0}{1}{2}", storeAuthToken, PayPosId, G_TransId).Substring(0, 32);
                    }
                    break;
                case ePayWay.NS://阿里支付宝
                    // Shows the red note that asks staff not to stop a running trade by hand.
                    lblRemark.Visible = true;
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);
                    break;
                case ePayWay.CCB://建行银联小程序Osg
                case ePayWay.KDB://建行银联小程序Padch
                case ePayWay.JQB://建行微信小程序Padch
                    // Same layout as the default case, but cut to 30 characters instead of 32.
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 30);
                    break;
                case ePayWay.NYYH://通联
                    // Store code plus a 17-digit timestamp, with no cut, so the length grows with
                    // the store code.
                    G_TransId = (strStoreCode + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                    break;
                case ePayWay.YS://建行微信小程序
                    isOpenIdPay = true;
                    // 8-digit date, store code, "A" and GUID id, cut to 32 characters.
                    G_TransId = string.Format("{0}{1}A{2}", DateTime.Now.ToString("yyyyMMdd"), strStoreCode, TransId).Substring(0, 32);
                    break;
                case ePayWay.KG://拉卡拉
                    // POS id plus a 17-digit timestamp, with no cut.
                    G_TransId = PayPosId + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    if (currentSalesCommmon != null)
                    {
                        lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                    }
                    break;
                case ePayWay.SQB://扫码支付
                case ePayWay.SB://支付宝查询
                case ePayWay.LS://微信客户收款码
                case ePayWay.LFT://微信通用渠道
                case ePayWay.HD://支付宝通用渠道
                case ePayWay.LFTHY://富友
                case ePayWay.YZF://微盛
                case ePayWay.WFTZF://易钱
                case ePayWay.YSZF://心意兴付
                case ePayWay.YB://快钱
                case ePayWay.HFTX://大华
                    isOpenIdPay = true;
                    // Default layout: POS id, store code, "A", GUID id, cut to 32. Example: POS
                    // "P01" and store "S100" give the 8-character head "P01S100A", followed by 24
                    // characters of the id.
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);
                    if (currentSalesCommmon != null)
                    {
                        lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                    }
                    // HD with OpenN7ZFBPYP replaces the remark with tap-or-scan instructions. In
                    // this mode isPDAuthNo lets payment start with an empty code box.
                    if (payCode.Equals("HD") && APICommonData.GetInstance().OpenN7ZFBPYP)
                    {
                        lblRemark.Visible = true;
                        lblRemark.Text = "按回车键可碰一碰,也可直接扫码支付";
                    }
                    break;
                case ePayWay.WX: //微信支付
                case ePayWay.LKL: //支付宝
                    if (currentSalesCommmon != null)
                    {
                        lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                    }
                    isOpenIdPay = true;
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);
                    // These ways hide the ALIPAY scan controls that showScanPay may have shown,
                    // leaving only the WXPAY pair.
                    btnZFBScanPay.Visible = false;
                    ptbZFBScanPay.Visible = false;
                    break;
                case ePayWay.ZFB://微信扫码
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);
                    // This way hides the WXPAY scan controls and leaves only the ALIPAY pair.
                    btnScanWXPay.Visible = false;
                    ptbScanWXPay.Visible = false;
                    break;
                case ePayWay.HRT:
                    // 8-digit date followed by the first 12 characters of the GUID id, 20
                    // characters in all.
                    G_TransId = (DateTime.Now.ToString("yyyyMMdd") + TransId).Trim().Substring(0, 20);
                    // Width 0 hides the icon while the button is relabelled. Tag "Pay" sends
                    // btnZFBScanPay_Click into Orders instead of a QR code request.
                    ptbZFBScanPay.Width = 0;
                    btnZFBScanPay.Visible = true;
                    btnZFBScanPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnZFBScanPay.Text = "POS机支付F5";
                    btnZFBScanPay.Tag = "Pay";
                    btnZFBScanPay.Font = new System.Drawing.Font("微軟正黑體", 12F);
                    break;
                case ePayWay.YCF://数币-> 兴业==2
                    // Default layout, converted to upper case.
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32).ToUpper();
                    break;
                case ePayWay.HSM://快收
                case ePayWay.FHB://拉卡拉--->工行认证支付 //ICBC-JSAPI
                    // 17-digit timestamp first, then store code and POS id, with no cut.
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff") + strStoreCode + PayPosId;
                    break;
                case ePayWay.YGZXFJ:
                    // 14-digit timestamp without milliseconds, then store code and POS id.
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmss") + strStoreCode + PayPosId;
                    break;
                case ePayWay.SQBPOS://中行
                    // POS id followed by the GUID id, cut to 32, without the store code.
                    G_TransId = string.Format("{0}{1}", PayPosId, TransId).Substring(0, 32);
                    // The POS buttons are set up only when a sale is passed. Their Tags, "Pay" and
                    // "Yu", make the two click handlers call Orders.
                    if (currentSalesCommmon != null)
                    {
                        ptbZFBScanPay.Width = 0;
                        btnZFBScanPay.Visible = true;
                        btnZFBScanPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        btnZFBScanPay.Text = "POS机支付F5";
                        btnZFBScanPay.Tag = "Pay";
                        btnZFBScanPay.Font = new System.Drawing.Font("微軟正黑體", 12F);

                        ptbScanWXPay.Width = 0;
                        btnScanWXPay.Visible = true;
                        btnScanWXPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        btnScanWXPay.Text = "POS机预支付F4";
                        btnScanWXPay.Font = new System.Drawing.Font("微軟正黑體", 12F);
                        btnScanWXPay.Tag = "Yu";
                    }
                    break;
                case ePayWay.ABF://多合一
                    // ABF copies the FY layout when the configured ABF channel equals FYPayCode,
                    // ignoring case. Otherwise it uses the date-based layout of YS.
                    if (string.Compare(APICommonData.GetInstance().ABFPayChannel, SysConfig.FYPayCode, true) == 0)
                    {
                        isOpenIdPay = true;
                        G_TransId = string.Format("1428{0}A{1}", strStoreCode, G_TransId).Substring(0, 30);//1428
                        if (currentSalesCommmon != null)
                        {
                            lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                        }
                    }
                    else
                    {
                        isOpenIdPay = true;
                        G_TransId = string.Format("{0}{1}A{2}", DateTime.Now.ToString("yyyyMMdd"), strStoreCode, TransId).Substring(0, 32);
                        if (currentSalesCommmon != null)
                        {
                            lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                        }
                    }
                    break;
                // Every way not listed above gets the default layout, and the item list when a
                // sale is passed.
                default:
                    //其他支付方式使用默认订单
                    if (currentSalesCommmon != null)
                    {
                        lstPayItem = getPayItemListExend(currentSalesCommmon.lstSalesDetail);
                    }
                    G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);
                    break;
            }

            // Pre-filled code. If it is not blank, FrmLinePay_Shown presses the pay button as soon
            // as the form appears.
            txtPayCode.Text = G_FkmCode;

            // Only POS type "A" loads the main-screen model. The same type also keeps the pay
            // button in place after failures.
            if (SysConfig.POSType == "A")
            {
                this.mainobj = new MainScreenMaster();
                this.mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            }

            //20220308增加在线支付线上订单保存
            if (currentSalesCommmon != null && currentSalesCommmon.lstSalesDetail!=null&& currentSalesCommmon.lstSalesDetail.Count > 0)
            {
                // Marks that the pending order is stored locally. btnPay_Click then skips raising
                // LinePayCallBack.
                isOnliePay = true;
                //20240116用于标记是否用积分抵现或者使用优惠券的订单
                if (isCustOpenIdPay)
                {
                    // isCust is true when the sale header exists and carries a member code.
                    this.isCust = currentSalesCommmon.objSalesH != null && currentSalesCommmon.objSalesH.CustCode != null;
                    this.isPlentyPay = (currentSalesCommmon.lstSalesPay != null && currentSalesCommmon.lstSalesPay.Count > 0);
                    // isPlentyPay is true when any sale payment line exists or the header discount
                    // total is above zero. Example: no payment lines and TTLDiscAmt 5 give true;
                    // no lines and 0 give false.
                    this.isPlentyPay = (isPlentyPay == false && currentSalesCommmon.objSalesH != null && currentSalesCommmon.objSalesH.TTLDiscAmt > 0) || isPlentyPay;
                }
                // Member or discounted orders turn off PaybyCust, which the deposit path in
                // btnPay_Click requires.
                if (isCust || isPlentyPay)
                {
                    PaybyCust = false;
                }
                // The stored file gets a timestamp name and the table name is the generated order
                // number. ReplaceByOrder later updates it by these names, and btnCancel_Click
                // deletes it by orderFileName.
                orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                currentSalesCommmon.tableName = G_TransId;
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, payCode, payValue, orderFileName, "");
            }
            else
            {
                // Without sale lines nothing is stored. Isdeal true then makes a cancel ask for
                // confirmation.
                this.Isdeal = true;
            }
        }

        /// <summary>
        /// 线上支付
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            //标记:是否微信支付
            bool isWXpay = false;

            // Clears the POS pre-order flags left by an earlier Orders run, since this is a code
            // payment.
            if (this.bYuOrder)
            {
                this.bYuOrder = false;
            }
            if (this.iSYuOrder)
            {
                this.iSYuOrder = false;
            }
            // The amount box is disabled for input, so payMoney is the text the constructor wrote.
            string payMoney = txtPayValue.Text.Trim();
            string strAuthNo = txtPayCode.Text.Trim();
            // isPDAuthNo accepts a non-blank code, or any input in HD tap mode. Otherwise the
            // final else asks for a code.
            if (isPDAuthNo(strAuthNo))
            {
                decimal payValue = 0;
                // An amount that does not parse, or is zero or negative, stops here before any
                // order is touched.
                if (!(decimal.TryParse(payMoney, out payValue)) || payValue <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // Rounded to two places so that the channel and the logs see the same amount.
                payValue = decimal.Round(payValue, 2);
                // Classification is skipped in HD tap mode with an empty code, where
                // isPDAuthNoExtend has already set PayType.
                if (!isPDAuthNoExtend(strAuthNo))
                {
                    // HYQB, LFTHY and YGZXFJ skip the prefix checks, so strPayTypeCode and PayType
                    // keep whatever values they had before.
                    if (string.Compare(strPayCode, ePayWay.HYQB.ToString(), true) != 0 &&
                        string.Compare(strPayCode, ePayWay.LFTHY.ToString(), true) != 0 &&
                        string.Compare(strPayCode, ePayWay.YGZXFJ.ToString(), true) != 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("当前输入的付款码:{0}", strAuthNo));
                        // Codes under 16 characters are rejected. From here on at least 16
                        // characters are present, so the 2- and 4-character prefixes can be taken
                        // safely.
                        if (strAuthNo.Length < 16)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                            txtPayCode.Text = "";
                            txtPayCode.Focus();
                            return;
                        }
                        else
                        {
                            var prefix = strAuthNo.Substring(0, 2);
                            var prefix2 = strAuthNo.Substring(0, 4);
                            if (WxPayPrefixes.Contains(prefix))
                            {
                                // A WXPAY prefix with a length other than 18 leaves the channel
                                // fields as they were, and payment continues.
                                if (strAuthNo.Length == 18)
                                {
                                    isWXpay = true;
                                    strPayTypeCode = "WXPAY";

                                    // When the form was opened for ALIPAY but a WXPAY code is
                                    // scanned, the way switches to WXPayCode if the cached WXPAY
                                    // payment permits it. A recharge needs the entry with
                                    // allowRecharge "1"; a sale only needs the entry to exist.
                                    // ReturnPayTypeCode tells the caller that the way changed.
                                    if (strPayCode.Equals(SysConfig.ZFBPayCode))
                                    {
                                        var paymentEntity = SysConfig.GetInstance().GetPaymentByCache(SysConfig.WXPayCode);
                                        //若为充值，则优先验证是否可充值；若可则可继续进行充值，永真
                                        if (isCustRecharge)
                                        {
                                            if (paymentEntity != null && paymentEntity.allowRecharge == "1")
                                            {
                                                ReturnPayTypeCode = strPayCode = SysConfig.WXPayCode;
                                            }
                                            else
                                            {
                                                DrasaRiaMessageBox.ShowMsg("当前支付方式:[微信]禁止充值.", "扫码支付");
                                                txtPayCode.Text = string.Empty;
                                                txtPayCode.Focus();
                                                return;
                                            }
                                        }
                                        else//若为销售，检测是否被限制销售，若允许则继续销售，否则return；
                                        {
                                            if (paymentEntity == null)
                                            {
                                                DrasaRiaMessageBox.ShowMsg("当前支付方式:[微信]禁止销售.", "扫码支付");
                                                txtPayCode.Text = string.Empty;
                                                txtPayCode.Focus();
                                                return;
                                            }
                                            else
                                            {
                                                ReturnPayTypeCode = strPayCode = SysConfig.WXPayCode;
                                            }
                                        }
                                    }
                                    // PayType is the display label. strPayTypeCode above is the
                                    // channel code sent with the request.
                                    this.PayType = "微信";
                                }
                            }
                            else if (ZfbPayPrefixes.Contains(prefix))//支付宝
                            {
                                // Codes with a prefix from 25 to 30 take this branch and are sent
                                // as ALIPAY.
                                if (strAuthNo.Length >= 16 || strAuthNo.Length <= 24)
                                {
                                    strPayTypeCode = "ALIPAY";
                                    this.PayType = "支付宝";

                                    // Mirror of the switch above. A form opened for WXPAY that
                                    // receives an ALIPAY code moves to ZFBPayCode under the same
                                    // recharge and sale rules.
                                    if (strPayCode.Equals(SysConfig.WXPayCode))
                                    {
                                        var paymentEntity = SysConfig.GetInstance().GetPaymentByCache(SysConfig.ZFBPayCode);
                                        //若为充值，则优先验证是否可充值；若可则可继续进行充值，永真
                                        if (isCustRecharge)
                                        {
                                            if (paymentEntity != null && paymentEntity.allowRecharge == "1")
                                            {
                                                ReturnPayTypeCode = strPayCode = SysConfig.ZFBPayCode;
                                            }
                                            else
                                            {
                                                DrasaRiaMessageBox.ShowMsg("当前支付方式:[支付宝]禁止充值.", "扫码支付");
                                                txtPayCode.Text = string.Empty;
                                                txtPayCode.Focus();
                                                return;
                                            }
                                        }
                                        else//若为销售，检测是否被限制销售，若允许则继续销售，否则return；
                                        {
                                            if (paymentEntity == null)
                                            {
                                                DrasaRiaMessageBox.ShowMsg("当前支付方式:[支付宝]禁止销售.", "扫码支付");
                                                txtPayCode.Text = string.Empty;
                                                txtPayCode.Focus();
                                                return;
                                            }
                                            else
                                            {
                                                ReturnPayTypeCode = strPayCode = SysConfig.ZFBPayCode;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (prefix == "62" || (prefix == "18" && strAuthNo.Length <= 19 && strAuthNo.Length >= 18))//银联
                            {
                                // Prefix 62, or prefix 18 with 18 or 19 characters, is classed
                                // UNIONPAY. A code starting with "18" of another length falls
                                // through to the checks below.
                                strPayTypeCode = "UNIONPAY";
                                this.PayType = "银联";
                            }

                            else
                            {
                                //数字钱包
                                if (strPayCode.Equals(ePayWay.CCB.ToString()) && prefix2 == "0100" && strAuthNo.Length >= 18)
                                {
                                    // eCNY is recognised only on the CCB way, with the 4-character
                                    // prefix 0100 and at least 18 characters.
                                    strPayTypeCode = "eCNY";
                                    this.PayType = "数字人民币";
                                }
                                else if (strPayCode.Equals(ePayWay.HRT.ToString()) && prefix == "96" && strAuthNo.Length == 18)
                                {
                                    // On HRT a code with prefix 96 and 18 characters only sets
                                    // PayType. strPayTypeCode keeps its previous value.
                                    this.PayType = "和卡";
                                }
                                else if (strAuthNo.Length >= 16 && (DataParse.GetDecimal(prefix) > 0))//其他支付渠道暂时按支付宝18-21位纯数字暂时针对6-9开头
                                {
                                    // The remaining codes pass as YLPAY when DataParse.GetDecimal
                                    // of the 2-character prefix is above zero.
                                    strPayTypeCode = "YLPAY";
                                    this.PayType = "其他支付";
                                }
                                else
                                {
                                    // Anything else clears the box and waits for a new scan,
                                    // without touching the stored order.
                                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                                    txtPayCode.Text = "";
                                    txtPayCode.Focus();
                                    return;
                                }
                            }
                        }
                    }
                }
                // Paystatus "False" means an earlier attempt in this form failed or ended unclear.
                // A new order number is built so the channel is not sent a reused one, and the
                // stored sale is saved again under that number.
                if (Paystatus != null && Paystatus.Equals("False"))
                {
                    switch ((ePayWay)Enum.Parse(typeof(ePayWay), strPayCode, true))
                    {
                        case ePayWay.XH:
                        case ePayWay.XHT:
                        case ePayWay.QHNX:
                        case ePayWay.GSNX:
                        case ePayWay.HHYH:
                        case ePayWay.XXH:
                            G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                            break;
                        case ePayWay.FY:
                            // A fresh GUID id is put into the same 30-character layout the
                            // constructor used for FY.
                            G_TransId = Utils.GuidToStringID();
                            G_TransId = string.Format("1428{0}A{1}", strStoreCode, G_TransId).Substring(0, 30);
                            //1428
                            break;
                        case ePayWay.TXY:
                            G_TransId = Utils.GuidToStringID();
                            string storeAuthToken = string.Empty;
                            if (APICommonData.TXYConfig != null && APICommonData.TXYConfig.payStoreAuthToken != null)
                            {
                                storeAuthToken = APICommonData.TXYConfig.payStoreAuthToken.Trim();
                                // The retry layout for TXY is token, store code, "A" and id,
                                // unlike the constructor's token, POS id and id.
                                G_TransId = string.Format("{0}{1}A{2}", storeAuthToken, strStoreCode, G_TransId).Substring(0, 32);
                            }
                            break;
                        case ePayWay.CCB://建行
                        case ePayWay.KDB://建行银联小程序Padch
                        case ePayWay.JQB://建行微信小程序Padch
                            G_TransId = Utils.GuidToStringID();
                            // A fresh GUID id in the POS, store, "A" layout, cut to 30 characters.
                            G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, G_TransId).Substring(0, 30);
                            break;
                        case ePayWay.NYYH://通联
                            G_TransId = (strStoreCode + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                            break;
                        case ePayWay.YS:
                            // 8-digit date, store code, "A" and a fresh GUID id, cut to 32.
                            G_TransId = string.Format("{0}{1}A{2}", DateTime.Now.ToString("yyyyMMdd"), strStoreCode, Utils.GuidToStringID()).Substring(0, 32);
                            break;
                        case ePayWay.KG://拉卡拉
                            G_TransId = (PayPosId + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                            break;
                        case ePayWay.HRT:
                            G_TransId = Utils.GuidToStringID();
                            // 8-digit date plus the first 12 characters of a fresh GUID id, 20
                            // characters in all.
                            G_TransId = (DateTime.Now.ToString("yyyyMMdd") + G_TransId).Substring(0, 20);
                            break;
                        case ePayWay.YCF:
                            G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, Utils.GuidToStringID()).Substring(0, 32).ToUpper();
                            break;
                        case ePayWay.HSM://快收
                        case ePayWay.FHB://拉卡拉
                            G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff") + strStoreCode + PayPosId;
                            break;
                        case ePayWay.YGZXFJ:
                            G_TransId = DateTime.Now.ToString("yyyyMMddHHmmss") + strStoreCode + PayPosId;
                            break;
                        case ePayWay.ABF://多合一
                            if (string.Compare(APICommonData.GetInstance().ABFPayChannel, SysConfig.FYPayCode, true) == 0)
                            {
                                isOpenIdPay = true;
                                G_TransId = string.Format("1428{0}A{1}", strStoreCode, G_TransId).Substring(0, 30);//1428
                            }
                            else
                            {
                                isOpenIdPay = true;
                                G_TransId = string.Format("{0}{1}A{2}", DateTime.Now.ToString("yyyyMMdd"), strStoreCode, Utils.GuidToStringID()).Substring(0, 32);
                            }
                            break;
                        default:
                            //其他支付方式使用默认订单
                            G_TransId = string.Format("{0}{1}A{2}", PayPosId, strStoreCode, Utils.GuidToStringID()).Substring(0, 32);
                            break;
                    }
                    // SaveOrder stores the sale again with a new file name under the new
                    // G_TransId. It does nothing when no sale was passed.
                    SaveOrder(currentSalesH, strPayCode, DataParse.GetDecimal(payMoney, 2));
                }

                // Marks that a payment request has been started from this form.
                IsBeginPay = true;

                if (!this.isOnliePay)
                {
                    // Only forms without a stored order notify the listener, before the channel is
                    // called.
                    LinePayCallBack?.Invoke(new TransferData { OrgOrderId = this.OrgTransId, OrderId = this.G_TransId, PayChannel = this.strPayTypeCode });
                }

                bool PaySuccess = false;
                string strPayMsg = string.Empty;
                string strPayTransId = string.Empty;
                bool IsPaypolling = false;

                // Passed to ShowMsg with the result text. It drops to 1 on success.
                var second = 3;
                // Timeout handed to FrmWaiting: 90 in general, 55 for YGZXFJ.
                int secondDelay = 90;
                if (strPayCode == "YGZXFJ")
                {
                    secondDelay = 55;
                }
                // The lambda does the channel work while the waiting dialog is up. Its results
                // reach the code after ShowDialog through the captured locals PaySuccess,
                // strPayMsg, strPayTransId and second, and through fields such as queryOrderId,
                // Paystatus and Define3.
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    // Isdeal is set before the call, so a cancel after any attempt asks for
                    // confirmation.
                    this.Isdeal = true;
                    DateTime dateTimeTask = System.DateTime.Now;
                    PayMaster payMaster = new PayMaster
                    {
                        PayAmt = payValue,
                        OrgPayAmt = payValue,
                        PayAuthNo = strAuthNo,
                        PayChannel = strPayTypeCode,
                        PayOrdNo = G_TransId,
                        PayWay = strPayCode,
                        PayIP = strIP,
                        InternetIP = InternetIP,
                        DeviceNo = PayPosId,
                        StoreCode = strStoreCode,
                        StoreId = strStoreId,
                        StoreName = strStoreName,
                        LoginID = loginId,
                        //20230124增加用于支持支付宝当面付接口
                        PMac = strPMac,
                        Define4= YuOrderType
                    };
                    // Recharge-to-bank applies only when the setting is on and this form is a
                    // recharge.
                    payMaster.isCustRechargeIsPBank = isOpenCustReisCustRecharge && isCustRecharge;
                    payMaster.lstPayItem = lstPayItem;

                    // YGZXFJ needs a dashed date and coloned time; other ways get the 14-digit
                    // form. PayTime keeps the value for later queries and for ReplaceByOrder.
                    payMaster.Paytime = strPayCode == "YGZXFJ" ? dateTimeTask.ToString("yyyy-MM-dd HH:mm:ss") : dateTimeTask.ToString("yyyyMMddHHmmss");
                    PayTime = payMaster.Paytime;
                    // Member pricing runs only when every flag agrees: OpenId pricing on, a WXPAY
                    // code, an OpenId pay way, not a recharge, iSPay set, neither a member nor a
                    // discounted order, and PaybyCust set. The single & is a boolean AND that
                    // evaluates both sides and gives the same result.
                    if (isCustOpenIdPay & isWXpay && isOpenIdPay && !this.isCustRecharge && iSPay && !isCust && !isPlentyPay && PaybyCust)//会员标签配置开启&&支付方式为微信类型&&是OpenId的类型&&支付渠道开关开启，需要改变订单金额&&订单非会员订单&&会员明细积分未抵现&&会员优惠券未使用&&使用押金支付
                    {
                        // Looks the payer up through the channel by OpenId. CheckCust then
                        // requires an active member with uses left and a valid or tolerated
                        // expiry.
                        var custmaster = commPayBLL.GetOpenIdToCust(payMaster, SysConfig.GetInstance().G_GradeList);
                        if (custmaster != null && CheckCust(custmaster))
                        {
                            //若存在押金,执行押金逻辑
                            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.NO_VNDIS_BALL_PAY)
                            {
                                // The two CommonParam flags are raised only around
                                // CustChkPayByScan and reset right after it, so only the price
                                // check sees deposit mode.
                                CommonParam.GetInstance().IsADPay = true;
                                CommonParam.GetInstance().PaybyCust = PaybyCust;
                            }

                            decimal chkPayByScan = SysConfig.GetInstance().CustChkPayByScan(custmaster);

                            CommonParam.GetInstance().IsADPay = false;
                            CommonParam.GetInstance().PaybyCust = false;
                            // Example: order 100.00 and member price 90.00 differ, so PayAmt and
                            // payValue become 90.00, provided the price is above zero.
                            if (payValue != chkPayByScan || PaybyCust)
                            {
                                if (chkPayByScan > 0)
                                {
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付,通过OpenId查询到会员信息:[{1}],订单原金额:{2},会员优惠后金额:{3}", PayName, custmaster.custCode, payValue, chkPayByScan));
                                    payMaster.PayAmt = decimal.Round(chkPayByScan, 2);
                                    payValue = decimal.Round(chkPayByScan, 2);//会员优惠后金额

                                    // If the member's usable recharge balance covers the price,
                                    // the lambda returns without calling the channel. PaySuccess
                                    // is true, ReturnPayTypeCode is emptied and UsePaybyCust tells
                                    // the caller that the deposit paid.
                                    if (PaybyCust && custmaster.ttlUseRecharge >= chkPayByScan)
                                    {
                                        ReturnPayTypeCode = "";
                                        ReturnPayValue = payValue;
                                        UsePaybyCust = true;
                                        PaySuccess = true;
                                        return;
                                    }
                                    else if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.NO_VNDIS_BALL_PAY)
                                    {
                                        // In the deposit-balance mode the price is checked again
                                        // with the CommonParam flags already reset, and that
                                        // second value is the one charged.
                                        chkPayByScan = SysConfig.GetInstance().CustChkPayByScan(custmaster);
                                        payMaster.PayAmt = decimal.Round(chkPayByScan, 2);
                                        payValue = decimal.Round(chkPayByScan, 2);//会员优惠后金额
                                    }
                                }
                            }
                        }
                    }

                    // For YGZXFJ the sale gets a log record before the channel call: QRCODE type,
                    // code, amount, pay time and pattern "0" when online or "1" when offline. The
                    // record is written back into the stored order.
                    if (payMaster.PayWay == "YGZXFJ" && currentSalesH != null)
                    {
                        currentSalesH.GZXFJLogMaster = new DrasaRia.ItemManage.Entity.YGZXFJOrderMasterLog
                        {
                            pay_type = "QRCODE",
                            card_no = strAuthNo,
                            order_no = currentSalesH.tableName,
                            total_price = payValue + "",
                            create_date = PayTime,
                            user_no = "",
                            pattern = SysConfig.IsNetworkOnline ? "0" : "1"
                        };
                        JsonFile<DrasaRia.ItemManage.Entity.SalesCommonMaster> jsonFile = new JsonFile<DrasaRia.ItemManage.Entity.SalesCommonMaster>();
                        string businessContent = jsonFile.GetJsonString(currentSalesH);
                        ReplaceOrder.UpdateByBusinessContent(currentSalesH.tableName, businessContent);
                    }
                    // One call per attempt. The reply picks one of three outcomes: paid now, user
                    // still paying (poll), or failed.
                    PayReturnMaster returnpay = commPayBLL.CommPay(payMaster);
                    // Paid now needs return_code, result_code and trade_state all equal to
                    // PaySUCCESS, compared without case.
                    if (returnpay != null && string.Compare(returnpay.return_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(returnpay.result_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(returnpay.trade_state, PayCode.PaySUCCESS, true) == 0)
                    {
                        this.queryOrderId = returnpay.ThreeOrderID;
                        // second 1 shortens the success message passed to ShowMsg.
                        second = 1;
                        IsPaypolling = true;
                        PaySuccess = true;
                        strPayTransId = returnpay.ThreeOrderID;
                        ReturnbuyerId = returnpay.buyer_id;
                        merchantId = returnpay.merchantId;
                        // Define3 is the pay time, followed by a comma and the reply's Define1
                        // when that is not null.
                        Define3 = returnpay.Define1 != null ? PayTime + "," + returnpay.Define1 : PayTime;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", PayName, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                        // YGZXFJ also posts the finished order through CommPostPayOrder. The post
                        // result is only logged on success and does not change the payment result.
                        if (payMaster.PayWay == "YGZXFJ")
                        {
                            queryMaster.PayWay = strPayCode;
                            queryMaster.QueryOrder = returnpay.ThreeOrderID;
                            queryMaster.Amt = payValue;
                            queryMaster.PayOrder = G_TransId;
                            queryMaster.isScan = false;
                            queryMaster.PayTime = payMaster.Paytime;
                            queryMaster.DeviceNo = payMaster.DeviceNo;
                            queryMaster.PayChannel = strPayTypeCode;
                            queryMaster.PayAuthNo = strAuthNo;
                            queryMaster.StoreCode = payMaster.StoreCode;
                            queryMaster.PayIP = strIP;
                            queryMaster.isCustRechargeIsPBank = payMaster.isCustRechargeIsPBank;

                            queryMaster.InternetIP = InternetIP;

                            queryMaster.QueryOrderId = returnpay.ThreeOrderID;
                            queryMaster.Define1 = returnpay.Define1;
                            Define1 = returnpay.Define1;
                            queryMaster.Define2 = returnpay.Define2;
                            Define2 = returnpay.Define2;
                            queryMaster.StoreId = strStoreId;

                            //账户类
                            queryMaster.Paytype = "QRCODE";
                            // The posted channel is Define2 from the reply, overwriting the
                            // strPayTypeCode set a few lines earlier.
                            queryMaster.PayChannel = returnpay.Define2;

                            queryMaster.pattern = 0;
                            queryMaster.PayUserCode = returnpay.merchantId;

                            // ?? gives an empty reply, so the comparisons below run on null codes
                            // instead of throwing.
                            QueryReturnMaster returnquery = commPayBLL.CommPostPayOrder(queryMaster) ?? new QueryReturnMaster();
                            if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0)
                            {
                                Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                            }
                        }                        
                    }
                    else if (returnpay != null && string.Compare(returnpay.return_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(returnpay.result_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(returnpay.trade_state, PayCode.PayUSERPAYING, true) == 0)
                    {
                        // User still paying: the channel id becomes queryOrderId, and the field
                        // queryMaster is filled so that CommQueryPay follows the same trade.
                        this.queryOrderId = returnpay.ThreeOrderID;
                        // waiting is assigned right after the dialog is built, and this branch
                        // depends on that having happened.
                        waiting.strWait = "支付中,等待用户输入密码...";
                        // The voice prompt runs on a background thread, so it does not hold up the
                        // polling loop.
                        Thread threadvoice = new Thread(Voice.PayDDZFVoice)
                        {
                            IsBackground = true
                        };
                        threadvoice.Start();
                        IsPaypolling = true;

                        queryMaster.PayWay = strPayCode;
                        queryMaster.QueryOrder = returnpay.ThreeOrderID;
                        queryMaster.Amt = payValue;
                        queryMaster.PayOrder = G_TransId;
                        queryMaster.isScan = false;
                        queryMaster.PayTime = payMaster.Paytime;
                        queryMaster.DeviceNo = payMaster.DeviceNo;
                        queryMaster.PayChannel = strPayTypeCode;
                        queryMaster.PayAuthNo = strAuthNo;
                        queryMaster.StoreCode = payMaster.StoreCode;
                        queryMaster.PayIP = strIP;
                        queryMaster.isCustRechargeIsPBank = payMaster.isCustRechargeIsPBank;
                        queryMaster.InternetIP = InternetIP;

                        queryMaster.QueryOrderId = returnpay.ThreeOrderID;
                        queryMaster.Define1 = returnpay.Define1;
                        Define1 = returnpay.Define1;
                        queryMaster.Define2 = returnpay.Define2;
                        Define2 = returnpay.Define2;
                        queryMaster.StoreId = strStoreId;

                        //账户类
                        queryMaster.Paytype = "QRCODE";
                        
                        queryMaster.pattern = 0;
                        queryMaster.PayUserCode = returnpay.merchantId;
                        queryMaster.PayThirdOrderNo = returnpay.ThreeOrderID;
                        queryMaster.cashierId = returnpay.buyer_id;
                        queryMaster.isZFBPYPChannel = returnpay.isZFBPYPChannel;
                        merchantId = returnpay.merchantId;
                        // The polling window is one minute from now, separate from the dialog's
                        // own timeout.
                        DateTime queryStartTime = System.DateTime.Now;
                        DateTime queryEndTime = queryStartTime.AddMinutes(1);

                        DateTime queryTask1 = queryStartTime;
                        int id = 1;

                        while ((System.DateTime.Now <= queryEndTime) && IsPaypolling == true)
                        {
                            //取得两个时间的差
                            TimeSpan ts3 = new TimeSpan(queryTask1.Ticks);
                            DateTime currentTime = DateTime.Now;
                            TimeSpan ts4 = new TimeSpan(currentTime.Ticks);
                            // After the first query, each pass skips the call until the gap since
                            // the last query has a seconds part above 3, so queries come about
                            // four seconds apart. Example: 2.5 s after the last query the pass
                            // continues; at 4.1 s it queries again.
                            if (id >= 2)
                            {
                                var temp = ts4.Subtract(ts3).Duration();
                                if (temp.Seconds <= 3)
                                {
                                    continue;
                                }
                            }
                            QueryReturnMaster returnquery = commPayBLL.CommQueryPay(queryMaster);
                            // Paystatus is set to "False" before each reply is read, and only the
                            // success branch clears it. A window that ends without an answer
                            // therefore leaves the attempt marked unclear.
                            Paystatus = "False";

                            if (returnquery != null && string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0) //交易成功
                            {
                                second = 1;
                                IsPaypolling = false;
                                PaySuccess = true;
                                Paystatus = string.Empty;
                                strPayTransId = returnquery.ThreeOrderID;
                                ReturnbuyerId = returnquery.buyer_id;
                                Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                                strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", PayName, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                                // As in the immediate-success path, YGZXFJ posts the order after a
                                // polled success, with the query data filled above.
                                if (queryMaster.PayWay == "YGZXFJ")
                                {
                                    QueryReturnMaster returnquery2 = commPayBLL.CommPostPayOrder(queryMaster) ?? new QueryReturnMaster();
                                    if (string.Compare(returnquery2.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                        string.Compare(returnquery2.result_code, PayCode.PaySUCCESS, true) == 0)
                                    {
                                        Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                                    }
                                }
                                break;
                            }
                            else if (returnquery != null && string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0)//支付失败
                            {
                                // First failure shape: return_code PaySUCCESS with result_code
                                // PayPAYERROR. return leaves only the lambda; the form code after
                                // ShowDialog then shows strPayMsg.
                                this.Isdeal = true;
                                IsPaypolling = false;
                                PaySuccess = false;
                                string errorcode = returnquery.messageCode;
                                string errorinfo = returnquery.errCode;
                                string failreasion = returnquery.return_msg + "," + returnquery.result_msg;
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", PayName, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                                Paystatus = "False";
                                return;
                            }
                            else if (returnquery != null && (string.Compare(returnquery.return_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(returnquery.trade_state, PayCode.PayPAYERROR, true) == 0))//支付失败
                            {
                                // Second failure shape: PayPAYERROR in any of the three codes. A
                                // missing return_msg is replaced with a fixed text.
                                this.Isdeal = true;
                                IsPaypolling = false;
                                PaySuccess = false;
                                string errorcode = returnquery != null ? returnquery.messageCode : string.Empty;
                                string errorinfo = returnquery != null ? returnquery.errCode : string.Empty;
                                string failreasion = returnquery != null && !string.IsNullOrEmpty(returnquery.return_msg) ? returnquery.return_msg : "接口无错误描述信息";
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", PayName, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                                Paystatus = "False";
                                return;
                            }
                            // id counts passes, and from 2 on the spacing check above applies.
                            id++;
                            queryTask1 = System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // Any other reply, including null, is a failure. queryOrderId falls back
                        // to G_TransId when no channel id came back, so a later btnquery_Click
                        // still has a number to query.
                        this.Isdeal = true;
                        PaySuccess = false;
                        IsPaypolling = false;
                        this.queryOrderId = returnpay != null && returnpay.ThreeOrderID != null ? returnpay.ThreeOrderID : G_TransId;
                        string error1 = returnpay != null ? returnpay.return_code : string.Empty;
                        string error2 = returnpay != null ? returnpay.return_msg : string.Empty;
                        string error3 = returnpay != null ? returnpay.result_code : string.Empty;
                        string error4 = returnpay != null ? returnpay.result_msg : string.Empty;
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", PayName, payValue.ToString(), strPayTypeCode, G_TransId, error1, error3, error2, error4));
                        strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", error1, error3, error2, error4);
                        Paystatus = "False";
                    }
                }, secondDelay, "正在飞速支付,请稍等...", false, true);

                // Stored in the field so the lambda can change the wait text while polling.
                waiting = frmWaiting;

                // Only YGZXFJ with IsPayStop set changes AllowEnabled on the dialog.
                if (strPayCode == "YGZXFJ" && IsPayStop == true)
                {
                    frmWaiting.AllowEnabled = false;
                }

                frmWaiting.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the dialog closes. A non-empty Message is handled as an
                // abnormal end; empty means the lambda's outcome stands.
                frmWaiting.ShowDialog();
                string waitmsg = frmWaiting.Message;
                if (!string.IsNullOrWhiteSpace(waitmsg))
                {
                    IsPaypolling = false;
                    // Keeps the channel id when one arrived, otherwise G_TransId, for later
                    // queries.
                    this.queryOrderId = !string.IsNullOrEmpty(this.queryOrderId) ? this.queryOrderId : this.G_TransId;
                    // Writes the current ids, channel, pay time and code to the stored order.
                    ReplaceByOrder();
                    if (payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                    {
                        // The failure voice plays only if voice is configured and the message
                        // contains the failure, timeout or ended word.
                        if (waitmsg.Contains("失败") || waitmsg.Contains("超时") || waitmsg.Contains("结束"))
                        {
                            Thread threadvoice = new Thread(Voice.AutoPayFailureVoice)
                            {
                                IsBackground = true
                            };
                            threadvoice.Start();
                        }
                    }
                    Log.SaveLogOnlinePay(string.Format("{0},[{1}]支付,支付金额:{2}", waitmsg, PayName, payValue.ToString()));
                    this.Isdeal = true;
                    // Except on POS type "A" and the NS way, the pay button is swapped for the
                    // query button and the unclear-state note.
                    if (SysConfig.POSType != "A" && string.Compare(strPayCode, SysConfig.NSPayCode, true) != 0)
                    {
                        btnquery.Visible = true;
                        lblText.Visible = true;
                        btnPay.Visible = false;
                    }
                    waitmsg = !string.IsNullOrEmpty(waitmsg) ? waitmsg : "支付超时";
                    DrasaRiaMessageBox.ShowMsg(waitmsg);
                    Paystatus = "False";
                    txtPayCode.SelectAll();
                    txtPayCode.Focus();
                    // waiting and frmWaiting point to the same dialog here. Both blocks dispose
                    // its timer and the dialog, and clear the references.
                    if (waiting != null)
                    {
                        if (waiting._Timer != null)
                        {
                            waiting._Timer.Dispose();
                            waiting._Timer = null;
                        }
                        waiting.Dispose();
                        waiting = null;
                    }
                    if (frmWaiting != null)
                    {
                        if (frmWaiting._Timer != null)
                        {
                            frmWaiting._Timer.Dispose();
                            frmWaiting._Timer = null;
                        }
                        frmWaiting.Dispose();
                        frmWaiting = null;
                    }
                }
                else
                {
                    IsPaypolling = false;
                    // A payment counts as done only when the lambda set PaySuccess and the dialog
                    // gave no message.
                    if (PaySuccess)
                    {
                        try
                        {
                            // The stored order gets the final ids before the form closes.
                            ReplaceByOrder();
                            if (!isHit)
                            {
                                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                            }
                            ReturnPayValue = payValue;
                            ReturnTransId = strPayTransId;
                            if (waiting != null)
                            {
                                if (waiting._Timer != null)
                                {
                                    waiting._Timer.Dispose();
                                    waiting._Timer = null;
                                }
                                waiting.Dispose();
                                waiting = null;
                            }
                            if (frmWaiting != null)
                            {
                                if (frmWaiting._Timer != null)
                                {
                                    frmWaiting._Timer.Dispose();
                                    frmWaiting._Timer = null;
                                }
                                frmWaiting.Dispose();
                                frmWaiting = null;
                            }
                            // CloseLinePay nulls commPayBLL and the other references, so it runs
                            // only here, just before Close, after the payment is finished.
                            CloseLinePay();
                        }
                        catch (Exception ex)
                        {
                            // A failure while releasing resources is logged, and the OK result is
                            // still returned.
                            TLog.Log.SaveLogOnlinePay(string.Format("支付成功,释放资源失败,错误描述:{0}", ex.ToString()));
                        }
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // Failure: the code is selected for a rescan, and the stored order is
                        // updated so it can be queried later.
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();

                        ReplaceByOrder();

                        if (payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                        {
                            Thread threadvoice = new Thread(Voice.AutoPayFailureVoice)
                            {
                                IsBackground = true
                            };
                            threadvoice.Start();

                        }
                        // The default text points staff at the query button or a rescan.
                        strPayMsg = !string.IsNullOrEmpty(strPayMsg) ? strPayMsg : "支付超时,请点击【查询支付结果】或重新扫码完成订单";
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);

                        // On POS types other than "A", the query button replaces the pay button;
                        // F1 still calls btnPay_Click directly.
                        if (SysConfig.POSType != "A")
                        {
                            btnquery.Visible = true;
                            lblText.Visible = true;
                            btnPay.Visible = false;
                        }
                        Paystatus = "False";
                    }
                }
            }
            else
            {
                // Reached only when isPDAuthNo is false, which means a blank code outside HD tap
                // mode.
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空,请输入付款二维码", "扫码支付");
                txtPayCode.Focus();
            }
        }


        /// <summary>
        /// Drops the references held for the payment: gateway, query data, item list, main-screen
        /// model and callback subscribers. Callers use it right before closing the form, since
        /// later pay or query calls would find commPayBLL null.
        /// </summary>
        private void CloseLinePay()
        {
            if (commPayBLL != null)
            {
                commPayBLL = null;
            }
            if (queryMaster != null)
            {
                queryMaster = null;
            }
            if (lstPayItem != null)
            {
                lstPayItem = null;
            }

            if (mainobj != null)
            {
                mainobj = null;
            }
            if (LinePayCallBack != null)
            {
                LinePayCallBack = null;
            }
            if (lstPayItem != null)
            {
                lstPayItem.Clear();
            }
        }

        /// <summary>
        /// 检测会员是否开启扫码支付(扣费从扫码支付的余额中扣)
        /// </summary>
        /// <param name="objCust"></param>
        /// <returns></returns>
        private bool CheckCust(CustManage.Entity.CustMaster objCust)
        {
            bool flag = false;
            if (objCust == null)
            {
                return flag;
            }
            // A null or empty status, or "N", disqualifies the member.
            string custStatus = objCust.status ?? "";
            if (string.IsNullOrEmpty(custStatus) || custStatus.Equals("N"))
            {
                return flag;
            }
            //若设置过期还可以交易,则继续交易.否则禁用
            string custOpenExpire = string.Empty;
            // A limited member (limitTimesNum not zero) with no uses left is refused. An unlimited
            // member, with 0 or null, skips this check.
            if (objCust.limitTimesNum.GetValueOrDefault() != 0 && objCust.ttlTimesNum <= 0)
            {
                Log.SaveLogByError("会员限制次数已用完,无法扫码即会员支付,请续费购买次数!");
                return false;
            }
            flag = true;
            custOpenExpire = objCust.custOpenExpire ?? "";
            // Expiry is checked only when memberEndDate is set. Example: an end date of yesterday
            // gives Days -1. Then custOpenExpire empty, "0" or "1" refuses the member, while any
            // other value keeps the result true.
            if (!string.IsNullOrEmpty(objCust.memberEndDate))
            {
                DateTime dateTime = ConvertData.GetDateTimeValue(objCust.memberEndDate).Date;
                DateTime today = DateTime.Today;
                TimeSpan timeSpan = dateTime.Subtract(today);
                if (timeSpan.Days < 0)
                {
                    if (string.IsNullOrEmpty(custOpenExpire) || custOpenExpire.Equals("0") || custOpenExpire.Equals("1"))
                    {
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 取消交易
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Isdeal false means no attempt touched the stored order. It is deleted and the form
            // closes without asking.
            if (this.Isdeal == false)
            {
                txtPayCode.Text = string.Empty;
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                CloseLinePay();
                this.Close();
            }
            else
            {
                txtPayCode.Text = string.Empty;
                // After an attempt the staff must confirm. The stored order is not deleted on this
                // path and stays for later handling.
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)") == DialogResult.Yes)
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", SysConfig.GetInstance().G_LoginStaff.StaffName, this.lblTitle.Text, G_TransId, txtPayValue.Text));
                    CloseLinePay();
                    Close();
                }
            }
            // Runs on every cancel click, even when the confirmation is declined. It passes amount
            // 0, an S-prefixed timestamp id, the store code, the POS id, -1 and "customer".
            ZFBPYPPayBLL.ZFBPYPAbcpStartExtend(0, "S" + DateTime.Now.ToString("yyyyMMddHHmmfff"), strStoreCode, PayPosId, -1, "customer");
        }

        /// <summary>
        /// 查询支付结果
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Brings the pay button back so staff can rescan after a query.
            btnPay.Visible = true;
            string strPayMsg = string.Empty;
            bool query = false;
            // This local queryMaster hides the field. It is built from the saved ids, not from the
            // polling data in btnPay_Click.
            QueryPayMaster queryMaster = new QueryPayMaster();
            queryMaster.PayWay = strPayCode;//支付方式
            // Uses the channel id from the last attempt, else G_TransId. QueryOrderId below takes
            // the channel id as it is, which may be null.
            queryMaster.QueryOrder = !string.IsNullOrWhiteSpace(this.queryOrderId) ? this.queryOrderId : this.G_TransId;//查询订单
            queryMaster.PayOrder = G_TransId;
            queryMaster.PayTime = PayTime;
            queryMaster.StoreCode = strStoreCode;
            queryMaster.DeviceNo = PayPosId;
            queryMaster.PayChannel = strPayTypeCode;
            queryMaster.PayIP = strIP;
            queryMaster.InternetIP = InternetIP;

            queryMaster.QueryOrderId = queryOrderId;
            queryMaster.Define1 = Define1;
            queryMaster.Define2 = Define2;
            queryMaster.StoreId = strStoreId;

            // The code currently in the box is sent as PayAuthNo.
            queryMaster.PayAuthNo = txtPayCode.Text;
            queryMaster.isCustRechargeIsPBank = isOpenCustReisCustRecharge && isCustRecharge;
            QueryReturnMaster returnquery = new QueryReturnMaster();

            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                // The reply is kept in the captured local for the code after ShowDialog; null
                // becomes an empty reply.
                returnquery = commPayBLL.CommQueryPay(queryMaster) ?? new QueryReturnMaster();
                // Query success needs return_code and result_code equal to PaySUCCESS; trade_state
                // is not checked here.
                if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0)//通讯成功
                {
                    if (queryMaster.PayWay == "YGZXFJ")
                    {
                        queryMaster.Paytype = "QRCODE";
                        queryMaster.pattern = 0;
                        queryMaster.PayUserCode = returnquery.merchantId;

                        QueryReturnMaster returnquery2 = commPayBLL.CommPostPayOrder(queryMaster) ?? new QueryReturnMaster();
                        if (string.Compare(returnquery2.return_code, PayCode.PaySUCCESS, true) == 0 &&
                            string.Compare(returnquery2.result_code, PayCode.PaySUCCESS, true) == 0)
                        {
                            Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                        }
                    }

                    Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},订单凭证号:{5}", lblTitle.Text, txtPayValue.Text, strPayTypeCode, G_TransId, txtPayCode.Text, returnquery.ThreeOrderID));
                    query = true;
                }
                else
                {
                    query = false;
                    string payErrMsg = string.Format("通讯码:{0},业务码:{1},错误描述:{2}", returnquery.messageCode, returnquery.errCode, returnquery.result_msg);
                    // KG with a return_code other than "8040" gets the pay-again text. Every other
                    // failure gets the advice to query again after 3 to 5 seconds.
                    strPayMsg = strPayCode == "KG" && string.Compare(returnquery.return_code, "8040", true) != 0 ? "订单支付失败,请重新支付" : "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},错误码:{5}", lblTitle.Text, txtPayValue.Text.Trim(), strPayTypeCode, G_TransId, txtPayCode.Text.Trim(), payErrMsg));
                }
            }, 60, "正在查询订单信息,请稍等...", true, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A dialog message is shown and the form stays open for another query.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                frmWaiting._Timer.Dispose();
                frmWaiting._Timer = null;
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
            {
                if (query)
                {
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text);
                    ReturnTransId = returnquery.ThreeOrderID;
                    // Success returns the amount from the box and the channel id. Setting
                    // DialogResult on a modal form closes it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // On failure the force button appears only if iSRepOrder is configured.
                    btncoerce.Visible = SysConfig.GetInstance().iSRepOrder;
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                }
            }
        }

        /// <summary>
        /// 确认顾客已支付
        /// </summary>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // Only staff with PayEnforce may force a payment; others get a message and nothing
            // changes.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce)
            {
                DrasaRiaMessageBox.ShowMsg("您没有强制支付成功的权限", 10);
                return;
            }
            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            // The remark dialog must return OK, and its text is saved with the record.
            frmPayRemark.ShowDialog();
            if (frmPayRemark.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL service = new MobilePayTransBLL();
                MobilePayTransMaster model = new MobilePayTransMaster();
                // Record id, trade id and channel trade id all use G_TransId, with PayStatus "1"
                // and the staff remark in Define1.
                model.Id = G_TransId;
                model.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
                model.POSId = PayPosId;
                model.TransId = G_TransId;
                model.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                model.PayCode = txtPayCode.Text.Trim();
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                model.PayStatus = "1";
                model.AliWXTransId = G_TransId;
                model.Define1 = frmPayRemark.strPayRemark;
                ResultModel<string> rm = service.Add(model);
                // Only a successful save deletes the stored order, writes operation log type "18",
                // and returns OK. A failed save leaves the form open with no message.
                if (rm != null && rm.IsSuccess)
                {
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    string billPay = this.isCustRecharge ? string.Format("{0}(充值)", this.lblTitle.Text) : this.lblTitle.Text;
                    DailyOperateLog.SaveOpeLog("18", string.Format("在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}", G_TransId, SysConfig.GetInstance().G_LoginStaff.StaffName, model.sellAmount, billPay), null, null);
                    Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4}", billPay, model.sellAmount, strPayTypeCode, G_TransId, txtPayCode.Text.Trim()));
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    // PayRemark tells the caller that the order was completed by force, together
                    // with the staff remark.
                    this.PayRemark = "订单强制完成," + model.Define1;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        #region 公共方法

        /// <summary>
        /// 窗体显示事件
        /// </summary>
        private void FrmLinePay_Shown(object sender, EventArgs e)
        {
            // Title and PayName come from the Description attribute of the ePayWay member, or "支付"
            // if there is none.
            lblTitle.Text = getPayName(this.strPayCode);
            PayName = lblTitle.Text;
            string conlor_str = SysConfig.GetInstance().ColorStr;
            if (!string.IsNullOrEmpty(conlor_str))
            {
                //场景选择界面背颜色设置
                string[] conlors = conlor_str.Split(',');
                // ColorStr is "r,g,b" and needs at least three parts. Example: "0,0,0" sums to 0,
                // sets isBlack and paints the title gray 66,66,66; "0,163,245" paints that colour.
                SysConfig.GetInstance().isBlack = DataParse.GetInt(conlors[0]) + DataParse.GetInt(conlors[1]) + DataParse.GetInt(conlors[2]) == 0;
                System.Drawing.Color color = SysConfig.GetInstance().isBlack ? System.Drawing.Color.FromArgb(66, 66, 66) :
                     System.Drawing.Color.FromArgb(DataParse.GetInt(conlors[0]), DataParse.GetInt(conlors[1]), DataParse.GetInt(conlors[2]));
                panelTitle.BackColor = color;
            }

            btnPay.FlatAppearance.BorderSize = 0;
            btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            btnPay.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button1;

            btnquery.FlatAppearance.BorderSize = 0;
            btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            btnquery.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button3;

            btncoerce.FlatAppearance.BorderSize = 0;
            btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
            btncoerce.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button2;

            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.BackgroundImage = global::DrasaRia.Properties.Resources.Gborder;

            // Focus goes to the code box so a scanner's input lands there.
            txtPayCode.Focus();
            if (!string.IsNullOrEmpty(txtPayCode.Text.Trim()))
            {
                // A pre-filled code starts payment as soon as the form is shown. HD tap mode with
                // an empty box does the same.
                btnPay.PerformClick();//扫码枪自动刷卡的会出现支付宝扫不动的问题
            }
            else if (isPDAuthNoExtend(null))
            {
                btnPay.PerformClick();
            }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 停止 or 继续
        /// </summary>
        private void lblSwitch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取支付方式名称
        /// </summary>
        public string getPayName(string stPayCode)
        {
            try
            {
                // Parses without case. Any failure, such as an unknown code, yields the generic
                // title instead of throwing.
                Enum myEnum = (ePayWay)Enum.Parse(typeof(ePayWay), stPayCode, true);
                DescriptionAttribute[] attributes = (DescriptionAttribute[])myEnum.GetType().GetField(myEnum.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    return attributes[0].Description;
                }
                return "支付";
            }
            catch
            {
                return "支付";
            }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        private void FrmLinePay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // F1 calls the handler directly, so it still works while btnPay is hidden after a
                // failure. The other keys use PerformClick, which does nothing for a hidden or
                // disabled button.
                btnPay_Click(null, e);
            }
            if (e.KeyCode == Keys.F2)
            {
                btnquery.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                btncoerce.PerformClick();
            }
            if (e.KeyCode == Keys.F4)
            {
                btnScanWXPay.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnZFBScanPay.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                // F6 calls btnPayment_BtnClick, which checks Visible itself.
                btnPayment_BtnClick(null, null);
            }
            if(e.KeyCode == Keys.Escape)
            {
                // Escape goes through btnCancel, so the Isdeal confirmation rule applies.
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// 取得订单明细信息
        /// </summary>
        public List<PayItemMaster> getPayItemListExend(List<SalesDetailMaster> lstSalesDetail)
        {
            // Returns an empty list for null or empty input.
            List<PayItemMaster> lstPayItem = new List<PayItemMaster>();
            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                var HFPayCode = SysConfig.GetInstance().HFZFPayCode;
                foreach (var salesDetail in lstSalesDetail)
                {
                    // Under the HF pay code, every line with a non-negative retail price is sent.
                    // Weighed lines (MeasureFlag "Z", any case) count as quantity 1, with the real
                    // quantity in weight.
                    if (strPayCode.Equals(HFPayCode) && salesDetail.RetailPrice >= 0)
                    {
                        PayItemMaster PayItem = new PayItemMaster();
                        PayItem.ItemId = salesDetail.ItemId.Trim();
                        PayItem.ItemCode = salesDetail.ItemCode.Trim();
                        //去掉一些符号
                        string strReg = "[\\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;\"‘’“”-]";
                        // The first pattern removes the listed punctuation and spaces. The second
                        // pattern is a single character class, so it deletes single characters
                        // such as full-width parentheses, stars, dots and hyphens. Example:
                        // "苹果（大）★" becomes "苹果大".
                        string ItemName = System.Text.RegularExpressions.Regex.Replace(salesDetail.ItemName, strReg, "");
                        strReg = "[\\\\(.*?\\\\)|\\\\)|（.*?）|）★\\\\-]";
                        ItemName = System.Text.RegularExpressions.Regex.Replace(ItemName, strReg, "");
                        ItemName = ItemName.Replace("\r\n", "");
                        ItemName = ItemName.Replace("\n", "");
                        ItemName = ItemName.Replace("\r", "");
                        PayItem.ItemName = ItemName.Trim();
                        // Weighed lines report quantity 1; the others report their sales quantity
                        // as is.
                        PayItem.ItemQty = string.Compare(salesDetail.MeasureFlag, "Z", true) == 0 ? "1" : salesDetail.SalesQty.ToString();
                        PayItem.ItemPrice = salesDetail.SellingPrice.ToString("0.00");
                        PayItem.weight = salesDetail.SalesQty.ToString();
                        lstPayItem.Add(PayItem);
                    }
                    else if (string.Compare(salesDetail.MeasureFlag, "Z", true) != 0 && salesDetail.RetailPrice >= 0)
                    {
                        // Other ways skip weighed lines and lines with a negative retail price.
                        PayItemMaster PayItem = new PayItemMaster();
                        PayItem.ItemId = salesDetail.ItemId.Trim();
                        PayItem.ItemCode = salesDetail.ItemCode.Trim();
                        //去掉一些符号
                        string strReg = "[\\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;\"‘’“”-]";
                        string ItemName = System.Text.RegularExpressions.Regex.Replace(salesDetail.ItemName, strReg, "");
                        strReg = "[\\\\(.*?\\\\)|\\\\)|（.*?）|）★\\\\-]";
                        ItemName = System.Text.RegularExpressions.Regex.Replace(ItemName, strReg, "");
                        ItemName = ItemName.Replace("\r\n", "");
                        ItemName = ItemName.Replace("\n", "");
                        ItemName = ItemName.Replace("\r", "");
                        PayItem.ItemName = ItemName.Trim();
                        // Quantities above 1 are cut to whole numbers, and all others are sent as
                        // 1. Example: 2.7 gives "2", and 0.5 gives "1".
                        PayItem.ItemQty = salesDetail.SalesQty > 1 ? Decimal.ToInt32(salesDetail.SalesQty).ToString() : "1";
                        PayItem.ItemPrice = salesDetail.SellingPrice.ToString("0.00");
                        lstPayItem.Add(PayItem);
                    }
                }
            }
            return lstPayItem;
        }

        /// <summary>
        /// 取得扫码付款码
        /// </summary>
        /// <param name="strPayChannel">支付渠道</param>
        public void getScanPayCode(string strPayChannel)
        {
            // Merchant-presented flow: CommSCANPay returns a QR code that the second screen shows,
            // then the same one-minute poll as btnPay_Click runs. No auth code is sent, and
            // strPayChannel comes from the button, empty for btnPayment.
            string payMoney = txtPayValue.Text.Trim();
            try
            {
                decimal payValue = 0;
                if (!(decimal.TryParse(payMoney, out payValue)) || payValue <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                payValue = decimal.Round(payValue, 2);
                //生成新的订单号
                if (string.Compare(Paystatus, "False", true) == 0)//确认正在交易
                {
                    // After a failed or unclear attempt a new number is built. FY gives "1428", an
                    // 8-digit date and 18 id characters, 30 in all; JQB gives the first 30 id
                    // characters; every other way gives the plain GUID id.
                    switch ((ePayWay)Enum.Parse(typeof(ePayWay), strPayCode, true))
                    {
                        case ePayWay.FY://当面付
                            G_TransId = Utils.GuidToStringID();
                            string strWStime = "1428" + DateTime.Now.ToString("yyyyMMdd");//1428
                            G_TransId = string.Format("{0}{1}", strWStime, G_TransId.Substring(0, 18));
                            break;
                        case ePayWay.JQB://建行
                            G_TransId = Utils.GuidToStringID();
                            G_TransId = G_TransId.Substring(0, 30);
                            break;
                        default:
                            G_TransId = Utils.GuidToStringID();
                            break;
                    }

                }

                //查询方式标识
                bool IsPaypolling = false;
                string strPayMsg = string.Empty;
                string strPayTransId = string.Empty;
                bool query = false;

                PayMaster payMaster = new PayMaster();
                payMaster.PayAmt = payValue;
                payMaster.PayChannel = strPayChannel;
                payMaster.PayOrdNo = G_TransId;
                payMaster.PayWay = strPayCode;
                payMaster.PayIP = strIP;
                payMaster.InternetIP = InternetIP;

                dateTime = DateTime.Now.ToString();
                payMaster.DeviceNo = SysConfig.POSId;
                payMaster.StoreCode = strStoreCode;
                payMaster.StoreId = strStoreId;
                payMaster.StoreName = strStoreName;
                payMaster.LoginID = loginId;
                payMaster.isCustRechargeIsPBank = isOpenCustReisCustRecharge && isCustRecharge;
                // PayTime gets the 14-digit form here, with no YGZXFJ case.
                PayTime = payMaster.Paytime = DateTime.Now.ToString("yyyyMMddHHmmss");
                payMaster.lstPayItem = lstPayItem;

                // Marks that a payment request has been started from this form.
                IsBeginPay = true;

                //收款码
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    PayReturnMaster payReturnMaster = commPayBLL.CommSCANPay(payMaster);
                    if (payReturnMaster != null && string.Compare(payReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(payReturnMaster.result_code, PayCode.PaySUCCESS, true) == 0)
                    {
                        IsPaypolling = true;
                        // The QR code is shown on the second screen with the amount, for example
                        // "金额:¥12.50".
                        SysConfig.GetInstance().G_frmSecondScreen.ShowPayCode(payReturnMaster.PayQrCode, "金额:¥" + payValue, strPayChannel);

                        // Local query data marked isScan, with VipDiscountsAmt set to 1.
                        QueryPayMaster queryMaster = new QueryPayMaster();
                        queryMaster.PayWay = strPayCode;//支付方式
                        queryMaster.isScan = true;
                        queryMaster.QueryOrder = queryOrderId != null && !string.IsNullOrEmpty(queryOrderId) ? queryOrderId : G_TransId;//查询订单
                        queryMaster.PayOrder = G_TransId;
                        queryMaster.PayTime = PayTime;
                        queryMaster.StoreCode = strStoreCode;
                        queryMaster.DeviceNo = PayPosId;
                        queryMaster.PayIP = strIP;
                        queryMaster.InternetIP = InternetIP;
                        queryMaster.QueryOrderId = queryOrderId;
                        queryMaster.Define1 = Define1;
                        queryMaster.Define2 = Define2;
                        queryMaster.StoreId = strStoreId;

                        queryMaster.PayChannel = strPayChannel;
                        queryMaster.VipDiscountsAmt = 1;

                        DateTime queryStartTime = System.DateTime.Now;
                        DateTime queryEndTime = queryStartTime.AddMinutes(1);

                        DateTime queryTask1 = queryStartTime;
                        int id = 1;

                        // Same spacing as in btnPay_Click: roughly one query every four seconds
                        // for up to one minute.
                        while ((System.DateTime.Now <= queryEndTime) && IsPaypolling == true)
                        {
                            //取得两个时间的差
                            TimeSpan ts3 = new TimeSpan(queryTask1.Ticks);
                            DateTime currentTime = DateTime.Now;
                            TimeSpan ts4 = new TimeSpan(currentTime.Ticks);
                            if (id >= 2)
                            {
                                var temp = ts4.Subtract(ts3).Duration();
                                if (temp.Seconds <= 3)
                                {
                                    continue;
                                }
                            }
                            QueryReturnMaster returnquery = commPayBLL.CommQueryPay(queryMaster) ?? new QueryReturnMaster();

                            if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0) //交易成功
                            {
                                // Isdeal true makes a later cancel ask for confirmation.
                                Isdeal = true;//表示已经刷卡支付成功
                                IsPaypolling = false;
                                strPayTransId = returnquery.ThreeOrderID;
                                ReturnbuyerId = returnquery.buyer_id;
                                merchantId = returnquery.merchantId;
                                Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                                strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                Log.SaveLogOnlinePay(string.Format("[{0}](主扫)支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                                query = true;
                                txtPayCode.SelectAll();//选中当前输入的字符
                                txtPayCode.Focus();
                                break;
                            }
                            else if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0)//支付失败
                            {
                                // Isdeal goes back to false after a reported failure, so a cancel
                                // then closes without asking and deletes the stored order.
                                Isdeal = false;
                                IsPaypolling = false;
                                Paystatus = "False";

                                // OpenAdver replaces the QR code on the second screen.
                                SysConfig.GetInstance().G_frmSecondScreen.OpenAdver();

                                string errorcode = returnquery.messageCode;
                                string errorinfo = returnquery.errCode;
                                string failreasion = returnquery.return_msg + "," + returnquery.result_msg;
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                                Log.SaveLogOnlinePay(string.Format("[{0}](主扫)支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                query = false;
                                break;
                            }
                            else if (string.Compare(returnquery.return_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(returnquery.trade_state, PayCode.PayPAYERROR, true) == 0)//支付失败
                            {
                                Isdeal = false;
                                IsPaypolling = false;
                                Paystatus = "False";

                                SysConfig.GetInstance().G_frmSecondScreen.OpenAdver();

                                string errorcode = returnquery != null ? returnquery.messageCode : string.Empty;
                                string errorinfo = returnquery != null ? returnquery.errCode : string.Empty;
                                string failreasion = returnquery != null && !string.IsNullOrEmpty(returnquery.return_msg) ? returnquery.return_msg : "接口无错误描述信息";
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                                Log.SaveLogOnlinePay(string.Format("[{0}](主扫)支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                query = false;
                                break;
                            }
                            id++;
                            queryTask1 = System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // QR creation failed. The text uses the reply's return code and message,
                        // or empty values when there is no reply.
                        Paystatus = "False";
                        IsPaypolling = false;
                        query = false;
                        string strPayErrCode = payReturnMaster != null ? payReturnMaster.return_code : string.Empty;
                        string strPayErrMsg = payReturnMaster != null ? payReturnMaster.return_msg : string.Empty;
                        strPayMsg = string.Format("生成付款码失败,错误码:[{0}],错误描述:[{1}]", strPayErrCode, strPayErrMsg);
                        Log.SaveLogOnlinePay(string.Format("[{0}](主扫)支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), PayType, G_TransId, strPayErrCode, strPayErrMsg));
                    }
                }, 60, "正在支付中(Enter取消),请稍等...", true, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A dialog message is treated as unclear: Isdeal true, second screen reset, and
                // the query button and note shown.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    IsPaypolling = false;
                    Isdeal = true;
                    Paystatus = "False";
                    Log.SaveLogOnlinePay(string.Format("{0},[{1}](主扫)支付,支付金额:{2}", frmWaiting.Message, lblTitle.Text, payValue.ToString()));
                    SysConfig.GetInstance().G_frmSecondScreen.OpenAdver();
                    btnquery.Visible = true;
                    lblText.Visible = true;
                    frmWaiting._Timer.Stop();
                    frmWaiting._Timer.Dispose();
                    frmWaiting._Timer = null;
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    txtPayCode.SelectAll();
                    txtPayCode.Focus();
                }
                else
                {
                    // query is true only after a polled success.
                    if (query)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.OpenAdver();
                        ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                        ReturnTransId = strPayTransId;
                        this.DialogResult = DialogResult.OK;
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        frmWaiting = null;
                        Close();
                    }
                    else
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.OpenAdver();
                        IsPaypolling = false;
                        Isdeal = false;
                        Paystatus = "False";
                        btnquery.Visible = true;
                        lblText.Visible = true;

                        // The default text asks staff to pay again or to query the order.
                        strPayMsg = strPayMsg.Length > 0 ? strPayMsg : "支付超时请重新支付或点击订单查询";
                        DrasaRiaMessageBox.ShowMsg(strPayMsg);
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        frmWaiting = null;
                    }
                }
            }
            catch (Exception Entity)
            {
                // Any exception in this flow, such as Enum.Parse on an unknown code, ends here
                // with a generic message and a log line.
                Paystatus = "False";
                txtPayCode.SelectAll();
                txtPayCode.Focus();
                DrasaRiaMessageBox.ShowMsg(string.Format("生成付款码失败"));
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}](主扫)支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误描述:{4}", lblTitle.Text, payMoney, PayType, G_TransId, Entity.ToString()));
            }
        }

        /// <summary>
        /// 微信收款码
        /// </summary>
        private void btnScanWXPay_Click(object sender, EventArgs e)
        {
            // Tag is set by showScanPay or the constructor's SQBPOS branch, the only paths that
            // make this button visible.
            string btnFunctionKey = btnScanWXPay.Tag.ToString();
            // On SQBPOS with Tag "Yu" this button starts a POS pre-order through Orders. Otherwise
            // it requests a WXPAY QR code.
            if (strPayCode == SysConfig.SQBPOSPayCode && string.Compare(btnFunctionKey, "Yu", true) == 0)
            {
                YuOrderType = btnFunctionKey;
                Orders(btnFunctionKey);
            }
            else
            {
                getScanPayCode("WXPAY");
                // PayType is set after the flow returns; on success the form may already be
                // closed.
                this.PayType = "微信";
            }
        }

        /// <summary>
        /// 微信收款码
        /// </summary>
        private void ptbScanWXPay_Click(object sender, EventArgs e)
        {
            // The icon always requests a WXPAY QR code, whatever the button Tag holds.
            getScanPayCode("WXPAY");
            this.PayType = "微信";
        }

        /// <summary>
        /// 支付宝收款码
        /// </summary>
        private void btnZFBScanPay_Click(object sender, EventArgs e)
        {
            string btnFunctionKey = btnZFBScanPay.Tag.ToString();
            // SQBPOS or HRT with Tag "Pay" goes to Orders. Any other case requests an ALIPAY QR
            // code.
            if (strPayCode == SysConfig.SQBPOSPayCode || strPayCode == SysConfig.HRTPayCode)
            {
                if (string.Compare(btnFunctionKey, "Pay", true) == 0)
                {
                    YuOrderType = btnFunctionKey;
                    Orders(btnFunctionKey);
                    return;
                }
            }       
            getScanPayCode("ALIPAY");
            this.PayType = "支付宝";
        }

        /// <summary>
        /// 支付宝收款码
        /// </summary>
        private void ptbZFBScanPay_Click(object sender, EventArgs e)
        {
            // The icon always requests an ALIPAY QR code.
            getScanPayCode("ALIPAY");
            this.PayType = "支付宝";
        }

        private void btnPayment_BtnClick(object sender, EventArgs e)
        {
            // The Visible check keeps F6 from starting a QR request when the button is hidden.
            if (btnPayment.Visible)
            {
                getScanPayCode(string.Empty);
            }
        }

        /// <summary>
        /// 允许显示主扫方式
        /// </summary>
        public void showScanPay()
        {
            isDoubleScreen = SysConfig.GetInstance().IsDoubleScreen;
            if (SysConfig.GetInstance().SysINIData.ShowPayCode)
            {
                // Default Tags are set here so the click handlers can read them.
                btnZFBScanPay.Tag = "Pay";
                btnScanWXPay.Tag = "Yu";
                // Needs double screen and the hanging second screen. The first lstPayScan entry
                // for this pay way decides: isPayment shows only btnPayment, ZFBPayCode shows only
                // the ALIPAY pair, and any other way shows both pairs.
                if (isDoubleScreen == true && SysConfig.SecondType == ScreenType.ScreenType_SecondHang)
                {
                    List<OnlinePayScan> payScanList = SysConfig.GetInstance().lstPayScan.FindAll(p => p.PayCode == strPayCode);
                    if (payScanList != null && payScanList.Count > 0)
                    {
                        if (payScanList[0].isPayment)
                        {
                            btnPayment.Visible = true;
                        }
                        else
                        {
                            if (string.Compare(strPayCode, SysConfig.ZFBPayCode, true) == 0)
                            {
                                ptbZFBScanPay.Visible = true;
                                btnZFBScanPay.Visible = true;
                            }
                            else
                            {
                                ptbZFBScanPay.Visible = true;
                                ptbScanWXPay.Visible = true;
                                btnZFBScanPay.Visible = true;
                                btnScanWXPay.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        public void ReplaceUpdateOrder()
        {
            // Run on a background thread by Orders. It reads G_TransId when it runs, after the new
            // number is set.
            ReplaceOrder.ReplaceUpdateOrder(G_TransId, strPayTypeCode, orderFileName);
        }

        public void ReplaceUpdateOrderExend()
        {
            // Run by Orders after the channel returns its id in queryOrderId.
            ReplaceOrder.ReplaceUpdateOrderExend(queryOrderId, strPayTypeCode, orderFileName);
        }

        public void ReplaceUpdateOrderPayTime()
        {
            // Writes PayTime and the current code into the stored order.
            ReplaceOrder.ReplaceUpdateOrderPayTime(PayTime, strPayTypeCode, orderFileName, txtPayCode.Text.Trim());
        }

        public void ReplaceByOrder()
        {
            try
            {
                // Exceptions are logged and not rethrown, so the pay flows go on after a storage
                // failure.
                ReplaceOrder.UpdateByOrder(G_TransId, strPayTypeCode, queryOrderId, PayTime, txtPayCode.Text.Trim(), orderFileName, strPayCode);
            }
            catch (Exception ex) {
                TLog.Log.SaveLogOnlinePay(string.Format("修改异常单状态失败:{0}", ex.ToString()));
            }
        }

        public void Orders(string orderType)
        {
            // POS-terminal flow started by the Tag buttons. No auth code is sent, and YuOrderType
            // travels as Define4.
            string payMoney = txtPayValue.Text.Trim();
            // The pre-order flags are cleared and set again only on immediate success below.
            iSYuOrder = false;
            bYuOrder = false;
            decimal payValue = 0;
            if (!(decimal.TryParse(payMoney, out payValue)) || payValue <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                return;
            }
            payValue = decimal.Round(payValue, 2);
            //生成新的订单号
            if (string.Compare(Paystatus, "False", true) == 0)//确认正在交易
            {
                // HRT gets an 8-digit date plus 12 id characters; other ways get the plain GUID
                // id. The stored order is then updated on a background thread.
                switch ((ePayWay)Enum.Parse(typeof(ePayWay), strPayCode, true))
                {
                    case ePayWay.HRT:
                        G_TransId = Utils.GuidToStringID();
                        G_TransId = (DateTime.Now.ToString("yyyyMMdd") + G_TransId).Trim().Substring(0, 20);
                        break;
                    default:
                        G_TransId = Utils.GuidToStringID();
                        break;
                }
                Thread threadorder = new Thread(ReplaceUpdateOrder)
                {
                    IsBackground = true
                };
                threadorder.Start();
            }

            IsBeginPay = true;
            bool PaySuccess = false;
            string strPayMsg = string.Empty;
            string strPayTransId = string.Empty;
            bool IsPaypolling = false;
            var second = 3;
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                // Isdeal is set before the call, so a cancel afterwards asks for confirmation.
                Isdeal = true;

                PayMaster payMaster = new PayMaster();
                payMaster.PayAmt = payValue;
                payMaster.PayAuthNo = string.Empty;
                payMaster.PayOrdNo = G_TransId;
                payMaster.PayWay = strPayCode;

                dateTime = DateTime.Now.ToString();
                payMaster.DeviceNo = SysConfig.POSId;
                payMaster.StoreCode = strStoreCode;
                payMaster.StoreId = strStoreId;
                payMaster.StoreName = strStoreName;
                payMaster.LoginID = loginId;
                //20230120增加用于支持支付宝当面付接口
                payMaster.Define4 = YuOrderType;
                // Unlike btnPay_Click, no Paytime is set in this PayMaster.
                PayReturnMaster payReturnMaster = commPayBLL.CommPay(payMaster);
                if (payReturnMaster != null && string.Compare(payReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(payReturnMaster.result_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(payReturnMaster.trade_state, PayCode.PaySUCCESS, true) == 0)
                {
                    queryOrderId = payReturnMaster.ThreeOrderID;
                    Thread threadorder = new Thread(ReplaceUpdateOrderExend)
                    {
                        IsBackground = true
                    };
                    threadorder.Start();
                    second = 1;
                    IsPaypolling = true;
                    PaySuccess = true;
                    // Immediate success sets both pre-order flags; btnPay_Click clears them on its
                    // next run.
                    iSYuOrder = true;
                    bYuOrder = true;
                    strPayTransId = payReturnMaster.ThreeOrderID;
                    ReturnbuyerId = payReturnMaster.buyer_id;
                    merchantId = payReturnMaster.merchantId;
                    Define3 = payReturnMaster.Define1 != null ? PayTime + "," + payReturnMaster.Define1 : PayTime;
                    strPayMsg = string.Format("下单成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                    Log.SaveLogOnlinePay(string.Format("[{0}]下单成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                }
                else if (payReturnMaster != null && string.Compare(payReturnMaster.return_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(payReturnMaster.result_code, PayCode.PaySUCCESS, true) == 0 &&
                    string.Compare(payReturnMaster.trade_state, PayCode.PayUSERPAYING, true) == 0)
                {
                    queryOrderId = payReturnMaster.ThreeOrderID;
                    Thread threadorder = new Thread(ReplaceUpdateOrderExend)
                    {
                        IsBackground = true
                    };
                    threadorder.Start();
                    // The wait text tells staff to finish on the card terminal. waiting is
                    // assigned right after the dialog is built.
                    waiting.strWait = "支付中,请至刷卡POS机完成支付...";

                    Thread threadvoice = new Thread(Voice.PayDDZFVoice)
                    {
                        IsBackground = true
                    };
                    threadvoice.Start();

                    IsPaypolling = true;

                    queryMaster.PayWay = strPayCode;
                    queryMaster.QueryOrder = payReturnMaster.ThreeOrderID;
                    queryMaster.Amt = payValue;
                    queryMaster.PayOrder = G_TransId;
                    queryMaster.isScan = false;
                    queryMaster.PayTime = payMaster.Paytime;
                    queryMaster.DeviceNo = payMaster.DeviceNo;
                    queryMaster.PayChannel = strPayTypeCode;
                    queryMaster.PayAuthNo = "";
                    queryMaster.StoreCode = payMaster.StoreCode;
                    queryMaster.isCustRechargeIsPBank=payMaster.isCustRechargeIsPBank;
                    queryMaster.QueryOrderId = payReturnMaster.ThreeOrderID;
                    queryMaster.Define1 = payReturnMaster.Define1;
                    Define1 = payReturnMaster.Define1;
                    queryMaster.Define2 = payReturnMaster.Define2;
                    Define2 = payReturnMaster.Define2;
                    queryMaster.StoreId = strStoreId;

                    // Define3 carries the button type ("Yu" or "Pay") into each query.
                    queryMaster.Define3 = this.YuOrderType;

                    DateTime queryStartTime = System.DateTime.Now;
                    DateTime queryEndTime = queryStartTime.AddMinutes(1);

                    DateTime queryTask1 = queryStartTime;
                    int id = 1;

                    while ((System.DateTime.Now <= queryEndTime) && IsPaypolling == true)
                    {
                        //取得两个时间的差
                        TimeSpan ts3 = new TimeSpan(queryTask1.Ticks);
                        DateTime currentTime = DateTime.Now;
                        TimeSpan ts4 = new TimeSpan(currentTime.Ticks);
                        if (id >= 2)
                        {
                            var temp = ts4.Subtract(ts3).Duration();
                            if (temp.Seconds <= 3) {
                                continue;
                            }
                        }
                        QueryReturnMaster returnquery = commPayBLL.CommQueryPay(queryMaster) ?? new QueryReturnMaster();

                        if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                            string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0) //交易成功
                        {
                            second = 1;
                            IsPaypolling = false;
                            PaySuccess = true;
                            strPayTransId = returnquery.ThreeOrderID;
                            ReturnbuyerId = returnquery.buyer_id;
                            merchantId = returnquery.merchantId;
                            // On polled success PayType takes the channel name from the reply.
                            PayType = returnquery.Paychannel;
                            Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                            strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                            break;
                        }
                        else if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 &&
                            string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0)//支付失败
                        {
                            Isdeal = true;
                            IsPaypolling = false;
                            PaySuccess = false;
                            string errorcode = returnquery.messageCode;
                            string errorinfo = returnquery.errCode;
                            string failreasion = returnquery.return_msg + "," + returnquery.result_msg;
                            strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                            txtPayCode.SelectAll();//选中当前输入的字符
                            txtPayCode.Focus();
                            Paystatus = "False";
                            break;
                        }
                        else if (string.Compare(returnquery.return_code, PayCode.PayPAYERROR, true) == 0 ||
                            string.Compare(returnquery.result_code, PayCode.PayPAYERROR, true) == 0 ||
                            string.Compare(returnquery.trade_state, PayCode.PayPAYERROR, true) == 0)//支付失败
                        {
                            Isdeal = true;
                            IsPaypolling = false;
                            PaySuccess = false;
                            string errorcode = returnquery.messageCode;
                            string errorinfo = returnquery.errCode;
                            string failreasion = returnquery.return_msg != null && !string.IsNullOrEmpty(returnquery.return_msg) ? returnquery.return_msg : "接口无错误描述信息";
                            strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", errorcode, errorinfo, failreasion);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errorinfo, failreasion));
                            txtPayCode.SelectAll();//选中当前输入的字符
                            txtPayCode.Focus();
                            Paystatus = "False";
                            break;
                        }
                        id++;
                        queryTask1 = System.DateTime.Now;
                    }
                }
                else
                {
                    Isdeal = true;
                    PaySuccess = false;
                    IsPaypolling = false;
                    // ?. gives null values when the reply is null, and they go into the log and
                    // message as empty.
                    queryOrderId = payReturnMaster?.ThreeOrderID;
                    string error1 = payReturnMaster?.return_code;
                    string error2 = payReturnMaster?.return_msg;
                    string error3 = payReturnMaster?.result_code;
                    string error4 = payReturnMaster?.result_msg;
                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, error1, error3, error2, error4));
                    strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", error1, error3, error2, error4);
                    Paystatus = "False";
                    txtPayCode.SelectAll();//选中当前输入的字符
                    txtPayCode.Focus();
                }
            }, 60, "正在飞速支付,请稍等...", true, true);
            // Stored in the field so the lambda can change the wait text.
            waiting = frmWaiting;
            frmWaiting.StartPosition = FormStartPosition.CenterParent;
            frmWaiting.ShowDialog(this);
            string waitmsg = frmWaiting.Message;

            if (!string.IsNullOrEmpty(waitmsg))
            {
                IsPaypolling = false;
                if (payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1") {
                    if (waitmsg.Contains("失败") || waitmsg.Contains("超时") || waitmsg.Contains("结束"))
                    {
                        Thread threadvoice = new Thread(Voice.AutoPayFailureVoice)
                        {
                            IsBackground = true
                        };
                        threadvoice.Start();
                    }
                }
                Log.SaveLogOnlinePay(string.Format("{0},[{1}]支付,支付金额:{2}", waitmsg, lblTitle.Text, payValue.ToString()));
                Isdeal = true;
                // Except on POS type "A" and the NS way, the query button and note replace the pay
                // button.
                if (SysConfig.POSType != "A" && string.Compare(strPayCode, SysConfig.NSPayCode, true) != 0)
                {
                    btnquery.Visible = true;
                    lblText.Visible = true;
                    btnPay.Visible = false;
                }
                DrasaRiaMessageBox.ShowMsg(waitmsg);
                Paystatus = "False";
                txtPayCode.SelectAll();
                txtPayCode.Focus();
            }
            else
            {
                IsPaypolling = false;
                if (PaySuccess)
                {
                    if (!isHit)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    }
                    ReturnPayValue = payValue;
                    ReturnTransId = strPayTransId;
                    // DialogResult is set before disposal, and Close follows once the dialog is
                    // released.
                    DialogResult = System.Windows.Forms.DialogResult.OK;

                    if (waiting != null)
                    {
                        if (waiting._Timer != null)
                        {
                            waiting._Timer.Dispose();
                            waiting._Timer = null;
                        }
                        waiting.Dispose();
                        waiting = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }
                    if (frmWaiting != null)
                    {
                        if (frmWaiting._Timer != null)
                        {
                            frmWaiting._Timer.Dispose();
                            frmWaiting._Timer = null;
                        }
                        frmWaiting.Dispose();
                        frmWaiting = null;
                        System.Threading.Thread.Sleep(20);
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }
                    Close();
                }
                else
                {
                    if (payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                    {
                        Thread threadvoice = new Thread(Voice.AutoPayFailureVoice)
                        {
                            IsBackground = true
                        };
                        threadvoice.Start();
                    }
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    if (SysConfig.POSType != "A")
                    {
                        btnquery.Visible = true;
                        lblText.Visible = true;
                        btnPay.Visible = false;
                    }
                    Paystatus = "False";
                }
            }
        }

        /// <summary>
        /// 取得异常订单数量
        /// </summary>
        public void getAbnormalNumber()
        {
            // Counts stored orders through ReplaceOrder and puts the count in
            // SysConfig.abnormalNumber.
            SysConfig.GetInstance().abnormalNumber = ReplaceOrder.ReplaceGetPutOrderCount();
        }

        public void SaveOrder(SalesCommonMaster objSalesCommmon, string strPayCode, decimal dPayValue)
        {
            // A null sale stores nothing. Otherwise the sale gets a new timestamp file name and
            // table name G_TransId, and failures are logged.
            if (objSalesCommmon != null)
            {
                try
                {
                    orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    objSalesCommmon.tableName = G_TransId;

                    ReplaceOrder.ReplaceSavePutOrder(objSalesCommmon, strPayCode, dPayValue, orderFileName, txtPayCode.Text.Trim());
                }
                catch (System.Exception ex)
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("保存异常单失败:{0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// 回车确认
        /// </summary>
        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs payment directly, and Handled stops further handling of the key.
                btnPay_Click(null, e);
                e.Handled = true;
            }
        }

        //检验是否可以支付
        private bool isPDAuthNo(string strPayAuth)
        {
            // HD tap mode accepts an empty code; every other way needs a non-blank one.
            if (APICommonData.GetInstance().OpenN7ZFBPYP && strPayCode.Equals(SysConfig.HDPayCode))
            {
                return true;
            }
            else if (!string.IsNullOrWhiteSpace(strPayAuth))
            {
                return true;
            }
            return false;
        }

        private bool isPDAuthNoExtend(string strPayAuth)
        {
            // True only in HD tap mode with a blank code, where it also sets PayType.
            // FrmLinePay_Shown passes null, so opening in that mode starts payment at once.
            if(APICommonData.GetInstance().OpenN7ZFBPYP && strPayCode.Equals(SysConfig.HDPayCode)) {
                if (!string.IsNullOrWhiteSpace(strPayAuth))
                {
                    return false;
                }
                else
                {
                    PayType = "支付宝碰一碰";
                }
                return true;
            }
            return false;
        }
        #endregion 公共方法
    }
}
