/*
 * Settles a sale from a member's stored-value balance, with the member found by reading an IC
 * card, by a lookup on typed text, or by pressing Enter in the member box. The constructor works
 * on a clone of the sale lines, subscribes to a CommonSales event that stops the card-polling
 * timer, and reads the polling settings. On load, focus goes to the member box and readCard may
 * start a 980 ms timer whose ticks call BtnReadICClick. Every path that finds a member ends in
 * BtnOkClick, which recomputes the amount, checks the balance, posts the "AD" online payment,
 * saves locally and closes with OK. The handlers share SelectCustomer, strFocus, IsKbdInput and
 * the static CommonSales.isReadCard and custstring.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmCustICPay : BaseForm
    {
        /// <summary>
        /// The member being paid for; null means none is chosen yet. ClearForm resets it, and
        /// BtnOkClick passes it by ref to OnLineAdPay, which may replace it.
        /// </summary>
        public CustMaster SelectCustomer;
        /// <summary>
        /// Only shown, formatted, when the form loads; BtnOkClick charges the amount recomputed by
        /// RefreshCustPay, not this value.
        /// </summary>
        public decimal PayAmt { get; set; }
        /// <summary>
        /// 是否手动输入
        /// </summary>
        public bool IsKbdInput { get; set; }
        /// <summary>
        /// 芯片ID
        /// </summary>
        public string strChipCode { get; set; }

        /// <summary>
        /// 当前需支付的商品
        /// </summary>
        private List<SalesDetailMaster> LstSalesDetail { get; set; }
        /// <summary>
        /// Per-line discounts taken only from lines that are neither free goods nor TimesDKGoods
        /// lines.
        /// </summary>
        public decimal SingleDiscountAmt
        {
            get
            {
                List<SalesDetailMaster> lsst= LstSalesDetail.Where(p => p.FreeGoods == false && p.TimesDKGoods==false).ToList();       //单品折扣的不可以用满减的
                // Each of the four sums is rounded to 3 places, then their total to 3, then to 2.
                // Decimal Math.Round rounds halves to even: sums 1.2346, 1.0, 0 and 0.1 give 1.235
                // + 1.000 + 0 + 0.100 = 2.335, and 2.335 becomes 2.34.
                decimal OtherDiscount = Math.Round(Math.Round(lsst.Sum(p => p.SingleDiscAmt), 3) +
                       Math.Round(lsst.Sum(p => p.VIPDiscAmt*p.SalesQty), 3) +
                       Math.Round(lsst.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                       Math.Round(lsst.Sum(p => p.DiscountAmount), 3), 3);
                return Math.Round(OtherDiscount, 2);
            }
        }
        /// <summary>
        /// 满折促销合计折扣额
        /// </summary>
        private decimal ALLDiscountValue
        {
            get
            {
                //打折
                decimal dzdiscamt = LstSalesDetail.Where(p => p.IsPromDzDis && p.TimesDKGoods==false).Sum(p => p.DzDiscountAmt);
                //满减
                decimal groupdiscamt = LstSalesDetail.Where(p => p.IsPromGroup && p.TimesDKGoods==false).Sum(p => p.GroupDiscountAmt);
                //特定折
                decimal tddiscamt = LstSalesDetail.Where(p => p.IsPromTd && p.TimesDKGoods==false).Sum(p => p.TdDiscountAmt);
                //换购
                decimal hgdiscamt = LstSalesDetail.Where(p => p.IsPromHg && p.TimesDKGoods==false).Sum(p => p.HgDiscountAmt);
                //一折直降
                decimal fodisc = LstSalesDetail.Where(p => p.FixedFullOrgPrice && p.TimesDKGoods==false).Sum(p => p.FullMarkdownAmt);
                //免费赠送商品减免
                decimal delgoodAmt = LstSalesDetail.Where(p => p.FreeGoods).Sum(p => p.RetailPrice * p.SalesQty);
                return Math.Round(SingleDiscountAmt + delgoodAmt + dzdiscamt + groupdiscamt + tddiscamt + hgdiscamt + fodisc, 2);
            }
        }
        /// <summary>
        /// 页面聚焦块
        /// 默认0 输入金额 1 输入会员
        /// </summary>
        public string strFocus { get; set; } = "0";

        /// <summary>
        /// Filled only after SaveSalesData succeeds, just before DialogResult becomes OK, so it
        /// holds the saved sale only when the form closes with OK.
        /// </summary>
        public SalesCommonMaster SalesCommon { get; set; }
        /// <summary>
        /// 会员接口实体
        /// </summary>
        private CommonCust comCust = new CommonCust();
        /// <summary>
        /// 刷卡方式
        /// </summary>
        public string iCReadType = String.Empty;

        /// <summary>
        /// lstSales is the sale being paid and payAmt the amount shown when the form opens.
        /// </summary>
        public FrmCustICPay(List<SalesDetailMaster> lstSales, decimal payAmt)
        {
            InitializeComponent();
            // Later discount recalculation replaces LstSalesDetail with lists built from this
            // clone, so lstSales itself is never passed on.
            LstSalesDetail = ObjClone<List<SalesDetailMaster>>.DeepClone(lstSales);
            // When CommonSales raises this event, polling stops through RefreshICStateByProm.
            CommonSales.RefreshICStateByPromEvent += RefreshICStateByProm;
            IsOpenReadCard = SysConfig.GetInstance().SysINIData.OpenReadCard;
            iCReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
            PanelHeader.BackColor = GetColor();
            TextBoxTool.SetWatermark(this.TxtCust, "会员卡号/电话");
            //待结账金额
            PayAmt = payAmt;
            // Removing before adding leaves this form with at most one subscription to the keypad
            // event.
            NumKey.KeyBoard -= NumKeyKeyBoard;
            NumKey.KeyBoard += NumKeyKeyBoard;
            //窗体加载事件
            this.Load += FrmCustPayLoad;
        }
        /// <summary>
        /// 金额刷新
        /// </summary>
        /// <param name="obj">会员</param>
        /// <returns></returns>
        private decimal RefreshCustPay(CustMaster obj)
        {
            // Stored first, so the member used for the recalculation is also the one later
            // charged.
            SelectCustomer = obj;
            //验证真实优惠金额
            decimal nShopTTLSalesAmt, nPromotionDisc, nSingleDisc;
            // The returned list replaces the form's lines, and the amount due is the absolute
            // difference of the shop total and the single-item discount: a total of 100 with 8.5
            // off gives 91.5.
            LstSalesDetail = CommonSales.RefreshCustchkPayByScan(LstSalesDetail, obj, true, true, SalesStatus, out nShopTTLSalesAmt, out nPromotionDisc, out nSingleDisc);
            decimal newCustPayAmt = Math.Abs(nShopTTLSalesAmt - nSingleDisc);
            // Invoke runs the text update on the form's thread and waits for it to finish.
            this.Invoke(new Action(() =>
            {
                TxtPayAmt.Text = newCustPayAmt.ToString();
            }));
            return newCustPayAmt;
        }
        private void RefreshICStateByProm()
        {
            this.tiReadCard.Stop();
        }
        /// <summary>
        /// Focus is set to "1" before readCard, because readCard starts polling only when the
        /// member box is the focus target.
        /// </summary>
        private void FrmCustPayLoad(object sender, EventArgs e)
        {
            TxtPayAmt.Text = PayAmt.ToString("N2");
            ShowCust();
            strFocus = "1";
            this.ActiveControl = TxtCust;
            this.TxtCust.Focus();
            this.TxtCust.SelectAll();
            readCard();
        }
        /// <summary>
        /// Sends focus back to whichever box strFocus names, "0" for the amount and "1" for the
        /// member.
        /// </summary>
        private void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (this.strFocus == "0")
            {
                TxtPayAmt.Focus();
            }
            if (this.strFocus == "1")
            {
                TxtCust.Focus();
            }
        }

        /// <summary>
        /// Setting DialogResult ends a ShowDialog call with Cancel.
        /// </summary>
        private void PicCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stops polling first so a timed card read cannot run during the lookup. If the box has
        /// text and a member is already chosen, nothing more happens.
        /// </summary>
        private void BtnQueryClick(object sender, EventArgs e)
        {
            this.tiReadCard.Stop();
            this.TxtCust.Focus();
            IsKbdInput = false;
            string strKey = TxtCust.Text.Trim();
            if (!string.IsNullOrEmpty(strKey) && SelectCustomer != null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                this.ClearForm();
                // Staff other than "1001" who hold NoCardQueryCust may not look up a key of one or
                // two characters; the box is emptied instead.
                if (!string.IsNullOrEmpty(StaffCode) && !StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    if (strKey.Length > 0 && strKey.Length <= 2)
                    {
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                        TxtCust.Text = "";
                        TxtCust.Focus();
                        return;
                    }
                }
                string msg = "";
                AccessType accessType = AccessType.UnKnow;
                // A found member is checked for a usable status, shown, and sent straight to
                // payment through BtnOkClick.
                var cust = comCust.GetCustomerForCloudExcend(strKey, "1", "", ref msg, ref accessType);
                if (cust != null)
                {
                    //会员状态检查
                    if (!CommonCust.GetCustStatus(cust)) return;

                    SelectCustomer = cust;
                    ShowCust();
                    BtnOkClick(null, null);
                }
                else if (!string.IsNullOrEmpty(msg))
                {
                    TxtCust.Text = "";
                    TxtCust.Focus();
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
            }
        }

        /// <summary>
        /// Reached by the button, by F6 and by each polling tick, so it runs repeatedly while the
        /// timer is running.
        /// </summary>
        private void BtnReadICClick(object sender, EventArgs e)
        {
            this.TxtCust.Focus();
            IsKbdInput = false;
            //读取电子卡
            string msg;
            SelectCustomer = CommonSales.GetInstance().QueryCustomerPay(out msg);
            if (SelectCustomer != null)
            {
                ShowCust();
                //更新是否输入标记
                IsKbdInput = CommonSales.GetInstance().IsKbdInput;
                BtnOkClick(null, null);
                CommonSales.isReadCard = false;
            }
            else
            {
                // With polling off, equipment types "1" and "2" only log the failure while others
                // show a box; with polling on, only a non-empty CommonSales.custstring is shown,
                // so empty polls stay silent.
                if (!IsOpenReadCard)
                {
                    if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
                    {
                        TLog.Log.SaveLogByError("芯片id有误'或'身份校验失败!");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("没有检测到卡片'或'读写器通讯错误!");
                    }
                }
                else
                {
                    string messagepayment = CommonSales.custstring;
                    if (messagepayment != "" && !string.IsNullOrEmpty(messagepayment))
                    {
                        DrasaRiaMessageBox.ShowMsg(messagepayment);
                    }
                }
            }
            // Both statics are reset on every exit from the read, so the next tick sees isReadCard
            // false and may read again.
            CommonSales.custstring = string.Empty;
            this.TxtCust.Focus();
            CommonSales.isReadCard = false;
        }

        /// <summary>
        /// With no member chosen, this starts polling and, if the box has text, runs BtnQueryClick,
        /// which re-enters here once a member is found.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                this.TxtCust.Focus();
                string strKey = TxtCust.Text;
                readCard();
                if (!string.IsNullOrEmpty(strKey))
                {
                    BtnQueryClick(null, null);
                }
                return;
            }


            // The recomputed amount overwrites TxtPayAmt, so an amount typed into the box is not
            // what gets charged.
            var nTotalPayAmt = RefreshCustPay(SelectCustomer);
            this.TxtPayAmt.Text = nTotalPayAmt.ToString();
            decimal retPayAmt = 0;
            // An amount of 0 or below is rejected with "金额无效!" and polling stops so the message is
            // not followed by another read.
            if (!decimal.TryParse(TxtPayAmt.Text, out retPayAmt) || retPayAmt <= 0)
            {
                TxtPayAmt.Focus();
                TxtPayAmt.SelectAll();
                this.tiReadCard.Stop();
                DrasaRiaMessageBox.ShowMsg("金额无效!", "提示");
                return;
            }
            // Example: ttlUseRecharge 50 and an amount of 60 shows the balance, drops the member
            // and stops polling.
            if (SelectCustomer.ttlUseRecharge < retPayAmt)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("储值卡余额不足!\r\n当前可用余额:{0}", SelectCustomer.ttlUseRecharge));
                //会员清空
                this.ClearForm();
                this.TxtCust.Focus();
                TxtCust.SelectAll();
                this.tiReadCard.Stop();
                return;
            }
            //储值卡支付
            var payModel = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            SalesCommonMaster salesCommon;
            // If the sale data cannot be built, the method returns without a message, and the
            // member and form stay as they are.
            if (!CommonSales.GetInstance().GetSalesData(LstSalesDetail, payModel, SelectCustomer, retPayAmt, 0, "餐饮称重收银结账", out salesCommon, IsKbdInput))
            {
                return;
            }
            ReturnType retType = ReturnType.Error;
            // Only the first payment row gets the POS id, and that row is the one posted to
            // OnLineAdPay.
            salesCommon.lstSalesPay[0].POSId = SysConfig.POSId;
            if (!CommonSales.GetInstance().OnLineAdPay(salesCommon.lstSalesPay[0], ref SelectCustomer, ref retType, retPayAmt, 0,null, 0,salesCommon.pointValue))
            {
                // Only an Error result shows the unclear-status message, but every failure clears
                // the member.
                if (retType == ReturnType.Error)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                }
                ClearForm();
                return;
            }
            //保存本地
            if (CommonSales.GetInstance().SaveSalesData(salesCommon, AllowPrint,SelectCustomer))
            {
                SalesCommon = salesCommon;
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// 无卡查询加密
        /// </summary>
        int[] ts = new int[2];

        /// <summary>
        /// Staff "1001" and staff without NoCardQueryCust go straight to KeyEnter with isOk true;
        /// only staff with that permission go through the key-timing check.
        /// </summary>
        private void TxtCustKeyUp(object sender, KeyEventArgs e)
        {
            lblOpenNoCardSelect.Text = "";
            string strCustCode = TxtCust.Text.Trim();
            if (StaffCode.Equals("1001"))
            {
                KeyEnter(strCustCode, e, true);
            }
            //只有是店长和管理员和有无卡出单权限的才能输入
            else if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
            {
                // Keystrokes that alternate between odd and even text lengths store the
                // millisecond of each key in ts[0] and ts[1]. A gap over 40 ms between two
                // consecutive keys wipes the box. Only input typed faster than that survives.
                // Millisecond wraps at 1000, so the gap is measured the short way round: keys 990
                // and 010 give 20.
                if (strCustCode.Length % 2 != 0)
                    ts[0] = DateTime.Now.Millisecond;
                else
                    ts[1] = DateTime.Now.Millisecond;
                lblOpenNoCardSelect.Text = "开启无卡查询权限";
                if (strCustCode.Length > 1 && Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                {
                    lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    TxtCust.Text = "";
                    ts[0] = ts[1] = 0;
                    TxtCust.Refresh();
                }
                KeyEnter(strCustCode, e, false);
            }
            else
            {
                KeyEnter(strCustCode, e, true);
            }
            // Deleting all of the text drops the chosen member, so a new code must be looked up
            // before paying.
            if (string.IsNullOrEmpty(strCustCode))
            {
                ClearForm();
            }
        }
        /// <summary>
        /// Acts only on Enter. With isOk false a one-character code is rejected, the box is emptied
        /// and the timings reset; anything longer is queried.
        /// </summary>
        private void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        TxtCust.Text = "";
                        ts[0] = ts[1] = 0;
                        TxtCust.Refresh();
                    }
                    else
                    {
                        QueryCust(strCustCode);
                    }
                }
                else
                {
                    QueryCust(strCustCode);
                }
            }
        }

        /// <summary>
        /// Typing the chosen member's own code pays straight away; a different code is looked up,
        /// and if nothing is found the old member is kept and no payment starts.
        /// </summary>
        private void QueryCust(string strCustCode)
        {
            IsKbdInput = false;
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {
                if (!strCustCode.Equals(SelectCustomer.custCode))
                {
                    string msg = "";
                    AccessType accessType = AccessType.UnKnow;
                    var cust = comCust.GetCustomerForCloudExcend(strCustCode, "1", "", ref msg, ref accessType);
                    if (cust != null)
                    {
                        //会员状态检查
                        if (!CommonCust.GetCustStatus(cust)) return;

                        SelectCustomer = cust;
                        ShowCust();
                        BtnOkClick(null, null);
                    }
                    return;
                }
                ShowCust();
                BtnOkClick(null, null);
            }
            else
            {
                // Reaching here means the text is empty or no member is chosen, so at most one of
                // the two branches below runs.
                if (SelectCustomer != null)
                {
                    ShowCust();
                    BtnOkClick(null, null);
                }
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    string msg = "";
                    AccessType accessType = AccessType.UnKnow;
                    var cust = comCust.GetCustomerForCloudExcend(strCustCode, "1", "", ref msg, ref accessType);
                    if (cust != null)
                    {
                        //会员状态检查
                        if (!CommonCust.GetCustStatus(cust)) return;

                        SelectCustomer = cust;
                        ShowCust();
                        BtnOkClick(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the member box, the chosen member and the status label together, so the next
        /// BtnOkClick takes the no-member path.
        /// </summary>
        private void ClearForm()
        {
            TxtCust.Text = "";
            SelectCustomer = null;
            lblOpenNoCardSelect.Text = "";
        }
        /// <summary>
        /// Does nothing when no member is chosen; otherwise shows the card code and its usable
        /// balance.
        /// </summary>
        private void ShowCust()
        {
            if (SelectCustomer != null)
            {
                TxtCust.Text = SelectCustomer.custCode;
                lblOpenNoCardSelect.Text = string.Format("卡号{0}:余额{1}", SelectCustomer.custCode, SelectCustomer.ttlUseRecharge);
            }
        }

        /// <summary>
        /// Entering the amount box stops polling, so a card read cannot take over while an amount
        /// is being typed.
        /// </summary>
        private void TxtPayAmtEnter(object sender, EventArgs e)
        {
            strFocus = "0";
            this.tiReadCard.Stop();
        }

        /// <summary>
        /// openReadCard does not set Interval, so the timer runs at whatever value is current: 980
        /// ms once readCard has run, otherwise the Timer default of 100 ms.
        /// </summary>
        private void TxtCustEnter(object sender, EventArgs e)
        {
            strFocus = "1";
            openReadCard();
        }

        /// <summary>
        /// Each key is checked on its own: F6 reads a card, F7 runs a lookup, Enter pays and Escape
        /// cancels.
        /// </summary>
        private void FrmCustPayKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)//读取IC
            {
                BtnReadICClick(null, null);
            }
            if (e.KeyCode == Keys.F7)//查询
            {
                BtnQueryClick(null, null);
            }
            if (e.KeyCode == Keys.Enter)//确定支付
            {
                BtnOkClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 是否打开读卡器
        /// </summary>
        public bool IsOpenReadCard;

        /// <summary>
        /// Skips the read while a read is flagged as underway or the amount box is empty.
        /// </summary>
        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            string paycode = TxtPayAmt.Text;
            if (!CommonSales.isReadCard && !string.IsNullOrEmpty(paycode))
            {
                this.BtnReadICClick(null, null);
            }
        }

        /// <summary>
        /// Starts polling at 980 ms only when polling is enabled, the member box is the focus
        /// target, and the read type is "1" or "2", compared without case.
        /// </summary>
        private void readCard()
        {
            if (IsOpenReadCard)
            {
                if (strFocus == "1")
                {
                    if (string.Compare(iCReadType, "1", true) == 0 ||
                            string.Compare(iCReadType, "2", true) == 0)
                    {
                        this.tiReadCard.Interval = 980;
                        this.tiReadCard.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike readCard it ignores strFocus, and it clears isReadCard so the first tick is
        /// allowed to read.
        /// </summary>
        private void openReadCard()
        {
            if (IsOpenReadCard)
            {
                if (string.Compare(iCReadType, "1", true) == 0 ||
                            string.Compare(iCReadType, "2", true) == 0)
                {
                    tiReadCard.Start();
                    CommonSales.isReadCard = false;
                }
            }
        }
    }
}
