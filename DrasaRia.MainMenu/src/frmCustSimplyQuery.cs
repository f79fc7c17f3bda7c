/*
 * A member-lookup dialog. The member can come from a code or phone typed into TxtCust and
 * confirmed with Enter, F7 or the query button. It can also come from an IC card read by F6, the
 * IC button, or a polling timer that calls the same read handler. Every path that finds a member
 * sets SelectCustomer, calls ShowCust and then BtnOkClick, which rejects disabled or expired cards
 * and otherwise sets DialogResult to OK. State shared across handlers includes SelectCustomer,
 * strFocus, the ts stamps and the static CommonSales flags isReadCard and custstring. The timer is
 * started only when OpenReadCard is on and the read type is "1" or "2", and it is stopped by a
 * typed query or by RefreshICStateByPromEvent.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Windows.Forms;
using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    /*
     * 查询会员
     * */
    public partial class FrmCustSimplyQuery : BaseForm
    {
        /// <summary>
        /// The member found so far; null means none. BtnOkClick and QueryCust branch on it, and it
        /// is left set when the dialog ends with OK.
        /// </summary>
        public CustMaster SelectCustomer;
        /// <summary>
        /// Used only on Load to place this form beside the given control; if null, the form is
        /// centred on screen instead.
        /// </summary>
        public Control ParentForms { get; set; }
        CommonCust comCust = new CommonCust();

        /// <summary>
        /// 是否是键盘输入卡号
        /// </summary>        
        public bool IsKbdInput { get; set; }
        /// <summary>
        /// Comes from SysINIData.OpenReadCard. It gates card polling and picks which failure
        /// message BtnReadICClick shows.
        /// </summary>
        public bool IsOpenReadCard = false;
        //焦点状态
        public string strFocus { get; set; } = "0";
        /// <summary>
        /// 芯片编号
        /// </summary>
        public string strChipCode { get; set; }
        /// <summary>
        /// IC读取
        /// </summary>
        public string iCReadType = string.Empty;

        /// <summary>
        /// Key-up time stamps in milliseconds (0 to 999). Odd text lengths write slot 0 and even
        /// lengths write slot 1, so the two slots always hold the last two key-ups.
        /// </summary>
        int[] ts = new int[2];
        public FrmCustSimplyQuery(System.Windows.Forms.Form from)
        {
            InitializeComponent();
            this.ParentForms = from;
            // Lets other code stop this form's card polling through the static
            // RefreshICStateByPromEvent.
            CommonSales.RefreshICStateByPromEvent += RefreshICStateByProm;
            IsOpenReadCard = SysConfig.GetInstance().SysINIData.OpenReadCard;
            iCReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
            
            PanelHeader.BackColor = GetColor();            
            DrasaRia.Common.TextBoxTool.SetWatermark(TxtCust, "会员卡号/电话");
            // Removing the handler before adding it keeps a single subscription, so each on-screen
            // key press runs NumKeyKeyBoard once.
            NumKey.KeyBoard -= NumKeyKeyBoard;
            NumKey.KeyBoard += NumKeyKeyBoard;
            Load += FrmCustPayLoad;
        }

        /// <summary>
        /// 停止读取芯片
        /// </summary>
        private void RefreshICStateByProm()
        {
            tiReadCard.Stop();
        }
        void FrmCustPayLoad(object sender, EventArgs e)
        {
            // Shows a member already placed in SelectCustomer before the form was shown, then puts
            // the caret in the code box.
            ShowCust();            
            ActiveControl = TxtCust;
            TxtCust.Focus();
            TxtCust.SelectAll();
            // Starts polling only if strFocus is already "1", which TxtCustEnter sets.
            readCard();
            if (this.ParentForms != null)
            {
                // Sets X to the parent's left edge plus half this form's width, at the same top;
                // with the parent at (100, 50) and width 437, that gives (318, 50).
                this.Location = new Point(ParentForms.Location.X + this.Width / 2, ParentForms.Location.Y);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            // Moves focus back to the code box after each on-screen key press.
            TxtCust.Focus();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PicCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 查询会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnQueryClick(object sender, EventArgs e)
        {
            // Stops card polling so that a tick does not start an IC read while the typed code is
            // being looked up.
            tiReadCard.Stop();//停止读取芯片
            this.TxtCust.Focus();
            IsKbdInput = false;//键盘输入不显示
            string strCustCode = TxtCust.Text.Trim();
            // If a member is already selected, a non-empty box does nothing here; the box must
            // first be emptied, which makes TxtCustKeyUp clear the selection.
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(strCustCode))
            {
                // Clears the box and the selection; strCustCode still holds the typed text for the
                // lookup below.
                ClearForm();

                //开启无卡查询权限
                if (!string.IsNullOrEmpty(base.StaffCode) && !base.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust && strCustCode.Length > 0 && strCustCode.Length <= 2)
                {
                    // For staff other than "1001" with NoCardQueryCust, codes of one or two
                    // characters are refused. For example, "12" is cleared, while "123" goes on to
                    // the lookup.
                    lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    this.TxtCust.Text = "";
                    this.TxtCust.Focus();
                    return;
                }

                string strMsg;
                // On a null result, strMsg may hold a reason, which is shown below.
                CustMaster custMaster = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strMsg, true);
                if (custMaster != null)
                {
                    //获取是否正式会员
                    if (!CommonCust.GetCustStatus(custMaster))
                    {
                        // A member that GetCustStatus rejects is not selected and the dialog stays
                        // open.
                        return;
                    }
                    this.SelectCustomer = custMaster;
                    ShowCust();
                    // Runs the disabled and expiry checks and, if they pass, sets DialogResult to
                    // OK.
                    BtnOkClick(null, null);
                }
                else
                {
                    // A failed lookup with no message leaves the box untouched and shows nothing.
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        TxtCust.Text = "";
                        TxtCust.Focus();
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// 读IC卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnReadICClick(object sender, EventArgs e)
        {
            TxtCust.Focus();
            IsKbdInput = false;//键盘输入不显示

            string strMsg;
            // Reads the card and looks the member up in a single call; on failure, the reason may
            // be left in CommonSales.custstring.
            CustMaster custMaster = CommonSales.GetInstance().QueryCustomerPay(out strMsg);
            if (custMaster != null)
            {
                //获取是否正式会员
                if (!CommonCust.GetCustStatus(custMaster))
                {
                    return;
                }
                this.SelectCustomer = custMaster;

                ShowCust();

                //返回最新的
                this.IsKbdInput = CommonSales.GetInstance().IsKbdInput;
                BtnOkClick(null, null);
                // Resetting the flag lets the next timer tick read again.
                CommonSales.isReadCard = false;
            }
            else
            {
                // With polling off, card types "1" and "2" only log the failure and other types
                // show a message box; with polling on, a message appears only when custstring has
                // text, so ticks with no card present stay silent.
                if (!IsOpenReadCard)
                {
                    if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
                        TLog.Log.SaveLogByError("芯片id有误'或'身份校验失败!");
                    else
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("没有检测到卡片'或'读写器通讯错误!");
                }
                else
                {
                    string sMsg = CommonSales.custstring;                   
                    if (sMsg != "" && !string.IsNullOrEmpty(sMsg))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg($"{sMsg}");
                    }
                }
                // Cleared so that a later failure does not show this message again.
                CommonSales.custstring = string.Empty;//读取失败后清空LOG日志
                this.TxtCust.Focus();

                CommonSales.isReadCard = false;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnOkClick(object sender, EventArgs e)
        {
            // With no member selected, polling is restarted and any typed code is queried. A
            // successful query calls back here with SelectCustomer set, so this branch is not
            // repeated.
            if (this.SelectCustomer == null)
            {
                this.TxtCust.Focus();
                string strCustCode = TxtCust.Text;
                readCard();
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    BtnQueryClick(null, null);
                }
                return;
            }
            // A status of "N" blocks confirmation.
            if (!string.IsNullOrEmpty(this.SelectCustomer.status) && this.SelectCustomer.status.Equals("N"))
            {
                this.TxtCust.Focus();
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                return;
            }

            // A null custOpenExpire is treated as "", which falls into the no-discount rule below.
            string strCustOpenExpire = this.SelectCustomer.custOpenExpire ?? "";
            if (!string.IsNullOrEmpty(SelectCustomer.memberEndDate))
            {
                // Only dates are compared. An end date of yesterday gives day = -1, which is
                // expired; an end date of today gives 0, which is still valid.
                DateTime memberEndDate = DrasaRia.Common.ConvertData.GetDateTimeValue(SelectCustomer.memberEndDate).Date;//会员卡到期时间
                DateTime sysTime = DateTime.Today;//系统当前时间
                TimeSpan ts = memberEndDate.Subtract(sysTime);//相差天数
                int day = ts.Days;
                //隐藏显示
                if (day < 0)
                {
                    //过期不允许消费
                    if (strCustOpenExpire.Equals("0"))
                    {
                        // Expiry setting "0" refuses the member outright.
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("会员卡有效期已经到期", "提示");
                        return;
                    }
                    //过期不打折
                    else if (string.IsNullOrEmpty(strCustOpenExpire) || strCustOpenExpire.Equals("1"))
                    {
                        // Settings "" or "1" accept the expired member at non-member prices; other
                        // values accept the member with the discount type unchanged.
                        this.SelectCustomer.discountType = "0";//修改为非会员价，不然商品列表还是按会员价来
                        Log.SaveLogByBusiness($"当前会员{this.SelectCustomer.custCode}-{this.SelectCustomer.custName}级别{this.SelectCustomer.gradeName}，开启有效期验证,因为过期而不享受优惠价！");
                    }
                }
            }
            // Reached only by a member that passed both checks.
            DialogResult = DialogResult.OK;
        }

        //键盘输入
        void TxtCustKeyUp(object sender, KeyEventArgs e)
        {
            string strCustCode = this.TxtCust.Text.Trim();
            // Staff "1001" skip the fast-input check, and Enter queries any length.
            if (base.StaffCode.Equals("1001"))
            {
                KeyEnter(strCustCode, e, true);
            }
            else
            {
                if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    // Worked example: stamps of 995 and 10 give a raw difference of 985, but the
                    // short way round is 15, which is within 40 ms, so the input is kept.
                    if (strCustCode.Length % 2 != 0)
                    {
                        ts[0] = System.DateTime.Now.Millisecond;
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    }
                    else
                    {
                        ts[1] = System.DateTime.Now.Millisecond;
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                    }
                    // A key-up that comes more than 40 ms after the previous one (odd lengths
                    // stamp ts[0], even lengths ts[1]) is taken as hand typing, so the box is
                    // cleared; only fast input such as a card swipe or scanner survives.
                    // Millisecond only runs 0 to 999, so the gap is measured the short way round
                    // and stamps taken either side of a second boundary still count as close.
                    if (strCustCode.Length > 1 && Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                    {
                        lblOpenNoCardSelect.Text = "开启无卡查询权限";
                        this.TxtCust.Text = "";
                        // Resets the stamps so that the next input is timed from scratch.
                        ts[0] = ts[1] = 0;
                        TxtCust.Refresh();
                    }
                    // The box may have just been cleared, but strCustCode still holds the old
                    // text, so Enter here still queries it; a one-character code is rejected
                    // inside KeyEnter.
                    KeyEnter(strCustCode, e, false);
                }
                else
                {
                    KeyEnter(strCustCode, e, true);
                }
            }
            // Empty text also drops the selected member and resets the label. After the clearing
            // above, this happens on the next key-up, because strCustCode was read before the
            // clear.
            if (string.IsNullOrEmpty(strCustCode))
            {
                ClearForm();
            }
        }
        /// <summary>
        /// Acts only on Enter. When isOk is false, a code of exactly one character is cleared
        /// instead of queried.
        /// </summary>
        private void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        this.TxtCust.Text = "";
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
        /// Cases: the same code as the selected member confirms it again. A different code queries,
        /// and replaces the member on success; a failed query keeps the old member silently. An
        /// empty box with a member confirms that member. No member with a code runs a fresh query.
        /// </summary>
        private void QueryCust(string strCustCode)
        {
            IsKbdInput = false;//键盘输入不显示
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {
                if (!strCustCode.Equals(SelectCustomer.custCode))
                {
                    string strMsg;
                    CustMaster custMaster = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strMsg, true);
                    if (custMaster != null)
                    {
                        //获取是否正式会员
                        if (!CommonCust.GetCustStatus(custMaster))
                        {
                            return;
                        }
                        this.SelectCustomer = custMaster;
                        ShowCust();
                        BtnOkClick(null, null);
                    }
                    return;
                }
                ShowCust();
                BtnOkClick(null, null);
                return;
            }
            else if (SelectCustomer != null)
            {
                ShowCust();
                BtnOkClick(null, null);
            }

            // When a member was confirmed above with an empty box, this block is skipped.
            if (!string.IsNullOrEmpty(strCustCode))
            {
                string strMsg;
                CustMaster custMaster = CommonSales.GetInstance().QueryCustomer(strCustCode, "", out strMsg, true);
                if (custMaster != null)
                {
                    //获取是否正式会员
                    if (!CommonCust.GetCustStatus(custMaster))
                    {
                        return;
                    }
                    this.SelectCustomer = custMaster;
                    ShowCust();
                    BtnOkClick(null, null);
                }
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearForm()
        {
            // Resets the box, the selection and the prompt, so the next lookup starts from
            // nothing.
            TxtCust.Text = "";
            SelectCustomer = null;
            this.lblOpenNoCardSelect.Text = "请刷卡或者输入卡号查询会员";
        }

        /// <summary>
        /// 显示会员信息
        /// </summary>
        private void ShowCust()
        {
            if (this.SelectCustomer != null)
            {
                // The label shows the card code and its ttlUseRecharge balance; nothing is shown
                // while no member is selected.
                TxtCust.Text = SelectCustomer.custCode;
                this.lblOpenNoCardSelect.Text = $"卡号{SelectCustomer.custCode}:余额{SelectCustomer.ttlUseRecharge}";
            }
        }

        void TxtPayAmtEnter(object sender, EventArgs e)
        {
            strFocus = "0";
            tiReadCard.Stop();
        }

        void TxtCustEnter(object sender, EventArgs e)
        {
            // Focus on the code box marks it as the card target, which readCard requires, and
            // starts polling.
            strFocus = "1";
            openReadCard();
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmCustPayKeyDown(object sender, KeyEventArgs e)
        {
            // Each key is checked separately: F6 reads the card, F7 queries, Enter confirms and
            // Esc cancels.
            if (e.KeyCode == Keys.F6)
            {
                BtnReadICClick(null, null);
            }
            if (e.KeyCode == Keys.F7)
            {
                BtnQueryClick(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                BtnOkClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 轮询读芯片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            string custCode = TxtCust.Text;
            //isReadCard--当检测到有卡片后赋true值，并停止读取   此处会调用2次
            if (CommonSales.isReadCard == false && string.IsNullOrEmpty(custCode))
            {
                BtnReadICClick(null, null);
            }
        }
        /// <summary>
        /// 读卡
        /// </summary>
        private void readCard()
        {
            // Reads only when polling is enabled and the code box holds focus. The read type must
            // be "1" or "2"; the comparison ignores case.
            if (IsOpenReadCard && strFocus == "1")
            {
                if (string.Compare(iCReadType, "1", true) == 0
                || string.Compare(iCReadType, "2", true) == 0)
                {
                    // Each tick comes about 980 ms after the last.
                    tiReadCard.Interval = 980;
                    tiReadCard.Start();
                }
            }
        }
        /// <summary>
        /// 读卡
        /// </summary>
        private void openReadCard()
        {
            if (IsOpenReadCard == true)
            {
                if (string.Compare(iCReadType, "1", true) == 0
                || string.Compare(iCReadType, "2", true) == 0)
                {
                    // Keeps the current Interval: 980 ms if readCard ran before, otherwise the
                    // Windows Forms Timer default of 100 ms.
                    this.tiReadCard.Start();
                    CommonSales.isReadCard = false;
                }
            }
        }
    }
}
