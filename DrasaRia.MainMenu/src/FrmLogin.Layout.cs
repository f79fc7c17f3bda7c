/*
 * Builds the borderless 1024x738 login screen and wires its event handlers.
 */
using DrasaRia.TControl;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : BaseForm
    {
        public static FrmMain G_frmMain = null;

        private static bool isClose = false;

        public static int isJiaoban = 0;

        public static IntPtr FrmIntPtr = IntPtr.Zero;

        /// <summary>
        /// Layout stays suspended until every control is set up, then resumes in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLogin));
            this.btnClose = new TEscButton();
            this.btnSetting = new Button();
            this.lblStoreName = new Label();
            this.lblPOSId = new Label();
            this.lblVersion = new Label();
            this.panelAMType = new Panel();
            this.picLoginBar = new PictureBox();
            this.picLoginWG = new PictureBox();
            this.picLoginZz = new PictureBox();
            this.picLoginRg = new PictureBox();
            this.lblZhangHu = new Label();
            this.label1 = new Label();
            this.btnCheck = new Button();
            this.lblExpiretionTime = new Label();
            this.lblCompanyInfo = new Label();
            this.lbluppassword = new Label();
            this.lblYunShortcuts = new Label();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.txtPassword = new TextBox();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.txtUserId = new TextBox();
            this.picUpload = new PictureBox();
            this.picTip = new PictureBox();
            this.btnKeyboard = new PictureBox();
            this.btnLogin = new Button();
            this.picSetting = new PictureBox();
            this.palLogin = new Panel();
            this.BtnPOSType = new UCButton();
            this.uCkeyboard1 = new UCkeyboard();
            this.panelAMType.SuspendLayout();
            ((ISupportInitialize)(this.picLoginBar)).BeginInit();
            ((ISupportInitialize)(this.picLoginWG)).BeginInit();
            ((ISupportInitialize)(this.picLoginZz)).BeginInit();
            ((ISupportInitialize)(this.picLoginRg)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.picUpload)).BeginInit();
            ((ISupportInitialize)(this.picTip)).BeginInit();
            ((ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((ISupportInitialize)(this.picSetting)).BeginInit();
            this.palLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = ResourceMain.new_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Center;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.FunctionName = null;
            this.btnClose.KeyCode = Keys.Escape;
            this.btnClose.Location = new Point(978, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(36, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = Color.Transparent;
            this.btnSetting.FlatStyle = FlatStyle.Flat;
            this.btnSetting.Location = new Point(932, 13);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(36, 36);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.Text = "Seting";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Visible = false;
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.BackColor = Color.Transparent;
            this.lblStoreName.Font = new Font("Microsoft JhengHei", 12F);
            this.lblStoreName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblStoreName.Location = new Point(34, 41);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new Size(121, 20);
            this.lblStoreName.TabIndex = 2;
            this.lblStoreName.Text = "门店：示例收银";
            // 
            // lblPOSId
            // 
            this.lblPOSId.AutoSize = true;
            this.lblPOSId.BackColor = Color.Transparent;
            this.lblPOSId.Font = new Font("Microsoft JhengHei", 12F);
            this.lblPOSId.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblPOSId.Location = new Point(34, 9);
            this.lblPOSId.Name = "lblPOSId";
            this.lblPOSId.Size = new Size(111, 20);
            this.lblPOSId.TabIndex = 2;
            this.lblPOSId.Text = "收银机编号:01";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Bold);
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Location = new Point(151, 23);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(50, 21);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "2025";
            this.lblVersion.Click += new EventHandler(this.picUpload_Click);
            // 
            // panelAMType
            // 
            this.panelAMType.BackColor = Color.Transparent;
            this.panelAMType.Controls.Add(this.picLoginBar);
            this.panelAMType.Controls.Add(this.picLoginWG);
            this.panelAMType.Controls.Add(this.picLoginZz);
            this.panelAMType.Controls.Add(this.picLoginRg);
            this.panelAMType.Location = new Point(178, 377);
            this.panelAMType.Name = "panelAMType";
            this.panelAMType.Size = new Size(362, 42);
            this.panelAMType.TabIndex = 10;
            this.panelAMType.Visible = false;
            // 
            // picLoginBar
            // 
            this.picLoginBar.BackColor = Color.Transparent;
            this.picLoginBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLoginBar.Location = new Point(181, 3);
            this.picLoginBar.Name = "picLoginBar";
            this.picLoginBar.Size = new Size(90, 36);
            this.picLoginBar.TabIndex = 11;
            this.picLoginBar.TabStop = false;
            this.picLoginBar.Click += new EventHandler(this.picLoginBar_Click);
            // 
            // picLoginWG
            // 
            this.picLoginWG.BackColor = Color.Transparent;
            this.picLoginWG.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLoginWG.Location = new Point(1, 3);
            this.picLoginWG.Name = "picLoginWG";
            this.picLoginWG.Size = new Size(90, 36);
            this.picLoginWG.TabIndex = 10;
            this.picLoginWG.TabStop = false;
            this.picLoginWG.Click += new EventHandler(this.picLoginNoRg_Click);
            // 
            // picLoginZz
            // 
            this.picLoginZz.BackColor = Color.Transparent;
            this.picLoginZz.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLoginZz.Location = new Point(271, 3);
            this.picLoginZz.Name = "picLoginZz";
            this.picLoginZz.Size = new Size(90, 36);
            this.picLoginZz.TabIndex = 9;
            this.picLoginZz.TabStop = false;
            this.picLoginZz.Click += new EventHandler(this.picLoginZz_Click);
            // 
            // picLoginRg
            // 
            this.picLoginRg.BackColor = Color.Transparent;
            this.picLoginRg.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLoginRg.Location = new Point(91, 3);
            this.picLoginRg.Name = "picLoginRg";
            this.picLoginRg.Size = new Size(90, 36);
            this.picLoginRg.TabIndex = 8;
            this.picLoginRg.TabStop = false;
            this.picLoginRg.Click += new EventHandler(this.picLoginRg_Click);
            // 
            // lblZhangHu
            // 
            this.lblZhangHu.AutoSize = true;
            this.lblZhangHu.BackColor = Color.Transparent;
            this.lblZhangHu.Font = new Font("Microsoft JhengHei", 12F);
            this.lblZhangHu.ForeColor = Color.Red;
            this.lblZhangHu.Location = new Point(34, 73);
            this.lblZhangHu.Name = "lblZhangHu";
            this.lblZhangHu.Size = new Size(121, 20);
            this.lblZhangHu.TabIndex = 2;
            this.lblZhangHu.Text = "帐户：示例收银";
            this.lblZhangHu.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Microsoft JhengHei", 12F);
            this.label1.Location = new Point(63, 231);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "记住我";
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = Color.White;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCheck.FlatStyle = FlatStyle.Flat;
            this.btnCheck.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnCheck.Location = new Point(38, 232);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(20, 20);
            this.btnCheck.TabIndex = 3;
            this.btnCheck.Text = "1";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // lblExpiretionTime
            // 
            this.lblExpiretionTime.BackColor = Color.Transparent;
            this.lblExpiretionTime.Font = new Font("Microsoft JhengHei", 16F, FontStyle.Bold);
            this.lblExpiretionTime.ForeColor = Color.Red;
            this.lblExpiretionTime.Location = new Point(122, 80);
            this.lblExpiretionTime.Name = "lblExpiretionTime";
            this.lblExpiretionTime.Size = new Size(462, 63);
            this.lblExpiretionTime.TabIndex = 21;
            // 
            // lblCompanyInfo
            // 
            this.lblCompanyInfo.AutoSize = true;
            this.lblCompanyInfo.BackColor = Color.Transparent;
            this.lblCompanyInfo.Font = new Font("Microsoft JhengHei", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCompanyInfo.ForeColor = Color.White;
            this.lblCompanyInfo.Location = new Point(341, 644);
            this.lblCompanyInfo.Name = "lblCompanyInfo";
            this.lblCompanyInfo.Size = new Size(338, 24);
            this.lblCompanyInfo.TabIndex = 25;
            this.lblCompanyInfo.Text = "示例办公设备有限公司 版权所有";
            this.lblCompanyInfo.Click += new EventHandler(this.lblCompanyInfo_Click);
            // 
            // lbluppassword
            // 
            this.lbluppassword.AutoSize = true;
            this.lbluppassword.BackColor = Color.White;
            this.lbluppassword.Cursor = Cursors.Hand;
            this.lbluppassword.Font = new Font("Microsoft JhengHei", 12F);
            this.lbluppassword.Location = new Point(808, 307);
            this.lbluppassword.Name = "lbluppassword";
            this.lbluppassword.Size = new Size(73, 20);
            this.lbluppassword.TabIndex = 26;
            this.lbluppassword.Text = "修改密码";
            this.lbluppassword.Click += new EventHandler(this.lbluppassword_Click);
            // 
            // lblYunShortcuts
            // 
            this.lblYunShortcuts.AutoSize = true;
            this.lblYunShortcuts.BackColor = Color.Transparent;
            this.lblYunShortcuts.Cursor = Cursors.Hand;
            this.lblYunShortcuts.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Underline);
            this.lblYunShortcuts.ForeColor = Color.White;
            this.lblYunShortcuts.Location = new Point(412, 678);
            this.lblYunShortcuts.Name = "lblYunShortcuts";
            this.lblYunShortcuts.Size = new Size(153, 20);
            this.lblYunShortcuts.TabIndex = 27;
            this.lblYunShortcuts.Text = "云后台快捷方式生成";
            this.lblYunShortcuts.Click += new EventHandler(this.lblYunShortcuts_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.BackgroundImage = Properties.Resources.login_in1;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtPassword);
            this.panel2.Location = new Point(36, 170);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(245, 44);
            this.panel2.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft JhengHei", 12.75F);
            this.label3.Location = new Point(7, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 22);
            this.label3.TabIndex = 3;
            this.label3.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = Color.White;
            this.txtPassword.BorderStyle = BorderStyle.None;
            this.txtPassword.Font = new Font("Microsoft JhengHei", 14F);
            this.txtPassword.Location = new Point(55, 13);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(186, 25);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Enter += new EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BackgroundImage = Properties.Resources.login_in;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtUserId);
            this.panel1.Location = new Point(36, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(245, 44);
            this.panel1.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft JhengHei", 12.75F);
            this.label2.Location = new Point(8, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "工号";
            // 
            // txtUserId
            // 
            this.txtUserId.BackColor = Color.White;
            this.txtUserId.BorderStyle = BorderStyle.None;
            this.txtUserId.Font = new Font("Microsoft JhengHei", 14F);
            this.txtUserId.Location = new Point(53, 13);
            this.txtUserId.MaxLength = 30;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(186, 25);
            this.txtUserId.TabIndex = 1;
            this.txtUserId.Enter += new EventHandler(this.txtUserId_Enter);
            this.txtUserId.KeyDown += new KeyEventHandler(this.txtUserId_KeyDown);
            // 
            // picUpload
            // 
            this.picUpload.Location = new Point(119, 20);
            this.picUpload.Name = "picUpload";
            this.picUpload.Size = new Size(26, 26);
            this.picUpload.TabIndex = 20;
            this.picUpload.TabStop = false;
            this.picUpload.Click += new EventHandler(this.picUpload_Click);
            // 
            // picTip
            // 
            this.picTip.BackColor = Color.Transparent;
            this.picTip.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTip.Location = new Point(853, 144);
            this.picTip.Name = "picTip";
            this.picTip.Size = new Size(27, 27);
            this.picTip.TabIndex = 19;
            this.picTip.TabStop = false;
            this.picTip.Visible = false;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.Location = new Point(7, 667);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new Size(85, 60);
            this.btnKeyboard.TabIndex = 17;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new EventHandler(this.btnKeyboard_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.BackgroundImage = Properties.Resources.login_button;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.Location = new Point(36, 269);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(245, 44);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // picSetting
            // 
            this.picSetting.BackColor = Color.Transparent;
            this.picSetting.BackgroundImage = Properties.Resources.LoginSetting;
            this.picSetting.BackgroundImageLayout = ImageLayout.Center;
            this.picSetting.Location = new Point(0, 13);
            this.picSetting.Name = "picSetting";
            this.picSetting.Size = new Size(50, 40);
            this.picSetting.TabIndex = 28;
            this.picSetting.TabStop = false;
            this.picSetting.Click += new EventHandler(this.picSetting_Click);
            // 
            // palLogin
            // 
            this.palLogin.Controls.Add(this.lblPOSId);
            this.palLogin.Controls.Add(this.btnLogin);
            this.palLogin.Controls.Add(this.lblStoreName);
            this.palLogin.Controls.Add(this.lblZhangHu);
            this.palLogin.Controls.Add(this.panel2);
            this.palLogin.Controls.Add(this.panel1);
            this.palLogin.Controls.Add(this.label1);
            this.palLogin.Controls.Add(this.btnCheck);
            this.palLogin.Location = new Point(595, 77);
            this.palLogin.Name = "palLogin";
            this.palLogin.Size = new Size(327, 360);
            this.palLogin.TabIndex = 29;
            // 
            // BtnPOSType
            // 
            this.BtnPOSType.BackColor = Color.Transparent;
            this.BtnPOSType.BackgroundImage = Properties.Resources.POSType;
            this.BtnPOSType.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnPOSType.BtnBackColor = Color.Transparent;
            this.BtnPOSType.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.BtnPOSType.BtnForeColor = Color.White;
            this.BtnPOSType.BtnText = "触摸收银";
            this.BtnPOSType.ConerRadius = 5;
            this.BtnPOSType.Cursor = Cursors.Hand;
            this.BtnPOSType.EnabledMouseEffect = false;
            this.BtnPOSType.FillColor = Color.Transparent;
            this.BtnPOSType.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnPOSType.IsRadius = false;
            this.BtnPOSType.IsShowRect = false;
            this.BtnPOSType.IsShowTips = false;
            this.BtnPOSType.Location = new Point(751, 15);
            this.BtnPOSType.Margin = new Padding(0);
            this.BtnPOSType.Name = "BtnPOSType";
            this.BtnPOSType.RectColor = Color.FromArgb(255, 77, 58);
            this.BtnPOSType.RectWidth = 1;
            this.BtnPOSType.Size = new Size(160, 36);
            this.BtnPOSType.TabIndex = 32;
            this.BtnPOSType.TabStop = false;
            this.BtnPOSType.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnPOSType.TipsText = "";
            this.BtnPOSType.BtnClick += new EventHandler(this.BtnPOSTypeClick);
            // 
            // uCkeyboard1
            // 
            this.uCkeyboard1.BackColor = Color.FromArgb(171, 217, 246);
            this.uCkeyboard1.Location = new Point(0, 443);
            this.uCkeyboard1.Name = "uCkeyboard1";
            this.uCkeyboard1.Size = new Size(1024, 295);
            this.uCkeyboard1.TabIndex = 3;
            this.uCkeyboard1.Visible = false;
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.main_login;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1024, 738);
            this.Controls.Add(this.BtnPOSType);
            this.Controls.Add(this.picSetting);
            this.Controls.Add(this.lblYunShortcuts);
            this.Controls.Add(this.lbluppassword);
            this.Controls.Add(this.lblCompanyInfo);
            this.Controls.Add(this.lblExpiretionTime);
            this.Controls.Add(this.picUpload);
            this.Controls.Add(this.picTip);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.panelAMType);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.uCkeyboard1);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.palLogin);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new EventHandler(this.FrmLogin_Load);
            this.Shown += new EventHandler(this.FrmLogin_Shown);
            this.KeyDown += new KeyEventHandler(this.FrmLogin_KeyDown);
            this.MouseDown += new MouseEventHandler(this.FrmLogin_MouseDown);
            this.panelAMType.ResumeLayout(false);
            ((ISupportInitialize)(this.picLoginBar)).EndInit();
            ((ISupportInitialize)(this.picLoginWG)).EndInit();
            ((ISupportInitialize)(this.picLoginZz)).EndInit();
            ((ISupportInitialize)(this.picLoginRg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.picUpload)).EndInit();
            ((ISupportInitialize)(this.picTip)).EndInit();
            ((ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((ISupportInitialize)(this.picSetting)).EndInit();
            this.palLogin.ResumeLayout(false);
            this.palLogin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
