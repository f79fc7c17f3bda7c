/*
 * Charges a member's stored-value balance for a single amount and records it as a sale. The amount
 * comes from the amount box, from four quick-amount buttons, or from a fixed amount in config. The
 * member comes from a typed or scanned code or from an IC reader polled by tiReadCard. Each lookup
 * path sets SelectCustomer and then calls BtnOkClick. BtnOkClick builds a one-line sale for the
 * no-code item, pays it online through payment code "AD", and saves it. After a successful save it
 * closes with OK, or, when continuous mode is on, resets for the next member. strFocus,
 * SelectCustomer, the timer and the static CommonSales.isReadCard flag are shared across these
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using TextBoxWatermark;
using DrasaRia.CustManageUI;

namespace DrasaRia.MainMenu
{    
    /// <summary>
    /// 速结主界面
    /// </summary>
    public partial class FrmCustPay : BaseForm
    {
        #region 私有变量
        /// <summary>
        /// It is set only after a lookup passes CommonCust.GetCustStatus, and ClearForm sets it
        /// back to null. It is passed by ref to OnLineAdPay, which may replace it.
        /// </summary>
        public CustMaster SelectCustomer; //当前关联顾客

        /// <summary>
        /// "0" means the amount box and "1" means the member box. The Enter handlers set it.
        /// NumKeyKeyBoard uses it to choose where focus returns, and readCard only starts polling
        /// when it is "1".
        /// </summary>
        public string strFocus { get; set; } = "0";//1 cust,0 amt
        /// <summary>
        /// Read from the INI at construction. It gates both card-polling methods and picks which
        /// failure message BtnReadICClick shows.
        /// </summary>
        public bool IsOpenReadCard;


        //判断是否读卡
        public string iCReadType = string.Empty;

        //临时记录键盘录入卡号时间
        int[] ts = new int[2];

        CommonCust comCust = new CommonCust();
        #endregion

        #region 构造函数
        /// <summary>
        /// 会员速结主界面
        /// </summary>
        /// <param name="payAmt">速结金额</param>
        public FrmCustPay(decimal payAmt)
        {
            // InitializeComponent must run first, because every later step touches controls it
            // creates.
            InitializeComponent();
            // Subscribes to a static event, so CommonSales can stop this form's card polling from
            // outside.
            CommonSales.RefreshICStateByPromEvent += RefreshICStateByProm;
            IsOpenReadCard = SysConfig.GetInstance().SysINIData.OpenReadCard;
            iCReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
            PanelHeader.BackColor = base.GetColor();
            TextBoxTool.SetWatermark(TxtCust, "会员卡号/电话");
            PayAmt = payAmt;
            // Removing before adding keeps at most one subscription of this handler.
            NumKey.KeyBoard -= NumKeyKeyBoard;
            NumKey.KeyBoard += NumKeyKeyBoard;
            // Load is wired last, so PayAmt is already set when FrmCustPayLoad first reads it.
            this.Load += FrmCustPayLoad;
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// FrmCustPayLoad writes this into the amount box formatted with N2, for example 12.5
        /// becomes "12.50". The CustFixedAmt value written later in the same method then replaces
        /// that text.
        /// </summary>
        public decimal PayAmt { get; set; }

        /// <summary>
        /// 是否键盘输入卡号
        /// </summary>
        public bool IsKbdInput { get; set; }
        /// <summary>
        /// Mirrors the continuous-pay switch. SwContinueCustPayChanged flips this value rather than
        /// reading the control, so F5 and clicks behave the same.
        /// </summary>
        public bool SwCheck { get; set; }
        /// <summary>
        /// True when the first CustFixedAmt field is anything but "0". In that case the amount is
        /// kept and focus goes straight to the member box.
        /// </summary>
        public bool SwFixed { get; set; }
        public string strChipCode { get; set; }
        #endregion

        /// <summary>
        /// Handler for CommonSales.RefreshICStateByPromEvent; it only halts card polling.
        /// </summary>
        void RefreshICStateByProm()
        {
            tiReadCard.Stop();
        }

        #region 窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmCustPayLoad(object sender, EventArgs e)
        {
            //付账金额
            TxtPayAmt.Text = PayAmt.ToString("N2");

            //快捷金额
            var strPayAmt = SysConfig.GetInstance().SysINIData.CustPayAmt;

            // An empty setting falls back to the default four quick amounts.
            if (string.IsNullOrEmpty(strPayAmt))
            {
                strPayAmt = "5;10;20;50;";
            }


            // Strips one leading and one trailing ';'. For example ";5;10;20;50;" becomes
            // "5;10;20;50". A doubled ";;" at either end keeps one separator, which leaves an
            // empty piece.
            if (!string.IsNullOrEmpty(strPayAmt) && strPayAmt.Contains(";"))
            {
                var first = strPayAmt.Substring(0, 1);
                if (!string.IsNullOrEmpty(first) && first.Equals(";"))
                {
                    strPayAmt = strPayAmt.Substring(1, strPayAmt.Length - 1);
                }

                var end = strPayAmt.Substring((strPayAmt.Length - 1), 1);
                if (!string.IsNullOrEmpty(end) && end.Equals(";"))
                {
                    strPayAmt = strPayAmt.Substring(0, strPayAmt.Length - 1);
                }
            }

            // Splits and sorts the values numerically, so "50;5;20;10" gives 5, 10, 20, 50.
            // decimal.Parse throws on an empty or non-numeric piece.
            var lstPayAmt =
                strPayAmt.Split(';').ToList().OrderBy(p => decimal.Parse(p)).ToList();

            // Any count other than exactly four, including a single value with no ';', falls back
            // to the defaults.
            if (lstPayAmt.Count != 4)
            {
                strPayAmt = "5;10;20;50";
                lstPayAmt =
               strPayAmt.Split(';').ToList().OrderBy(p => decimal.Parse(p)).ToList();
            }

            // The buttons, and so F1 to F4, always run from smallest to largest amount.
            BtnOne.BtnText = lstPayAmt[0];
            BtnTwo.BtnText = lstPayAmt[1];
            BtnThree.BtnText = lstPayAmt[2];
            BtnFour.BtnText = lstPayAmt[3];

            //继续会员速结
            this.SwContinueCustPay.CheckedChanged -= new System.EventHandler(SwContinueCustPayChanged);
            // The handler is detached around this assignment, so loading the saved state does not
            // toggle SwCheck or rewrite the INI.
            SwContinueCustPay.Checked = SysConfig.GetInstance().SysINIData.ContinueCustPay.Equals("1");
            SwCheck = SwContinueCustPay.Checked;
            this.SwContinueCustPay.CheckedChanged += new System.EventHandler(SwContinueCustPayChanged);

            // Re-shows an already selected member, for example when PicSetClick reruns this
            // method.
            ShowCust();

            // CustFixedAmt is comma-separated: the first field is the on/off switch and the second
            // is the amount. With fewer than two fields, indexing throws.
            var lstOpen = SysConfig.GetInstance().SysINIData.CustFixedAmt.Split(',');
            //固定金额开关
            TxtPayAmt.Text = lstOpen[1];
            SwFixed = !lstOpen[0].Equals("0");

            if (SwFixed)
            {
                // Setting strFocus to "1" before readCard is what lets the timer start on load.
                strFocus = "1";
                base.ActiveControl = TxtCust;
                TxtCust.Focus();
                TxtCust.SelectAll();
            }

            // Starts polling only if reading is enabled, focus is "1", and the reader type is "1"
            // or "2".
            this.readCard();
        }
        #endregion

        #region 键盘输入

        /// <summary>
        /// Refocuses whichever box strFocus names after an on-screen key is pressed.
        /// </summary>
        void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (strFocus == "0")
            {
                TxtPayAmt.Focus();
            }

            if (strFocus == "1")
            {
                TxtCust.Focus();
            }
        }
        #endregion 

        #region 关闭

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it.
        /// </summary>
        void PicCloseClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 查询
        /// <summary>
        /// Stops polling first, so a timer-driven card read cannot run during a manual lookup.
        /// </summary>
        void BtnQueryClick(object sender, EventArgs e)
        {
            tiReadCard.Stop();
            TxtCust.Focus();
            IsKbdInput = false;

            var strCustCode = TxtCust.Text.Trim();

            // With a member already selected and text present, a query does nothing. Enter or the
            // OK button pays instead.
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {
                return;
            }


            if (!string.IsNullOrEmpty(strCustCode))
            {
                // ClearForm empties TxtCust, but the lookup below uses the trimmed copy taken
                // before it.
                ClearForm();

                //无卡权限处理
                if (!string.IsNullOrEmpty(StaffCode)
                && !StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {

                    //无卡权限处理
                    if (strCustCode.Length > 0 && strCustCode.Length <= 2)
                    {
                        // Codes of one or two characters are refused for staff other than "1001"
                        // who hold the no-card permission.
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                        TxtCust.Text = "";
                        TxtCust.Focus();
                        return;
                    }
                }

                string strTip;
                var tmpCust = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strTip, true);
                if (tmpCust != null)
                {

                    // A member failing the status check is not selected, and the typed text has
                    // already been cleared.
                    if (!CommonCust.GetCustStatus(tmpCust))
                    {
                        return;
                    }

                    SelectCustomer = tmpCust;
                    ShowCust();
                    // A successful lookup pays immediately with the current amount.
                    BtnOkClick(null, null);
                }
                else
                {
                    // Without a tip the box has already been emptied by ClearForm and no message
                    // appears.
                    if (!string.IsNullOrEmpty(strTip))
                    {
                        TxtCust.Text = "";
                        TxtCust.Focus();
                        DrasaRiaMessageBox.ShowMsg(strTip);
                    }
                }
            }
        }
        #endregion

        #region 读IC卡
        /// <summary>
        /// Reached from the button, F6, and each timer tick. QueryCustomerPay returns the member
        /// read from the card, or null with a message.
        /// </summary>
        void BtnReadICClick(object sender, EventArgs e)
        {
            TxtCust.Focus();
            IsKbdInput = false;
            string msgInfo;
            var tmpCust = CommonSales.GetInstance().QueryCustomerPay(out msgInfo);
            if (tmpCust != null)
            {
                if (!CommonCust.GetCustStatus(tmpCust))
                {
                    return;
                }
                SelectCustomer = tmpCust;
                ShowCust();
                // Only this path sets IsKbdInput from CommonSales; the other lookups reset it to
                // false. GetSalesData later receives the value.
                IsKbdInput = CommonSales.GetInstance().IsKbdInput;

                BtnOkClick(null, null);
                CommonSales.isReadCard = false;
            }
            else
            {
                // With polling off, reader types "1" and "2" only log the failure, and other types
                // show a message box.
                if (!IsOpenReadCard)
                {
                    if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" ||
                        SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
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
                    // With polling on, any message CommonSales left is shown once and then
                    // cleared, so the next tick does not repeat it.
                    var custtips = CommonSales.custstring;
                    if (custtips != "" && !string.IsNullOrEmpty(custtips))
                    {
                        DrasaRiaMessageBox.ShowMsg(custtips);
                    }
                }
                CommonSales.custstring = string.Empty;
                TxtCust.Focus();
            }
            // Resetting the flag lets tiReadCard_Tick attempt another read.
            CommonSales.isReadCard = false;
        }
        #endregion

        #region 确定精算
        /// <summary>
        /// Every lookup path ends here. With no member, a non-empty box triggers BtnQueryClick.
        /// BtnQueryClick only calls back after SelectCustomer is set, so the two do not loop.
        /// </summary>
        void BtnOkClick(object sender, EventArgs e)
        {
            //没有会员资料处理
            if (SelectCustomer == null)
            {
                TxtCust.Focus();
                // custSex holds the member box text before readCard runs.
                var custSex = TxtCust.Text;
                this.readCard();
                if (!string.IsNullOrEmpty(custSex))
                {
                    BtnQueryClick(null, null);
                }
                return;
            }

            decimal payamt;
            // Text such as "abc", "0" or "-5" is rejected and polling stops while the amount is
            // fixed.
            if (!decimal.TryParse(TxtPayAmt.Text, out payamt)
                || payamt <= 0)
            {
                TxtPayAmt.Focus();
                TxtPayAmt.SelectAll();
                tiReadCard.Stop();
                DrasaRiaMessageBox.ShowMsg("金额无效!", "提示");
                return;
            }

            // For example, a balance of 30 with an amount of 50 is refused and the member is
            // cleared, so the next card or code starts over.
            if (SelectCustomer.ttlUseRecharge < payamt)
            {
                DrasaRiaMessageBox.ShowMsg("储值卡余额不足!");
                ClearForm();
                TxtCust.Focus();
                TxtCust.SelectAll();
                tiReadCard.Stop();
                return;
            }

            //构建无码商品
            var itemModel = ItemBLL.getInstance().GetModelByKeyword("999999999");
            // The keyword "999999999" must resolve to an item, because the whole sale is built on
            // it.
            if (itemModel == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先前往云后台增加无码商品后结账!", "提示");
                TxtPayAmt.Focus();
                TxtPayAmt.SelectAll();
                return;
            }
            // Starts at Exception, so a failed online payment that leaves it unchanged shows the
            // unclear-status message below.
            var rtnValue = ReturnType.Exception;
            // Retail, VIP and wholesale prices all equal the amount at quantity 1, so the single
            // line totals exactly payamt whichever price applies.
            itemModel.RetailPrice = payamt;
            itemModel.VipPrice1 = payamt;
            itemModel.WholePrice1 = payamt;
            itemModel.CodeSalesQty = 1;

            var salesData = new List<SalesDetailMaster>() { CommonSales.GetSaleDataByItem(itemModel, new TransferParam { SalesQty = 1 }) };

            // Find returns null when no payment has code "AD", and that null is passed on
            // unchanged.
            var payment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            SalesCommonMaster salesMaster;

            //构造单据
            if (!CommonSales.GetInstance().GetSalesData(salesData, payment, SelectCustomer,
               payamt, 0, "会员速结", out salesMaster, IsKbdInput, false, false))
            {
                // If building the sale fails, the member and amount are kept for another try.
                return;
            }
            // The first pay line is stamped with the POS id before it is sent for online payment.
            salesMaster.lstSalesPay[0].POSId = SysConfig.POSId;
            //联机支付
            if (!CommonSales.GetInstance().OnLineAdPay(salesMaster.lstSalesPay[0], ref SelectCustomer,
                ref rtnValue, payamt, 0, null, 0, salesMaster.pointValue))
            {
                //返回请联系收银抛出异常时，stepflag
                if (rtnValue == ReturnType.Exception)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                }
                // Any payment failure clears the member, so the next attempt needs a fresh lookup.
                ClearForm();
                return;
            }
            //保存数据
            if (CommonSales.GetInstance().SaveSalesData(salesMaster, base.AllowPrint, SelectCustomer))
            {
                // With continuous mode off, a successful save closes the form with OK.
                if (!SwContinueCustPay.Checked)
                {
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Continuous mode reapplies the CustFixedAmt rules from FrmCustPayLoad for the
                    // next member.
                    ClearForm();

                    //取续单金额
                    var lstOpen = SysConfig.GetInstance().SysINIData.CustFixedAmt.Split(',');
                    TxtPayAmt.Text = lstOpen[1];
                    SwFixed = !lstOpen[0].Equals("0");
                    if (SwFixed)
                    {
                        strFocus = "1";
                        base.ActiveControl = TxtCust;
                        TxtCust.Focus();
                        TxtCust.SelectAll();
                        // Returning here leaves polling running, so the next card can be read at
                        // the same amount.
                        return;
                    }
                    tiReadCard.Stop();
                    //否则清空金额重新开始
                    TxtPayAmt.Text = "";
                    // Focusing the amount box runs TxtPayAmtEnter, which sets strFocus to "0".
                    TxtPayAmt.Focus();
                }
            }
        }
        #endregion

        #region 输入顾客卡号
        /// <summary>
        /// Every key release clears the status label, and an emptied box also drops the selected
        /// member.
        /// </summary>
        void TxtCustKeyUp(object sender, KeyEventArgs e)
        {
            lblOpenNoCardSelect.Text = "";
            var strCustCode = TxtCust.Text.Trim();
            // Staff "1001" skip both the timing check and the short-code rule.
            if (StaffCode.Equals("1001"))
            {
                KeyEnter(strCustCode, e, true);
            }
            else
            {
                //判断开启无卡权限没有
                if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    // Odd lengths store the time in ts[0] and even lengths in ts[1], so the two
                    // slots hold the last two keystrokes. For example, "1" at 1000 ms and "2" at
                    // 1010 ms differ by 10 and are kept. At 1200 ms they differ by 200 and the box
                    // is cleared.
                    if (strCustCode.Length % 2 != 0)
                    {
                        ts[0] = Environment.TickCount;
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    }
                    else
                    {
                        ts[1] = Environment.TickCount; lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    }
                    if (strCustCode.Length > 1)
                    {
                        // If two keys arrive more than 40 ms apart, the text is cleared. Only very
                        // fast input, such as from a card reader, survives.
                        if (Math.Abs(ts[1] - ts[0]) > 40)
                        {
                            lblOpenNoCardSelect.Text = "开启无卡查询权限";
                            TxtCust.Text = "";
                            ts[0] = ts[1] = 0;
                            TxtCust.Refresh();
                        }
                    }
                    // isOk false makes KeyEnter refuse one-character codes.
                    KeyEnter(strCustCode, e, false);
                }
                else
                {
                    KeyEnter(strCustCode, e, true);
                }
            }

            if (string.IsNullOrEmpty(strCustCode))
            {
                ClearForm();
            }
        }

        /// <summary>
        /// Acts only on Enter. With isOk false, a trimmed length of exactly 1 empties the box and
        /// resets the timings instead of querying.
        /// </summary>
        void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            //按回车
            if (e.KeyCode == Keys.Enter)
            {
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        TxtCust.Text = "";
                        ts[0] = ts[1] = 0;
                        TxtCust.Refresh();
                        return;
                    }
                    QueryCust(strCustCode);
                }
                else
                {
                    QueryCust(strCustCode);
                }
            }
        }

        /// <summary>
        /// With a member selected, a different code triggers a new lookup, while the same code pays
        /// directly. A failed lookup keeps the old member silently.
        /// </summary>
        void QueryCust(string strCustCode)
        {
            // Typed lookups never count as keyboard card input; only BtnReadICClick sets this to
            // true.
            IsKbdInput = false;
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {

                //查询顾客不相同
                if (!strCustCode.Equals(SelectCustomer.custCode))
                {
                    //查询顾客
                    string strTip;
                    var tmpCust = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strTip, true);
                    if (tmpCust != null)
                    {
                        if (!CommonCust.GetCustStatus(tmpCust))
                        {
                            return;
                        }
                        SelectCustomer = tmpCust;
                        ShowCust();

                        //自动速结
                        BtnOkClick(null, null);
                    }
                }
                else
                {
                    //自动速结
                    ShowCust();
                    BtnOkClick(null, null);
                }
            }
            else
            {
                //清空会员后输入条形码，自动精算
                if (SelectCustomer != null)
                {
                    // This branch is reached only with an empty code, so the current member pays
                    // and the query below is skipped.
                    ShowCust();
                    BtnOkClick(null, null);
                }

                //查询顾客
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    string strTip;
                    var tmpCust = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strTip, true);
                    if (tmpCust != null)
                    {
                        if (!CommonCust.GetCustStatus(tmpCust))
                        {
                            return;
                        }
                        SelectCustomer = tmpCust;
                        ShowCust();
                        BtnOkClick(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the amount box and the timer unchanged.
        /// </summary>
        void ClearForm()
        {
            TxtCust.Text = "";
            SelectCustomer = null;
            lblOpenNoCardSelect.Text = "";
        }

        /// <summary>
        /// Shows the code and balance in the status label; with no member nothing changes.
        /// </summary>
        void ShowCust()
        {
            if (SelectCustomer != null)
            {
                TxtCust.Text = SelectCustomer.custCode;
                lblOpenNoCardSelect.Text = $"卡号{SelectCustomer.custCode}:余额{SelectCustomer.ttlUseRecharge}";
            }
        }
        #endregion

        /// <summary>
        /// Polling stops while the amount is being typed.
        /// </summary>
        void TxtPayAmtEnter(object sender, EventArgs e)
        {
            strFocus = "0";
            tiReadCard.Stop();
        }

        /// <summary>
        /// Entering the member box restarts polling through openReadCard.
        /// </summary>
        void TxtCustEnter(object sender, EventArgs e)
        {
            strFocus = "1";
            this.openReadCard();
        }

        /// <summary>
        /// All four quick-amount handlers copy the button text as the amount, move focus to the
        /// member box, and start polling. F1 to F4 run them.
        /// </summary>
        void BtnOneClick(object sender, EventArgs e)
        {
            TxtPayAmt.Text = BtnOne.BtnText;
            TxtCust.Focus();
            this.openReadCard();
        }

        void BtnTwoClick(object sender, EventArgs e)
        {
            TxtPayAmt.Text = BtnTwo.BtnText;
            TxtCust.Focus();
            this.openReadCard();
        }

        void BtnThreeClick(object sender, EventArgs e)
        {
            TxtPayAmt.Text = BtnThree.BtnText;
            TxtCust.Focus();
            this.openReadCard();
        }

        void BtnFourClick(object sender, EventArgs e)
        {
            TxtPayAmt.Text = BtnFour.BtnText;
            TxtCust.Focus();
            this.openReadCard();
        }

        #region 连续速结
        /// <summary>
        /// Flips SwCheck instead of reading Checked, so the null-sender F5 call toggles too. The
        /// new value is written to the INI and to the in-memory config.
        /// </summary>
        void SwContinueCustPayChanged(object sender, EventArgs e)
        {
            SwCheck = !SwCheck;
            string strCheck = SwCheck ? "1" : "0";
            //记入ini
            INIFile.GetInstance().IniWriteValue("POS",
             INIType.SwCnt, strCheck);
            SysConfig.GetInstance().SysINIData.ContinueCustPay = strCheck;

            // Detaching around the assignment stops the setter from re-entering this handler and
            // toggling back.
            this.SwContinueCustPay.CheckedChanged -= new System.EventHandler(SwContinueCustPayChanged);
            SwContinueCustPay.Checked = SwCheck;
            this.SwContinueCustPay.CheckedChanged += new System.EventHandler(SwContinueCustPayChanged);

            SwContinueCustPay.Refresh();
        }
        #endregion 

        private void FrmCustPayKeyDown(object sender, KeyEventArgs e)
        {
            //快捷键精算
            if (e.KeyCode == Keys.F1)
            {
                this.BtnOneClick(null, null);
            }
            if (e.KeyCode == Keys.F2)
            {
                this.BtnTwoClick(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                this.BtnThreeClick(null, null);
            }
            if (e.KeyCode == Keys.F4)
            {
                this.BtnFourClick(null, null);
            }
            if (e.KeyCode == Keys.F5)
            {
                this.SwContinueCustPayChanged(null, null);
            }
            if (e.KeyCode == Keys.F6)
            {
                this.BtnReadICClick(null, null);
            }
            if (e.KeyCode == Keys.F7)
            {
                this.BtnQueryClick(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.BtnOkClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }


        /// <summary>
        /// FrmCpSet receives this form. On OK, FrmCustPayLoad reruns to reapply quick amounts,
        /// switches, the fixed amount and polling.
        /// </summary>
        private void PicSetClick(object sender, EventArgs e)
        {
            using (FrmCpSet frm = new FrmCpSet(this))
            {
                frm.WindowState = FormWindowState.Normal;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    FrmCustPayLoad(null, null);
                }
            }
        }

        /// <summary>
        /// Reads only when no read is in progress and the amount box is not empty.
        /// </summary>
        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            var strAmt = TxtPayAmt.Text;
            if (!CommonSales.isReadCard && !string.IsNullOrEmpty(strAmt))
            {
                this.BtnReadICClick(null, null);
            }
        }

        public void readCard()
        {
            if (IsOpenReadCard)
            {
                if (strFocus == "1")
                {
                    if (string.Compare(iCReadType, "1", true) == 0 || string.Compare(iCReadType, "2", true) == 0)
                    {
                        // 980 ms between ticks, each of which may call BtnReadICClick.
                        this.tiReadCard.Interval = 980;
                        this.tiReadCard.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike readCard, this ignores strFocus, keeps the last Interval, and clears isReadCard
        /// so the next tick reads.
        /// </summary>
        public void openReadCard()
        {
            if (IsOpenReadCard)
            {
                if (string.Compare(iCReadType, "1", true) == 0 || string.Compare(iCReadType, "2", true) == 0)
                {
                    this.tiReadCard.Start();
                    CommonSales.isReadCard = false;

                }
            }
        }
    }
}
