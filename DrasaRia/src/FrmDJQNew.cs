/*
 * Collects third-party coupons against an order and tracks how much of the amount they cover. Each
 * constructor fills the shared lists, amounts and click handlers: one for a normal sale, which
 * also saves the order and adjusts line prices, and one for an exchange built from item-times
 * records. btnSearch_Click sends the chosen PayType code to a per-type query that fills
 * lstCurrenTicket. addTicket takes that queried coupon, runs a per-type check or deduction, and
 * moves it into lstThisTicket, sometimes as several child copies. It then recalculates the
 * amounts, rebinds the grid and clears the input. The unpaid label text is read back as the
 * working unpaid amount, so it must be kept current.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmDJQNew : BaseForm
    {
        /// <summary>
        /// Set to false by both constructors.
        /// </summary>
        public bool isDeal;

        /// <summary>
        /// True when the configuration's IsPay flag is false, false otherwise.
        /// </summary>
        public bool isHit;

        /// <summary>
        /// True unless the configuration's closeTicket setting is exactly "0".
        /// </summary>
        public bool closeTicket;

        private IContainer components = null;

        private TableLayoutPanel tbpHome;

        private Panel pnlTitle;

        private Label lblTitle;

        private Panel pnlFun;

        private TEscButton btnCancel;

        private Panel pnlSelect;

        private Panel pnlform;

        private Panel pnlQuery;

        private TButton btnSearch;

        private TableLayoutPanel tbpAddCoupon;

        private TDataGridView dgvCoupon;

        private TEscButton btnOk;

        private Panel pnlAddCoupon;

        public TextBoxWatermark.WatermarkTextBox txtCouponCode;

        private Label lblunpaidAmt;

        private Label label3;

        private Label lblNumber;

        private Label lblpaidAmt;

        private Label lbldueAmt;

        private Label label2;

        private Label lblpaid;

        private Label lbldue;

        private Panel pnlPayCode;

        private Label lblDY;

        private PictureBox ptbDY;

        private Label lblMT;

        private PictureBox ptbMT;

        private TableLayoutPanel tbpCoupon;

        private DataGridViewImageColumn ChOK;

        private DataGridViewTextBoxColumn seq;

        private DataGridViewTextBoxColumn couponCode;

        private DataGridViewTextBoxColumn couponType;

        private DataGridViewTextBoxColumn couponName;

        private DataGridViewTextBoxColumn discount;

        private DataGridViewTextBoxColumn consume_second;

        private DataGridViewTextBoxColumn statusName;

        private DataGridViewButtonColumn dgvBtnDelete;

        private Label lblMTLS;
        private PictureBox ptbMTLS;

        /// <summary>
        /// Query parameters for coupon lookups; each constructor creates it and copies the base
        /// form's StoreId into it.
        /// </summary>
        public QueryPayMaster queryCoupon
        {
            get;
            set;
        }

        /// <summary>
        /// Coupon type code that btnSearch_Click and addTicket switch on ("M", "MLS", "D", "KS",
        /// "DQ"); an empty value means no type has been chosen.
        /// </summary>
        public string PayType = string.Empty;

        public string PayTypeName = string.Empty;

        /// <summary>
        /// Result of the latest coupon query; addTicket reads only element 0 and clears the list
        /// after a coupon is accepted.
        /// </summary>
        public List<CouponMaster> lstCurrenTicket { get; set; }

        /// <summary>
        /// Coupons accepted for this payment and bound to dgvCoupon; one multi-use coupon can
        /// appear here as several child copies that differ by ChildSeq.
        /// </summary>
        public List<CouponMaster> lstThisTicket { get; set; }

        public List<CouponMaster> lstSuccedTicket { get; set; }

        public List<DYvoucherMaster> lstDYvoucher { get; set; }

        /// <summary>
        /// Sale lines passed to the quantity dialog. In the sale constructor this is the caller's
        /// own list, so the price changes made there reach the caller's objects; in exchange mode
        /// it comes from getTimesToSales.
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        public List<ItemMaster> lstItems { get; set; }

        public string PayRemark { get; set; }

        public List<ActivityMaster> lstDYActivity { get; set; }

        public List<DYvoucherCategoryMaster> lstDYcategory { get; set; }

        private Label lblDanQuan;
        private PictureBox PicDanQuan;

        private Label label1;

        private CheckBox chbUser;

        private Label label4;
        private PictureBox ptbKS;
        private Label lblKS;

        private Image ChkImage { get; set; }

        private Image UnChkImage { get; set; }

        public string orderFileName { get; set; }
        public decimal orderTotalAmt { get; set; }

        public string ReturnTransId { get; set; }

        public decimal ReturnPayValue { get; set; }

        public string TransId = string.Empty;

        /// <summary>
        /// Amount to pay as passed in; VerifyDq checks the summed discounts against this fixed
        /// value, not against the unpaid label.
        /// </summary>
        public decimal payActAmt { get; set; }

        public decimal ReturnTTLRoundAmt { get; set; }

        /// <summary>
        /// "exChang" when the form is built from item-times records, empty otherwise;
        /// FrmDJQNew_Shown skips loading activities in exchange mode.
        /// </summary>
        public string openType = string.Empty;

        public List<ItemTimesMaster> lstItemTimes { get; set; }

        private CommCouponPayBLL commCouponPay = new CommCouponPayBLL();

        public FrmDJQNew(decimal payValue, string strTransId, SalesCommonMaster currentSalesCommmon, decimal tTLRoundAmt)
        {
            InitializeComponent();
            this.openType = string.Empty;
            // Any closeTicket value other than "0", including an empty one, turns coupon closing
            // on.
            this.closeTicket = SysConfig.GetInstance().SysINIData.closeTicket == "0" ? false : true;
            this.isHit = SysConfig.GetInstance().SysINIData.IsPay ? false : true;
            this.isDeal = false;
            this.payActAmt = payValue;
            this.InitForm();
            // The same two handlers serve the picture and the label of every coupon type, so
            // clicking either one selects that type.
            this.ptbDY.Click += new System.EventHandler(this.CouponTypePtbClick);
            this.lblDY.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbMT.Click += new System.EventHandler(this.CouponTypePtbClick);
            this.lblMT.Click += new System.EventHandler(this.CouponTypelblClick);

            this.lblMTLS.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbMTLS.Click += new System.EventHandler(this.CouponTypePtbClick);

            this.lblKS.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbKS.Click += new System.EventHandler(this.CouponTypePtbClick);

            this.queryCoupon = new QueryPayMaster();
            this.lstCurrenTicket = new List<CouponMaster>();
            this.lstThisTicket = new List<CouponMaster>();
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.lstDYActivity = new List<ActivityMaster>();
            this.lstDYvoucher = new List<DYvoucherMaster>();
            this.lstDYcategory = new List<DYvoucherCategoryMaster>();
            this.lstSuccedTicket = new List<CouponMaster>();
            lstItems = new List<ItemMaster>();
            this.queryCoupon.StoreId = this.StoreId;
            // Collapses row 3 of the home layout to zero height.
            this.tbpHome.RowStyles[3] = new RowStyle(SizeType.Absolute, 0f);

            this.orderTotalAmt = payValue;

            this.TransId = strTransId;
            this.ReturnTTLRoundAmt = tTLRoundAmt;

            // Due and unpaid both start at the full amount in N2 format; addTicket later parses
            // lblunpaidAmt back to decide whether anything is left to cover.
            this.lbldueAmt.Text = payValue.ToString("N2");
            this.lblunpaidAmt.Text = payValue.ToString("N2");
            this.pnlTitle.BackColor = base.GetColor();
            // Auto-use starts checked only when the configuration's ziDongUserTicket value is "1".
            this.chbUser.Checked = (SysConfig.GetInstance().SysINIData.ziDongUserTicket == "1" ? true : false);

            this.btnOk.Text = "核券Enter";
            // The "H" tag marks the OK button as being in its verify state.
            this.btnOk.Tag = "H";

            // Without sale data, no order is saved and lstSalesDetail stays an empty list.
            if (currentSalesCommmon != null)
            {
                this.lstSalesDetail = currentSalesCommmon.lstSalesDetail;
                // A timestamp to the millisecond is used as the file name for the saved order, so
                // saves a millisecond or more apart get different names.
                this.orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, "DJQ", payValue, orderFileName, "");
                // Spreads each line's rounding amount over its quantity. For example, SellingPrice
                // 10, RoundAmt 0.30 and SalesQty 3 give 10 - 0.10 = 9.90, while a negative
                // RoundAmt raises the price.
                this.lstSalesDetail.ForEach(p => p.SellingPrice = p.RoundAmt > 0 ? p.SellingPrice - (p.RoundAmt / p.SalesQty) : p.SellingPrice - (p.RoundAmt / p.SalesQty));
            }
            // Turns the input method editor off for the code box so that typed or scanned codes go
            // in as plain characters.
            this.txtCouponCode.ImeMode = ImeMode.Disable;
        }
        /// <summary>
        /// Exchange mode: the auto-use checkbox and its label are hidden, and the note says
        /// exchanges accept only vouchers. No order is saved, and ReturnTTLRoundAmt keeps its
        /// default of 0.
        /// </summary>
        public FrmDJQNew(decimal payValue, string strTransId, List<ItemTimesMaster> lstInItemTimes)
        {
            InitializeComponent();
            chbUser.Visible = false;
            chbUser.Checked = false;
            label4.Visible = false;
            label1.Text = "注意:兑换卡券只支持代金券";
            this.openType = "exChang";
            this.closeTicket = SysConfig.GetInstance().SysINIData.closeTicket == "0" ? false : true;
            this.isHit = SysConfig.GetInstance().SysINIData.IsPay ? false : true;
            this.isDeal = false;
            this.payActAmt = payValue;
            this.InitForm();
            this.ptbDY.Click += new System.EventHandler(this.CouponTypePtbClick);
            this.lblDY.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbMT.Click += new System.EventHandler(this.CouponTypePtbClick);
            this.lblMT.Click += new System.EventHandler(this.CouponTypelblClick);

            this.lblMTLS.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbMTLS.Click += new System.EventHandler(this.CouponTypePtbClick);

            this.lblKS.Click += new System.EventHandler(this.CouponTypelblClick);
            this.ptbKS.Click += new System.EventHandler(this.CouponTypePtbClick);

            this.queryCoupon = new QueryPayMaster();
            this.lstCurrenTicket = new List<CouponMaster>();
            this.lstThisTicket = new List<CouponMaster>();
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.lstDYActivity = new List<ActivityMaster>();
            this.lstDYvoucher = new List<DYvoucherMaster>();
            this.lstDYcategory = new List<DYvoucherCategoryMaster>();
            this.lstSuccedTicket = new List<CouponMaster>();
            this.lstItems = new List<ItemMaster>();
            this.queryCoupon.StoreId = this.StoreId;
            this.tbpHome.RowStyles[3] = new RowStyle(SizeType.Absolute, 0f);

            this.orderTotalAmt = payValue;

            this.TransId = strTransId;

            this.lbldueAmt.Text = payValue.ToString("N2");
            this.lblunpaidAmt.Text = payValue.ToString("N2");
            this.pnlTitle.BackColor = base.GetColor();

            this.btnOk.Text = "核券Enter";
            this.btnOk.Tag = "H";
            // The exchange's item-times records are converted into sale lines so that the
            // deduction helpers can work on them as they do for a sale.
            this.lstSalesDetail = this.getTimesToSales(lstInItemTimes);
            this.txtCouponCode.ImeMode = ImeMode.Disable;
        }

        private void FrmDJQNew_Shown(object sender, EventArgs e)
        {
            this.txtCouponCode.Focus();
            // The watermark text is set after focus is given to the box.
            TextBoxTool.SetWatermark(this.txtCouponCode, "输入/扫描券号");
            string defautCoupon = string.Empty;
            // GetCoupon reports a default coupon type code, which ShownCouponType then applies to
            // the type selector.
            GetCoupon(out defautCoupon);
            ShownCouponType(defautCoupon);
            StoreMaster store = SysConfig.GetInstance().G_StoreInfo;
            // True only when the current store has a ParentId equal to this fixed id.
            bool tokiFlag = (store != null && !string.IsNullOrEmpty(store.ParentId) && store.ParentId.Equals("p3754187471327960781301444364836")) ? true : false;

            // The activity list is loaded only outside exchange mode (a case-insensitive
            // comparison) and only for stores without that parent id; otherwise lstDYActivity
            // stays the empty list from the constructor. The if has no braces, so it covers only
            // the next statement.
            if (string.Compare(openType, "exChang", true)!=0 && !tokiFlag)
            this.lstDYActivity = this.getDYActivityExend();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // XuanCouponType runs first so that PayType reflects the current selection before the
            // check below.
            this.XuanCouponType();
            if (this.PayType.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需使用的券", new int[0]);
                this.txtCouponCode.Focus();
                this.txtCouponCode.SelectAll();
                return;
            }
            switch (PayType)
            {
                case "M":
                    this.SelectMTTicket();
                    break;
                case "MLS":
                    this.SelectMTLSTicket();
                    break;
                case "D":
                    this.SelectDYTicket();
                    break;
                case "KS":
                    this.SelectKSTicket();
                    break;
                // Only the "DQ" query clears the code box afterwards; the other queries leave the
                // typed code in place.
                case "DQ":
                    this.QueryDQTicket();
                    this.txtCouponCode.Text = "";
                    this.txtCouponCode.Focus();
                    this.txtCouponCode.SelectAll();
                    break;
                // Any code outside the five handled ones is treated the same as no selection.
                default:
                    DrasaRiaMessageBox.ShowMsg("请选择需使用的券", new int[0]);
                    this.txtCouponCode.Focus();
                    this.txtCouponCode.SelectAll();
                    break;
            }
        }

        /// <summary>
        /// Moves the queried coupon into lstThisTicket under the rules for its PayType. Every
        /// successful path ends with the same steps: recalculate amounts, rebind the grid, clear
        /// lstCurrenTicket and the code box, refocus, and run ZiDongUser. A failed check returns
        /// early and leaves lstThisTicket without the coupon; for "D", "KS" and "DQ" this includes
        /// any earlier entry with the same order_id that was already removed.
        /// </summary>
        public void addTicket()
        {
            // Parses the unpaid label to 2 decimals; this is the only source of the remaining
            // amount used here.
            decimal deUnPaid = DataParse.GetDecimal(this.lblunpaidAmt.Text, 2);
            // Only the first queried coupon is considered, and it is null when nothing has been
            // queried.
            CouponMaster currenCoupon = this.lstCurrenTicket != null && this.lstCurrenTicket.Count > 0 ? this.lstCurrenTicket[0] : null;
            switch (this.PayType)
            {
                case "D":
                    #region 抖音券

                    // A coupon with no code counts as not queried, the same as null.
                    if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "抖音券", new int[0]);
                        this.txtCouponCode.Focus();
                        return;
                    }
                    // Zero or negative unpaid skips every step and goes to the "order amount is 0"
                    // message below.
                    if (deUnPaid > 0)
                    {
                        //添加补再次添加操作
                        List<CouponMaster> sameType = this.lstThisTicket.FindAll(p => (p.order_id == currenCoupon.order_id));
                        // Entries with the same order_id are removed before the new one is added,
                        // so adding an order again replaces its entries instead of stacking them.
                        if (sameType != null && sameType.Count > 0)
                        {
                            this.lstThisTicket.RemoveAll(p => (p.order_id == currenCoupon.order_id));
                        }
                        // couponTypeExend selects the path: "2" is checked by CalculateVoucher,
                        // "3" by the count-card branch, and any other value by deductionAmt.
                        if (currenCoupon.couponTypeExend == "2")
                        {
                            if (!this.CalculateVoucher(currenCoupon))
                            {
                                return;
                            }
                            currenCoupon.check = true;
                            this.lstThisTicket.Add(currenCoupon);
                        }
                        else if (currenCoupon.couponTypeExend == "3")
                        {
                            #region 次卡统一处理
                            // A count card with one use left is deducted once and added as a
                            // single entry.
                            if (DataParse.GetDecimal(currenCoupon.maxConsume_second) == 1)
                            {
                                if (!DYCiKadeductionAmt(currenCoupon))
                                {
                                    return;
                                }
                                currenCoupon.check = true;
                                this.lstThisTicket.Add(currenCoupon);
                            }
                            else if (currenCoupon.originalCouponType == 7 && DataParse.GetDecimal(currenCoupon.oriMaxConsume_second) > 1)
                            {
                                if (DTihuodeductionAmt(currenCoupon))
                                {
                                    currenCoupon.check = true;
                                    currenCoupon.consume_second = currenCoupon.oriMaxConsume_second;
                                    for (int i = 0; i < DataParse.GetDecimal(currenCoupon.oriMaxConsume_second); i++)
                                    {

                                        CouponMaster childCoupon = new CouponMaster();
                                        // The JSON round trip makes each child an independent
                                        // copy, so setting ChildSeq on one does not change the
                                        // others; currenCoupon itself is not added to the list.
                                        childCoupon = Newtonsoft.Json.JsonConvert.DeserializeObject<CouponMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(currenCoupon));
                                        childCoupon.ChildSeq = i;
                                        childCoupon.check = true;
                                        childCoupon.ChildCoupon = i > 0 ? true : false;
                                        this.lstThisTicket.Add(childCoupon);
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Otherwise the quantity dialog decides how many uses to apply,
                                // and ReturnQty copies are added just as above. Cancelling leaves
                                // lstThisTicket without this order's entries, because they were
                                // already removed.
                                FrmDJQCount FrmDJQ = new FrmDJQCount(this.lstThisTicket, this.lstDYActivity, this.lstSalesDetail, currenCoupon, DataParse.GetDecimal(this.lblunpaidAmt.Text), DataParse.GetDecimal(this.lbldueAmt.Text), PayType);
                                FrmDJQ.StartPosition = FormStartPosition.CenterParent;
                                FrmDJQ.ShowDialog();
                                if (FrmDJQ.DialogResult == DialogResult.OK)
                                {
                                    currenCoupon.check = true;
                                    currenCoupon.consume_second = FrmDJQ.ReturnQty.ToString();
                                    for (int i = 0; i < FrmDJQ.ReturnQty; i++)
                                    {

                                        CouponMaster childCoupon = new CouponMaster();
                                        childCoupon = Newtonsoft.Json.JsonConvert.DeserializeObject<CouponMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(currenCoupon));
                                        childCoupon.ChildSeq = i;
                                        childCoupon.check = true;
                                        childCoupon.ChildCoupon = i > 0 ? true : false;
                                        this.lstThisTicket.Add(childCoupon);
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            if (!this.deductionAmt(currenCoupon))
                            {
                                return;
                            }
                            currenCoupon.check = true;
                            this.lstThisTicket.Add(currenCoupon);
                        }
                        // Recalculation runs before rebinding so that the grid and the amount
                        // labels reflect the new list.
                        this.CalculateOrderAmt();
                        this.couponBind(this.lstThisTicket);
                        this.dgvCoupon.Refresh();
                        this.lstCurrenTicket.Clear();
                        this.txtCouponCode.Text = string.Empty;
                        this.txtCouponCode.Focus();
                        this.ZiDongUser();
                        // Returning here skips the zero-amount message that follows.
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "抖音券", new int[0]);
                    this.txtCouponCode.Focus();
                    #endregion
                    break;
                case "M":
                case "MLS":
                    #region 美团券
                    if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "美团券", new int[0]);
                        this.txtCouponCode.Focus();
                        return;
                    }
                    if (deUnPaid > 0)
                    {
                        // Multi-use coupons are matched by sku_id and maxConsume_second and
                        // replaced. Single-use coupons are matched by couponCode and rejected as
                        // duplicates, so the same code cannot be verified twice.
                        if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                        {

                            List<CouponMaster> sameType = this.lstThisTicket.FindAll(p => (p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second));
                            //添加补再次添加操作
                            if (sameType != null && sameType.Count > 0)
                            {
                                this.lstThisTicket.RemoveAll(p => (p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second));
                            }
                        }
                        else
                        {
                            List<CouponMaster> sameType = this.lstThisTicket.FindAll(p => (p.couponCode == currenCoupon.couponCode));
                            //添加补再次添加操作
                            if (sameType != null && sameType.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("券[{0}]已存在,不需要重复添加", currenCoupon.couponCode), "美团券", new int[0]);
                                this.txtCouponCode.Focus();
                                return;
                            }
                        }

                        // With more than one use the quantity dialog chooses the count, for
                        // example ReturnQty 2 gives two copies with ChildSeq 0 and 1. In this
                        // branch couponTypeExend is not consulted.
                        if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                        {
                            using (FrmDJQCount FrmDJQ = new FrmDJQCount(this.lstThisTicket, this.lstDYActivity, this.lstSalesDetail, currenCoupon, DataParse.GetDecimal(this.lblunpaidAmt.Text), DataParse.GetDecimal(this.lbldueAmt.Text), PayType))
                            {
                                FrmDJQ.StartPosition = FormStartPosition.CenterParent;
                                FrmDJQ.ShowDialog();
                                if (FrmDJQ.DialogResult == DialogResult.OK)
                                {
                                    currenCoupon.check = true;
                                    currenCoupon.consume_second = FrmDJQ.ReturnQty.ToString();
                                    for (int i = 0; i < FrmDJQ.ReturnQty; i++)
                                    {

                                        CouponMaster childCoupon = new CouponMaster();
                                        childCoupon = Newtonsoft.Json.JsonConvert.DeserializeObject<CouponMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(currenCoupon));
                                        childCoupon.ChildSeq = i;
                                        childCoupon.check = true;
                                        childCoupon.ChildCoupon = i > 0 ? true : false;
                                        this.lstThisTicket.Add(childCoupon);
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Single-use coupons are added as one entry with ChildSeq 0, after
                            // CalculateVoucher for type "2" or deductionAmt for any other type.
                            if (currenCoupon.couponTypeExend == "2")
                            {
                                currenCoupon.ChildSeq = 0;
                                if (!this.CalculateVoucher(currenCoupon))
                                {
                                    return;
                                }
                                currenCoupon.check = true;
                            }
                            else
                            {
                                currenCoupon.ChildSeq = 0;
                                if (!this.deductionAmt(currenCoupon))
                                {
                                    return;
                                }
                                currenCoupon.check = true;

                            }
                            this.lstThisTicket.Add(currenCoupon);
                        }
                        this.CalculateOrderAmt();
                        this.couponBind(this.lstThisTicket);
                        this.dgvCoupon.Refresh();
                        this.lstCurrenTicket.Clear();
                        this.txtCouponCode.Text = string.Empty;
                        this.txtCouponCode.Focus();
                        this.ZiDongUser();
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "美团券", new int[0]);
                    this.txtCouponCode.Focus();
                    #endregion
                    break;
                case "KS":
                    #region 快手券
                    if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "快手券", new int[0]);
                        this.txtCouponCode.Focus();
                        return;
                    }
                    // Follows the "D" path without the count-card branch: entries are replaced by
                    // order_id, then checked by CalculateVoucher or deductionAmt.
                    if (deUnPaid > 0)
                    {
                        //添加补再次添加操作
                        List<CouponMaster> sameType = this.lstThisTicket.FindAll(p => (p.order_id == currenCoupon.order_id));
                        if (sameType != null && sameType.Count > 0)
                        {
                            this.lstThisTicket.RemoveAll(p => (p.order_id == currenCoupon.order_id));
                        }
                        if (currenCoupon.couponTypeExend == "2")
                        {
                            if (!this.CalculateVoucher(currenCoupon))
                            {
                                return;
                            }
                            currenCoupon.check = true;
                            this.lstThisTicket.Add(currenCoupon);
                        }
                        else
                        {
                            if (!this.deductionAmt(currenCoupon))
                            {
                                return;
                            }
                            currenCoupon.check = true;
                            this.lstThisTicket.Add(currenCoupon);
                        }
                        this.CalculateOrderAmt();
                        this.couponBind(this.lstThisTicket);
                        this.dgvCoupon.Refresh();
                        this.lstCurrenTicket.Clear();
                        this.txtCouponCode.Text = string.Empty;
                        this.txtCouponCode.Focus();
                        this.ZiDongUser();
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "快手券", new int[0]);
                    this.txtCouponCode.Focus();
                    #endregion
                    break;
                case "DQ":
                    #region 蛋券

                    // Only null is checked here; unlike the other types, an empty couponCode and a
                    // zero unpaid amount are not rejected.
                    if (currenCoupon == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "蛋券", new int[0]);
                        this.txtCouponCode.Focus();
                        return;
                    }

                    List<CouponMaster> sameType1 = lstThisTicket.FindAll(p => (p.order_id == currenCoupon.order_id));

                    //添加补再次添加操作
                    if (sameType1 != null && sameType1.Count > 0)
                    {
                        this.lstThisTicket.RemoveAll(p => (p.order_id == currenCoupon.order_id));
                    }
                    // VerifyDq runs after the old entries for this order_id are removed and before
                    // the new coupon is added, so its total excludes both.
                    if (!VerifyDq(currenCoupon)) return;

                    currenCoupon.check = true;
                    lstThisTicket.Add(currenCoupon);

                    this.CalculateOrderAmt();
                    this.couponBind(lstThisTicket);
                    this.dgvCoupon.Refresh();
                    this.lstCurrenTicket.Clear();
                    this.txtCouponCode.Text = string.Empty;
                    this.txtCouponCode.Focus();
                    this.ZiDongUser();
                    #endregion
                    break;
                // Reached when PayType is empty or unknown.
                default:
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "代金券", new int[0]);
                    this.txtCouponCode.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns true when no checked coupon is held, or when the summed discount of the checked
        /// coupons does not exceed payActAmt. For example, with payActAmt 100, discounts "60" and
        /// "50" give 100 - 110 = -10 &lt; 0, so it returns false and shows a message, while a total
        /// of exactly 100 passes. The coupon passed in is not part of the sum.
        /// </summary>
        private bool VerifyDq(CouponMaster coupon)
        {
            bool result = false;

            List<CouponMaster> sameType = this.lstThisTicket.FindAll(p => (p.check));

            if (sameType != null && sameType.Count > 0)
            {
                result = true;
                decimal selectDq = sameType.Sum(p => decimal.Parse(p.discount));
                if (payActAmt - selectDq < 0)
                {
                    result = false;
                    DrasaRiaMessageBox.ShowMsg("已经存在抵扣的券,无需浪费新的券", "蛋券", new int[0]);
                }
            }
            else
            {
                result = true;
            }
            this.txtCouponCode.Focus();
            return result;
        }
    }
}
