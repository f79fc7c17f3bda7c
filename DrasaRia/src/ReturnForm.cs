/*
 * Shows a modal refund dialog for a sales return. The cashier picks how the money goes back (cash,
 * stored-value card, bookkeeping or the original online payment) and how much, along with the
 * points and commission to return. One of two constructors reads a ReturnFormModel, copies the
 * sale's payment details, rounds the reference amount with TTLSalesAmt and decides which refund
 * options are visible, enabled and preselected. Load then wires the keypad, sets the default
 * choice and, for member-credit sales, fetches the outstanding credit into szAmt and szYHAmt.
 * btnOK_Click validates the amount for the chosen option and, depending on it, calls Refund to
 * refund through the online channel, calls SetSZReturn to post a credit repayment, or only records
 * the choice. Every path that accepts the return fills the public Return* properties and sets
 * DialogResult to OK, so the caller reads them only after ShowDialog returns OK.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Properties;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary> 
    /// 輸入金額對話框 
    /// </summary> 
    public class ReturnForm : BaseForm
    {
        /// <summary>
        /// Payment methods looked up for the current refund choice. PaymentList fills it with the
        /// disabled list during Load, and btnOK_Click replaces it in each branch. SetSZReturn then
        /// takes lstPayment[0] as the repayment method, so whatever the running branch of
        /// btnOK_Click put here decides which method the credit repayment records.
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// The single payment method the confirmed return uses, always taken as the first entry of
        /// lstPayment. The credit, bookkeeping and cash or card branches of btnOK_Click hand it
        /// back as ReturnPayment. SetSZReturn also sets it and sends its Id, PayCode and PayName
        /// with the repayment.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// Member passed to the constructor. On the credit original-route path, btnOK_Click reads
        /// its ttlChargeAccount for the balance check and, in the SZ plus RB case, as the amount to
        /// repay, so that path needs a customer.
        /// </summary>
        private CustMaster SelectedCustomer { get; set; }

        /// <summary>
        /// Reference refund amount after TTLSalesAmt rounding. Load shows it in lblCostTotal and
        /// pre-fills the amount box with it unless a coupon was used. btnOK_Click refuses card and
        /// original-route refunds when it is 0 or less, asks for confirmation when a cash, card or
        /// bookkeeping amount exceeds it, and requires the credit original-route amount to equal it
        /// exactly.
        /// </summary>
        private decimal amttotal = 0.0M;

        /// <summary>
        /// Return header from the model's objReturn. Refund writes its SalesNo into the online-pay
        /// log, and the recording branch of btnOK_Click hands it back as ReturnSalesNo, so those
        /// paths need it set.
        /// </summary>
        private SalesHMaster salesHMaster { get; set; }

        /// <summary>
        /// Member identity used by SetSZReturn for the repayment. The first constructor builds it
        /// from the online sale header through SetSalesHMaster. The second takes the model's
        /// objSalesH as it is, and if that is null, SetSZReturn refuses to post.
        /// </summary>
        public SalesHMaster objSalesHMaster { get; set; }

        /// <summary>
        /// Payments of the original sale, copied from the model. The keypad and back-space handlers
        /// scan it for fixed-amount terminal codes. Load checks it for a single card payment, and
        /// btnOK_Click uses its count for the SZ plus RB test and the single-voucher cash prompt.
        /// </summary>
        public List<SalesPayMaster> lstSalesPay { get; set; }

        /// <summary>
        /// Member id of the sale. Load treats an empty or null value as a sale without a member,
        /// disables card refund and starts on cash or the original route.
        /// </summary>
        private string custId = "";

        /// <summary>
        /// The sale number and id are sent with a credit repayment as transNo and transId.
        /// GetSZDate also uses salesId as the key when it fetches the credit record.
        /// </summary>
        private string salesNo = "";

        private string salesId = "";

        /// <summary>
        /// Number of payments as reported by the model. With 2, btnOK_Click uses the repayment
        /// branch that lets an already-repaid reply from SetSZReturn pass and logs a fully repaid
        /// credit. Any other count uses the branch that stops on every repayment failure.
        /// </summary>
        private int payNumber = 2;

        /// <summary>
        /// Credit-sale flag from the model. It makes Load fetch the outstanding credit and force
        /// cash, blocks bookkeeping in btnOK_Click, and sends an original-route refund to the
        /// credit branch instead of the channel call.
        /// </summary>
        private bool isCustCharge = false;

        /// <summary>
        /// Credit total and amount already repaid, both filled by GetSZDate. Their difference is
        /// the outstanding credit that btnOK_Click repays out of the refund. For example, a total
        /// of 100 with 30 repaid leaves 70 outstanding. Both stay 0 when the record was not loaded.
        /// </summary>
        private decimal szAmt = 0.0M;

        private decimal szYHAmt = 0.0M;
        /// <summary>
        /// Rounding code from the base configuration that selects the rule TTLSalesAmt applies to
        /// the reference amount.
        /// </summary>
        public string AmountRoundType { get; set; }
        /// <summary>
        /// Paid amount of the last online payment found by the constructor loop. For original-route
        /// refunds, btnOK_Click compares the typed amount with it. Some channels require the two to
        /// be equal, and a larger amount needs confirmation unless the whole order is refunded. On
        /// the whole-order path of the first constructor it keeps its default of 0.
        /// </summary>
        public decimal orderAmt { get; set; }

        /// <summary>
        /// Confirmed refund amount rounded to 2 decimals. Every path that ends with DialogResult OK
        /// sets it.
        /// </summary>
        public decimal ReturnAmtCost { get; set; }
        /// <summary>
        /// ThirdOrderID, PayName and PayCode come from the last online payment of the sale. Refund
        /// sends ThirdOrderID and PayCode to the channel and shows PayName in its messages.
        /// btnOK_Click uses PayCode to choose channel-specific checks and PayName as the returned
        /// payment label.
        /// </summary>
        public string ThirdOrderID { get; set; }
        public string PayName { get; set; }
        public string PayCode { get; set; }
        #region 屬性

        /// <summary> 
        /// 按键值 
        /// </summary> 
        public string ReturnPayType { get; set; }

        /// <summary> 
        /// 是否打印退货单 
        /// </summary> 
        public Boolean IsPrint { get; set; }

        /// <summary> 
        /// 实退积分 
        /// </summary> 
        public decimal ReturnPointValue { get; set; }

        /// <summary> 
        /// 实退提成
        /// </summary>
        public decimal ReturnDeductValue { get; set; }

        /// <summary> 
        /// 选择的PaymentMaster 
        /// </summary> 
        public PaymentMaster ReturnPayment { get; set; }

        /// <summary>
        /// Commission reference from the model. The constructors show its absolute value, so -3.5
        /// appears as 3.5. They enable the commission boxes only when it is nonzero and isDeduct is
        /// set.
        /// </summary>
        private decimal deductAmt = 0.0M;
        /// <summary>
        /// Model flags for returning points and commission. Each enables its input box only
        /// together with a nonzero reference value.
        /// </summary>
        private bool isPoint = false;
        private bool isDeduct = false;

        /// <summary>
        /// Coupon flag from the model. When it is set, Load leaves the amount box empty so the
        /// cashier types the figure. The first constructor forces it off on a whole-order refund.
        /// </summary>
        private bool isYHj = false;
        /// <summary>
        /// Set in btnOK_Click when bookkeeping is the chosen method, and handed back to the caller
        /// as IsJZ.
        /// </summary>
        private bool isjz = false;
        /// <summary>
        /// Set by SetSZReturn when the server reports the credit as already repaid. The payNumber 2
        /// branch of btnOK_Click then continues the return even though SetSZReturn returned "1".
        /// </summary>
        private bool isYHQ = false;
        /// <summary>
        /// Set while the constructors scan the payments and meet a prepaid card code. Load then
        /// disables the stored-value card option, and rbtJZ_CheckedChanged switches back to cash if
        /// bookkeeping is picked.
        /// </summary>
        private bool isYFK = false;
        /// <summary>
        /// Set when an e-coupon payment code is present. Load then disables the stored-value card
        /// option.
        /// </summary>
        private bool isPC = false;

        /// <summary>
        /// Set to rbtRefund.Checked only on the credit original-route path of btnOK_Click. Other
        /// paths leave it false.
        /// </summary>
        public bool IsAllRefund = false;

        /// <summary>
        /// Credit amount to repay, set only on the credit original-route path. It is the typed
        /// amount, or the member's whole credit balance in the SZ plus RB case. For example, a
        /// balance of 120 with 80 typed gives 120 in that case and 80 otherwise.
        /// </summary>
        public decimal RefundAmt = 0;

        /// <summary>
        /// Define1 of the last online payment. Refund sends it as Define2 of the request and of the
        /// HLM replacement record. Choosing cash in btnOK_Click clears it.
        /// </summary>
        public string strPayType { get; set; }

        /// <summary>
        /// LklRemark of the last online payment, sent unchanged as Define3 of the refund request.
        /// </summary>
        public string Define3 { get; set; }

        /// <summary>
        /// 记账退货
        /// </summary>
        public bool IsJZ { get; set; }
        #endregion

        /// <summary>
        /// ReturnPayCode, ReturnPayName, ReturnThirdOrderID, ReturnSalesNo and ReturnAmtTotal are
        /// filled only by the original-route branch that records the refund without calling the
        /// channel. On every other path they keep their defaults.
        /// </summary>
        public string ReturnPayCode { get; set; }

        public string ReturnPayName { get; set; }

        public string ReturnThirdOrderID { get; set; }

        public string ReturnSalesNo { get; set; }

        public string ReturnAmtTotal { get; set; }

        /// <summary>
        /// Set true only in that recording branch. A live channel refund leaves it false.
        /// </summary>
        public bool ReturnIsPrimaryR { get; set; } //原路退回

        /// <summary>
        /// 退货批次号
        /// </summary>
        public string ReturnPCBatchNo { get; set; }
        /// <summary>
        /// Transaction id handed back with the return. After a live refund it is strPayTransId as
        /// set by Refund. In the recording branch it is the original third-party order id.
        /// </summary>
        public string ReturnPayTransId { get; set; }

        /// <summary>
        /// Refund order id of the latest Refund call. btnOK_Click clears it first, so it stays
        /// empty on any path that does not reach Refund.
        /// </summary>
        public string RequestTransId { get; set; }

        /// <summary>
        /// Set only by the first constructor. The second leaves it false, so through that
        /// constructor every original-route refund whose pay code is not ADMD calls the channel.
        /// </summary>
        private bool IsOnline = false;

        /// <summary>
        /// Original paid amount parsed from the model's OriginalPayAmt. Refund sends it as
        /// OrderAmt.
        /// </summary>
        public decimal RefundtotalAmount = 0.0M;

        /// <summary>
        /// Set when the original-route option is shown and the staff member may use it. Load checks
        /// rbtRefund from it, and btnOK_Click uses it to recognise the SZ plus RB credit case.
        /// </summary>
        public bool defaultRefund = false;

        /// <summary>
        /// Refund password from FrmRefundVerify. For the channels that need it, each attempt asks
        /// again and overwrites it before Refund sends it.
        /// </summary>
        public string pwd = string.Empty;
        /// <summary>
        /// Local IP read once in the constructor and sent as PayIP with every refund request from
        /// this dialog.
        /// </summary>
        public string strPayIP = string.Empty;
        /// <summary>
        /// Consumer-terminal settings read when the form is created. CheckPay, the second
        /// constructor, the keypad and back-space handlers and Refund compare XFJName and
        /// XFJPostMethod from it. The first constructor reads the same settings again into
        /// newParam.
        /// </summary>
        public ParmMaster parmMaster = ParamBLL.GetInstance().GetXFJSettingModel();
        /// <summary>
        /// Shared refund record, set only by the second constructor. Refund uses it to save the HLM
        /// replacement record. With the first constructor it stays null and that step is skipped.
        /// </summary>
        public SalesRefundCommonMaster ReturnSalesRefundCommon { get; set; }
        /// <summary>
        /// Whole-order flag from the first constructor. It suppresses the over-amount prompt on
        /// original-route refunds and makes rbtRefund_CheckedChanged lock the amount box.
        /// </summary>
        public bool isReturnRefundAll = false;
        /// <summary>
        /// File name of the HLM replacement record, a millisecond timestamp set by Refund. It stays
        /// unset for other channels.
        /// </summary>
        public string orderFileName { get; set; }
        /// <summary>
        /// Builds the dialog from the return model. isOnline sends the original-route refund to the
        /// offline bookkeeping branch instead of calling Refund. isRefundAll marks a whole-order
        /// refund. For that kind of refund, the coupon flag is ignored and the original-route
        /// option is always shown.
        /// </summary>
        public ReturnForm(SalesReturnModel.ReturnFormModel returnFormModel, bool isOnline, CustMaster cust, bool isRefundAll)
        {
            // Every later line writes to controls that InitializeComponent creates, so it runs
            // first.
            InitializeComponent();
            isRBAndYHJRefund = false;
            IsOnline = isOnline;
            isReturnRefundAll = isRefundAll;
            this.SelectedCustomer = cust;
            strPayIP = SysConfig.GetLocalIP();
            // lstSalesPay is assigned here, before the scans below. The keypad handlers and Load
            // read it later.
            lstSalesPay = returnFormModel.lstSalesPays;
            this.pcBatchNo = "";
            // The batch number is "PC_" plus a timestamp. btnClose clears it, so a dialog closed
            // that way hands back an empty batch number.
            pcBatchNo = "PC_" + DateTime.Now.ToString("yyMMddHHssmmfff");
            // On a whole-order refund, the coupon flag is forced off so that Load pre-fills the
            // full reference amount.
            isYHj = isRefundAll == false ? returnFormModel.isYHHPay : false;//是否包含优惠券付款
            AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            this.lblTitle.Text = returnFormModel.title;
            // TTLSalesAmt reads AmountRoundType, so the assignment above it must run first. If the
            // two lines are swapped, the rounding type is still null and the reference amount
            // stays unrounded.
            this.amttotal = this.TTLSalesAmt(returnFormModel.amtReturn);
            this.custId = returnFormModel.strCustId;
            // digitForm_Shown applies these colours again by skin and replaces the btnClose colour
            // set here.
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.ForeColor = Color.White;
            panel2.BackColor = ColorTranslator.FromHtml("#ffffff");
            panel1.BackColor = ColorTranslator.FromHtml("#f3f4f8");
            btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            // These values drive btnOK_Click. isCustCharge picks the credit branches, salesNo and
            // salesId identify the sale in a credit repayment, and payNumber picks the repayment
            // rule.
            isCustCharge = returnFormModel.boolCustCharge;
            salesHMaster = returnFormModel.objReturn;
            salesNo = returnFormModel.strSalesNo;
            salesId = returnFormModel.strId;
            payNumber = returnFormModel.intPayNumber;
            // SetSalesHMaster reads the fields of objOnlineSalesH directly, so this constructor
            // needs the model to carry the online sale header.
            objSalesHMaster = SetSalesHMaster(returnFormModel.objOnlineSalesH);
            isPoint = returnFormModel.isReturnPoint;
            RefundtotalAmount = DataParse.GetDecimal(returnFormModel.OriginalPayAmt);
            // Both point boxes show the absolute reference value. For example, -50 points appear
            // as 50, and btnOK_Click rejects a negative entry typed over it.
            if (isPoint == true && returnFormModel.pointValue != 0)
            {
                lblCankaoPoint.Enabled = true;
                lblShijiPoint.Enabled = true;
                txtReturnPoint.Enabled = true;
                lblPoint.Enabled = true;
                lblPoint.Text = Math.Abs(returnFormModel.pointValue).ToString();
                txtReturnPoint.Text = Math.Abs(returnFormModel.pointValue).ToString();
                // When the store is bound to a store system code and the login check fails, points
                // stay visible but the cashier cannot change the actual amount to refund.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !BaseForm.VerifyLogin(ref this.strMsg))
                {
                    this.txtReturnPoint.Enabled = false;
                }
            }
            else
            {
                lblCankaoPoint.Enabled = false;
                lblShijiPoint.Enabled = false;
                txtReturnPoint.Enabled = false;
                lblPoint.Enabled = false;
            }
            isDeduct = returnFormModel.isReturnDeduct;
            deductAmt = returnFormModel.deductValue;
            // Commission follows the same rule as points. It needs both the flag and a nonzero
            // value, it shows the absolute value, and the same login check can lock the
            // actual-commission box.
            if (deductAmt != 0 && isDeduct == true)
            {
                lblReturnDeduct.Enabled = true;
                lblDeduct.Enabled = true;
                label2.Enabled = true;
                txtReturnDeduct.Enabled = true;
                lblDeduct.Text = Math.Abs(deductAmt).ToString();
                txtReturnDeduct.Text = Math.Abs(deductAmt).ToString();
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !BaseForm.VerifyLogin(ref this.strMsg))
                {
                    this.txtReturnDeduct.Enabled = false;
                }
            }
            else
            {
                lblReturnDeduct.Enabled = false;
                lblDeduct.Enabled = false;
                label2.Enabled = false;
                txtReturnDeduct.Enabled = false;
            }
            // When bookkeeping returns are not configured, rbtJZ and its combo box stay hidden, so
            // the bookkeeping branch of btnOK_Click cannot be chosen.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseIsReturnBookkeeping == true)
            {
                rbtJZ.Visible = true;
                cmbJiZhang.Visible = true;
            }
            else
            {
                rbtJZ.Visible = false;
                cmbJiZhang.Visible = false;
            }
            var newParam = ParamBLL.GetInstance().GetXFJSettingModel();
            // On a whole-order refund, the original-route option is offered regardless of pay
            // code. Staff flagged IsRefund cannot use it and see the no-permission label. For
            // everyone else, it becomes the default and the amount is locked.
            if (isRefundAll)
            {
                // On this path the payments are scanned only for cash and coupon. CheckPay is not
                // consulted, terminal pay codes disable no options, and ThirdOrderID, PayCode,
                // PayName and orderAmt are not copied from the sale.
                bool hasCash = false;
                bool hasCoupon = false;
                this.rbtRefund.Visible = true;
                // IsRefund true disables original-route refund here. In this form, the flag works
                // as a restriction.
                if (SysConfig.GetInstance().G_LoginStaff.IsRefund == true)
                {
                    this.rbtRefund.Enabled = false;
                    this.lblText.Visible = true;
                }
                else
                {
                    this.rbtRefund.Enabled = true;
                    this.lblText.Visible = false;
                    defaultRefund = true;
                    // Load sets Enabled again from the staff's UpdateReturnAmt flag unless the
                    // staff code is "1001", so the ReadOnly lock is the part that is sure to
                    // remain.
                    this.txtDigit.ReadOnly = true;
                    this.txtDigit.Enabled = false;
                }
                foreach (SalesPayMaster salesPay in returnFormModel.lstSalesPays)
                {
                    // string.Compare with true ignores case, so a pay code matching
                    // SysConfig.RBPayCode in any letter case counts as cash.
                    if (string.Compare(salesPay.PayCode, SysConfig.RBPayCode, true) == 0)
                    {
                        hasCash = true;
                    }
                    if (string.Compare(salesPay.PayCode, SysConfig.YHJPayCode, true) == 0)
                    {
                        hasCoupon = true;
                    }
                }
                // Cash plus coupon as the only two payments marks a cash-and-coupon refund. btnOK
                // then warns that the coupon part is returned by bookkeeping.
                if ((hasCoupon && hasCash) && returnFormModel != null && returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2)
                {
                    isRBAndYHJRefund = true;
                }

            }
            else
            {
                // Partial path. A single pass checks each payment for online refund, prepaid card,
                // e-coupon, fixed-amount terminal, cash and coupon, so the order of the payments
                // in the list can change which flags are set when an online payment is checked.
                bool hasCash = false;
                bool hasCoupon = false;
                foreach (SalesPayMaster salesPay in returnFormModel.lstSalesPays)
                {
                    // The pay details of the last online payment in the list are kept for Refund.
                    // With several online payments, only the last one's order id and amount are
                    // used.
                    if (CheckPay(salesPay))
                    {
                        // The original-route option appears only for a single online payment with
                        // no prepaid card seen so far in the loop.
                        if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 1 && isYFK == false)
                        {

                            this.rbtRefund.Visible = true;
                            if (SysConfig.GetInstance().G_LoginStaff.IsRefund == true)
                            {
                                this.rbtRefund.Enabled = false;
                                this.lblText.Visible = true;
                            }
                            else
                            {
                                this.rbtRefund.Enabled = true;
                                this.lblText.Visible = false;
                                defaultRefund = true;
                            }
                        }
                        ThirdOrderID = salesPay.PayTransId;
                        orderAmt = salesPay.PayAmt;
                        PayName = salesPay.PayName;
                        PayCode = salesPay.PayCode;
                        Define3 = salesPay.LklRemark;
                        this.strPayType = salesPay.Define1;
                    }
                    if (string.Compare(salesPay.PayCode, SysConfig.YFKPayCode, true) == 0)
                    {
                        isYFK = true;
                    }
                    if (string.Compare(salesPay.PayCode, SysConfig.PCPayCode, true) == 0)
                    {
                        isPC = true;
                    }
                    // For these terminal pay codes, the amount must be refunded back through the
                    // original payment. Cash, card, bookkeeping and amount editing are therefore
                    // all disabled.
                    if (((string.Compare(salesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && newParam.XFJName == "GZKJ-TJ-DJ8" && newParam.XFJPostMethod == "1") || string.Compare(salesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0) || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0 || salesPay.PayCode.Equals(SysConfig.ADMDPayCode))
                    {
                        this.rdbRB.Enabled = false;
                        this.rbtJZ.Enabled = false;
                        this.rdbAD.Enabled = false;
                        this.txtDigit.Enabled = false;
                        btnClear.Enabled = false;
                    }

                    if (string.Compare(salesPay.PayCode, SysConfig.RBPayCode, true) == 0)
                    {
                        hasCash = true;
                    }
                    if (string.Compare(salesPay.PayCode, SysConfig.YHJPayCode, true) == 0)
                    {
                        hasCoupon = true;
                    }
                }
                if ((hasCoupon && hasCash) && returnFormModel != null && returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2)
                {
                    isRBAndYHJRefund = true;
                }
            }

        }

        /// <summary>
        /// Marks a sale paid by exactly two payments, cash and coupon. Both constructors reset it
        /// before scanning. When it is set, btnOK_Click asks for the coupon-by-bookkeeping
        /// confirmation instead of the general risk warning.
        /// </summary>
        public bool isRBAndYHJRefund = false;

        /// <summary>
        /// Copies only the id and member fields from the online sale header. SetSZReturn reads
        /// nothing else from it.
        /// </summary>
        private SalesHMaster SetSalesHMaster(sales salesHMaster)
        {
            // Members not set here, such as SalesNo, keep their default values in the copy.
            return new SalesHMaster()
            {
                Id = salesHMaster.id,
                CustId = salesHMaster.custId,
                CustName = salesHMaster.custName,
                CustCode = salesHMaster.custCode,
                CustPhone = salesHMaster.custPhone,
                CustGradeId = salesHMaster.custGradeId,
                CustGradeName = salesHMaster.custGradeName
            };
        }

        /// <summary>
        /// Builds the dialog for a partial refund driven by the shared refund record. It never
        /// takes the whole-order path. Besides the single-payment case, original-route refund is
        /// also offered for a credit sale paid by exactly SZ plus RB.
        /// </summary>
        public ReturnForm(SalesReturnModel.ReturnFormModel returnFormModel, CustMaster cust, SalesRefundCommonMaster salesRefundCommon)
        {
            // Sets up the same controls as the first constructor. IsOnline keeps its default of
            // false and pcBatchNo stays empty, so every non-ADMD original-route refund here goes
            // through the live channel call.
            InitializeComponent();
            isRBAndYHJRefund = false;
            // The shared refund record takes the customer passed in.
            salesRefundCommon.cust = cust;
            ReturnSalesRefundCommon = salesRefundCommon;

            // With the flag false, over-amount original-route refunds always ask for confirmation,
            // and rbtRefund_CheckedChanged never locks the box.
            isReturnRefundAll = false;
            this.SelectedCustomer = cust;
            strPayIP = SysConfig.GetLocalIP();
            lstSalesPay = returnFormModel.lstSalesPays;
            // Unlike the first constructor, this one takes the coupon flag as the model gives it.
            isYHj = returnFormModel.isYHHPay;//是否包含优惠券付款
            AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            this.lblTitle.Text = returnFormModel.title;
            // AmountRoundType is assigned on the line above because TTLSalesAmt depends on it.
            this.amttotal = this.TTLSalesAmt(returnFormModel.amtReturn);
            this.custId = returnFormModel.strCustId;
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.ForeColor = Color.White;
            panel2.BackColor = ColorTranslator.FromHtml("#ffffff");
            panel1.BackColor = ColorTranslator.FromHtml("#f3f4f8");
            btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            isCustCharge = returnFormModel.boolCustCharge;
            salesHMaster = returnFormModel.objReturn;
            salesNo = returnFormModel.strSalesNo;
            salesId = returnFormModel.strId;
            payNumber = returnFormModel.intPayNumber;
            // The header is taken from the model without copying. If objSalesH is null,
            // SetSZReturn later refuses the credit repayment.
            objSalesHMaster = returnFormModel.objSalesH;
            isPoint = returnFormModel.isReturnPoint;
            RefundtotalAmount = DataParse.GetDecimal(returnFormModel.OriginalPayAmt);
            if (isPoint == true && returnFormModel.pointValue != 0)
            {
                lblCankaoPoint.Enabled = true;
                lblShijiPoint.Enabled = true;
                txtReturnPoint.Enabled = true;
                lblPoint.Enabled = true;
                lblPoint.Text = Math.Abs(returnFormModel.pointValue).ToString();
                txtReturnPoint.Text = Math.Abs(returnFormModel.pointValue).ToString();
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !BaseForm.VerifyLogin(ref this.strMsg))
                {
                    this.txtReturnPoint.Enabled = false;
                }
            }
            else
            {
                lblCankaoPoint.Enabled = false;
                lblShijiPoint.Enabled = false;
                txtReturnPoint.Enabled = false;
                lblPoint.Enabled = false;
            }
            isDeduct = returnFormModel.isReturnDeduct;
            deductAmt = returnFormModel.deductValue;
            if (deductAmt != 0 && isDeduct == true)
            {
                lblReturnDeduct.Enabled = true;
                lblDeduct.Enabled = true;
                label2.Enabled = true;
                txtReturnDeduct.Enabled = true;
                lblDeduct.Text = Math.Abs(deductAmt).ToString();
                txtReturnDeduct.Text = Math.Abs(deductAmt).ToString();
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !BaseForm.VerifyLogin(ref this.strMsg))
                {
                    this.txtReturnDeduct.Enabled = false;
                }
            }
            else
            {
                lblReturnDeduct.Enabled = false;
                lblDeduct.Enabled = false;
                label2.Enabled = false;
                txtReturnDeduct.Enabled = false;
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseIsReturnBookkeeping == true)
            {
                rbtJZ.Visible = true;
                cmbJiZhang.Visible = true;
            }
            else
            {
                rbtJZ.Visible = false;
                cmbJiZhang.Visible = false;
            }
            // Same single pass as the partial path of the first constructor, plus the SZ plus RB
            // case for credit sales.
            foreach (SalesPayMaster salesPay in returnFormModel.lstSalesPays)
            {
                if (CheckPay(salesPay))
                {
                    if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 1)
                    {
                        if (isYFK == false)
                        {
                            this.rbtRefund.Visible = true;
                            if (SysConfig.GetInstance().G_LoginStaff.IsRefund == true)
                            {
                                this.rbtRefund.Enabled = false;
                                this.lblText.Visible = true;
                            }
                            else
                            {
                                this.rbtRefund.Enabled = true;
                                this.lblText.Visible = false;
                                defaultRefund = true;
                            }
                        }
                    }
                    else if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2 && isCustCharge)
                    {

                        // These lookups match the literal codes "SZ" and "RB" case-sensitively,
                        // unlike the SysConfig comparisons elsewhere.
                        var szPay = returnFormModel.lstSalesPays.Find(p => p.PayCode.Equals("SZ"));
                        var rbPay = returnFormModel.lstSalesPays.Find(p => p.PayCode.Equals("RB"));
                        if (szPay != null && rbPay != null)
                        {
                            // This skips the IsRefund permission check, so for SZ plus RB the
                            // option is enabled for any staff member.
                            this.rbtRefund.Visible = true;
                            this.rbtRefund.Enabled = true;
                            this.lblText.Visible = false;
                            defaultRefund = true;
                        }
                    }

                    // As in the first constructor, a later online payment overwrites these values,
                    // so Refund uses the last one in the list.
                    ThirdOrderID = salesPay.PayTransId;
                    orderAmt = salesPay.PayAmt;
                    PayName = salesPay.PayName;
                    PayCode = salesPay.PayCode;
                    Define3 = salesPay.LklRemark;
                    this.strPayType = salesPay.Define1;
                }
                if (string.Compare(salesPay.PayCode, SysConfig.YFKPayCode, true) == 0)
                {
                    isYFK = true;
                }
                if (string.Compare(salesPay.PayCode, SysConfig.PCPayCode, true) == 0)
                {
                    isPC = true;
                }
                // Reads parmMaster where the first constructor reads newParam. Both come from
                // GetXFJSettingModel.
                if (((string.Compare(salesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1") || string.Compare(salesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0) || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0 || salesPay.PayCode.Equals(SysConfig.ADMDPayCode))
                {
                    this.rdbRB.Enabled = false;
                    this.rbtJZ.Enabled = false;
                    this.rdbAD.Enabled = false;
                    this.txtDigit.Enabled = false;
                    btnClear.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns true for pay codes that can be refunded back through the original online
        /// payment. Comparisons ignore case, except the ADMD code, which uses an exact Equals. The
        /// consumer-terminal code counts only with the configured terminal name and post method
        /// "1". Any pay code not listed here falls back to cash, stored-value card or bookkeeping.
        /// </summary>
        private bool CheckPay(SalesPayMaster salesPay)
        {
            // Each code is tested in turn, and the first match returns true. The terminal codes
            // that also lock the amount are checked separately in the constructors,
            // btnCancel_Click and ClickDigit_Click, so listing a code here only makes it eligible
            // for original-route refund.
            if (string.Compare(salesPay.PayCode, SysConfig.WXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ZFBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LKLPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.RSAPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XDLPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SQBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.FYPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.EMFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HSBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.CJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LFTPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HDPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XXHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JLJHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KDBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.NSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.NLKLPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JFZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XXFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XHTPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.TXYPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.NYYHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.FBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SDDPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KDLQPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YZPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.TGPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YZZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HLMPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ICBCPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KGPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JLPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HLTXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LFTHYPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JHFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YLPOSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.NYYHNEWPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.QHNXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HHYHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YNNXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ESXFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SMBMPPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YHFZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JCPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HKMQPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.GetInstance().HNNXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.GetInstance().JSNSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JQBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HRTPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.WFTPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.GetInstance().HFTXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.GetInstance().XYZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LSPayCode, true) == 0 || string.Compare(salesPay.PayCode, "ZYZHF", true) == 0 || string.Compare(salesPay.PayCode, SysConfig.HSMPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JYEFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SFTPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.JBKPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SQBPOSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SDSZPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.WYFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.FHBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ZFNHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YXZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ABFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SYFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.TLPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LDYSPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.BCFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ABFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KLZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SZPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.XYYHPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.SBZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.ABYXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.TYZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YCFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.NXYJHPayCode, true) == 0
|| ((string.Compare(salesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")) || string.Compare(salesPay.PayCode, SysConfig.WFTZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LSYPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.FBPOSPayCode, true) == 0
  || string.Compare(salesPay.PayCode, SysConfig.YBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.GTJXPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.WGJPayCode, true) == 0
  || string.Compare(salesPay.PayCode, SysConfig.HLBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.YSZFPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.CCBPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.LJNCSYYHPayCode, true) == 0 || salesPay.PayCode.Equals(SysConfig.ADMDPayCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs after Load has settled the refund choice, so the print tick drawn by
        /// SetIsPrintRechargePic at the end reflects whether the card option ended up checked.
        /// </summary>
        private void digitForm_Shown(object sender, EventArgs e)
        {
            this.txtDigit.Focus();
            this.ptbText.BackgroundImageLayout = ImageLayout.Stretch;
            string bgPath = "";
            // Skin 2 and skin 3 pick alternate keypad images. Any other skin value uses the
            // default image.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgPath = Utils.GetFilePath("icon/salespic/btn_keyword_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgPath = Utils.GetFilePath("icon/salespic/btn_keyword_blue.png");
            }
            else
            {
                bgPath = Utils.GetFilePath("icon/salespic/btn_keyword.png");
            }
            // An empty path from Utils.GetFilePath skips the image. Otherwise Image.FromFile loads
            // the file each time the dialog is shown.
            if (!string.IsNullOrEmpty(bgPath))
            {
                this.ptbText.BackgroundImage = System.Drawing.Image.FromFile(bgPath);
            }
            // The header image and close-button colour follow the same skin choice and replace the
            // colour set in the constructor.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                bgPath = Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }
            if (!string.IsNullOrEmpty(bgPath))
            {
                this.lblTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.lblTitle.BackgroundImage = System.Drawing.Image.FromFile(bgPath);
            }
            // The close button image does not depend on the skin.
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            bgPath = Utils.GetFilePath("icon/salespic/btn_close.png");
            this.btnClose.ForeColor = Color.White;
            if (!string.IsNullOrEmpty(bgPath))
            {
                this.btnClose.BackgroundImage = System.Drawing.Image.FromFile(bgPath);
            }
            SetIsPrintRechargePic();
        }

        /// <summary>
        /// The back-space key does nothing for the fixed-amount terminal pay codes, so their amount
        /// cannot be changed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both constructors assign lstSalesPay from the model before this runs. A fixed-amount
            // terminal payment blocks editing even before the enabled state of the box is checked.
            foreach (SalesPayMaster salesPay in lstSalesPay)
            {
                if ((string.Compare(salesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1") || string.Compare(salesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0)
                {
                    return;
                }
            }
            if (!this.txtDigit.Enabled)
            {
                return;
            }
            string value = txtDigit.Text;
            if (!string.IsNullOrEmpty(value))
            {
                // Removes the last character. An empty box just takes focus.
                txtDigit.Text = value.Substring(0, value.Length - 1);
                if (string.IsNullOrEmpty(txtDigit.Text))
                {
                    txtDigit.Focus();
                }
            }
            else
            {
                txtDigit.Focus();
            }
        }
        /// <summary>
        /// Mirrors the print setting stored in the ini file. SetIsPrintRechargePic loads it, and
        /// SetPrintShortcut flips it and saves it.
        /// </summary>
        private bool isprintRecharge = false;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A zero or negative reference amount is refunded only as cash or bookkeeping. Card
            // and original-route refunds are rejected up front.
            if (amttotal <= 0 && rdbRB.Checked == false && rbtJZ.Checked == false)
            {
                DrasaRiaMessageBox.ShowMsg("不支持该种支付方式退款", "提示");
                return;
            }
            // Cleared so that RequestTransId only ever holds an id from a Refund call made during
            // this click.
            RequestTransId = string.Empty;
            decimal returnDigit = 0M;
            string digitText = this.txtDigit.Text.Trim();
            // strPayment is handed back as ReturnPayType. It is a fixed text for cash or card,
            // PayName for the original route, and the combo's selected pay code for bookkeeping.
            string strPayment = "现金";
            if (rdbAD.Checked == true)
            {
                strPayment = "储值卡";
            }
            else if (rdbRB.Checked == true)
            {
                strPayment = "现金";
            }
            else if (rbtRefund.Checked == true)
            {
                strPayment = this.PayName;
            }
            else if (rbtJZ.Checked == true)
            {
                this.isjz = true;
                // For bookkeeping, the label passed back is the selected pay code from the combo
                // box, not its display name.
                strPayment = cmbJiZhang.SelectedValue.ToString();
            }

            // Points and commission are parsed and checked before any branch, so a negative value
            // stops every refund method alike.
            decimal returnPoint = DataParse.GetDecimal(txtReturnPoint.Text.Trim());
            if (returnPoint < 0)
            {
                DrasaRiaMessageBox.ShowMsg("实退积分必须大于等于0。", "提示");
                return;
            }
            // Commission is parsed with 3 decimals, while points use the default precision of
            // DataParse.GetDecimal.
            decimal returnDeduct = DataParse.GetDecimal(txtReturnDeduct.Text.Trim(), 3);
            if (returnDeduct < 0)
            {
                DrasaRiaMessageBox.ShowMsg("实退提成必须大于等于0。", "提示");
                return;
            }
            // Handles an original-route refund of a sale without member credit. It checks the
            // amount, confirms with the cashier, and then either calls the channel or records the
            // refund for later processing.
            if (rbtRefund.Checked == true && isCustCharge == false)
            {
                // decimal.TryParse uses the current culture. Text it cannot parse falls to the
                // invalid-amount message at the end of this branch.
                if (decimal.TryParse(digitText, out returnDigit))
                {
                    // These channels accept only a refund equal to the original paid amount, so
                    // partial amounts are rejected before any prompt.
                    if (string.Compare(PayCode, SysConfig.XXFPayCode, true) == 0 ||
                            string.Compare(PayCode, SysConfig.NYYHPayCode, true) == 0 ||
                            string.Compare(PayCode, SysConfig.YZPayCode, true) == 0 ||
                            string.Compare(PayCode, SysConfig.ABYXFJPayCode, true) == 0)
                    {
                        if (returnDigit != orderAmt)
                        {

                            DrasaRiaMessageBox.ShowMsg("鑫新付,农业银行，云纵,云象消费机原路退回只支持全额退款.", "退款");
                            return;
                        }
                    }
                    // A zero or negative amount only asks for confirmation here. Answering Yes
                    // continues with that amount.
                    if (returnDigit <= 0)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额小于等于0", "提示") == DialogResult.No)
                        {
                            this.txtDigit.Focus();
                            return;
                        }
                    }
                    else if (returnDigit > orderAmt && isReturnRefundAll == false)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额已超过参考金额", "提示") == DialogResult.No)
                        {
                            this.txtDigit.Focus();
                            txtDigit.Text = Math.Round(orderAmt, 2).ToString();
                            return;
                        }
                    }
                    // Only checks that some network interface is up. The channel call can still
                    // fail afterwards.
                    if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())//无网络連接
                    {
                        DrasaRiaMessageBox.ShowMsg("无法连接网络，原路退回失败.", "退款");
                        return;
                    }
                    if (isRBAndYHJRefund)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认退款,订单中优惠券部分将以记账形式退货", "确认") != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("退款有风险,请谨慎使用(注意:退款以支付平台或银行实际到账信息为准),是否继续", "确认") != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // These channels need a refund password from FrmRefundVerify. Cancelling that
                    // dialog aborts the return.
                    if (string.Compare(PayCode, SysConfig.XXFPayCode, true) == 0 ||
                            string.Compare(PayCode, SysConfig.SDDPayCode, true) == 0 ||
                            string.Compare(PayCode, SysConfig.LJNCSYYHPayCode, true) == 0
                            )
                    {
                        FrmRefundVerify frmVer = new FrmRefundVerify();
                        frmVer.StartPosition = FormStartPosition.CenterScreen;
                        frmVer.ShowInTaskbar = false;
                        frmVer.TopMost = true;
                        frmVer.ShowDialog();
                        if (frmVer.DialogResult == DialogResult.OK)
                        {
                            pwd = frmVer.pwd;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // The live channel call happens only for an offline-sourced order with a
                    // non-ADMD pay code. Online orders and ADMD go to the bookkeeping branch
                    // below, which records the refund without contacting the channel.
                    if (!IsOnline && PayCode != SysConfig.ADMDPayCode)
                    {

                        // Refund gets the amount rounded to 2 decimals, the same figure later
                        // stored in ReturnAmtCost, so the channel and the caller see one value.
                        if (Refund(decimal.Round(returnDigit, 2)))
                        {
                            // The payment method handed back is looked up by the channel's pay
                            // code among the refund methods from GetModelRB.
                            this.lstPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == PayCode);
                            this.ReturnAmtCost = decimal.Round(returnDigit, 2);
                            this.ReturnPayType = strPayment;
                            this.IsPrint = this.IsPrint;
                            // An empty refund pay list leaves ReturnPayment null, since the money
                            // has already been refunded at this point.
                            this.ReturnPayment = lstPayment != null && lstPayment.Count > 0 ? lstPayment[0] : null;
                            this.ReturnPointValue = returnPoint;
                            this.ReturnDeductValue = returnDeduct;
                            this.IsJZ = isjz;
                            ReturnPCBatchNo = pcBatchNo;
                            ReturnPayTransId = strPayTransId;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            return;
                        }

                    }
                    else
                    {
                        //线下退款
                        this.lstPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == PayCode);
                        // This recording branch fills the same fields as the live branch, plus the
                        // Return* details the caller needs to process the refund later.
                        this.ReturnAmtCost = decimal.Round(returnDigit, 2);
                        this.ReturnPayType = strPayment;
                        this.IsPrint = this.IsPrint;
                        this.ReturnPayment = lstPayment != null && lstPayment.Count > 0 ? lstPayment[0] : null;
                        this.ReturnPointValue = returnPoint;
                        this.ReturnDeductValue = returnDeduct;
                        this.IsJZ = isjz;
                        ReturnPCBatchNo = pcBatchNo;
                        if (rbtRefund.Checked)
                        {
                            this.ReturnIsPrimaryR = true;
                        }
                        this.ReturnPayCode = PayCode;
                        this.ReturnPayName = PayName;
                        // No channel call was made here, so the transaction id passed back is the
                        // original third-party order id.
                        this.ReturnThirdOrderID = strPayTransId = ThirdOrderID;
                        ReturnPayTransId = strPayTransId;
                        this.ReturnSalesNo = salesHMaster.SalesNo;
                        this.ReturnAmtTotal = amttotal.ToString();
                        this.DialogResult = DialogResult.OK;
                    }

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的金额.");
                    this.txtDigit.Focus();
                    return;
                }
            }
            else if (rbtRefund.Checked == true && isCustCharge == true)
            {
                // Credit original-route branch. The amount must parse, must be covered by the
                // member's credit balance unless isr holds, and must equal the reference amount.
                if (decimal.TryParse(digitText, out returnDigit))
                {
                    // isr marks the SZ plus RB case enabled by the second constructor. In that
                    // case, the credit-balance check is skipped, and the amount repaid becomes the
                    // member's whole credit balance.
                    bool isr = this.lstSalesPay != null && lstSalesPay.Count == 2 && isCustCharge && defaultRefund;
                    if (!isr && SelectedCustomer.ttlChargeAccount < returnDigit)
                    {
                        DrasaRiaMessageBox.ShowMsg("会员总赊账金额少于退款金额！请选择其他方式退款.", "退款");
                        return;
                    }
                    // Decimals compare by value, so with amttotal 80 a typed 80.00 passes while
                    // 79.99 is rejected.
                    if (returnDigit != amttotal)
                    {
                        DrasaRiaMessageBox.ShowMsg("赊账还款原路退回只支持全额退款.", "退款");
                        return;
                    }


                    if (returnDigit <= 0)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额小于等于0", "提示") == DialogResult.No)
                        {
                            this.txtDigit.Focus();
                            return;
                        }
                    }
                    if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())//无网络連接
                    {
                        DrasaRiaMessageBox.ShowMsg("无法连接网络，原路退回失败.", "退款");
                        return;
                    }
                    if (DrasaRiaMessageBox.ShowConfirmMsg("退款有风险,请谨慎使用(注意:退款以支付平台或银行实际到账信息为准),是否继续", "确认") != DialogResult.Yes)
                    {
                        return;
                    }

                    // The method is looked up by the channel pay code, as on the non-credit path.
                    this.lstPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == PayCode);
                    // Assumes the refund pay list contains PayCode. If it does not, indexing
                    // throws.
                    this.CurrentPayment = lstPayment[0];
                    this.IsAllRefund = rbtRefund.Checked;
                    if (isr)
                    {
                        this.RefundAmt = this.SelectedCustomer.ttlChargeAccount;
                    }
                    else
                    {
                        this.RefundAmt = returnDigit;
                    }
                    this.ReturnAmtCost = decimal.Round(returnDigit, 2);
                    this.ReturnPayType = strPayment;
                    this.IsPrint = this.IsPrint;
                    this.ReturnPayment = CurrentPayment;
                    this.ReturnPointValue = returnPoint;
                    this.ReturnDeductValue = returnDeduct;
                    this.IsJZ = isjz;
                    ReturnPCBatchNo = pcBatchNo;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Bookkeeping refunds draw from the disabled-payment list, which is the same list
                // that fills the combo box. Credit sales cannot use it.
                if (rbtJZ.Checked == true)
                {
                    if (isCustCharge)
                    {
                        DrasaRiaMessageBox.ShowMsg("包含赊账支付方式的单据不允许选择记账方式退货!", "退货");
                        txtDigit.Focus();
                        return;
                    }
                    // SelectedValue is the pay code bound by PaymentList, so the combo box needs a
                    // selection before ToString is called.
                    string JiZhangCode = cmbJiZhang.SelectedValue.ToString();
                    // The lookup uses the same disabled list that filled the combo box. A code
                    // shown there is found unless that list has changed since Load.
                    this.lstPayment = PaymentBLL.GetInstance().GetDisabledList().FindAll(p => p.PayCode == JiZhangCode);
                    if (lstPayment.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("没有找到该支付方式,请重新选择退货支付方式。", "提示");
                        return;
                    }
                    this.CurrentPayment = lstPayment[0];
                    if (decimal.TryParse(digitText, out returnDigit))
                    {
                        if (returnDigit <= 0)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额小于等于0", "提示") == DialogResult.No)
                            {
                                this.txtDigit.Focus();
                                return;
                            }
                        }
                        else if (returnDigit > amttotal)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额已超过参考金额", "提示") == DialogResult.No)
                            {
                                this.txtDigit.Focus();
                                return;
                            }
                        }
                        this.ReturnAmtCost = decimal.Round(returnDigit, 2);
                        this.ReturnPayType = strPayment;
                        this.IsPrint = this.IsPrint;
                        this.ReturnPayment = CurrentPayment;
                        this.ReturnPointValue = returnPoint;
                        this.ReturnDeductValue = returnDeduct;
                        this.IsJZ = isjz;
                        ReturnPCBatchNo = pcBatchNo;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的金额.");
                        this.txtDigit.Focus();
                        return;
                    }
                }
                else
                {
                    // If neither card nor cash is checked, lstPayment keeps the disabled list
                    // loaded by PaymentList in Load, and the first entry of that list is used.
                    if (rdbAD.Checked == true)
                    {
                        //储值卡
                        this.lstPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == "AD");
                    }
                    if (rdbRB.Checked == true)
                    {
                        //现金
                        this.lstPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == "RB");
                        // Clearing the public strPayType means a cash refund carries no channel
                        // type back to the caller.
                        strPayType = string.Empty;
                        // A single voucher payment cannot go back by its original route, so the
                        // cashier must agree to cash instead.
                        if (lstSalesPay != null && lstSalesPay.Count == 1 && lstSalesPay[0].PayCode == SysConfig.DJQPayCode)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("代金券不支持原路退款,是否现金退款", "提示") == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // An empty lookup, for example when no refund method with code "AD" exists,
                    // stops the return before any credit repayment is attempted.
                    if (lstPayment.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("没有找到该支付方式,请重新选择退货支付方式。", "提示");
                        return;
                    }

                    // Cash may be disabled in the store's payment setup. The cash refund still
                    // proceeds, and the case is logged.
                    if (lstPayment[0].PayCode == "RB" && lstPayment[0].Disabled == "1")
                    {
                        TLog.Log.SaveLogByBusiness("现金被禁用情况下，用现金充回储值卡");
                    }
                    this.CurrentPayment = lstPayment[0];
                    if (decimal.TryParse(digitText, out returnDigit))
                    {
                        if (returnDigit <= 0)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额小于等于0", "提示") == DialogResult.No)
                            {
                                this.txtDigit.Focus();
                                return;
                            }
                        }
                        else if (returnDigit > amttotal)//大於参考金额则可以以参考金额退货
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要退货吗?退货金额已超过参考金额", "提示") == DialogResult.No)
                            {
                                this.txtDigit.Focus();
                                return;
                            }
                        }

                        // Only the branch for other payment counts uses repayAmt. The payNumber 2
                        // branch keeps its own amt.
                        decimal repayAmt = 0;
                        // Repays member credit only when the credit has not been fully repaid,
                        // meaning the total differs from the amount already repaid. Both values
                        // come from GetSZDate during Load. If that lookup failed, both stay 0, so
                        // this block is skipped.
                        if (isCustCharge && szAmt != szYHAmt)
                        {
                            // A total of 0 alongside a nonzero repaid amount means the credit
                            // record was not loaded. The return is refused rather than repaying
                            // against unknown figures.
                            if (szAmt == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("赊账信息为空，不允许退货,请稍后再试!", "退货");
                                return;
                            }
                            //只有两种支付方式的退货并且另外一种是赊账单的，优先退赊账
                            if (payNumber == 2)
                            {
                                decimal amt = 0;
                                // For example, with 70 outstanding, a return of 40 repays 40 and a
                                // return of 100 repays 70.
                                if (returnDigit < szAmt - szYHAmt)
                                {
                                    //这个地方把退货的全部金额 当做赊账的还款金额
                                    amt = returnDigit;
                                }
                                else
                                {
                                    //这个地方把需要还清赊账的金额 当做赊账的还款金额 
                                    amt = szAmt - szYHAmt;
                                }
                                if (DrasaRiaMessageBox.ShowConfirmMsg("赊账还款金额:" + amt, "赊账退货") == DialogResult.No)
                                {
                                    return;
                                }

                                // A failed repayment still lets the return continue when
                                // SetSZReturn has set isYHQ because the server reported the credit
                                // as already repaid. Any other failure stops the return.
                                if (SetSZReturn(decimal.Round(amt, 2)) != "0" && !isYHQ)
                                {
                                    DrasaRiaMessageBox.ShowMsg("退货失败!", "退货");
                                    return;
                                }

                            }
                            else
                            {
                                //正常退赊账,因为这个时候还有没退掉的其他支付方式
                                decimal amt = szAmt - szYHAmt;
                                if (amt != 0)
                                {
                                    if (amt >= returnDigit)
                                    {
                                        repayAmt = returnDigit;
                                    }
                                    else
                                    {
                                        repayAmt = amt;
                                    }
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("赊账还款金额:" + repayAmt, "赊账退货") == DialogResult.No)
                                    {
                                        return;
                                    }
                                    // Any result other than "0" stops the return here, including
                                    // an already-repaid reply, unlike the payNumber 2 branch.
                                    if (SetSZReturn(decimal.Round(repayAmt, 2)) != "0")
                                    {
                                        DrasaRiaMessageBox.ShowMsg("退货失败!", "退货");
                                        return;
                                    }
                                }
                            }
                        }
                        else if (isCustCharge)
                        {
                            if (payNumber == 2)
                            {
                                //全额赊账还款
                                TLog.Log.SaveLogByBusiness("赊账已还清,正常退货");
                            }
                        }
                        this.ReturnAmtCost = decimal.Round(returnDigit, 2);
                        this.ReturnPayType = strPayment;
                        this.IsPrint = this.IsPrint;
                        this.ReturnPayment = CurrentPayment;
                        this.ReturnPointValue = returnPoint;
                        this.ReturnDeductValue = returnDeduct;
                        this.IsJZ = isjz;
                        ReturnPCBatchNo = pcBatchNo;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的金额.");
                        this.txtDigit.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Posts one credit repayment of returnAmt for the sale's member and returns "0" on success
        /// or "1" on any failure. It uses lstPayment[0] as the paying method, so the caller must
        /// have filled lstPayment with the chosen refund method first. On success, the repayment is
        /// also written to the local ledger with a fresh id.
        /// </summary>
        private string SetSZReturn(decimal returnAmt)
        {
            // msg stays empty. On success it replaces the shown text before that text is logged.
            string msg = "";
            string retStr = "";
            // The repayment number is "SZHK" plus the current timestamp. Two repayments in the
            // same timestamp unit would get the same number.
            string repayNo = "SZHK" + Utils.CurrentDateTimeSStampToString;
            // An empty lstPayment means btnOK_Click found no refund method, so nothing is posted.
            if (lstPayment.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有找到赊账支付方式,请重新选择退货支付方式。", "提示");
                return retStr = "1";
            }
            this.CurrentPayment = lstPayment[0];
            // objSalesHMaster supplies the member id, code and phone sent with the repayment.
            // Without it, nothing can be posted.
            if (objSalesHMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("本地没有找到该会员,请重新下载云端会员信息", "提示");
                return "1";
            }
            ResultModel<CustReturnData> rm = null;
            CustChargeAccountJson charModel = new CustChargeAccountJson();
            // The repayment carries transaction type "1", the sale's id and number, the store and
            // handover details, and the member taken from objSalesHMaster.
            charModel.posId = this.POSId;
            charModel.transType = "1";
            charModel.transName = "还款";
            charModel.transAmt = returnAmt;
            charModel.ThisTimeRepayAmt = returnAmt.ToString();
            charModel.transDate = Utils.CurrentDateToString;
            charModel.custId = objSalesHMaster.CustId;
            charModel.custCode = objSalesHMaster.CustCode;
            charModel.custName = objSalesHMaster.CustName;
            charModel.payId = this.CurrentPayment.Id;
            charModel.payCode = this.CurrentPayment.PayCode;
            charModel.payName = this.CurrentPayment.PayName;
            charModel.storeId = this.StoreId;
            charModel.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            charModel.transId = this.salesId;
            charModel.transNo = this.salesNo;
            charModel.repayNo = repayNo;
            charModel.remark = "会员：" + objSalesHMaster.CustCode + " 使用 " + this.CurrentPayment.PayName + "支付方式还款" + returnAmt;
            charModel.createdTime = Utils.CurrentDateTimeToString;
            charModel.createdBy = this.StaffId;
            // payDate holds only today's date, while transDate and createdTime use the Utils
            // timestamp strings.
            charModel.payDate = System.DateTime.Today.ToString("yyyy-MM-dd");
            charModel.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            charModel.isUpload = "1";
            charModel.handoverId = SysConfig.GetInstance().HandoverHId;
            charModel.custMobile = objSalesHMaster.CustPhone;
            // This second assignment replaces the remark built a few lines earlier, so only this
            // text is sent.
            charModel.remark = "赊账退货,退货金额:" + returnAmt;
            charModel.tkAmt = returnAmt;
            // The repayment is wrapped in a one-element list because RefundCustCharge and
            // AddCustChargeLedger both take lists.
            var srcList = new List<CustChargeAccountJson> { charModel };
            // The server call works on a deep copy, so the ids assigned on success land on the
            // copy that is stored locally, not on charModel.
            var deepClone = DrasaRia.Common.CommonClone.ObjClone<List<CustChargeAccountJson>>.DeepClone(srcList);
            // Drops entries whose repayment amount is empty or exactly "0". With a zero returnAmt
            // the list is empty, but the call is still made.
            var lstRepays = deepClone.FindAll(p => !string.IsNullOrEmpty(p.ThisTimeRepayAmt) && (p.ThisTimeRepayAmt ?? "").Equals("0") == false);
            // The repayment runs inside the waiting dialog with a 60 second limit. A non-empty
            // Message afterwards means the wait reported a problem. rm is then still read below.
            FrmWaiting frmWait = new FrmWaiting(new EventHandler<EventArgs>((obj, args) =>
            {
                // The call runs inside FrmWaiting and writes its result to rm, which is read after
                // the dialog closes.
                rm = CustomerBLL.GetInstance().RefundCustCharge(lstRepays, 0);

            }), 60, "正在飞速还款中,请稍后...");
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                TLog.Log.SaveLogByBusiness(frmWait.Message);
                DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                retStr = "1";
            }
            string ms = "";
            // No response or a transport failure counts as failure. The server's error text is
            // shown when present, otherwise a generic retry message.
            if (rm == null || !rm.IsSuccess)
            {
                if (rm != null && !string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    ms = rm.ErrorMessage;
                }
                else
                {
                    ms = "还款失败！请稍后再试";
                }
                retStr = "1";
            }
            else
            {
                // The transport can succeed while the service rejects the repayment with a non-"0"
                // code. The message "对应赊帐单已还清;" marks the credit as already repaid and sets isYHQ,
                // which lets the caller continue.
                if (rm.IsSuccess && !rm.Data.code.Equals("0"))
                {
                    ms = rm.Data.msg;
                    retStr = "1";
                    if (ms.Contains("对应赊帐单已还清;"))
                    {
                        this.isYHQ = true;
                    }
                }
                else
                {
                    ms = "还款成功";
                    // Only a "0" code writes the repayment into the local credit ledger, after
                    // giving each entry a new id.
                    if (rm.Data.code.Equals("0"))
                    {
                        lstRepays.ForEach(p => p.id = Utils.GuidToStringID());
                        CustBLL.GetInstance().AddCustChargeLedger(lstRepays);
                    }
                    retStr = "0";
                }
            }
            // The outcome text is shown to the cashier on every path, including success.
            DrasaRiaMessageBox.ShowMsg(ms, "提示");

            // After a success the text logged is msg, which is empty. Failures log their error
            // text.
            if (ms.Contains("还款成功"))
            {
                ms = msg;
            }
            TLog.Log.SaveLogByBusiness(ms);
            TLog.Log.SaveLogByBusiness("赊账退货还款成功");
            // Callers compare the result with "0".
            return retStr;
        }
        /// <summary>
        /// Transaction id for the return. Refund sets it to the original third-party order id on
        /// success, and the recording branch of btnOK_Click sets it to the same id.
        /// </summary>
        private string strPayTransId = "";
        /// <summary>
        /// Receives the message from BaseForm.VerifyLogin in the constructors.
        /// </summary>
        private string strMsg = "";
        /// <summary>
        /// Refund batch number. The first constructor sets it, the second leaves it empty, and
        /// btnClose_Click clears it. Every path that accepts the return hands it back as
        /// ReturnPCBatchNo.
        /// </summary>
        private string pcBatchNo = "";
        /// <summary>
        /// Sends a refund back through the original online payment for refundAmt and returns true
        /// only when both return_code and result_code are "SUCCESS", compared case-insensitively.
        /// On success, strPayTransId takes the original third-party order id, and the caller copies
        /// it into ReturnPayTransId.
        /// </summary>
        public bool Refund(decimal refundAmt)
        {
            // The request is built field by field from the pay details copied in the constructor,
            // the store and staff settings, and timestamps taken at call time.
            RefundApplyMaster refundApplyMaster = new RefundApplyMaster();
            // RefundAmt is sent as text. btnOK_Click passes an amount already rounded to 2
            // decimals.
            refundApplyMaster.RefundAmt = refundAmt.ToString();
            refundApplyMaster.PayWay = this.PayCode;

            // This configured consumer-terminal setup is sent under the YGZXFJ channel code
            // instead of its own pay code, matching how CheckPay and the constructors treat it as
            // online.
            if (string.Compare(PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
            {
                refundApplyMaster.PayWay = "YGZXFJ";
            }

            refundApplyMaster.ThirdOrderID = ThirdOrderID;
            // The refund order id is "R" plus a millisecond timestamp, except for HRT, which gets
            // the bare timestamp. It is kept in RequestTransId so callers can trace the request.
            refundApplyMaster.RefundOrderID = string.Compare(PayCode, SysConfig.HRTPayCode, true) != 0 ? "R" + DateTime.Now.ToString("yyyyMMddHHmmssfff") : DateTime.Now.ToString("yyyyMMddHHmmssfff");

            RequestTransId = refundApplyMaster.RefundOrderID;
            // OrderAmt carries the original paid amount from the sale, not the refund amount. This
            // lets the channel tell a partial refund from a full one.
            refundApplyMaster.OrderAmt = this.RefundtotalAmount.ToString();
            // Packs the payment link URL, service number and service token into one
            // comma-separated field. None of the three parts may contain a comma.
            refundApplyMaster.Define1 = string.Format("{0},{1},{2}", SysConfig.G_payConfig.PayLinkURL, SysConfig.GetInstance().G_StoreConfig.PayServiceNo, SysConfig.GetInstance().G_StoreConfig.PayserviceToken);
            refundApplyMaster.Define2 = strPayType;
            refundApplyMaster.DeviceNo = POSId;
            refundApplyMaster.Define3 = Define3;
            // Define4 is a separate "R"-prefixed timestamp down to hundredths of a second, so its
            // format differs from RefundOrderID.
            refundApplyMaster.Define4 = "R" + DateTime.Now.ToString("yyMMddHHmmssff");
            // pwd is only set for the channels that ask for FrmRefundVerify. For all other
            // channels it stays empty.
            refundApplyMaster.password = this.pwd;
            refundApplyMaster.PayIP = this.strPayIP;
            refundApplyMaster.StoreId = this.StoreId;
            // StoreCode is filled from the store system code.
            refundApplyMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();
            // RefundTime is local time to the second.
            refundApplyMaster.RefundTime = DateTime.Now.ToString("yyyyMMddHHmmss");


            // For HLM with a single payment, a replacement refund record is saved under a
            // millisecond-timestamp file name before the request is sent. That record is written
            // even if the refund later fails.
            if (string.Compare(PayCode, SysConfig.HLMPayCode, true) == 0)
            {
                if (ReturnSalesRefundCommon != null && ReturnSalesRefundCommon.returnFormModel != null && ReturnSalesRefundCommon.returnFormModel.lstSalesPays != null && ReturnSalesRefundCommon.returnFormModel.lstSalesPays.Count == 1)
                {
                    orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    ReplaceOrder.ReplaceSaveRefund(ReturnSalesRefundCommon, PayCode, refundAmt, orderFileName, ThirdOrderID, refundApplyMaster.RefundOrderID, refundApplyMaster.Define2);
                }
            }
            // CommRefund runs inside FrmWaiting. If the call never assigns it, result keeps the
            // empty ReturnRefundMaster created here.
            CommPayBLL commPayBLL = new CommPayBLL();
            var result = new ReturnRefundMaster();
            // The refund request gets a 280 second wait. If the waiting dialog reports a message,
            // the refund counts as failed, whatever result holds.
            FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>((obj, args) =>
            {
                result = commPayBLL.CommRefund(refundApplyMaster);

            }), 280, "正在申请退款,请稍等...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return false;
            }
            // A null result, or either code other than SUCCESS, falls through to the failure
            // message and log below.
            if (result != null && string.Compare(result.return_code, "SUCCESS", true) == 0 && string.Compare(result.result_code, "SUCCESS", true) == 0)
            {
                strPayTransId = refundApplyMaster.ThirdOrderID;
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款成功,退款金额:[{1}]", PayName, refundAmt.ToString()));
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]申请退款成功,退款金额:[{1}],订单号:{2},退款请求订单号:{3},退款操作人:{4}", PayName, refundAmt.ToString(), this.ThirdOrderID, salesHMaster.SalesNo, StaffName));
                return true;
            }

            // return_code and return_msg are shown only when the transport-level code is not
            // SUCCESS. Otherwise they are left blank so the business-level result_code and
            // err_code_des stand out.
            var err_code_des3 = result != null && string.Compare(result.return_code, "SUCCESS", true) != 0 ? result.return_code : string.Empty;
            var err_code_des4 = result != null && string.Compare(result.return_code, "SUCCESS", true) != 0 ? result.return_msg : string.Empty;
            var err_code_des5 = result != null ? result.result_code : string.Empty;
            var err_code_des6 = result != null ? result.err_code_des : string.Empty;

            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款失败,退款金额:[{1}],错误码:[{2},{3}],错误描述;[{4},{5}]",
                PayName, refundAmt.ToString(), err_code_des3, err_code_des5, err_code_des4, err_code_des6));
            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]申请退款失败,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4},错误码:[{5},{6}],错误描述;[{7},{8}]", PayName, refundAmt
                .ToString(), this.ThirdOrderID, salesHMaster.SalesNo, StaffName, err_code_des3, err_code_des5, err_code_des4, err_code_des6));
            return false;

        }

        private void ClickDigit_Click(object sender, EventArgs e)
        {
            // Staff barred from editing the return amount cannot use the keypad either, except the
            // staff code "1001".
            if (StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.UpdateReturnAmt)
            {
                return;
            }
            foreach (SalesPayMaster salesPay in lstSalesPay)
            {
                if ((string.Compare(salesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1") || string.Compare(salesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(salesPay.PayCode, SysConfig.KLXFJPayCode, true) == 0)
                {
                    return;
                }
            }
            // Load wires only the digit and dot buttons to this handler, so sender is a Button
            // whose Tag holds the key text.
            Button btn = (Button)sender;

            if (btn != null)
            {
                string digitText = txtDigit.Text;
                var selectStr = this.txtDigit.SelectedText;
                if (!string.IsNullOrEmpty(selectStr))
                {
                    // Typing over a selection removes every occurrence of the selected text, not
                    // just the selected range. For example, selecting "1" in "11.5" leaves ".5".
                    digitText = digitText.Replace(selectStr, "");
                    this.txtDigit.Text = digitText;
                }
                // Together with the two-decimal check below, this caps the keypad input at 9
                // characters. The text box MaxLength of 8 only limits typed keys.
                if (digitText.Length > 8)
                {
                    return;
                }
                if (btn.Tag == null)
                {
                    return;
                }
                string keyText = btn.Tag.ToString();
                // A second dot is ignored, so pressing "." on "12.5" changes nothing.
                if (digitText.Contains(".") && keyText == ".")
                {
                    return;
                }
                // Once two decimals are typed, further keys are ignored. "12.34" blocks the next
                // key, while "12.3" still accepts one more digit.
                if (digitText.Contains("."))
                {
                    string decimalPart = digitText.Substring(digitText.LastIndexOf('.') + 1);
                    if (decimalPart != null && decimalPart.Length >= 2)
                    {
                        return;
                    }
                }
                // When the box is disabled, the text is left as it was. Any selected text cleared
                // above stays cleared.
                this.txtDigit.Text = !this.txtDigit.Enabled ? this.txtDigit.Text : digitText + keyText;
                // The caret moves to the end, so the next key or typed character continues after
                // the keypad input.
                this.txtDigit.Focus();
                if (!string.IsNullOrEmpty(this.txtDigit.Text))
                    this.txtDigit.Select(this.txtDigit.Text.Length, 0);
            }
        }

        /// <summary>
        /// Wires the keypad and picks the default refund method. Stores without a system code, or
        /// sales without a member, default to cash and cannot refund to a card. A sale paid only by
        /// card may refund to a card. Prepaid-card and e-coupon sales may not.
        /// </summary>
        private void DigitForm_Load(object sender, EventArgs e)
        {
            // The keypad buttons are wired here rather than in InitializeComponent, so they have
            // no effect before Load runs.
            this.btnNum0.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum1.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum2.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum3.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum4.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum5.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum6.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum7.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum8.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum9.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNumDot.Click += new EventHandler(this.ClickDigit_Click);

            // A store without a system code starts on cash and disables the card option and print
            // toggle.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) == true)
            {
                this.rdbAD.Enabled = false;
                picPrint.Enabled = false;
                lblPrint.Enabled = false;
                // defaultRefund is applied after cash, so when it is set the original-route option
                // ends up checked. Checking it also fills the box with the reference amount.
                this.rdbRB.Checked = true; this.rbtRefund.Checked = defaultRefund;
            }
            else
            {
                //如果没有会员,直接退现金
                if (custId == "" || custId == null)
                {
                    this.rdbAD.Enabled = false;
                    picPrint.Enabled = false;
                    lblPrint.Enabled = false;
                    this.rdbRB.Checked = true;
                    this.rbtRefund.Checked = defaultRefund;
                }
                else
                {
                    // For a member sale, a single card payment enables card refund and keeps the
                    // designer's default check on rdbAD, so that case starts on card. Other
                    // payment mixes start on cash or the original route.
                    if (lstSalesPay != null)
                    {
                        if (lstSalesPay.Count == 1 && lstSalesPay[0].PayCode == "AD")
                        {
                            this.rdbAD.Enabled = true;
                        }
                        else
                        {
                            //预付卡不能退储值卡
                            if (isYFK)
                            {
                                this.rdbAD.Enabled = false;
                            }
                            //电子券不能退储值卡
                            if (isPC)
                            {
                                this.rdbAD.Enabled = false;
                            }
                            this.rdbRB.Checked = true; ;
                            this.rbtRefund.Checked = defaultRefund;
                        }
                    }
                    else
                    {
                        // Without a payment list, the refund starts on cash, and card is disabled.
                        this.rdbRB.Checked = true;
                        this.rdbAD.Enabled = false;
                    }
                }
            }
            // Credit sales load the outstanding credit here, before any return is confirmed. Card
            // refunds are ruled out for them.
            if (isCustCharge)
            {
                // GetSZDate fills szAmt and szYHAmt, which btnOK_Click later uses for the
                // repayment.
                GetSZDate();
                rdbAD.Checked = false;
                rdbAD.Enabled = false;
                this.rdbRB.Checked = true;
                this.rdbRB.Enabled = true;
            }
            else
            {
                lblSZAlreadyAmt.Visible = false;
                lblSZTotalAmt.Visible = false;
            }

            // With a coupon in the payment, the amount box starts empty so the cashier must type
            // the amount. Otherwise it is pre-filled with the reference amount.
            if (isYHj)
            {
                //含有优惠券
                this.lblCostTotal.Text = ("退款参考金额:" + amttotal);
                this.txtDigit.Text = "";
            }
            else
            {
                this.lblCostTotal.Text = ("退款参考金额:" + amttotal);
                this.txtDigit.Text = amttotal.ToString();
            }

            //查询出禁用表的支付方式
            PaymentList();

            // Staff code "1001" skips this check, so its amount box keeps whatever state the
            // constructor set.
            if (StaffCode != "1001")
            {
                if (SysConfig.GetInstance().G_LoginStaff.UpdateReturnAmt)
                {
                    this.txtDigit.Enabled = false;
                }
                else
                {
                    this.txtDigit.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Loads the disabled payment list into the bookkeeping combo box as code-to-name pairs. It
        /// also leaves lstPayment holding that list.
        /// </summary>
        private void PaymentList()
        {
            // Because this runs in Load, the combo box lists the disabled payments as they were
            // when the dialog opened.
            this.lstPayment = PaymentBLL.GetInstance().GetDisabledList();
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            foreach (PaymentMaster paymen in lstPayment)
            {
                // Key is the pay code, which becomes SelectedValue, and Value is the name shown in
                // the list.
                list.Add(new DictionaryEntry(paymen.PayCode, paymen.PayName));
            }

            cmbJiZhang.DataSource = list;
            // DictionaryEntry exposes Key and Value properties. Binding to "value" and "key"
            // depends on the case-insensitive property lookup of data binding.
            cmbJiZhang.DisplayMember = "value";
            cmbJiZhang.ValueMember = "key";
        }

        /// <summary>
        /// Fetches the member credit record for this sale with a 30 second wait and fills szAmt and
        /// szYHAmt. When the network is offline or the store has no system code, both stay 0, and
        /// btnOK then skips the credit repayment.
        /// </summary>
        private void GetSZDate()
        {
            // With the network offline, a message is shown, and the credit figures stay 0.
            if (SysConfig.IsNetworkOnline == false)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法查询到任何信息", "提示");
                return;
            }
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                ResultModel<ResultComDataBinDing> msgModel = null;
                CustChargeAccountJson charModel = null;
                FrmWaiting frmWait = new FrmWaiting(new EventHandler<EventArgs>((obj, args) =>
                {
                    // The credit record is looked up by store id and sale id.
                    msgModel = CustomerBLL.GetInstance().GetCustChargeAccountOne(this.StoreId, this.salesId);
                }), 30, "正在查询会员赊账信息,请稍后...");
                frmWait.StartPosition = FormStartPosition.CenterScreen;
                frmWait.ShowDialog(this);
                // The waiting dialog's timers are disposed and cleared by hand before the dialog
                // itself is disposed.
                frmWait._Timer.Dispose();
                frmWait._Timer = null;
                frmWait.timer1.Dispose();
                frmWait.timer1 = null;
                frmWait.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // msgModel stays null if the wait ended before the query returned, and the credit
                // figures are then left at 0.
                if (msgModel != null && msgModel.IsSuccess == true && msgModel.Data != null)
                {
                    // Only a "0" code is parsed. Other codes leave the credit figures at 0 and the
                    // labels with their designer texts.
                    if (msgModel.Data.code.Equals("0"))
                    {

                        ResultComDataBinDing resultComDataBin = msgModel.Data;
                        // The record arrives as a JSON string in data and is deserialized into
                        // CustChargeAccountJson.
                        charModel = new JsonFile<CustChargeAccountJson>().GetInstanceByStr(resultComDataBin.data);
                        if (charModel != null)
                        {
                            this.lblSZTotalAmt.Text = "赊账总金额:" + charModel.ttlAmt;
                            this.lblSZAlreadyAmt.Text = "已还金额:" + charModel.alreadyPayAmt;
                            // The labels show the raw texts, while szAmt and szYHAmt hold the
                            // parsed decimals.
                            this.szAmt = DataParse.GetDecimal(charModel.ttlAmt);
                            this.szYHAmt = DataParse.GetDecimal(charModel.alreadyPayAmt);
                        }
                        else
                        {
                            this.lblSZTotalAmt.Visible = false;
                            this.lblSZAlreadyAmt.Visible = false;
                        }
                    }
                }
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // A disabled amount box is left unchanged, so a locked amount cannot be cleared.
            if (this.txtDigit.Enabled == true)
            {
                this.txtDigit.Text = string.Empty;
                this.txtDigit.Focus();
            }
        }

        /// <summary>
        /// Escape closes the dialog without setting DialogResult or clearing pcBatchNo, unlike
        /// btnClose_Click. F6 toggles the print setting, as picPrint does.
        /// </summary>
        private void DigitForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Sends WM_NCLBUTTONDOWN with HTCAPTION, so dragging this borderless form's panel
            // moves the window like a title bar.
            SendMessage(this.Handle, 0xA1, 0x02, 0);
        }
        /// <summary>
        /// Draws a 1 pixel grey border on all four edges of the form. Drawing errors are ignored.
        /// </summary>
        private void DigitForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                    );
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Only the top edge gets a 1 pixel grey line. The other three widths are 0.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid
                    );
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Enter runs the same checks as the OK button through PerformClick. Escape closes the
        /// dialog, as the form-level handler does.
        /// </summary>
        private void txtDigit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Keeps typed input to a decimal amount with at most one dot, not starting with a dot, up
        /// to 8 characters, with Backspace (char 8) always allowed.
        /// </summary>
        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each rule looks at the text before the pressed key is added.
            string value = txtDigit.Text.Trim();
            //首位不能输入"."
            if (string.IsNullOrEmpty(value) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            //不能连续输入多个"."
            if (!string.IsNullOrEmpty(value) && e.KeyChar == '.' && value.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //单次输入的不能叠起来
            if (!string.IsNullOrEmpty(value) && value.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            //"."; 后面只能是两位数
            if (value.Contains(".") && e.KeyChar != 8)
            {
                string decimalPart = value.Substring(value.LastIndexOf('.') + 1);
                if (decimalPart != null && decimalPart.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Without a dot in the text, only digits, Backspace and the first dot get through.
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    //输入非数字时,只能输入删除键
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the batch number marks the dialog as closed without a return.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            pcBatchNo = "";
            this.Close();
        }
        /// <summary>
        /// Dragging the title moves the borderless window, as panel1_MouseDown does for the keypad
        /// panel.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x02, 0);
        }
        private void SetPrintShortcut()
        {
            // Flips the print choice and saves it to the ini file, so it carries over to the next
            // return.
            isprintRecharge = !isprintRecharge;
            // The ini file holds the text "true" or "false".
            string val = isprintRecharge == true ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintRecharge, val);
            SetIsPrintRechargePic();
        }

        /// <summary>
        /// Reads the print setting from the ini file. An empty value counts as on. The tick is
        /// drawn only when printing is on and the card refund is selected.
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            // IsPrint is set from the same value, so the caller receives the ini setting even when
            // the card option is not checked.
            string val = INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintRecharge.ToString());
            bool isinit = string.IsNullOrEmpty(val) == true;
            bool isshow = isinit || ConvertData.GetBoolValue(val);
            isprintRecharge = isshow;
            this.IsPrint = isprintRecharge;
            string bgPath;
            string imgName = "";

            imgName = "uncheck_blue";


            if (isshow == true && rdbAD.Checked)
            {
                imgName = "check_blue";
            }
            bgPath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imgName));
            if (!string.IsNullOrEmpty(bgPath))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = System.Drawing.Image.FromFile(bgPath);
            }
        }

        /// <summary>
        /// Clicking the tick image has the same effect as F6.
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        /// <summary>
        /// Click fires on user clicks, not when Load sets Checked in code. Choosing cash here
        /// disables the print toggle.
        /// </summary>
        private void rdbRB_Click(object sender, EventArgs e)
        {
            picPrint.Enabled = false;
            lblPrint.Enabled = false;
        }

        /// <summary>
        /// Choosing card by click enables the print toggle again.
        /// </summary>
        private void rdbAD_Click(object sender, EventArgs e)
        {
            picPrint.Enabled = true;
            lblPrint.Enabled = true;
        }

        /// <summary>
        /// Applies the store's rounding rule to the refund reference amount. The amount is first
        /// rounded to 2 decimals, then adjusted by AmountRoundType. For example, 12.37 becomes 12
        /// under "1", 12.3 under "2", 12 under "3" and 12.4 under "4". Any other value, including
        /// an empty one, leaves 12.37 unchanged. A zero input returns 0 straight away.
        /// </summary>
        public decimal TTLSalesAmt(decimal returnAmt)
        {
            decimal ret = 0.00M;
            if (returnAmt == 0)
                return ret;
            decimal amtOfCoupons = Math.Round(returnAmt, 2);
            decimal amtOfCouponsRound = amtOfCoupons;

            //舍头去整	取整
            if (AmountRoundType == "1")
            {
                // Floor goes toward negative infinity, so a negative amount such as -12.37 becomes
                // -13 under "1".
                amtOfCouponsRound = Math.Floor(amtOfCoupons);
            }
            //舍角去分	角以下全部舍去。
            else if (AmountRoundType == "2")
            {
                // Scales to tenths before flooring so that only the digits below one tenth are
                // dropped. For example, 12.37 * 10 = 123.7, which floors to 123 and divides back
                // to 12.3.
                amtOfCouponsRound = Math.Floor(amtOfCoupons * 10) / 10;
            }
            //四舍五入	四舍五入。
            else if (AmountRoundType == "3")
            {
                // AwayFromZero makes 12.5 round to 13. The default banker's rounding would give
                // 12.
                amtOfCouponsRound = Math.Round(amtOfCoupons, 0, MidpointRounding.AwayFromZero);
            }
            //整数到角	保留整数到角，其余全部舍去。
            else if (AmountRoundType == "4")
            {
                // This rounds to the nearest tenth rather than truncating. For example, 12.35
                // becomes 12.4 and 12.34 becomes 12.3.
                amtOfCouponsRound = Math.Round(amtOfCoupons, 1, MidpointRounding.AwayFromZero);
            }

            return amtOfCouponsRound;
        }

        /// <summary>
        /// Any change to the original-route option, checking or unchecking, resets the amount to
        /// the reference amount rounded to 2 decimals. On a whole-order refund the amount is then
        /// locked.
        /// </summary>
        private void rbtRefund_CheckedChanged(object sender, EventArgs e)
        {
            // In Load, the coupon check runs after rbtRefund is checked, so it overwrites the
            // amount set here. With a coupon, the box ends up empty.
            txtDigit.Text = Math.Round(amttotal, 2).ToString();
            if (isReturnRefundAll)
            {
                txtDigit.ReadOnly = true;
            }
        }

        /// <summary>
        /// A sale with a prepaid card can only be refunded in cash. Choosing bookkeeping switches
        /// back to cash and disables bookkeeping for the rest of the dialog.
        /// </summary>
        private void rbtJZ_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtJZ.Checked)
            {
                if (isYFK)
                {
                    DrasaRiaMessageBox.ShowMsg("支付方式中包含预付卡,只允许现金退货.");
                    rdbRB.Checked = true;
                    rbtJZ.Enabled = false;
                    cmbJiZhang.Enabled = false;
                }
                else
                {
                    cmbJiZhang.Enabled = true;
                }
            }
            else
            {
                cmbJiZhang.Enabled = false;
            }
        }

        /// <summary>
        /// Designer container. Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The digit buttons carry their key text in Tag, which ClickDigit_Click appends. Their
        /// Click handlers are attached in Load.
        /// </summary>
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNumDot;
        /// <summary>
        /// btnCancel is the back-space key. The designer gives it KeyCode Escape.
        /// </summary>
        private TEscButton btnCancel;
        /// <summary>
        /// The designer gives btnOK KeyCode F1 and wires it to btnOK_Click.
        /// </summary>
        private TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNum5;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Amount box. The designer limits typed input to 8 characters and aligns the text to the
        /// right.
        /// </summary>
        private System.Windows.Forms.TextBox txtDigit;
        private System.Windows.Forms.PictureBox ptbText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.RadioButton rdbRB;
        /// <summary>
        /// rdbAD is checked by default in the designer. It stays checked unless Load checks another
        /// option.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbAD;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label lblCostTotal;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblSZAlreadyAmt;
        private System.Windows.Forms.Label lblSZTotalAmt;
        private System.Windows.Forms.Label lblShijiPoint;
        private System.Windows.Forms.TextBox txtReturnPoint;
        private System.Windows.Forms.Label lblCankaoPoint;
        private System.Windows.Forms.Label lblPoint;
        /// <summary>
        /// Hidden by default. Only the constructors make it visible.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtRefund;
        private System.Windows.Forms.Label lblDeduct;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReturnDeduct;
        private System.Windows.Forms.Label lblReturnDeduct;
        private System.Windows.Forms.RadioButton rbtJZ;
        /// <summary>
        /// DropDownList style, so only listed pay codes can be chosen. It stays disabled until
        /// bookkeeping is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbJiZhang;
        /// <summary>
        /// Shows the no-permission note next to the original-route option.
        /// </summary>
        private System.Windows.Forms.Label lblText;

        /// <summary>
        /// Releases the designer container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the keypad panel and the options panel, sets the borderless
        /// 458 by 537 window, and attaches the Load, Shown, Paint and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnForm));
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnNumDot = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new TButton();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnCancel = new TEscButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtDigit = new System.Windows.Forms.TextBox();
            this.ptbText = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.cmbJiZhang = new System.Windows.Forms.ComboBox();
            this.rbtJZ = new System.Windows.Forms.RadioButton();
            this.lblDeduct = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReturnDeduct = new System.Windows.Forms.TextBox();
            this.lblReturnDeduct = new System.Windows.Forms.Label();
            this.rbtRefund = new System.Windows.Forms.RadioButton();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblShijiPoint = new System.Windows.Forms.Label();
            this.txtReturnPoint = new System.Windows.Forms.TextBox();
            this.lblCankaoPoint = new System.Windows.Forms.Label();
            this.lblSZAlreadyAmt = new System.Windows.Forms.Label();
            this.lblSZTotalAmt = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.rdbRB = new System.Windows.Forms.RadioButton();
            this.rdbAD = new System.Windows.Forms.RadioButton();
            this.lblCostTotal = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNum1
            // 
            this.btnNum1.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum1.ForeColor = System.Drawing.Color.White;
            this.btnNum1.Location = new System.Drawing.Point(1, 119);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(110, 60);
            this.btnNum1.TabIndex = 1;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = false;
            // 
            // btnNum2
            // 
            this.btnNum2.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.ForeColor = System.Drawing.Color.White;
            this.btnNum2.Location = new System.Drawing.Point(110, 119);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(110, 60);
            this.btnNum2.TabIndex = 1;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = false;
            // 
            // btnNum3
            // 
            this.btnNum3.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.ForeColor = System.Drawing.Color.White;
            this.btnNum3.Location = new System.Drawing.Point(219, 119);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(110, 60);
            this.btnNum3.TabIndex = 1;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(328, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(127, 103);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清零";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.ForeColor = System.Drawing.Color.White;
            this.btnNum4.Location = new System.Drawing.Point(1, 60);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(110, 60);
            this.btnNum4.TabIndex = 1;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = false;
            // 
            // btnNum6
            // 
            this.btnNum6.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.ForeColor = System.Drawing.Color.White;
            this.btnNum6.Location = new System.Drawing.Point(219, 60);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(110, 60);
            this.btnNum6.TabIndex = 1;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = false;
            // 
            // btnNum7
            // 
            this.btnNum7.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.ForeColor = System.Drawing.Color.White;
            this.btnNum7.Location = new System.Drawing.Point(1, 1);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(110, 60);
            this.btnNum7.TabIndex = 1;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = false;
            // 
            // btnNum8
            // 
            this.btnNum8.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.ForeColor = System.Drawing.Color.White;
            this.btnNum8.Location = new System.Drawing.Point(110, 1);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(110, 60);
            this.btnNum8.TabIndex = 1;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = false;
            // 
            // btnNum9
            // 
            this.btnNum9.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.ForeColor = System.Drawing.Color.White;
            this.btnNum9.Location = new System.Drawing.Point(219, 1);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(110, 60);
            this.btnNum9.TabIndex = 1;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = false;
            // 
            // btnNum0
            // 
            this.btnNum0.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.ForeColor = System.Drawing.Color.White;
            this.btnNum0.Location = new System.Drawing.Point(1, 178);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(110, 60);
            this.btnNum0.TabIndex = 1;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = false;
            // 
            // btnNumDot
            // 
            this.btnNumDot.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNumDot.ForeColor = System.Drawing.Color.White;
            this.btnNumDot.Image = global::DrasaRia.Properties.Resources.btnNumDot;
            this.btnNumDot.Location = new System.Drawing.Point(110, 178);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(110, 60);
            this.btnNumDot.TabIndex = 1;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNumDot);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnNum7);
            this.panel1.Controls.Add(this.btnNum5);
            this.panel1.Controls.Add(this.btnNum4);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNum0);
            this.panel1.Controls.Add(this.btnNum1);
            this.panel1.Controls.Add(this.btnNum2);
            this.panel1.Controls.Add(this.btnNum8);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnNum6);
            this.panel1.Controls.Add(this.btnNum9);
            this.panel1.Controls.Add(this.btnNum3);
            this.panel1.Location = new System.Drawing.Point(1, 297);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 238);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(328, 103);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(127, 135);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNum5
            // 
            this.btnNum5.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.ForeColor = System.Drawing.Color.White;
            this.btnNum5.Location = new System.Drawing.Point(110, 60);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(110, 60);
            this.btnNum5.TabIndex = 2;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Image = global::DrasaRia.Properties.Resources.btn_clear;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(219, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 60);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(456, 45);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // txtDigit
            // 
            this.txtDigit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDigit.Font = new System.Drawing.Font("宋体", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDigit.Location = new System.Drawing.Point(21, 20);
            this.txtDigit.MaxLength = 8;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.Size = new System.Drawing.Size(412, 27);
            this.txtDigit.TabIndex = 12;
            this.txtDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDigit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDigit_KeyDown);
            this.txtDigit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // ptbText
            // 
            this.ptbText.Location = new System.Drawing.Point(9, 14);
            this.ptbText.Name = "ptbText";
            this.ptbText.Size = new System.Drawing.Size(439, 40);
            this.ptbText.TabIndex = 13;
            this.ptbText.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblText);
            this.panel2.Controls.Add(this.cmbJiZhang);
            this.panel2.Controls.Add(this.rbtJZ);
            this.panel2.Controls.Add(this.lblDeduct);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtReturnDeduct);
            this.panel2.Controls.Add(this.lblReturnDeduct);
            this.panel2.Controls.Add(this.rbtRefund);
            this.panel2.Controls.Add(this.lblPoint);
            this.panel2.Controls.Add(this.lblShijiPoint);
            this.panel2.Controls.Add(this.txtReturnPoint);
            this.panel2.Controls.Add(this.lblCankaoPoint);
            this.panel2.Controls.Add(this.lblSZAlreadyAmt);
            this.panel2.Controls.Add(this.lblSZTotalAmt);
            this.panel2.Controls.Add(this.lblPrint);
            this.panel2.Controls.Add(this.picPrint);
            this.panel2.Controls.Add(this.rdbRB);
            this.panel2.Controls.Add(this.rdbAD);
            this.panel2.Controls.Add(this.lblCostTotal);
            this.panel2.Controls.Add(this.txtDigit);
            this.panel2.Controls.Add(this.ptbText);
            this.panel2.Location = new System.Drawing.Point(1, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 251);
            this.panel2.TabIndex = 14;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblText.Location = new System.Drawing.Point(161, 203);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(101, 12);
            this.lblText.TabIndex = 54;
            this.lblText.Text = "(无原路退款权限)";
            this.lblText.Visible = false;
            // 
            // cmbJiZhang
            // 
            this.cmbJiZhang.DropDownHeight = 240;
            this.cmbJiZhang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJiZhang.Enabled = false;
            this.cmbJiZhang.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbJiZhang.ForeColor = System.Drawing.Color.Black;
            this.cmbJiZhang.FormattingEnabled = true;
            this.cmbJiZhang.IntegralHeight = false;
            this.cmbJiZhang.Location = new System.Drawing.Point(328, 175);
            this.cmbJiZhang.Name = "cmbJiZhang";
            this.cmbJiZhang.Size = new System.Drawing.Size(105, 24);
            this.cmbJiZhang.TabIndex = 53;
            // 
            // rbtJZ
            // 
            this.rbtJZ.AutoSize = true;
            this.rbtJZ.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.rbtJZ.Location = new System.Drawing.Point(263, 178);
            this.rbtJZ.Name = "rbtJZ";
            this.rbtJZ.Size = new System.Drawing.Size(59, 24);
            this.rbtJZ.TabIndex = 52;
            this.rbtJZ.Text = "记账";
            this.rbtJZ.UseVisualStyleBackColor = true;
            this.rbtJZ.CheckedChanged += new System.EventHandler(this.rbtJZ_CheckedChanged);
            // 
            // lblDeduct
            // 
            this.lblDeduct.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeduct.ForeColor = System.Drawing.Color.Black;
            this.lblDeduct.Location = new System.Drawing.Point(85, 140);
            this.lblDeduct.Name = "lblDeduct";
            this.lblDeduct.Size = new System.Drawing.Size(60, 21);
            this.lblDeduct.TabIndex = 51;
            this.lblDeduct.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(150, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 50;
            this.label2.Text = "实退提成:";
            // 
            // txtReturnDeduct
            // 
            this.txtReturnDeduct.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReturnDeduct.Location = new System.Drawing.Point(263, 136);
            this.txtReturnDeduct.MaxLength = 8;
            this.txtReturnDeduct.Name = "txtReturnDeduct";
            this.txtReturnDeduct.Size = new System.Drawing.Size(170, 26);
            this.txtReturnDeduct.TabIndex = 49;
            this.txtReturnDeduct.Text = "0";
            this.txtReturnDeduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnDeduct
            // 
            this.lblReturnDeduct.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReturnDeduct.ForeColor = System.Drawing.Color.Black;
            this.lblReturnDeduct.Location = new System.Drawing.Point(5, 140);
            this.lblReturnDeduct.Name = "lblReturnDeduct";
            this.lblReturnDeduct.Size = new System.Drawing.Size(80, 21);
            this.lblReturnDeduct.TabIndex = 48;
            this.lblReturnDeduct.Text = "参考提成:";
            // 
            // rbtRefund
            // 
            this.rbtRefund.AutoSize = true;
            this.rbtRefund.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.rbtRefund.Location = new System.Drawing.Point(162, 178);
            this.rbtRefund.Name = "rbtRefund";
            this.rbtRefund.Size = new System.Drawing.Size(91, 24);
            this.rbtRefund.TabIndex = 47;
            this.rbtRefund.TabStop = true;
            this.rbtRefund.Text = "原路退回";
            this.rbtRefund.UseVisualStyleBackColor = true;
            this.rbtRefund.Visible = false;
            this.rbtRefund.CheckedChanged += new System.EventHandler(this.rbtRefund_CheckedChanged);
            // 
            // lblPoint
            // 
            this.lblPoint.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.ForeColor = System.Drawing.Color.Black;
            this.lblPoint.Location = new System.Drawing.Point(85, 100);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(60, 21);
            this.lblPoint.TabIndex = 46;
            this.lblPoint.Text = "0";
            // 
            // lblShijiPoint
            // 
            this.lblShijiPoint.AutoSize = true;
            this.lblShijiPoint.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShijiPoint.ForeColor = System.Drawing.Color.Black;
            this.lblShijiPoint.Location = new System.Drawing.Point(151, 100);
            this.lblShijiPoint.Name = "lblShijiPoint";
            this.lblShijiPoint.Size = new System.Drawing.Size(77, 20);
            this.lblShijiPoint.TabIndex = 45;
            this.lblShijiPoint.Text = "实退积分:";
            // 
            // txtReturnPoint
            // 
            this.txtReturnPoint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReturnPoint.Location = new System.Drawing.Point(263, 96);
            this.txtReturnPoint.MaxLength = 8;
            this.txtReturnPoint.Name = "txtReturnPoint";
            this.txtReturnPoint.Size = new System.Drawing.Size(170, 26);
            this.txtReturnPoint.TabIndex = 44;
            this.txtReturnPoint.Text = "0";
            this.txtReturnPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCankaoPoint
            // 
            this.lblCankaoPoint.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCankaoPoint.ForeColor = System.Drawing.Color.Black;
            this.lblCankaoPoint.Location = new System.Drawing.Point(5, 100);
            this.lblCankaoPoint.Name = "lblCankaoPoint";
            this.lblCankaoPoint.Size = new System.Drawing.Size(80, 21);
            this.lblCankaoPoint.TabIndex = 43;
            this.lblCankaoPoint.Text = "参考积分:";
            // 
            // lblSZAlreadyAmt
            // 
            this.lblSZAlreadyAmt.AutoSize = true;
            this.lblSZAlreadyAmt.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSZAlreadyAmt.ForeColor = System.Drawing.Color.Black;
            this.lblSZAlreadyAmt.Location = new System.Drawing.Point(150, 66);
            this.lblSZAlreadyAmt.Name = "lblSZAlreadyAmt";
            this.lblSZAlreadyAmt.Size = new System.Drawing.Size(77, 20);
            this.lblSZAlreadyAmt.TabIndex = 42;
            this.lblSZAlreadyAmt.Text = "已还金额:";
            // 
            // lblSZTotalAmt
            // 
            this.lblSZTotalAmt.AutoSize = true;
            this.lblSZTotalAmt.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSZTotalAmt.ForeColor = System.Drawing.Color.Black;
            this.lblSZTotalAmt.Location = new System.Drawing.Point(5, 66);
            this.lblSZTotalAmt.Name = "lblSZTotalAmt";
            this.lblSZTotalAmt.Size = new System.Drawing.Size(93, 20);
            this.lblSZTotalAmt.TabIndex = 41;
            this.lblSZTotalAmt.Text = "赊账总金额:";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lblPrint.Location = new System.Drawing.Point(38, 223);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(164, 20);
            this.lblPrint.TabIndex = 39;
            this.lblPrint.Text = "是否打印充值单据(F6)";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(10, 218);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(25, 25);
            this.picPrint.TabIndex = 38;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // rdbRB
            // 
            this.rdbRB.AutoSize = true;
            this.rdbRB.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.rdbRB.Location = new System.Drawing.Point(11, 178);
            this.rdbRB.Name = "rdbRB";
            this.rdbRB.Size = new System.Drawing.Size(59, 24);
            this.rdbRB.TabIndex = 16;
            this.rdbRB.Text = "现金";
            this.rdbRB.UseVisualStyleBackColor = true;
            this.rdbRB.Click += new System.EventHandler(this.rdbRB_Click);
            // 
            // rdbAD
            // 
            this.rdbAD.AutoSize = true;
            this.rdbAD.Checked = true;
            this.rdbAD.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.rdbAD.Location = new System.Drawing.Point(77, 178);
            this.rdbAD.Name = "rdbAD";
            this.rdbAD.Size = new System.Drawing.Size(75, 24);
            this.rdbAD.TabIndex = 15;
            this.rdbAD.TabStop = true;
            this.rdbAD.Text = "储值卡";
            this.rdbAD.UseVisualStyleBackColor = true;
            this.rdbAD.Click += new System.EventHandler(this.rdbAD_Click);
            // 
            // lblCostTotal
            // 
            this.lblCostTotal.AutoSize = true;
            this.lblCostTotal.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCostTotal.ForeColor = System.Drawing.Color.Red;
            this.lblCostTotal.Location = new System.Drawing.Point(281, 66);
            this.lblCostTotal.Name = "lblCostTotal";
            this.lblCostTotal.Size = new System.Drawing.Size(109, 20);
            this.lblCostTotal.TabIndex = 14;
            this.lblCostTotal.Text = "退款参考金额:";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(424, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 15;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ReturnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 537);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReturnForm";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.DigitForm_Load);
            this.Shown += new System.EventHandler(this.digitForm_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DigitForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DigitForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
