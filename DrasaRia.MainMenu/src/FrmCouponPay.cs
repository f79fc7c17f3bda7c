/*
 * Drives a coupon-redemption dialog. The operator picks a coupon type, enters or scans a code, and
 * queries it through CommCouponPayBLL. Chosen coupons are gathered on the page. On confirmation
 * they are turned into sales lines and passed to Pay. Several lists share the state:
 * lstCurrenTicket holds the latest query result, lstThisTicket holds coupons picked on this page,
 * lstcoupExchangItems pairs coupons with sales lines, and lstSuccedTicket collects coupons whose
 * consume call succeeded. The single queryCoupon request object is reused by the query and cancel
 * methods, so fields written by one call stay set for the next. The Use and Cancel methods send
 * one request per coupon or per group and stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using TextBoxWatermark;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tbpHome;
        private Panel pnlTilte;
        private Label lblTitle;
        private PictureBox btnClose;
        private Panel pnlFun;
        private Panel pnlSelect;
        private UCButton btnSearch;
        private Panel pnlQuery;
        private PictureBox btnKeyboard;
        public WatermarkTextBox txtCouponCode;
        private Panel pnl05;
        private UCButton btnOk;
        private FlowLayoutPanel flpCoupon;
        private PictureBox pictureBox1;
        private UCButton btnDY;
        private PictureBox ptbFun;
        private UCButton btnMTCY;
        private UCButton btnMTLS;
        private Panel pnl02;
        private PictureBox ptbPage;
        private PictureBox ptbNext;
        private FlowLayoutPanel flowLayoutPanel1;
        private UCButton btnYHQ;
        private UCButton btnYHQ1;


        public string PayRemark { get; set; }
        public string ReturnTransId { get; set; }
        /// <summary>
        /// Empty until a coupon type is chosen; btnSearch refuses to search while it is empty, and
        /// btnOk uses it to choose between the YHQ pay code and the other pay code.
        /// </summary>
        public string PayType = string.Empty;
        public string PayTypeName = string.Empty;
        public decimal payActAmt { get; set; }
        /// <summary>
        /// Result of the most recent code lookup; the select methods clear it before adding new
        /// results.
        /// </summary>
        public List<CouponMaster> lstCurrenTicket { get; set; }
        /// <summary>
        /// Coupons accepted on this page; couponCode is used to skip duplicates, and order_id to
        /// replace earlier entries from the same order.
        /// </summary>
        public List<CouponMaster> lstThisTicket { get; set; }
        /// <summary>
        /// Filled only by UseMTTicket and UseDYTicket when a consume request succeeds; entries stay
        /// even if a later request in the same call fails.
        /// </summary>
        public List<CouponMaster> lstSuccedTicket { get; set; }
        /// <summary>
        /// Shared request object for lookups and cancels; each caller overwrites only the fields it
        /// needs, so the rest keep their earlier values.
        /// </summary>
        public QueryPayMaster queryCoupon { get; set; }
        /// <summary>
        /// Pairs each coupon with the sales lines it covers; btnOk redeems only entries whose
        /// coupon.check is true.
        /// </summary>
        public List<CoupExchangItem> lstcoupExchangItems { get; set; }
        public List<ActivityMaster> lstDYActivity { get; set; }
        /// <summary>
        /// Receives deep copies of the sales lines of the checked coupons before Pay is called, and
        /// its SalesAmt total becomes the payment amount.
        /// </summary>
        private List<SalesDetailMaster> lstSalesDetail { get; set; }
        private SalesCommonMaster CurrentSalesCommmon { get; set; }
        private Dictionary<string, List<ItemDynamicAttrHMaster>> DicFlaor { get; set; } = new Dictionary<string, List<ItemDynamicAttrHMaster>>();
        CommCouponPayBLL commCouponPay = new CommCouponPayBLL();
        /// <summary>
        /// On-screen coupon keypad whose key and OK events are wired in the constructor.
        /// </summary>
        UCCouponKey ucCouponKey1 = new UCCouponKey();

        public FrmCouponPay()
        {
            InitializeComponent();
            // Paging arrows start hidden.
            this.ptbNext.Visible = false;
            this.ptbPage.Visible = false;
            // Title bar and OK button share the colour returned by the base form.
            this.pnlTilte.BackColor = this.btnOk.FillColor = base.GetColor();

            // Keypad presses go to board_Click and the keypad OK goes to boardOk_Click.
            this.ucCouponKey1.KeyBoard += new UCCouponKey.KeyBoardEventHandler(board_Click);
            this.ucCouponKey1.KeyBoardOk += new UCCouponKey.KeyBoardEventHandler(boardOk_Click);
            // Every list is created empty here so that Clear, FindAll and Add calls later never
            // see null.
            this.lstCurrenTicket = new List<CouponMaster>();
            this.lstThisTicket = new List<CouponMaster>();
            this.lstSuccedTicket = new List<CouponMaster>();
            this.lstcoupExchangItems = new List<CoupExchangItem>();
            this.queryCoupon = new QueryPayMaster();
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.CurrentSalesCommmon = new SalesCommonMaster();
            this.lstDYActivity = new List<ActivityMaster>();

            // The store id is set once for lookups; CancelMTCoupon writes it again on the same
            // object.
            this.queryCoupon.StoreId = base.StoreId;
            // All five type buttons share one handler, CouponTypePtbClick.
            this.btnMTCY.BtnClick += CouponTypePtbClick;
            this.btnMTLS.BtnClick += CouponTypePtbClick;
            this.btnDY.BtnClick += CouponTypePtbClick;
            this.btnYHQ.BtnClick += CouponTypePtbClick;
            this.btnYHQ1.BtnClick += CouponTypePtbClick;
            // The input method is disabled so that typed or scanned codes arrive as plain
            // characters.
            this.txtCouponCode.ImeMode = ImeMode.Disable;
        }

        private void btnSearch_BtnClick(object sender, EventArgs e)
        {
            // Runs before the empty-PayType check below, so the chosen type is settled first.
            XuanCouponType();

            if (PayType.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需使用的券");
                this.txtCouponCode.Focus();
                this.txtCouponCode.SelectAll();
                return;
            }
            // MTCY, MTLS, YHQ and KS each have their own handler; any other non-empty value,
            // including DY, falls through to SelectDYTicket.
            switch (PayType)
            {
                case "MTCY":
                    this.SelectMTTicket();
                    break;
                case "MTLS":
                    this.SelectMTLSTicket();
                    break;
                case "YHQ":
                    this.CheckCoupon(this.txtCouponCode.Text);
                    break;
                case "KS":
                    SelectKSTicket();
                    break;
                default:
                    this.SelectDYTicket();
                    break;
            }
        }

        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            // Tag "H" is redeem-and-pay mode; any other tag value cancels and clears the page
            // instead. Tag must be non-null here.
            if (this.btnOk.Tag.ToString() == "H")
            {
                PaymentMaster pay = new PaymentMaster();
                // YHQ redeems against the YHJPayCode payment and every other type against
                // DJQPayCode; if that payment method is missing, the handler stops before anything
                // is redeemed.
                if (PayType == "YHQ")
                {
                    pay = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.YHJPayCode);
                    if (pay == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启优惠券支付方式,不允许核销");
                        return;
                    }
                }
                else
                {
                    pay = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.DJQPayCode);
                    if (pay == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启代金券支付方式,不允许核销");
                        return;
                    }
                }

                // Only exchange items whose coupon is checked take part.
                List<CoupExchangItem> lstCurrenCoupItem = lstcoupExchangItems.FindAll(p => p.coupon.check == true).ToList();
                if (lstCurrenCoupItem != null && lstCurrenCoupItem.Count > 0)
                {
                    // The count in the prompt is the sum of consume_second, not the number of
                    // items. For example, two items with consume_second "1" and "3" show 4.
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("本次总共选择券张数[{0}]是否确定核销", lstCurrenCoupItem.Sum(p => DataParse.GetDecimal(p.coupon.consume_second))), "确定") == DialogResult.No)
                    {
                        return;
                    }
                    // cancelCoupon must return true before any sales line is copied; if it returns
                    // false, nothing is paid.
                    if (!cancelCoupon())
                    {
                        return;
                    }
                    foreach (CoupExchangItem item in lstCurrenCoupItem)
                    {
                        foreach (SalesDetailMaster sitem in item.lstSales)
                        {
                            SalesDetailMaster sdItem = new SalesDetailMaster();
                            // The JSON round trip builds an independent copy, so later edits to
                            // lstSalesDetail leave item.lstSales untouched.
                            sdItem = JsonConvert.DeserializeObject<SalesDetailMaster>(JsonConvert.SerializeObject(sitem));
                            lstSalesDetail.Add(sdItem);
                        }
                    }
                    // The amount is passed as the string form of the summed SalesAmt, with a fresh
                    // id from Utils.GuidToStringID.
                    this.Pay(Utils.GuidToStringID(), lstSalesDetail.Sum(p => p.SalesAmt).ToString(), pay);
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需核销的券");
                    return;
                }
            }
            else
            {
                // In non-"H" mode the return value of cancelCoupon is ignored and clearData runs
                // regardless.
                cancelCoupon();
                clearData();
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void FrmCouponPay_Shown(object sender, EventArgs e)
        {
            this.txtCouponCode.Focus();
            // The watermark prompts the operator to enter or scan a coupon number.
            TextBoxTool.SetWatermark(this.txtCouponCode, "输入/扫描券号");
            ShownCouponType(string.Empty);
            // DY activities are reloaded each time the form is shown.
            this.lstDYActivity = getDYActivityExend();
        }


        public void SelectMTLSTicket()
        {
            // The code is trimmed, so input made only of spaces counts as empty and is rejected.
            string txtTicketCode = this.txtCouponCode.Text.Trim();
            if (txtTicketCode == null || string.IsNullOrEmpty(txtTicketCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券");
                this.txtCouponCode.Focus();
                return;
            }
            // Only PayAuthNo and PayWay are set on the shared request; other fields keep values
            // from earlier calls.
            this.queryCoupon.PayAuthNo = txtTicketCode;

            this.queryCoupon.PayWay = "MTLS";
            QueryCouponReturnMaster rm = new QueryCouponReturnMaster();

            // The lookup runs inside FrmWaiting; ShowDialog blocks until it ends. rm is captured
            // by the lambda, so if the callback never assigns it, rm stays the empty object
            // created above.
            FrmWaiting waitF = new FrmWaiting((objYun, args) =>
            {
                rm = commCouponPay.CommQueryCoupon(this.queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true);
            waitF.StartPosition = FormStartPosition.CenterScreen;
            waitF.ShowDialog(this);
            // Any message reported by the waiting form is shown before the result is checked.
            if (!string.IsNullOrEmpty(waitF.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waitF.Message);
            }


            // Only the first returned coupon is kept, and it replaces whatever lstCurrenTicket
            // held.
            if (rm != null && rm.lstcoupon != null && rm.lstcoupon.Count > 0)
            {
                this.lstCurrenTicket.Clear();
                CouponMaster rs = rm.lstcoupon[0];
                lstCurrenTicket.Add(rs);
                addTicket();
            }
            else
            {
                // The server message is shown unless it is empty or equals the success text "操作成功"
                // (compared ignoring case); otherwise a generic "enter a valid code" prompt
                // appears.
                DrasaRiaMessageBox.ShowMsg(rm != null && rm.msg != null && !string.IsNullOrEmpty(rm.msg) && string.Compare(rm.msg, "操作成功", true) != 0 ? rm.msg : "请输入有效券码", "美团券");
            }

            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();
        }
        /// <summary>
        /// 使用美团券
        /// </summary>
        public bool UseMTTicket(List<CouponMaster> lstInpTicket, string PayWay)
        {
            // Stays false for an empty input list, so an empty list reports failure.
            bool retFlag = false;
            // A fresh request is built for each call and shared by all coupons in the loop, rather
            // than using queryCoupon.
            QueryPayMaster queryTicket = new QueryPayMaster();
            queryTicket.Define1 = base.StaffId;
            queryTicket.DeviceNo = base.StaffName;
            queryTicket.PayWay = PayWay;
            queryTicket.StoreId = base.StoreId;
            queryTicket.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            // This later assignment wins, so Define1 is sent as the store name rather than the
            // staff id.
            queryTicket.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // One millisecond timestamp serves as PayOrder for every coupon consumed in this call.
            queryTicket.PayOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff");

            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                queryTicket.PayAuthNo = item.couponCode;
                // consume_second becomes the use count; PayAuthNo and UserCount are overwritten on
                // each pass.
                queryTicket.UserCount = DataParse.GetInt(item.consume_second);
                QueryCouponReturnMaster tick = commCouponPay.CommConsumeCoupon(queryTicket);
                // Success requires code "0" (ignoring case) and a non-null coupon list.
                if (tick != null && tick.lstcoupon != null && string.Compare(tick.code, "0", true) == 0)
                {
                    // For MTLS each returned entry is recorded as one use, with maxConsume_second
                    // and consume_second set to "1" and the discount copied from the input coupon.
                    if (PayWay == "MTLS")
                    {
                        foreach (CouponMaster citem in tick.lstcoupon)
                        {
                            CouponMaster ctItem = new CouponMaster();
                            // ctItem refers to citem itself, so the edits below change the
                            // returned object rather than a copy.
                            ctItem = citem;
                            ctItem.couponCode = citem.couponCode;
                            ctItem.maxConsume_second = "1";
                            ctItem.discount = item.discount;
                            ctItem.consume_second = "1";
                            lstSuccedTicket.Add(ctItem);
                        }
                    }
                    else
                    {
                        // Other pay ways record the input coupon unchanged.
                        lstSuccedTicket.Add(item);
                    }
                    retFlag = true;
                }
                else
                {
                    // The first failure ends the loop and returns false, while coupons already
                    // consumed stay in lstSuccedTicket.
                    retFlag = false;
                    break;
                }
            }
            return retFlag;
        }

        /// <summary>
        /// 取消美团券
        /// </summary>
        public bool CancelMTCoupon(List<CouponMaster> lstInpTicket, string PayWay)
        {
            bool retFlag = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                // Writes into the shared queryCoupon, so later lookups see this PayWay, PayAuthNo
                // and Define3.
                queryCoupon.PayWay = PayWay;
                queryCoupon.StoreId = base.StoreId;
                queryCoupon.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                queryCoupon.PayAuthNo = item.couponCode;
                queryCoupon.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
                queryCoupon.Define3 = item.sku_id;
                CancelCouponReturnMaster tick = commCouponPay.CommCancelCoupon(queryCoupon);
                // A cancel counts as successful only when both code and result are "0"; the first
                // failure stops the loop, and an empty list returns false.
                if (tick != null && string.Compare(tick.code, "0", true) == 0 && string.Compare(tick.result, "0", true) == 0)
                {
                    retFlag = true;
                }
                else
                {
                    retFlag = false;
                    break;
                }
            }
            return retFlag;
        }

        /// <summary>
        /// 查询抖音券信息
        /// </summary>
        public void SelectDYTicket()
        {
            // Cleared before validation, so even a blank entry empties the previous lookup result.
            lstCurrenTicket.Clear();

            string txtTicketCode = this.txtCouponCode.Text.Trim();
            if (txtTicketCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "抖音");
                this.txtCouponCode.Focus();
                return;
            }

            // Both auth fields are reset so that a value from an earlier search cannot linger.
            this.queryCoupon.PayAuthNo = string.Empty;
            this.queryCoupon.PayAuthNoUrl = string.Empty;
            if (txtTicketCode.Length >= 4 && string.Compare(txtTicketCode.Substring(0, 4), "http", true) == 0)
            {
                this.queryCoupon.PayAuthNoUrl = txtTicketCode;
            }
            else
            {
                this.queryCoupon.PayAuthNo = txtTicketCode;
            }
            this.queryCoupon.PayWay = "DY";
            QueryCouponReturnMaster couponInfo = new QueryCouponReturnMaster();

            FrmWaiting waitF = new FrmWaiting((objYun, args) =>
            {
                couponInfo = commCouponPay.CommQueryCoupon(this.queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true);
            waitF.StartPosition = FormStartPosition.CenterScreen;
            waitF.ShowDialog(this);
            if (!string.IsNullOrEmpty(waitF.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waitF.Message);
            }


            if (couponInfo != null && couponInfo.lstcoupon != null && couponInfo.lstcoupon.Count > 0)
            {
                // A single result goes straight to addTicket; several results open a picker.
                if (couponInfo.lstcoupon.Count == 1)
                {
                    lstCurrenTicket.Add(couponInfo.lstcoupon[0]);
                    addTicket();
                }

                else if (couponInfo.lstcoupon.Count > 1)
                {
                    FrmDJQSelect frmdj = new FrmDJQSelect(couponInfo.lstcoupon, "XT");
                    frmdj.StartPosition = FormStartPosition.CenterParent;
                    frmdj.ShowDialog();
                    // Nothing changes if the picker is cancelled or returns no selection.
                    if (frmdj.DialogResult == DialogResult.OK && frmdj.lstSelectedCoupon != null && frmdj.lstSelectedCoupon.Count > 0)
                    {
                        List<CouponMaster> lstSelectCoupon = frmdj.lstSelectedCoupon;
                        // Finds coupons of the same order as the first selected coupon that are
                        // already on the page.
                        List<CoupExchangItem> coupCurrItems = lstcoupExchangItems.FindAll(p => p.coupon.order_id == lstSelectCoupon[0].order_id);
                        // If the page already holds as many coupons of that order as were
                        // selected, the selection is dropped as already added.
                        if (coupCurrItems != null && coupCurrItems.Count > 0 && coupCurrItems.Count == lstSelectCoupon.Count)
                        {
                            lstSelectCoupon.Clear();
                        }

                        #region 5-扣款券-处理逻辑
                        else if (lstSelectCoupon[0].couponTypeExend == "1")
                        {
                            #region 5-扣款券
                            // Deduction coupons (couponTypeExend "1") need CouponDiKouItems with
                            // "D" to return items; otherwise the input is cleared and the method
                            // returns early.
                            List<ItemMaster> lstItem = CouponDiKouItems(lstSelectCoupon, "D");
                            if (lstItem != null && lstItem.Count > 0)
                            {
                                #region 10-处理本次页面已输入的优惠券
                                // Earlier entries from the same order are removed from both lists
                                // so that the new selection replaces them rather than adding to
                                // them.
                                if (coupCurrItems != null && coupCurrItems.Count > 0)
                                {
                                    foreach (CoupExchangItem item in coupCurrItems)
                                    {
                                        lstThisTicket.RemoveAll(p => p.order_id == item.coupon.order_id);
                                        lstcoupExchangItems.RemoveAll(p => p.coupon.order_id == item.coupon.order_id);
                                    }
                                }
                                #endregion

                                foreach (var coupon in lstSelectCoupon)
                                {
                                    // Coupons whose code is already on the page are skipped.
                                    List<CouponMaster> lstT = lstThisTicket.FindAll(x => x.couponCode == coupon.couponCode);
                                    if (lstT != null && lstT.Count > 0) { continue; }
                                    coupon.check = true;
                                    lstThisTicket.Add(coupon);

                                    #region 5-1-本次使用的券
                                    // Each new coupon is passed with the whole item list to
                                    // DiKouItems.
                                    DiKouItems(coupon, lstItem);
                                    #endregion
                                }

                                couponBindExtend(lstcoupExchangItems);
                            }
                            else
                            {
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                                return;
                            }
                            #endregion
                        }
                        #endregion

                        #region 其它优惠券-处理逻辑
                        else
                        {
                            #region 10-处理本次页面已输入的优惠券
                            if (coupCurrItems != null && coupCurrItems.Count > 0)
                            {
                                foreach (CoupExchangItem item in coupCurrItems)
                                {
                                    lstThisTicket.RemoveAll(p => p.order_id == item.coupon.order_id);
                                    lstcoupExchangItems.RemoveAll(p => p.coupon.order_id == item.coupon.order_id);
                                }
                            }
                            #endregion

                            #region 5-其它优惠券-绑定数据-页面显示本次输入的优惠券
                            foreach (var coupon in lstSelectCoupon)
                            {
                                List<CouponMaster> lstT = lstThisTicket.FindAll(x => x.couponCode == coupon.couponCode);
                                if (lstT != null && lstT.Count > 0) { continue; }

                                // Only coupons for which bindCouponItem returns true are checked
                                // and kept on the page.
                                if (bindCouponItem(coupon.ItemSKU, coupon))
                                {
                                    coupon.check = true;
                                    lstThisTicket.Add(coupon);
                                }
                            }
                            couponBindExtend(lstcoupExchangItems);
                            #endregion
                        }
                        #endregion

                        #region 5-1-绑定结果
                        // After either path the lookup result and the input box are cleared, ready
                        // for the next code.
                        lstCurrenTicket.Clear();
                        this.txtCouponCode.Text = string.Empty;
                        this.txtCouponCode.Focus();
                        #endregion
                    }
                }
            }
            else
            {
                // Uses the same messaging rule as the MTLS lookup: the server text unless it is
                // empty or the success text.
                DrasaRiaMessageBox.ShowMsg(couponInfo != null && couponInfo.msg != null && !string.IsNullOrEmpty(couponInfo.msg) && string.Compare(couponInfo.msg, "操作成功", true) != 0 ? couponInfo.msg : "请输入有效券码", "抖音券");
            }

            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();
        }
        /// <summary>
        /// 核销抖音券
        /// </summary>
        public bool UseDYTicket(List<CouponMaster> lstInpTicket)
        {
            bool retFlag = false;

            List<QueryPayMaster> lstQueryData = new List<QueryPayMaster>();
            //存在券码相同的情况,
            List<string> lstEqualTicket = lstInpTicket.GroupBy(x => x.verify_token).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            for (int i = 0; lstEqualTicket != null && i < lstEqualTicket.Count; i++)
            {
                List<CouponMaster> lstTicket = lstInpTicket.FindAll(p => p.verify_token == lstEqualTicket[i]);
                if (lstTicket != null && lstTicket.Count > 0)
                {
                    QueryPayMaster queryTicket = new QueryPayMaster();
                    queryTicket.Define1 = base.StaffId;
                    queryTicket.DeviceNo = base.StaffName;
                    queryTicket.PayWay = "DY";
                    queryTicket.StoreId = base.StoreId;
                    queryTicket.Define2 = lstEqualTicket[i];
                    List<string> lstPayAuthNo = new List<string>();
                    foreach (CouponMaster item in lstTicket)
                    {
                        lstPayAuthNo.Add(item.couponCode);
                        // Reaching a coupon with originalCouponType 7 ends the group's code list
                        // after its own code. For example, A (type 1), B (type 7), C gives [A, B].
                        if (item.originalCouponType == 7)
                        {
                            break;
                        }
                    }
                    queryTicket.lstPayAuthNo = lstPayAuthNo;
                    lstQueryData.Add(queryTicket);
                }
            }

            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                // Coupons whose token was already grouped are skipped here; each remaining coupon
                // gets its own request.
                List<QueryPayMaster> lsit = lstQueryData.FindAll(p => p.Define2 == item.verify_token);
                if (lsit == null || lsit.Count <= 0)
                {
                    QueryPayMaster queryTicket = new QueryPayMaster();
                    queryTicket.Define1 = base.StaffId;
                    queryTicket.DeviceNo = base.StaffName;
                    queryTicket.StoreId = base.StoreId;
                    queryTicket.Define2 = item.verify_token;
                    queryTicket.PayWay = "DY";
                    List<string> lstPayAuthNo = new List<string>();

                    // A couponTypeExend "3" coupon repeats its code consume_second times, so
                    // consume_second "3" sends three copies.
                    if (item.couponTypeExend == "3")
                    {
                        for (int j = 0; j < DataParse.GetInt(item.consume_second); j++)
                        {
                            lstPayAuthNo.Add(item.couponCode);
                        }
                    }
                    else
                    {
                        lstPayAuthNo.Add(item.couponCode);
                    }
                    queryTicket.lstPayAuthNo = lstPayAuthNo;
                    lstQueryData.Add(queryTicket);
                }
            }

            for (int i = 0; lstQueryData != null && i < lstQueryData.Count; i++)
            {
                QueryPayMaster queryTicket = lstQueryData[i];
                QueryCouponReturnMaster tick = commCouponPay.CommConsumeCoupon(queryTicket);
                // A request succeeds only if the first returned coupon carries a non-empty
                // verify_id.
                if (tick != null && tick.lstcoupon != null && tick.lstcoupon.Count > 0 && tick.lstcoupon[0].verify_id != null && !string.IsNullOrEmpty(tick.lstcoupon[0].verify_id))
                {
                    foreach (var item in tick.lstcoupon)
                    {
                        // Returned entries are matched to input coupons by Define1 against
                        // couponCode. The first match receives verify_id and certificate_id, has
                        // its couponCode replaced by the returned code, and is added to
                        // lstSuccedTicket.
                        List<CouponMaster> cmList = lstInpTicket.FindAll(p => p.couponCode == item.Define1);
                        if (cmList != null && cmList.Count >= 1)
                        {
                            cmList[0].verify_id = item.verify_id;
                            cmList[0].certificate_id = item.certificate_id;
                            cmList[0].couponCode = item.couponCode;
                            lstSuccedTicket.Add(cmList[0]);
                        }
                    }
                    retFlag = true;
                }
                else
                {
                    // The first failed request ends the loop with false; requests already sent
                    // stay consumed, and their coupons stay in lstSuccedTicket.
                    retFlag = false;
                    break;
                }
            }
            return retFlag;
        }

        /// <summary>
        /// 取消抖音券
        /// </summary>
        public bool CancelDYCoupon(List<CouponMaster> lstInpTicket)
        {
            bool retFlag = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster item = lstInpTicket[i];
                // Uses the shared queryCoupon, filling it with the verify_id, certificate_id and
                // code that UseDYTicket stored on each coupon.
                queryCoupon.PayWay = "DY";
                queryCoupon.Define2 = item.certificate_id;
                queryCoupon.Define1 = item.verify_id;
                queryCoupon.QueryOrderId = item.couponCode;
                // A multi-use couponTypeExend "3" coupon is cancelled by count: Define1 becomes
                // "0" and UserCount carries the number of uses.
                if (item.couponTypeExend == "3" && DataParse.GetInt(item.consume_second) > 1)
                {
                    queryCoupon.Define1 = "0";
                    queryCoupon.UserCount = DataParse.GetInt(item.consume_second);
                }
                CancelCouponReturnMaster tick = commCouponPay.CommCancelCoupon(queryCoupon);
                // Success needs both code and result equal to "0"; the first failure stops the
                // loop, and an empty list returns false.
                if (tick != null && string.Compare(tick.code, "0", true) == 0 && string.Compare(tick.result, "0", true) == 0)
                {
                    this.txtCouponCode.Focus();
                    retFlag = true;
                }
                else
                {
                    retFlag = false;
                    break;
                }
            }
            return retFlag;
        }
    }
}
