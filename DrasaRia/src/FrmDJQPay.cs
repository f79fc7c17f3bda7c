/*
 * Lets a cashier pay all or part of an order with Douyin or Meituan coupons, then redeem or
 * reverse them, with the result handed back to the caller through public properties. The
 * constructor sets up the amounts and empty coupon lists and, when sales data is given, saves a
 * pending order named by a timestamp. btnSearch_Click sends the search to a routine chosen by
 * PayType. btnOk_Click works as a two-state switch on btnOk.Tag: "H" redeems the checked coupons
 * and "C" reverses those in lstSuccedTicket, each running its network routine inside a FrmWaiting
 * dialog. isDeal marks that a redemption was attempted, which decides whether btnClose_Click
 * deletes the pending order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using System.Linq;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using Newtonsoft.Json;
using DrasaRia.Device;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.TBLog;
using System.Security.Cryptography;
using WordCard;
using TextBoxWatermark;
using DrasaRia.Sockets;
using CommonHelper;
using DrasaRia.ItemManage;
using DrasaRia.Pay;
using DrasaRia.API;
using System.Management;
 

namespace DrasaRia
{
    /// <summary>
    /// 抖音券组合券支付
    /// 
    /// 可用抖音券和美团券组合
    /// </summary>
    public partial class FrmDJQPay : BaseForm
    {
        /// <summary>
        /// payValue becomes the due amount, the unpaid amount and the starting payActAmt.
        /// currentSalesCommmon may be null, and then no sales lines are copied and no pending order
        /// is saved.
        /// </summary>
        public FrmDJQPay(decimal payValue, string strTransId, SalesCommonMaster currentSalesCommmon, decimal tTLRoundAmt) {
            InitializeComponent();
            this.Height = 1500;
            // Any INI value other than "0" turns closeTicket on. When it is on, the confirmation
            // prompt before redemption is skipped.
            this.closeTicket = (SysConfig.GetInstance().SysINIData.closeTicket == "0" ? false:true);
            // isHit is the inverse of the INI IsPay flag. While it is false, each successful
            // redemption shows a "核销成功" popup.
            this.isHit = (SysConfig.GetInstance().SysINIData.IsPay == true) ?false : true;
            this.isDeal = false; //默认为false， 选择券进来可改为true
            this.payActAmt = payValue;
            InitForm();
            // All three coupon-type picture buttons share one click handler.
            ptbDY.BtnClick += CouponTypePtbClick;
            ptbMT.BtnClick += CouponTypePtbClick;
            ptbMTLS.BtnClick += CouponTypePtbClick;
            this.queryCoupon = new QueryPayMaster();
            this.lstCurrenTicket = new List<CouponMaster>();
            this.lstThisTicket = new List<CouponMaster>();
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.lstDYActivity = new List<ActivityMaster>();
            this.lstDYvoucher = new List<DYvoucherMaster>();
            this.lstDYcategory = new List<DYvoucherCategoryMaster>();
            //成功核销的券
            this.lstSuccedTicket = new List<CouponMaster>();
            
            this.lstItems = new List<ItemMaster>();  //需要查询出数据库的商品数据

            this.queryCoupon.StoreId = this.StoreId;  //券必填门店号

            // orderTotalAmt is used only in the redemption log lines of this form.
            this.orderTotalAmt = payValue;
            this.TransId = strTransId;
            // ReturnTTLRoundAmt is passed through here unchanged.
            this.ReturnTTLRoundAmt = tTLRoundAmt;

            // Both the due and unpaid labels start at the full amount. Cancelling later restores
            // unpaid from due, so lbldueAmt must stay at the original value.
            this.lbldueAmt.Text = payValue.ToString();
            this.lblunpaidAmt.Text = payValue.ToString();

            // The Tag drives the mode: "H" redeems and "C" reverses. The Text only shows that mode
            // to the cashier.
            this.btnOk.Text = "核券Enter"; this.btnOk.Tag = "H";
            this.lstDYActivity = getDYActivity();
            if (currentSalesCommmon != null)
            {
                // This assigns a reference to the caller's list. The SellingAmt recalculation
                // below therefore also changes the caller's sales lines.
                this.lstSalesDetail = currentSalesCommmon.lstSalesDetail;
                this.lstSalesDetail.ForEach(p =>
                {
                    // The line amount is price times quantity, for example 12.5 × 2 = 25.
                    p.SellingAmt = p.SellingPrice * p.SalesQty;
                });
                // The timestamp is precise to milliseconds and names the pending order.
                // btnClose_Click uses the same name to delete it, and it stays null when no sales
                // data was given.
                this.orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // Saves the pending order tagged "DJQ" with the full pay amount before any coupon
                // is redeemed.
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, "DJQ", payValue, orderFileName,"");
            }
            // Disabling the IME keeps typed or scanned coupon codes from going through
            // input-method composition.
            this.txtCouponCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }
        #region 控件
        private System.ComponentModel.IContainer components;
        #endregion
        #region 字段
        //打开支付窗口后， 初始化是否经历过交易
        public bool isDeal;
        /// <summary>
        /// When false, each successful redemption shows a success popup. The constructor sets it
        /// from the IsPay setting.
        /// </summary>
        public bool isHit;
        /// <summary>
        /// When true, coupons are redeemed without the yes/no confirmation.
        /// </summary>
        public bool closeTicket;
        
        //可使用的券
        public QueryPayMaster queryCoupon { get; set; }
        //当前次查找可使用的券
        public List<CouponMaster> lstCurrenTicket { get; set; }
        //最近次选择可使用的券
        public List<CouponMaster> lstThisTicket { get; set; }
        //成功核销的券
        public List<CouponMaster> lstSuccedTicket { get; set; }
        //可选择的抖音代金券
        public List<DYvoucherMaster> lstDYvoucher { get; set; }

        /// <summary>
        /// Holds the same list object as the caller's sales data when one was passed in.
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        //需要用到数据库的商品型号
        public List<ItemMaster> lstItems { get; set; }
        /// <summary>
        /// Gets one remark per redeemed coupon, each added at the front, so the newest coupon comes
        /// first.
        /// </summary>
        private string payRemark;
        public string PayRemark
        {
            get { return payRemark; }
            set { payRemark = value; }
        }
        /// <summary>
        /// Chooses the coupon channel, compared case-insensitively: "D" for Douyin, "M" for Meituan
        /// and "MLS" for Meituan Le Shenghuo. Empty means no type has been chosen yet.
        /// </summary>
        public string PayType = string.Empty;
        public string PayTypeName = string.Empty;
        public List<ActivityMaster> lstDYActivity { get; set; }
        public List<DYvoucherCategoryMaster> lstDYcategory { get; set; }
        private CommCouponPayBLL commCouponPay = new CommCouponPayBLL();
        public string TransId = string.Empty;

        private Image ChkImage { get; set; } //选中的图片对象
        private Image UnChkImage { get; set; }//未选中的图片对象

        public string orderFileName { get; set; }
        public decimal orderTotalAmt { get; set; }

        #region 出参
        /// <summary>
        /// A comma-joined list of redeemed coupon codes, cut to 45 characters when longer.
        /// </summary>
        public string ReturnTransId { get; set; }
        /// <summary>
        /// The amount the coupons pay toward this order, never more than the due amount.
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// Starts as the amount passed in. After a successful redemption it is replaced by the
        /// booked value summed over the redeemed coupons.
        /// </summary>
        public decimal payActAmt { get; set; }
        public decimal ReturnTTLRoundAmt { get; set; }
        #endregion
        #endregion
        #region 界面函数

        /// <summary>
        /// Runs once the form is visible, so the focus call and watermark act on a shown control.
        /// </summary>
        private void FrmDJQPay_Shown(object sender, EventArgs e)
        {
            txtCouponCode.Focus();
            //设置水印
            DrasaRia.Common.TextBoxTool.SetWatermark(this.txtCouponCode, "输入/扫描券号");

            // An empty couponType is passed when the form is first shown.
            string couponType = string.Empty;
            ShownCouponType(couponType);
        }

        #endregion

        #region 按钮事件


        #region 窗口按钮
        /// <summary>
        /// Hides the on-screen keypad, then refuses to search until a coupon type has been chosen.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.ucKeyNum1.Visible = false;
            if (this.PayType.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需使用的券");
                this.txtCouponCode.Focus();
                this.txtCouponCode.SelectAll();
                return;
            }
            // Any non-empty PayType other than "M" or "MLS", including "D", falls through to the
            // Douyin search.
            if (string.Compare(this.PayType, "M", true) == 0)
            {
                SelectMTTicket();
                return;
            }
            else if (string.Compare(this.PayType, "MLS", true) == 0)
            {
                SelectMTLSTicket();
                return;
            }
            else
            {
                SelectDYTicket();
                return;
            }
        }
        /// <summary>
        /// Handles both redeem and reverse for each of the three channels. The mode comes from
        /// btnOk.Tag, and a type that matches no branch does nothing.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.ucKeyNum1.Visible = false;
            //抖音券
            if (string.Compare(this.PayType, "D", true) == 0)
            {
                // Only the Douyin branch checks this: a negative unpaid amount blocks redemption.
                if (DataParse.GetDecimal(this.lblunpaidAmt.Text) < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("不允许核销", "抖音券");
                    return;
                }
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    // Clearing first means only coupons that succeed in this attempt are counted,
                    // booked or later reversed.
                    this.lstSuccedTicket.Clear();
                    //选择符合的可使用券
                    List<CouponMaster> lstUseTicket = this.lstThisTicket.FindAll(p => p.check).ToList();
                    if ((lstUseTicket != null) && (lstUseTicket.Count > 0))
                    {
                        string msg = string.Format("本次总共选择券张数[{0}]是否确定核销", lstUseTicket.Count);
                        // With closeTicket on, the cashier is not asked to confirm.
                        if (!closeTicket)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(msg) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // Set before the network call, so closing the form after any attempt keeps
                        // the pending order and logs instead of deleting it.
                        this.isDeal = true;
                        //这里需要判断使用券的时候进行限制
                        bool isSuccend = false;
                        // The redemption runs inside the waiting dialog's delegate. isSuccend is
                        // captured by the closure and read only after ShowDialog returns.
                        FrmWaiting objWaiting =
                           new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = UseDYTicket(lstUseTicket);
                            }, 100, "正在核销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        // A non-empty message means the routine reported something. If some
                        // coupons already went through, the button switches to reverse mode so
                        // they can be undone.
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            if (this.lstSuccedTicket !=null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        if (isSuccend)
                        {
                            // Both amounts are read from the labels, so the redemption routine's
                            // label updates decide the result.
                            decimal paidAmt = DataParse.GetDecimal(this.lblpaidAmt.Text);
                            decimal dueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
                            if(!this.isHit)
                                DrasaRiaMessageBox.ShowMsg("核销成功", "抖音券", 1);

                            List<CouponExendMaster> lst = new List<CouponExendMaster>();
                            decimal useAmt = 0;
                            foreach (CouponMaster item in this.lstSuccedTicket)
                            {
                                CouponExendMaster model = new CouponExendMaster();
                                //值拷贝
                                model = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                lst.Add(model);

                                // For couponTypeExend "3", the booked amount is pay_amount divided
                                // by consume_second, for example 100 / 4 = 25. Other types book
                                // pay_amount as it is. This value only goes into the remark;
                                // useAmt below adds the full pay_amount.
                                decimal useEoopon = item.couponTypeExend == "3" ? DataParse.GetDecimal(item.pay_amount / DataParse.GetDecimal(item.consume_second), 2) : item.pay_amount;
                                string strPayRemark = string.Format("券:{0}抵扣:{1},入账:{2},", item.couponCode, item.discount, useEoopon);
                                string strTransId = string.Format("{0},", item.couponCode);
                                // Adding to the front: after coupons A then B, the remark reads
                                // "券:B…,券:A…," and the trans IDs read "B,A,".
                                PayRemark = strPayRemark + PayRemark;
                                ReturnTransId = strTransId + ReturnTransId;
                                useAmt += item.pay_amount;
                            }
                            TLog.Log.SaveLogOnlinePay(string.Format("代金券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}", PayRemark, this.StaffName, this.TransId,
                                this.orderTotalAmt, paidAmt));

                            // The payment is capped at the due amount. For example, paid 120
                            // against due 100 gives 100, and paid 80 against due 100 gives 80.
                            decimal useResult = paidAmt > dueAmt ? dueAmt : paidAmt;

                            ReturnPayValue = useResult;    //核销结果， 应以实际填入结果预留大方
                            payActAmt = useAmt;
                            // Longer than 45 characters it is cut to the first 45. Otherwise
                            // trailing commas are trimmed, for example "A1,B2," becomes "A1,B2".
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(',');
                            // Setting DialogResult closes the modal form and returns OK to the
                            // caller with the output properties filled.
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // When some coupons succeeded but the overall result failed, the
                            // button switches to reverse mode so the cashier can undo those
                            // coupons.
                            if (this.lstSuccedTicket != null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    //撤销的时候有两种
                    //使用次数为0的券撤销
                    //1)首先支付失败后用户取消支付后撤销
                    //2)核销券就能完全抵扣，保存订单并打开压单后，返回正常的客显画面已可以显示出抖音券核销金额
                    //使用次数大于0的券撤销
                    //1)首先支付失败后取消支付后用户直接关闭客显后，用户再打开客显打开单据点击返回操作
                    //2)核销券剩余金额不能完全抵扣，保存订单并打开压单后，返回正常的客显画面已可以显示出抖音券核销金额
                    List<CouponMaster> lstCanceTicket = this.lstSuccedTicket;
                    if ((lstCanceTicket != null) && (lstCanceTicket.Count > 0))
                    {
                        bool isSuccend = false;
                        FrmWaiting objWaiting =
                            new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = CancelDYCoupon(lstCanceTicket);
                            }, 100, "正在撤销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        // After a full reversal the form returns to its starting state: redeem
                        // mode, empty lists, paid 0 and unpaid equal to due.
                        if (isSuccend)
                        {
                            this.btnOk.Text = "核券Enter"; this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "抖音券", 1);
                            this.flpCoupon.Refresh();
                            this.lstThisTicket.Clear();
                            this.lstCurrenTicket.Clear();
                            this.lstSuccedTicket.Clear();
                            couponBindExtend(null);
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            this.lblpaidAmt.Text = "0";
                            // Unpaid is restored from the due label, which still holds the
                            // original amount.
                            this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                            this.lblNumber.Text = "0";
                        }
                        else
                        {
                            // On failure the form stays in reverse mode, so the cashier can press
                            // again to retry.
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "抖音券");
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
            else if(string.Compare(this.PayType, "M", true) == 0) //美团
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    this.lstSuccedTicket.Clear();
                    //选择符合的可使用券
                    List<CouponMaster> lstUseTicket = this.lstThisTicket.FindAll(p => p.check && !p.ChildCoupon).ToList();
                    if ((lstUseTicket != null) && (lstUseTicket.Count > 0))
                    {
                        // The prompt count comes from lblNumber, not lstUseTicket.Count, so it can
                        // differ when child coupons are excluded.
                        string msg = string.Format("本次总共选择券张数[{0}]是否确定核销", lblNumber.Text);
                        if (!closeTicket)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(msg) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        //这里需要判断使用券的时候进行限制
                        bool isSuccend = false;
                        this.isDeal = true;
                        FrmWaiting objWaiting =
                           new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = UseMTTicket(lstUseTicket, "MT");
                            }, 100, "正在核销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            if (this.lstSuccedTicket != null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        if (isSuccend)
                        {
                            if(!this.isHit)
                                DrasaRiaMessageBox.ShowMsg("核销成功", "美团券", 1);
                            List<CouponExendMaster> lst = new List<CouponExendMaster>();
                            decimal useAmt = 0;
                            foreach (CouponMaster item in this.lstSuccedTicket)
                            {
                                CouponExendMaster model = new CouponExendMaster();
                                //值拷贝
                                model = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                lst.Add(model);

                                string strPayRemark = string.Format("券:{0}金额:{1}张数:{2}入账{3},", item.couponCode,
                                    item.discount, item.consume_second,DataParse.GetDecimal(item.consume_second)*item.pay_amount);
                                string strTransId = string.Format("{0},", item.couponCode);
                                PayRemark = strPayRemark + PayRemark;
                                ReturnTransId = strTransId + ReturnTransId;
                                // useAmt uses the same product, so payActAmt equals the sum of the
                                // booked values shown in the remarks.
                                useAmt += DataParse.GetDecimal(item.consume_second) * item.pay_amount;   //每张券的张数*每张金额，合计有效
                            }
                            // The Meituan log records the redeemed coupons as JSON, while the
                            // Douyin branch logs the remark text.
                            string jsonSucc = new JsonFile<CouponExendMaster>().GetListToJson(lst);
                            TLog.Log.SaveLogOnlinePay(string.Format("代金券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}", jsonSucc, this.StaffName, this.TransId,
                                this.orderTotalAmt, lblpaidAmt.Text));

                            // Same cap as the Douyin branch: the smaller of the paid and due
                            // labels, each trimmed and parsed.
                            decimal useResult = DataParse.GetDecimal(lblpaidAmt.Text.Trim()) > DataParse.GetDecimal(lbldueAmt.Text.Trim()) ? DataParse.GetDecimal(lbldueAmt.Text.Trim()) : DataParse.GetDecimal(lblpaidAmt.Text.Trim());
                            this.ReturnPayValue = useResult;    //核销结果， 应以实际填入结果预留大方
                            this.payActAmt = useAmt;
                            // Same 45-character limit and comma trim as the Douyin branch.
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(',');
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            if (this.lstSuccedTicket != null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    List<CouponMaster> lstCanceTicket = this.lstSuccedTicket;
                    if ((lstCanceTicket != null) && (lstCanceTicket.Count > 0))
                    {
                        bool isSuccend = false;
                        FrmWaiting objWaiting =
                            new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = CancelMTCoupon(lstCanceTicket, "MT");
                            }, 100, "正在撤销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        if (isSuccend)
                        {
                            // After a full reversal, the same reset as the Douyin branch returns
                            // the form to redeem mode with empty lists.
                            this.btnOk.Text = "核券Enter"; this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                            this.flpCoupon.Refresh();
                            this.lstThisTicket.Clear();
                            this.lstCurrenTicket.Clear();
                            this.lstSuccedTicket.Clear();
                            couponBindExtend(null);
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            this.lblpaidAmt.Text = "0";
                            this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                            this.lblNumber.Text = "0";
                        }
                        else
                        {
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
            else if (string.Compare(this.PayType, "MLS", true) == 0) //美团乐生活
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    this.lstSuccedTicket.Clear();
                    //选择符合的可使用券
                    List<CouponMaster> lstUseTicket = this.lstThisTicket.FindAll(p => p.check && !p.ChildCoupon).ToList();
                    if ((lstUseTicket != null) && (lstUseTicket.Count > 0))
                    {
                        string msg = string.Format("本次总共选择券张数[{0}]是否确定核销", lblNumber.Text);
                        if (!closeTicket)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(msg) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        //这里需要判断使用券的时候进行限制
                        bool isSuccend = false;
                        this.isDeal = true;
                        FrmWaiting objWaiting =
                           new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = UseMTTicket(lstUseTicket, "MTLS");
                            }, 100, "正在核销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            if (this.lstSuccedTicket != null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        if (isSuccend)
                        {
                            if (!this.isHit)
                                DrasaRiaMessageBox.ShowMsg("核销成功", "美团券", 1);
                            List<CouponExendMaster> lst = new List<CouponExendMaster>();
                            decimal useAmt = 0;
                            foreach (CouponMaster item in this.lstSuccedTicket)
                            {
                                CouponExendMaster model = new CouponExendMaster();
                                //值拷贝
                                model = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                lst.Add(model);

                                string strPayRemark = string.Format("券:{0}金额:{1}张数:{2}入账{3},", item.couponCode,
                                    item.discount, item.consume_second, DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                                string strTransId = string.Format("{0},", item.couponCode);
                                PayRemark = strPayRemark + PayRemark;
                                ReturnTransId = strTransId + ReturnTransId;
                                // Sums the same products used in the remarks; this total becomes
                                // payActAmt.
                                useAmt += DataParse.GetDecimal(item.consume_second) * item.pay_amount;   //每张券的张数*每张金额，合计有效
                            }
                            string jsonSucc = new JsonFile<CouponExendMaster>().GetListToJson(lst);
                            TLog.Log.SaveLogOnlinePay(string.Format("代金券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}", jsonSucc, this.StaffName, this.TransId,
                                this.orderTotalAmt, lblpaidAmt.Text));

                            // Pays the smaller of the paid and due amounts, as in the other
                            // branches.
                            decimal useResult = DataParse.GetDecimal(lblpaidAmt.Text.Trim()) > DataParse.GetDecimal(lbldueAmt.Text.Trim()) ? DataParse.GetDecimal(lbldueAmt.Text.Trim()) : DataParse.GetDecimal(lblpaidAmt.Text.Trim());
                            this.ReturnPayValue = useResult;    //核销结果， 应以实际填入结果预留大方
                            this.payActAmt = useAmt;
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(',');
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            if (this.lstSuccedTicket != null && this.lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    List<CouponMaster> lstCanceTicket = this.lstSuccedTicket;
                    if ((lstCanceTicket != null) && (lstCanceTicket.Count > 0))
                    {
                        bool isSuccend = false;
                        FrmWaiting objWaiting =
                            new FrmWaiting(delegate(
                            object objYun, EventArgs args)
                            {
                                //需要判断核销成功， 核销成功后金额的减少
                                isSuccend = CancelMTCoupon(lstCanceTicket, "MTLS");
                            }, 100, "正在撤销券，请稍等...", false, true);
                        objWaiting.StartPosition = FormStartPosition.CenterScreen;
                        objWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(objWaiting.Message))
                        {
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(objWaiting.Message);
                        }
                        if (isSuccend)
                        {
                            // After a full reversal the form goes back to redeem mode and its
                            // starting amounts.
                            this.btnOk.Text = "核券Enter"; this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                            this.flpCoupon.Refresh();
                            this.lstThisTicket.Clear();
                            this.lstCurrenTicket.Clear();
                            this.lstSuccedTicket.Clear();
                            couponBind(null);
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            this.lblpaidAmt.Text = "0";
                            this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                            this.lblNumber.Text = "0";
                        }
                        else
                        {
                            this.btnOk.Text = "撤销Enter"; this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Closes without setting DialogResult, so the caller does not get OK from this path.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!this.isDeal)
            {
                //删除压单
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                Close();
            }
            else
            {
                // After an attempt the pending order is kept and the early exit is logged with the
                // cashier's name.
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1}", this.StaffName, "代金券"));
                Close();
            }
        }
        #endregion

        #endregion
    }
}
