/*
 * Shows a borderless dialog that confirms a member's identity by typed password or by an SMS code,
 * and closes with DialogResult.OK on success or No on cancel. The constructors read the member's
 * settings, choose a mode and show the matching controls. The shared flag IsPwdOrSMSValid records
 * the mode: false for password, true for SMS. On confirm, btnOK_Click hands off by CustType.
 * LoginSys checks the input inside this form. MSYinSys only fills GetData for the caller to check.
 * Sending a code fills _SMSData and GetData and starts a 60-second countdown that keeps the send
 * button disabled.
 */
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.CustFaceVerifyBLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 会员身份验证，支持密码和短信验证码两种验证方式
    /// </summary>
    public partial class FrmVerifyCustomer : BaseForm
    {
        /// <summary>
        /// Only CustSMSValidLoad sets this to true, and only when SMS is enabled in config and the
        /// member has a mobile number; CustPwdValidLoad resets it.
        /// </summary>
        public bool IsPwdOrSMSValid = false;//默认密码验证

        /// <summary>
        /// Expected to hold the stored password as an MD5 hex string; LoginSys hashes the typed
        /// text and compares it case-insensitively against this value.
        /// </summary>
        public string Password { get; set; }

        public CustMaster Customer { get; set; }
        public string CustType { get; set; }

        /// <summary>
        /// Reply from the last successful send; LoginSys compares the typed code with its code
        /// field and demands a send first while it is null.
        /// </summary>
        private MsgData _SMSData;
        /// <summary>
        /// Both switches are read from config once per form instance, and the code treats only the
        /// string "1" as enabled.
        /// </summary>
        string IsCustSMSValid = SysConfig.GetInstance().G_CustPointConfig.CustSMSValid;
        string isCustPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
        public MsgData GetData { get; set; }//美食云会员返回校验编码

        /// <summary>
        /// Seconds left before another code may be requested; butVerification_Click resets it to 60
        /// and each one-second tick takes one off.
        /// </summary>
        int TimerNum = 60;//定义计数变量
        Timer timer = new Timer();//定义计时器

        /// <summary>
        /// Used for the plain password path: CustType is left empty, so btnOK_Click always goes to
        /// LoginSys, and GetData is not created here.
        /// </summary>
        public FrmVerifyCustomer(string password, string custname, CustMaster cust = null)
            : base()
        {
            InitializeComponent();
            CustType = string.Empty;
            lblMsg.Text = string.Empty;
            Password = password;
            txtName.Text = custname;
            Customer = cust;
            if (Customer != null)//如果是会员，则允许密码和短信两种验证方式
            {
                // The helper's result picks the layout. 0 shows both toggles and starts in SMS
                // mode. 1 hides them and stays in SMS mode. 2 hides them and stays in password
                // mode.
                int arg = CustPwdVerifyHelper.IsLoadCustPwdSMS(Customer, IsCustSMSValid, isCustPwdValid);
                if (arg == 0)
                {
                    BtnPwdValid.Visible = true;
                    btnSMSValid.Visible = true;
                    CustSMSValidLoad();
                }
                else if (arg == 1)
                {
                    BtnPwdValid.Visible = false;
                    btnSMSValid.Visible = false;
                    CustSMSValidLoad();
                }
                else if (arg == 2)
                {
                    BtnPwdValid.Visible = false;
                    btnSMSValid.Visible = false;
                    CustPwdValidLoad();
                }
            }
            // The tick handler is wired here but the timer only starts when a code is requested.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_Tick);
        }
        /// <summary>
        /// Creates GetData up front because MSYinSys writes the entered code or password hash into
        /// it for the caller to read after the dialog closes.
        /// </summary>
        public FrmVerifyCustomer(string strCustType, CustMaster cust, string code)
            : base()
        {
            InitializeComponent();
            GetData = new MsgData();
            CustType = strCustType;
            lblMsg.Text = string.Empty;
            Password = cust.password;
            txtName.Text = cust.custName;
            Customer = cust;
            if (Customer != null)//如果是会员，则允许密码和短信两种验证方式
            {
                int arg = CustPwdVerifyHelper.IsLoadCustPwdSMS(Customer, IsCustSMSValid, isCustPwdValid);
                if (arg == 0)
                {
                    BtnPwdValid.Visible = true;
                    btnSMSValid.Visible = true;
                    CustSMSValidLoad();
                }
                else if (arg == 1)
                {
                    BtnPwdValid.Visible = false;
                    btnSMSValid.Visible = false;
                    CustSMSValidLoad();
                }
                else if (arg == 2)
                {
                    BtnPwdValid.Visible = false;
                    btnSMSValid.Visible = false;
                    CustPwdValidLoad();
                }
            }
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_Tick);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The comparison ignores case, so "sylanixcust" also selects MSYinSys.
            if (string.Compare(CustType, "SYLANIXCust", true) == 0)
            {
                MSYinSys();
            }
            else
            {
                LoginSys();
            }
        }

        private void btnExitSys_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void LoginSys()
        {
            string currentPwd = txtPassword.Text.Trim();
            // SMS checking applies only when all three conditions still hold at confirm time.
            // Otherwise the code falls through to the password branch.
            if ((Customer != null) && (IsPwdOrSMSValid && IsCustSMSValid=="1" && !string.IsNullOrEmpty(Customer.custMobile)))
            {
                //短信验证
                if (_SMSData == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请先获取短信验证码！");
                    return;
                }

                if (string.IsNullOrEmpty(currentPwd))
                {

                    DrasaRiaMessageBox.ShowMsg("验证码不允许为空！", "会员身份认证");
                    txtPassword.Focus();
                    return;
                }
                // The code must match exactly after trimming. A wrong code clears the box so the
                // next attempt starts empty.
                if (currentPwd != _SMSData.code)
                {

                    DrasaRiaMessageBox.ShowMsg("验证码错误！", "会员身份认证");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (!string.IsNullOrEmpty(Password))
            {
                if (string.IsNullOrEmpty(currentPwd))
                {
                    DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "会员身份认证");
                    txtPassword.Focus();
                    return;
                }
                string md5Pwd = Utils.ToMD5String(currentPwd);
                // Case-insensitive because the hash is hex text. For example, a stored "E10ADC…"
                // matches a computed "e10adc…".
                if (string.Compare(Password, md5Pwd, true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("密码错误，请重新输入.", "会员身份认证");
                    txtPassword.Focus();
                    return;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        /// <summary>
        /// Checks nothing against a stored value. It only ensures input is present, then passes the
        /// code or the MD5 hash out through GetData and closes with OK.
        /// </summary>
        public void MSYinSys()
        {
            string currentPwd = txtPassword.Text.Trim();
            if ((Customer != null) && (IsPwdOrSMSValid))
            {
                //短信验证
                if (IsCustSMSValid == "1" && !string.IsNullOrEmpty(Customer.custMobile))
                {
                    // A missing id means no successful send has filled GetData yet, since the
                    // constructor's empty MsgData leaves it unset.
                    if (GetData == null || GetData.id == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先获取短信验证码！");
                        return;
                    }

                    if (string.IsNullOrEmpty(currentPwd))
                    {

                        DrasaRiaMessageBox.ShowMsg("验证码不允许为空！", "会员身份认证");
                        txtPassword.Focus();
                        return;
                    }
                }
                // In SMS mode without a usable mobile number, the emptiness checks above are
                // skipped and whatever was typed is still stored.
                GetData.code = currentPwd;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (!string.IsNullOrEmpty(Password) && !IsPwdOrSMSValid)
            {
                if (string.IsNullOrEmpty(currentPwd))
                {
                    DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "会员身份认证");
                    txtPassword.Focus();
                    return;
                }
                string md5Pwd = Utils.ToMD5String(currentPwd);
                // Only the hash is stored, in codeId; comparing it is left to the caller.
                GetData.codeId = md5Pwd;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtPassword.Focus();
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Each keypad press steals focus, so this sends it back to whichever text box was last
        /// entered, as tracked by UserIdFocus.
        /// </summary>
        void board_Click(object sender, MainMenu.UcNumKey.KeyBoardEventEventArgs e)
        {
            if (UserIdFocus)
            {
                this.txtName.Focus();
            }
            else
            {
                this.txtPassword.Focus();
            }
        }

        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture and posting a caption-area button-down makes Windows move
            // the borderless form as if its title bar were dragged.
            ReleaseCapture();

            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void FrmVerifyLogin_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();

            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Starts true, so keypad presses before either box is entered go back to the name box.
        /// </summary>
        private bool UserIdFocus = true;
        private void txtName_Enter(object sender, EventArgs e)
        {
            UserIdFocus = true;
        }

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            UserIdFocus = false;
        }

        private void Clear(object sender, EventArgs e)
        {
            if (UserIdFocus)
            {
                txtName.Text = string.Empty;
            }
            else
            {
                txtPassword.Text = string.Empty;
            }
        }

        private void FrmVerifyLogin_Shown(object sender, EventArgs e)
        {
            // These fonts replace the designer fonts once the form is visible.
            lblMsg.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);//font general style
            btnOK.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);//font general style
            btnExitSys.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);//font general style
            // Focus and select-all let the user type a password or code over any existing text at
            // once.
            this.txtPassword.Focus();
            this.txtPassword.SelectAll();
        }

        private void FrmVerifyLogin_Load(object sender, EventArgs e)
        {
            NumKey1.KeyBoard += new MainMenu.UcNumKey.KeyBoardEventHandler(board_Click);
            string spath = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            // Only the second path is used; both picture boxes get the same text-box background
            // when the file is found.
            spath = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(spath))
            {

                picUser.BackgroundImageLayout = ImageLayout.Stretch;
                picUser.BackgroundImage = Image.FromFile(spath);
                picPass.BackgroundImageLayout = ImageLayout.Stretch;
                picPass.BackgroundImage = Image.FromFile(spath);
            }

        }

        private void FrmVerifyCustomer_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no system border, so a one-pixel grey line is drawn on all four
                // client edges; any drawing error is ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 短信验证加载
        /// </summary>
        public void CustSMSValidLoad()
        {
            butVerification.Visible = false;
            btnSMSValid.FillColor = Color.FromArgb(191, 186, 186);
            btnSMSValid.RectColor = Color.FromArgb(191, 186, 186);
            BtnPwdValid.FillColor = Color.FromArgb(12, 154, 225);
            BtnPwdValid.RectColor = Color.FromArgb(12, 154, 225);
            if (IsCustSMSValid == "1" && !string.IsNullOrEmpty(Customer.custMobile))
            {
                label3.Text = "验证码：";
                // Moves the caption 20 pixels left, from x=30 to x=10; CustPwdValidLoad puts it
                // back at 30.
                Point tep = new Point(30, 214);
                tep.X = tep.X - 20;
                label3.Location = tep;
                butVerification.Visible = true;
                IsPwdOrSMSValid = true;
            }

        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            // After a reset to 60, the first tick shows "59秒" and the sixtieth reaches 0, which
            // stops the timer and re-enables the button. Later ticks do nothing.
            if (TimerNum > 0)
            {
                TimerNum--;
                butVerification.Text = TimerNum.ToString() + "秒";
                butVerification.Enabled = false;

                if (TimerNum == 0)
                {
                    timer.Stop();//计时终止

                    butVerification.Enabled = true;
                    butVerification.Text = "发送短信";
                    lblMsg.Text = "请获取验证码";
                }
            }
        }

        private void butVerification_Click(object sender, EventArgs e)
        {
            // The countdown starts before the request, so it keeps running even if the request
            // fails or the waiting dialog reports an error.
            TimerNum = 60;
            timer.Start();
            lblMsg.Text = "正在获取短信验证码，请稍后...";
            lblMsg.Visible = true;
            ResultModel<MsgReturnData> msgReturn = null;
            // The request runs inside FrmWaiting with a 30 second setting. SYLANIXCust members use
            // CustomerBLL, and all others use HttpPostBLL with the store id.
            FrmWaiting fw = new FrmWaiting((obj, args) =>
            {
                if (string.Compare(CustType, "SYLANIXCust", true) == 0)
                {
                    msgReturn = CustomerBLL.GetInstance().sylanixGetCustCode(Customer.custMobile);
                }
                else
                {
                    msgReturn = HttpPostBLL.GetMobileNo(Customer.custMobile, StoreId, "");
                }
            }, 30, "正在获取短信验证码，请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            // A non-empty Message from the waiting dialog is taken as failure, and msgReturn is
            // not read.
            if (!string.IsNullOrEmpty(fw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fw.Message);
                return;
            }
            if (!msgReturn.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(msgReturn.ErrorMessage);
                return;
            }
            // Only a reply code of "0" counts as sent. The same message object goes to _SMSData
            // for LoginSys and to GetData for MSYinSys.
            if (msgReturn.Data != null && msgReturn.Data.code == "0")
            {
                lblMsg.Text = "短信验证码已发出，请在手机上查看!";
                _SMSData = msgReturn.Data.msg;
                GetData = msgReturn.Data.msg;
                // The countdown is normally still above zero here, so the button stays disabled
                // until Timer_Tick re-enables it.
                butVerification.Enabled = TimerNum > 0 ? false : true;
            }
            else
            {
                 // Clearing the stored reply makes LoginSys ask for a new send instead of checking
                 // against an older code.
                 _SMSData = null;
                butVerification.Enabled = true;
                if (msgReturn.ErrorMessage.Contains("使用同一个签名"))
                {
                    lblMsg.Text = "对同一个手机号码发送短信验证码\r\n支持1条/分钟，5条/小时 ，累计10条/天";
                }
                else
                {
                    lblMsg.Text = msgReturn.ErrorMessage;
                }
                DrasaRiaMessageBox.ShowMsg(lblMsg.Text);
            }
            txtPassword.Focus();
        }

        private void FrmVerifyCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is tested on its own. F2 and F3 switch mode only while their toggle buttons
            // are visible, which the constructors allow only when the helper returned 0.
            if (e.KeyCode == Keys.F1)//短信验证
            {
                butVerification.PerformClick();
            }
            if (e.KeyCode == Keys.Enter)//保存
            {
                btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)//取消
            {
                btnExitSys.PerformClick();
            }
            if (e.KeyCode == Keys.F2)//密码验证
            {
                if (BtnPwdValid.Visible)
                {
                    CustPwdValidLoad();
                }
            }
            if (e.KeyCode == Keys.F3)//短信验证
            {
                if (btnSMSValid.Visible)
                {
                    CustSMSValidLoad();
                }
            }
        }
        /// <summary>
        /// Marks the password toggle as current and returns to password mode. It restores the
        /// caption and its position and hides the send button and message label.
        /// </summary>
        public void CustPwdValidLoad()
        {
            BtnPwdValid.FillColor = Color.FromArgb(191, 186, 186);
            BtnPwdValid.RectColor = Color.FromArgb(191, 186, 186);
            btnSMSValid.FillColor = Color.FromArgb(12, 154, 225);
            btnSMSValid.RectColor = Color.FromArgb(12, 154, 225);
            label3.Text = "密码：";
            label3.Location = new Point(30, 214);
            butVerification.Visible = false;
            lblMsg.Visible = false;
            IsPwdOrSMSValid = false;
            lblMsg.Visible = false;
        }
        private void BtnPwdValid_Click(object sender, EventArgs e)
        {
            CustPwdValidLoad();
        }

        private void btnSMSValid_Click(object sender, EventArgs e)
        {
            CustSMSValidLoad();
        }
    }
}
