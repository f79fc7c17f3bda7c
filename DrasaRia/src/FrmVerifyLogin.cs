/*
 * Runs a borderless dialog that checks a staff member before the caller goes on. It serves three
 * cases, each picked by its constructor: a plain login, an authorization against an Authorize
 * code, and a store cloud-account login. The POS/CardOperation INI value picks one of three ways
 * to enter details: "0" or any other value for code and password, "1" for a swiped card, "2" for a
 * QR code. Load restores that choice, and the three mode buttons rewrite it. btnOK_Click sends the
 * input to the card lookup, LoginStore or LoginSys, while QR mode shows a code keyed by bizid and
 * a timer polls the server every five seconds. Success sets DialogResult to OK, which closes the
 * modal form, and most staff checks also fill ApproveStaff for the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.SysManage.BLL;
using DrasaRia.MainMenu;
using System.Drawing;
using System.Net.Sockets;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage.BLL;
using Newtonsoft.Json.Linq;

namespace DrasaRia
{
    public partial class FrmVerifyLogin : BaseForm
    {
        /// <summary>
        /// Polls the server for QR authorization; it is shared by every mode. The LoginStore, card,
        /// LoginSys and QR success paths, and cancel, disable, dispose and null it before setting
        /// DialogResult.
        /// </summary>
        private System.Timers.Timer Timer_StartQrCodeAuthorization = new System.Timers.Timer();
        /// <summary>
        /// Request id built by QRCodeImage from the store code plus the millisecond timestamp that
        /// is also in the QR payload; GetQrCodeAuthorization sends it to the server, so refreshing
        /// the code changes what is polled.
        /// </summary>
        private string bizid = "";

        /// <summary>
        /// 授权码
        /// </summary>
        public Authorize AuthorizeCode { get; set; }
        /// <summary>
        /// 审批人
        /// </summary>
        public DrasaRia.SysManage.Entity.StaffMaster ApproveStaff { get; set; }
        /// <summary>
        /// 是否检查授权码
        /// </summary>
        private bool CheckAuthorize { get; set; }
        /// <summary>
        /// 门店登录
        /// </summary>
        private bool StoreLogin { get; set; }
        /// <summary>
        /// 审核员工编码
        /// </summary>
        public string ReturnStaffCode { get; set; }

        /// <summary>
        /// True while the code box was the last of the two text boxes entered; the Enter handlers
        /// keep it current, and board_Click and Clear use it to pick their target box.
        /// </summary>
        private bool UserIdFocus = true;
        /// <summary>
        /// 上次刷卡时间
        /// </summary>
        private DateTime _dt = DateTime.Now;


        /// <summary>
        /// Plain login constructor; neither CheckAuthorize nor StoreLogin is set, so LoginSys only
        /// checks the password and the disabled flag.
        /// </summary>
        public FrmVerifyLogin(int CloseStatus)
        {
            InitializeComponent();
            // Any positive status shows the parameter-setup hint; zero or a negative value shows
            // the hint that a successful login closes the self-service screen.
            if (CloseStatus > 0)
            {
                this.lblMsg.Text = "*登录进入自助收银参数配置界面";
            }
            else
            {
                this.lblMsg.Text = "*验证登录成功将关闭自助收银界面";
            }
            this.lblFormName.Text = "登录";

        }

        /// <summary>
        /// Authorization constructor: the given code decides which entry in the staff permission
        /// list must, or must not, be present for OK.
        /// </summary>
        public FrmVerifyLogin(string strTitle, Authorize strAuthorizeCode)
        {
            InitializeComponent();
            this.lblMsg.Text = string.Empty;
            this.lblFormName.Text = "用户授权";
            this.AuthorizeCode = strAuthorizeCode;
            // Makes LoginSys and the card path apply the permission checks instead of accepting
            // any valid, enabled staff member.
            CheckAuthorize = true;
        }

        /// <summary>
        /// 初始化门店登录
        /// </summary>
        /// <param name="UserId"></param>
        public FrmVerifyLogin(string strTitle, string UserId)
        {
            // Store login constructor: the account is fixed to UserId and btnOK routes to
            // LoginStore instead of LoginSys (unless card mode is active).
            InitializeComponent();
            // The account box is disabled here, and Shown also makes it read-only, so only the
            // password can be typed.
            this.txtName.Enabled = false;
            this.lblMsg.Text = strTitle;
            this.lblFormName.Text = "商家登录";
            this.txtName.Text = UserId;
            this.lblUserTitle.Text = "云帐户：";
            this.lblPassTitle.Text = "云密码：";
            StoreLogin = true;
        }

        /// <summary>
        /// 门店登录
        /// </summary>
        private void LoginStore()
        {
            // Both fields are trimmed before the checks, so input that is only spaces counts as
            // empty and stops here.
            string userId = this.txtName.Text.Trim();
            string password = this.txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(userId))
            {
                DrasaRiaMessageBox.ShowMsg("用户名不允许为空.", "登录");
                this.txtName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "登录");
                this.txtPassword.Focus();
                return;
            }
            // The password is sent as an MD5 string, never as typed, and the same hash is cached
            // and saved through UpdatePass.
            string strPassword = Utils.ToMD5String(password);
            //联系店
            ResultModel<TokenReturnMaster> tModRM = HttpPostBLL.GetLoginToken(APICommonData.HttpRegURL, userId, strPassword);
            // If the HTTP call itself fails, nothing is shown and the form stays open; only a
            // reply whose code is not "0" shows its msg.
            if (tModRM.IsSuccess)
            {
                var tModel = tModRM.Data;
                // The reply is cached globally before its code is checked, so even a refused login
                // replaces the stored tokenReturn.
                APICommonData.GetInstance().tokenReturn = tModel;
                if (tModel != null)
                {
                    // Only code "0" counts as success; the password, token time and cloud login
                    // URL are stored only when data is present.
                    if (tModel.code == "0")//登录成功
                    {
                        //赋值token
                        if (tModel.data != null)
                        {
                            APICommonData.GetInstance().userPassword = strPassword;
                            tModel.data.tokenTime = DateTime.Now;
                            APICommonData.GetInstance().HttpLoginYunURL = tModel.data.apos_webmgr_login;
                        }
                        // loginToken is set even when data is null, so after a success it may hold
                        // null.
                        APICommonData.GetInstance().loginToken = tModel.data;
                        //更新密码
                        UserBLL.GetInstance().UpdatePass(userId, strPassword);
                        // The timer is stopped and released before DialogResult is set, because
                        // setting the result closes the dialog.
                        Timer_StartQrCodeAuthorization.Enabled = false;
                        Timer_StartQrCodeAuthorization.Dispose();
                        Timer_StartQrCodeAuthorization = null;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        TLog.Log.SaveLogByError(tModel.msg);
                        DrasaRiaMessageBox.ShowMsg(tModel.msg, "登录");
                        this.txtPassword.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// In card mode, OK is decided by the INI value rather than by which controls are visible;
        /// the mode buttons keep the two in step by writing the INI.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //判断是否刷卡方式登录
            if (INIFile.GetInstance().IniReadValue("POS", INIType.CardOperation.ToString()) == "1")
            {

                // A card reader types the number into this box; txtPayByCard_KeyPress clears old
                // text, so only the latest fast swipe stays.
                string txtCard = txtPayByCard.Text.Trim();
                if (string.IsNullOrEmpty(txtCard))
                {
                    DrasaRiaMessageBox.ShowMsg(@"刷卡卡号不能为空", @"提示");
                    ActiveControl = txtPayByCard;
                    return;
                }
                // The card number is hashed and matched against the stored IC pass, so the raw
                // number is never compared directly.
                string strPassword = Utils.ToMD5String(txtCard);

                // A match still needs openIcPass == 1 and Disabled != 1 before any permission
                // check.
                var staffInfo = StaffBLL.GetInstance().GetModelByStaffIcPass(strPassword);

                if (staffInfo != null)
                {
                    if (staffInfo.openIcPass == 1)
                    {
                        if (staffInfo.Disabled == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("帐户已经停用.", "登录");
                            this.txtName.Focus();
                            this.txtName.SelectAll();
                            return;
                        }
                        // Staff code "1001" skips every permission check and returns OK at once,
                        // without touching the timer.
                        if ("1001".Equals(staffInfo.StaffCode))
                        {
                            ApproveStaff = staffInfo;
                            this.ReturnStaffCode = staffInfo.StaffCode;
                            this.DialogResult = DialogResult.OK;
                            return;
                        }

                        // Without CheckAuthorize any enabled card holder passes; with it,
                        // Authorize.None always denies.
                        if (CheckAuthorize)
                        {
                            if (AuthorizeCode == Authorize.None)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "授权");
                                return;
                            }
                            // The list is wrapped in commas so whole entries can be matched:
                            // "03,12" becomes ",03,12," and ",12," matches code 12, while ",2,"
                            // does not.
                            string strCommission = "," + staffInfo.CashierCommission.Trim(new char[] { ',' }) + ",";
                            // The codes listed here are handled the other way round: being in the
                            // list denies (see SpecialHandlingAuthorize); every other code must be
                            // in the list to pass.
                            if (this.AuthorizeCode == Authorize.AddCustomer
                                || this.AuthorizeCode == Authorize.EditCustomer
                                || this.AuthorizeCode == Authorize.AddCustGrade
                                || this.AuthorizeCode == Authorize.ProhibitFreeAmt
                                || this.AuthorizeCode == Authorize.WholesType
                                || this.AuthorizeCode == Authorize.IsPromotion
                                || this.AuthorizeCode == Authorize.BlindHandOver
                                || this.AuthorizeCode == Authorize.ProhibitBills
                                || this.AuthorizeCode == Authorize.CutQuantity
                                || this.AuthorizeCode == Authorize.NegativeRecharge
                                || this.AuthorizeCode == Authorize.ProhibitCustGrade
                                || this.AuthorizeCode == Authorize.HandOverDayEnd
                                || this.AuthorizeCode == Authorize.POSPractice
                                || this.AuthorizeCode == Authorize.AllOrders
                                || this.AuthorizeCode == Authorize.AddItem
                                || this.AuthorizeCode == Authorize.TimesCardRefundMinus)//特殊处理
                            {
                                // On this path the code cannot be "1001", since that returned
                                // earlier, so this check always holds here.
                                if (staffInfo.StaffCode != "1001")
                                {
                                    if (!SpecialHandlingAuthorize(this.AuthorizeCode, strCommission, staffInfo))
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Codes are padded to two digits to match the list format: code 5
                                // looks for ",05,", code 1006 for ",1006,".
                                string strKey = ((int)this.AuthorizeCode).ToString().PadLeft(2, '0');
                                if (!strCommission.Contains(string.Format(",{0},", strKey)))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "授权");
                                    return;
                                }
                            }
                            this.ApproveStaff = staffInfo;
                            this.ReturnStaffCode = staffInfo.StaffCode;
                        }
                        // Reached by every card login that passes; ApproveStaff and
                        // ReturnStaffCode are set again here, so they are filled even without
                        // CheckAuthorize.
                        Timer_StartQrCodeAuthorization.Enabled = false;
                        Timer_StartQrCodeAuthorization.Dispose();
                        Timer_StartQrCodeAuthorization = null;
                        this.ApproveStaff = staffInfo;
                        this.ReturnStaffCode = staffInfo.StaffCode;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启刷卡设置", "提示");
                        ActiveControl = txtPayByCard;
                        return;
                    }

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("系统未找到该刷卡卡号", "提示");
                    ActiveControl = txtPayByCard;
                    return;
                }
            }
            else
            {
                // Code and password mode: store logins go to the cloud account check, all others
                // to the local staff table.
                if (this.StoreLogin)
                {
                    LoginStore();
                }
                else
                {
                    LoginSys();
                }
            }
        }

        /// <summary>
        /// Cancel stops the QR poll before closing, so no later poll can set DialogResult to OK.
        /// </summary>
        private void btnExitSys_Click(object sender, EventArgs e)
        {
            Timer_StartQrCodeAuthorization.Enabled = false;
            Timer_StartQrCodeAuthorization.Dispose();
            Timer_StartQrCodeAuthorization = null;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks the typed staff code and password against the local staff record; errors are
        /// logged and the form stays open without a message.
        /// </summary>
        private void LoginSys()
        {
            string userId = this.txtName.Text.Trim();
            string password = this.txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(userId))
            {
                DrasaRiaMessageBox.ShowMsg("用户名不允许为空.", "登录");
                this.txtName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "登录");
                this.txtPassword.Focus();
                return;
            }
            try
            {
                // An unknown code is logged as a business event before the user is told, and focus
                // goes back to the code box.
                var staffInfo = StaffBLL.GetInstance().GetModelByStaffCode(userId);
                if (staffInfo == null)
                {
                    Log.SaveLogByBusiness(string.Format("登录：[{0}]登录系统失败.", userId));
                    DrasaRiaMessageBox.ShowMsg("用户名不存在,请重新输入.", "登录");
                    this.txtName.Focus();
                    return;
                }
                // The typed password is MD5-hashed and compared ignoring case, so a stored hash in
                // upper or lower case both match.
                string strPassword = Utils.ToMD5String(password);
                if (string.Compare(staffInfo.Password, strPassword, true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("密码错误，请重新输入.", "登录");
                    this.txtPassword.Focus();
                    return;
                }
                if (staffInfo.Disabled == 1)
                {
                    DrasaRiaMessageBox.ShowMsg("帐户已经停用.", "登录");
                    this.txtName.Focus();
                    this.txtName.SelectAll();
                    return;
                }

                // Code "1001" returns OK here after the password and disabled checks, but without
                // the permission checks and without stopping the timer.
                if (userId.Equals("1001"))
                {
                    ApproveStaff = staffInfo;
                    this.ReturnStaffCode = staffInfo.StaffCode;
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                if (CheckAuthorize)
                {

                    // IsMangePerm only looks at the MangePerm flag; when it is true the dialog
                    // closes with ReturnStaffCode set but ApproveStaff not set.
                    if (AuthorizeCode == Authorize.IsMangePerm)
                    {
                        if (staffInfo.MangePerm == true)//是否管理权限
                        {
                            this.ReturnStaffCode = staffInfo.StaffCode;
                            this.DialogResult = DialogResult.OK;
                            return;
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "授权");
                            return;
                        }
                    }
                    if (AuthorizeCode == Authorize.None)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "授权");
                        return;
                    }
                    // Same comma-wrapped permission list as in card mode; a null CashierCommission
                    // throws here, and the catch below logs it.
                    string strCommission = "," + staffInfo.CashierCommission.Trim(new char[] { ',' }) + ",";
                    if (this.AuthorizeCode == Authorize.AddCustomer
                        || this.AuthorizeCode == Authorize.EditCustomer
                        || this.AuthorizeCode == Authorize.AddCustGrade
                        || this.AuthorizeCode == Authorize.ProhibitFreeAmt
                        || this.AuthorizeCode == Authorize.WholesType
                        || this.AuthorizeCode == Authorize.IsPromotion
                        || this.AuthorizeCode == Authorize.BlindHandOver
                        || this.AuthorizeCode == Authorize.ProhibitBills
                        || this.AuthorizeCode == Authorize.CutQuantity
                        || this.AuthorizeCode == Authorize.NegativeRecharge
                        || this.AuthorizeCode == Authorize.ProhibitCustGrade
                        || this.AuthorizeCode == Authorize.HandOverDayEnd
                        || this.AuthorizeCode == Authorize.POSPractice
                        || this.AuthorizeCode == Authorize.AllOrders
                        || this.AuthorizeCode == Authorize.AddItem
                        || this.AuthorizeCode == Authorize.TimesCardRefundMinus)//特殊处理
                    {
                        // For these codes the staff member is refused if the code is in the list,
                        // and passes if it is not.
                        if (!SpecialHandlingAuthorize(this.AuthorizeCode, strCommission, staffInfo))
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Padded lookup: with list "1,05" wrapped as ",1,05,", code 5 searches
                        // ",05," and passes, while code 1 searches ",01," and is refused.
                        string strKey = ((int)this.AuthorizeCode).ToString().PadLeft(2, '0');
                        if (!strCommission.Contains(string.Format(",{0},", strKey)))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "授权");
                            return;
                        }
                    }
                    this.ApproveStaff = staffInfo;
                    this.ReturnStaffCode = staffInfo.StaffCode;
                }
                // Set for every check that passes, so plain logins without CheckAuthorize also
                // return the staff member.
                this.ApproveStaff = staffInfo;
                this.ReturnStaffCode = staffInfo.StaffCode;
            }
            catch (Exception e)
            {
                Log.SaveLogByError(e.Message);
                return;
            }
            // Reached only after the try block runs through without returning; the timer is
            // released before the dialog closes.
            Timer_StartQrCodeAuthorization.Enabled = false;
            Timer_StartQrCodeAuthorization.Dispose();
            Timer_StartQrCodeAuthorization = null;
            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// 特殊处理逻辑
        /// </summary>
        /// <param name="strCommission">员工收银权限</param>
        /// <param name="objStaff">员工信息</param>
        private bool SpecialHandlingAuthorize(Authorize authorize, string strCommission, DrasaRia.SysManage.Entity.StaffMaster objStaff)
        {
            // The key is not padded here, unlike the normal check: code 5 searches ",5,". If the
            // code is found the staff member is refused with a message and false is returned.
            string strKey = ((int)authorize).ToString();
            if (strCommission.Contains(string.Format(",{0},", strKey)))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", objStaff.StaffCode), "授权");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Enter in the code box moves focus to the password box instead of submitting.
        /// </summary>
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtPassword.Focus();
            }
        }

        /// <summary>
        /// Enter in the password box submits through the OK button, so the same path runs as a
        /// click.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Handles the numeric keypad event only by putting focus back on the last entered box,
        /// which the keypad click would otherwise take away.
        /// </summary>
        private void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (UserIdFocus)
            {
                this.txtName.Focus();
                return;
            }
            this.txtPassword.Focus();
        }

        /// <summary>
        /// Releases mouse capture before sending the message, as the Drag comment says; the form
        /// has no border, so dragging the title panel or the form body is how it is moved.
        /// </summary>
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            //Drag
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 161, 2, 0);
        }

        private void FrmVerifyLogin_MouseDown(object sender, MouseEventArgs e)
        {
            //Drag
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 161, 2, 0);
        }

        /// <summary>
        /// Remembers the code box as the keypad and Clear target.
        /// </summary>
        private void txtName_Enter(object sender, EventArgs e)
        {
            UserIdFocus = true;
        }

        /// <summary>
        /// Remembers the password box as the keypad and Clear target.
        /// </summary>
        private void txtPassword_Enter(object sender, EventArgs e)
        {
            UserIdFocus = false;
        }

        /// <summary>
        /// Empties only the box last entered, as tracked by UserIdFocus.
        /// </summary>
        private void Clear(object sender, EventArgs e)
        {
            if (UserIdFocus)
            {
                this.txtName.Text = String.Empty;
            }
            else
            {
                this.txtPassword.Text = String.Empty;
            }
        }

        /// <summary>
        /// Fonts are replaced after the form is shown, overriding the designer fonts for the
        /// message and both footer buttons.
        /// </summary>
        private void FrmVerifyLogin_Shown(object sender, EventArgs e)
        {
            this.lblMsg.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnOK.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnExitSys.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            if (this.StoreLogin)
            {
                this.txtName.ReadOnly = true;
                this.txtPassword.Focus();
            }
            // The title colour comes from the base form's GetColor each time the form is shown,
            // overriding the designer blue.
            this.panelTitle.BackColor = GetColor();
        }

        /// <summary>
        /// 加载页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVerifyLogin_Load(object sender, EventArgs e)
        {
            // The keypad handler is hooked here, not in the designer, so keypad events are handled
            // only after Load runs.
            NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
            string UserImgPath = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            //输入框图片
            UserImgPath = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            // The same text box background image is loaded from file three times, once for each
            // input frame; an empty path leaves the frames blank.
            if (!string.IsNullOrEmpty(UserImgPath))
            {
                this.picUser.BackgroundImageLayout = ImageLayout.Stretch;
                this.picUser.BackgroundImage = System.Drawing.Image.FromFile(UserImgPath);
                this.picPass.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPass.BackgroundImage = System.Drawing.Image.FromFile(UserImgPath);
                this.picPayByCard.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPayByCard.BackgroundImage = System.Drawing.Image.FromFile(UserImgPath);
            }
            //判断登录方式
            string type = INIFile.GetInstance().IniReadValue("POS", INIType.CardOperation.ToString());
            // The saved mode sets the same controls as the matching mode button, but Load does not
            // write the INI back.
            if (type == "1")
            {
                //刷卡状态
                btnPayByCard.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
                btnPayByCard.ForeColor = Color.White;
                btnManual.BackColor = System.Drawing.Color.Silver;
                btnManual.ForeColor = Color.Black;
                btnScanCode.BackColor = System.Drawing.Color.Silver;
                btnScanCode.ForeColor = Color.Black;
                lblMsg.Visible = false;
                lblUserTitle.Visible = false;
                picUser.Visible = false;
                txtName.Visible = false;
                lblPassTitle.Visible = false;
                picPass.Visible = false;
                txtPassword.Visible = false;
                this.NumKey1.Visible = false;
                picPayByCard.Visible = true;
                txtPayByCard.Visible = true;
                palScanCode.Visible = false;
                btnQrCodeRefresh.Visible = false;
                picQRCode.Visible = false;
                lblQrCode.Visible = false;
                this.btnOK.Visible = true;
                this.ActiveControl = txtPayByCard;
            }
            else if (type == "2")
            {
                //是否连接网络
                bool isOkNetState = false;
                // The network check runs inside a modal FrmWaiting; the lambda writes the captured
                // local, which is read once ShowDialog returns.
                new FrmWaiting(
                           new EventHandler<EventArgs>(
                               (Object obj, EventArgs args) =>
                               {
                                   isOkNetState = GetNetStateIsOk(false);
                               }), 15, "正在检查网络安全,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
                // When offline, the form falls back to manual mode; btnManual_Click also saves
                // "0", so the next load starts in manual mode.
                if(!isOkNetState){
                    DrasaRiaMessageBox.ShowMsg("网络不在线.");
                    btnManual_Click(null, null);
                    return;
                }
                //扫码状态
                btnScanCode.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
                btnScanCode.ForeColor = Color.White;
                btnManual.BackColor = System.Drawing.Color.Silver;
                btnManual.ForeColor = Color.Black;
                btnPayByCard.BackColor = System.Drawing.Color.Silver;
                btnPayByCard.ForeColor = Color.Black;
                lblMsg.Visible = false;
                lblUserTitle.Visible = false;
                picUser.Visible = false;
                txtName.Visible = false;
                lblPassTitle.Visible = false;
                picPass.Visible = false;
                txtPassword.Visible = false;
                this.NumKey1.Visible = false;
                picPayByCard.Visible = false;
                txtPayByCard.Visible = false;
                palScanCode.Visible = true;
                btnQrCodeRefresh.Visible = true;
                picQRCode.Visible = true;
                lblQrCode.Visible = true;
                this.btnOK.Visible = false;
                QRCodeImage();
                StartQrCodeAuthorization();
            }
            else
            {
                //手动输入工号密码方式登录
                btnManual.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
                btnManual.ForeColor = Color.White;
                btnPayByCard.BackColor = System.Drawing.Color.Silver;
                btnPayByCard.ForeColor = Color.Black;
                btnScanCode.BackColor = System.Drawing.Color.Silver;
                btnScanCode.ForeColor = Color.Black;
                lblMsg.Visible = true;
                lblUserTitle.Visible = true;
                picUser.Visible = true;
                txtName.Visible = true;
                lblPassTitle.Visible = true;
                picPass.Visible = true;
                txtPassword.Visible = true;
                this.NumKey1.Visible = true;
                picPayByCard.Visible = false;
                txtPayByCard.Visible = false;
                palScanCode.Visible = false;
                btnQrCodeRefresh.Visible = false;
                picQRCode.Visible = false;
                lblQrCode.Visible = false;
                this.btnOK.Visible = true;
            }
            //是否显示扫码授权
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                // The scan button is shown only when the store code is set and a cloud user id is
                // present, the same condition that GetQrCodeAuthorization checks before each poll.
                btnScanCode.Visible = false;
            }
            else
            {
                btnScanCode.Visible = true;
            }
        }

        /// <summary>
        /// 手动输入工号密码登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManual_Click(object sender, EventArgs e)
        {
            // Switches to code and password entry and saves "0", so later OK clicks and loads use
            // this mode; the QR poll is paused but not released.
            btnManual.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
            btnManual.ForeColor = Color.White;
            btnPayByCard.BackColor = System.Drawing.Color.Silver;
            btnPayByCard.ForeColor = Color.Black;
            btnScanCode.BackColor = System.Drawing.Color.Silver;
            btnScanCode.ForeColor = Color.Black;
            lblMsg.Visible = true;
            lblUserTitle.Visible = true;
            picUser.Visible = true;
            txtName.Visible = true;
            lblPassTitle.Visible = true;
            picPass.Visible = true;
            txtPassword.Visible = true;
            this.NumKey1.Visible = true;
            picPayByCard.Visible = false;
            txtPayByCard.Visible = false;
            palScanCode.Visible = false;
            btnQrCodeRefresh.Visible = false;
            picQRCode.Visible = false;
            lblQrCode.Visible = false;
            this.btnOK.Visible = true;
            // Writing the INI here is what makes btnOK_Click take the non-card branch.
            INIFile.GetInstance().IniWriteValue("POS", INIType.CardOperation, "0");
            ActiveControl = txtName;
            // Disabling rather than disposing lets btnScanCode_Click turn the same timer back on
            // later.
            Timer_StartQrCodeAuthorization.Enabled = false;
        }

        /// <summary>
        /// 刷卡方式登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPayByCard_Click(object sender, EventArgs e)
        {
            // Switches to card entry and saves "1"; btnOK_Click reads this value to pick the card
            // lookup.
            btnPayByCard.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
            btnPayByCard.ForeColor = Color.White;
            btnManual.BackColor = System.Drawing.Color.Silver;
            btnManual.ForeColor = Color.Black;
            btnScanCode.BackColor = System.Drawing.Color.Silver;
            btnScanCode.ForeColor = Color.Black;
            lblMsg.Visible = false;
            lblUserTitle.Visible = false;
            picUser.Visible = false;
            txtName.Visible = false;
            lblPassTitle.Visible = false;
            picPass.Visible = false;
            txtPassword.Visible = false;
            this.NumKey1.Visible = false;
            picPayByCard.Visible = true;
            txtPayByCard.Visible = true;
            palScanCode.Visible = false;
            btnQrCodeRefresh.Visible = false;
            picQRCode.Visible = false;
            lblQrCode.Visible = false;
            this.btnOK.Visible = true;
            // Persisting "1" makes btnOK_Click hash txtPayByCard instead of reading the code and
            // password boxes.
            INIFile.GetInstance().IniWriteValue("POS", INIType.CardOperation, "1");
            ActiveControl = txtPayByCard;
            Timer_StartQrCodeAuthorization.Enabled = false;
        }

        /// <summary>
        /// 刷卡方式登录按回车键登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPayByCard_KeyDown(object sender, KeyEventArgs e)
        {
            // A card reader that ends with Enter submits at once through the OK button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 刷卡密码处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPayByCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps only input typed in one fast burst: if more than 50 ms passed since the last
            // key, the old text is cleared before this character goes in.
            DateTime dtNow = DateTime.Now;
            // Example: keys at 0, 20 and 40 ms build up one number; a key 300 ms later clears
            // those three, so slow manual typing keeps only its latest character.
            if (dtNow.Subtract(_dt).TotalMilliseconds > 50)
            {
                txtPayByCard.Text = "";
            }
            _dt = dtNow;
        }

        /// <summary>
        /// 扫码授权方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanCode_Click(object sender, EventArgs e)
        {

            //是否连接网络
            bool isOkNetState = false;
            // The network must be reachable before QR mode is shown; otherwise the form drops to
            // manual mode.
            new FrmWaiting(
                       new EventHandler<EventArgs>(
                           (Object obj, EventArgs args) =>
                           {
                               isOkNetState = GetNetStateIsOk(false);
                           }), 15, "正在检查网络安全,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
            if(!isOkNetState){
                DrasaRiaMessageBox.ShowMsg("网络不在线.");
                btnManual_Click(null, null);
                return;
            }
            // The listed codes cannot be granted by scan; the user is sent to manual mode instead.
            var strAuthorizeCode = ((int)AuthorizeCode).ToString(); if (strAuthorizeCode == "1006" //禁止(自助收银)
                || strAuthorizeCode == "1001"  //禁止(登录系统)
                || strAuthorizeCode == "1002"  //禁止(新增档口)
                || strAuthorizeCode == "1003"  //禁止(编辑档口)
                || strAuthorizeCode == "1004"  //禁止(打印测试)
                || strAuthorizeCode == "1005"  //禁止(修改密码)
                || strAuthorizeCode == "1010"  //禁止(退出登录)
                || strAuthorizeCode == "1020"  //禁止(修改系统校准)
                || strAuthorizeCode == "1025"  //禁止(彻底删除商品)
                || strAuthorizeCode == "1027"  //禁止(日结收款机菜单)
                )
            {
                DrasaRiaMessageBox.ShowMsg("禁止权限不允许扫码授权!");
                btnManual_Click(null, null);
                return;
            }
            //扫码状态
            btnScanCode.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
            btnScanCode.ForeColor = Color.White;
            btnManual.BackColor = System.Drawing.Color.Silver;
            btnManual.ForeColor = Color.Black;
            btnPayByCard.BackColor = System.Drawing.Color.Silver;
            btnPayByCard.ForeColor = Color.Black;
            lblMsg.Visible = false;
            lblUserTitle.Visible = false;
            picUser.Visible = false;
            txtName.Visible = false;
            lblPassTitle.Visible = false;
            picPass.Visible = false;
            txtPassword.Visible = false;
            this.NumKey1.Visible = false;
            picPayByCard.Visible = false;
            txtPayByCard.Visible = false;
            palScanCode.Visible = true;
            btnQrCodeRefresh.Visible = true;
            picQRCode.Visible = true;
            lblQrCode.Visible = true;
            this.btnOK.Visible = false;
            // Saves "2" so the next load opens straight in scan mode, subject to its own network
            // check.
            INIFile.GetInstance().IniWriteValue("POS", INIType.CardOperation, "2");
            QRCodeImage();
            StartQrCodeAuthorization();
            // StartQrCodeAuthorization has already enabled the timer; this line sets the same
            // state again.
            Timer_StartQrCodeAuthorization.Enabled = true;
        }

        /// <summary>
        /// 生产二维图片
        /// 授权请求: as&门店号&员工编码&操作码&时间
        /// </summary>
        private void QRCodeImage()
        {
            // Builds the QR payload as as&store&staff&op&time and stores the matching bizid for
            // the poll.
            string btnKind = "as";//授权请求
            string StoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;//店铺门店号
            string UserCode = base.StaffCode;//授权人
            int ominfo = (int)this.AuthorizeCode;//终端操作码
            string op_op = "";
            // Codes below 10 get two digits and larger ones are used as they are: 5 becomes "05",
            // 1006 stays "1006".
            if (ominfo < 10)
            {
                op_op = ominfo.ToString().PadLeft(2, '0');
            }
            else
            {
                op_op = ((int)this.AuthorizeCode).ToString();
            }
            // Milliseconds since the Unix epoch in UTC, used both in the payload and as the unique
            // part of bizid.
            long belong_time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0,
                                                 DateTimeKind.Utc)).TotalMilliseconds;
            string time = belong_time.ToString();
            // For store "S01" and time "123", bizid is "S01123" and the payload is
            // "as&S01&<staff>&05&123" for code 5.
            bizid = StoreSysCode + time;
            string resutl = btnKind + "&" + StoreSysCode + "&" + UserCode + "&" + op_op + "&" + time;
            // The image is 260 by 260 pixels but the picture box is 240 by 240, and CenterImage
            // trims it evenly on each side instead of scaling.
            this.picQRCode.Image = DrasaRiaBarcode.GetQR_CODE(resutl, 260, 260);
            this.picQRCode.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        /// <summary>
        /// 刷新二维码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQrCodeRefresh_Click(object sender, EventArgs e)
        {
            // A new timestamp gives a new bizid, so later polls ask only about the newly shown
            // code.
            QRCodeImage();
        }

        /// <summary>
        /// 启动二维码授权查询
        /// </summary>
        private void StartQrCodeAuthorization()
        {
            // Polls every five seconds; each call adds one more Elapsed subscription to the same
            // timer.
            this.Timer_StartQrCodeAuthorization.Interval = 5 * 1000;
            Timer_StartQrCodeAuthorization.Elapsed += new System.Timers.ElapsedEventHandler(GetQrCodeAuthorization);
            this.Timer_StartQrCodeAuthorization.Enabled = true;
        }

        /// <summary>
        /// 获取二维码授权信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetQrCodeAuthorization(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Every exception, including a null result or a missing JSON key, is swallowed, so
            // polling simply goes on at the next tick.
            try
            {
                // Stops polling for good when the store code or the cloud user id is missing,
                // since the QR request could not be matched.
                if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    Timer_StartQrCodeAuthorization.Enabled = false;
                    return;
                }
                ResultModel<ResultComDataBinDing> tModRM = null;
                tModRM = CustomerBLL.GetInstance().GetQrCodeAuthorization(bizid);
                // A failed call logs its error message, or else the reply's msg, and waits for the
                // next tick.
                if (!tModRM.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(tModRM.ErrorMessage))
                        Log.SaveLogByBusiness(tModRM.ErrorMessage);
                    else if (tModRM.Data != null)
                    {
                        Log.SaveLogByBusiness(tModRM.Data.msg ?? "");
                    }
                    return;
                }
                // Only code "0" with a non-empty data string counts as granted; any other reply
                // keeps polling.
                if (tModRM != null && tModRM.IsSuccess == true && tModRM.Data != null && tModRM.Data.code.Equals("0") && !string.IsNullOrEmpty(tModRM.Data.data))//授权成功
                {
                    // data is a JSON string with staffId, staffCode, authDate and authUser; only
                    // the first two are used below.
                    JObject jo = JObject.Parse(tModRM.Data.data);
                    string staffId = jo["staffId"].ToString();
                    string staffCode = jo["staffCode"].ToString();
                    string authDate = jo["authDate"].ToString();
                    string authUser = jo["authUser"].ToString();
                    // Only Id and StaffCode are filled on the returned staff record, and
                    // ReturnStaffCode is left unchanged on this path.
                    StaffMaster staffinio = new StaffMaster();
                    staffinio.Id = staffId;
                    staffinio.StaffCode = staffCode;
                    this.ApproveStaff = staffinio;
                    // The timer is released before DialogResult is set, so no further tick runs
                    // after the dialog closes.
                    Timer_StartQrCodeAuthorization.Enabled = false;
                    Timer_StartQrCodeAuthorization.Dispose();
                    Timer_StartQrCodeAuthorization = null;
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch
            {

            }
        }
    }
}
