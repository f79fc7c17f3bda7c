using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    partial class FrmCustAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustAdd));
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnMakeCard = new DrasaRia.TControl.TButton();
            this.chkCustAddRecharge = new System.Windows.Forms.CheckBox();
            this.btnResetPass2 = new DrasaRia.TControl.TButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.btnUpass = new DrasaRia.TControl.TButton();
            this.btnResetPass = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbYes = new System.Windows.Forms.RadioButton();
            this.txtCustCode = new System.Windows.Forms.TextBox();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.txtCustPass = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtCustConfirmPass = new System.Windows.Forms.TextBox();
            this.dtBirthday = new System.Windows.Forms.DateTimePicker();
            this.comboGrade = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.txtSZAmt = new TextBoxWatermark.WatermarkTextBox();
            this.palMore = new System.Windows.Forms.Panel();
            this.tButton44 = new DrasaRia.TControl.TButton();
            this.BtnIsWhole = new DrasaRia.TControl.UCLFSelector();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtOthers1 = new System.Windows.Forms.TextBox();
            this.btnOthers1 = new DrasaRia.TControl.TButton();
            this.txtOthers2 = new System.Windows.Forms.TextBox();
            this.btnOthers2s = new DrasaRia.TControl.TButton();
            this.btnOthers2 = new DrasaRia.TControl.TButton();
            this.btnOthers1s = new DrasaRia.TControl.TButton();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.tButton23 = new DrasaRia.TControl.TButton();
            this.tButton24 = new DrasaRia.TControl.TButton();
            this.label23 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.txtCustDefine2 = new System.Windows.Forms.TextBox();
            this.lblUploadImg = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.txtCustDefine1 = new System.Windows.Forms.TextBox();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.tButton30 = new DrasaRia.TControl.TButton();
            this.tButton29 = new DrasaRia.TControl.TButton();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.videCustFace = new AForge.Controls.VideoSourcePlayer();
            this.label2 = new System.Windows.Forms.Label();
            this.ptbAiImage = new System.Windows.Forms.PictureBox();
            this.ptbackImage = new System.Windows.Forms.PictureBox();
            this.btnCloseDIv = new DrasaRia.TControl.TButton();
            this.btnDeleteFace = new DrasaRia.TControl.TButton();
            this.btnAcquisition = new DrasaRia.TControl.TButton();
            this.tButton43 = new DrasaRia.TControl.TButton();
            this.tButton42 = new DrasaRia.TControl.TButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddLabel = new DrasaRia.TControl.TButton();
            this.lblAllCheck = new System.Windows.Forms.Label();
            this.chkAllCheck = new System.Windows.Forms.CheckBox();
            this.tButton40 = new DrasaRia.TControl.TButton();
            this.tButton41 = new DrasaRia.TControl.TButton();
            this.rdbAllowRechargeNo = new System.Windows.Forms.RadioButton();
            this.rdbAllowRechargeYes = new System.Windows.Forms.RadioButton();
            this.lblSZAmt = new System.Windows.Forms.Label();
            this.chkSZOk = new System.Windows.Forms.CheckBox();
            this.btnReadData = new DrasaRia.TControl.TButton();
            this.txtCustTel = new System.Windows.Forms.TextBox();
            this.dtpMemberEndDate = new System.Windows.Forms.DateTimePicker();
            this.txtboxRemark = new System.Windows.Forms.TextBox();
            this.rdbMan = new System.Windows.Forms.RadioButton();
            this.rdbWoman = new System.Windows.Forms.RadioButton();
            this.dtpMemberStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tButton33 = new DrasaRia.TControl.TButton();
            this.tButton34 = new DrasaRia.TControl.TButton();
            this.tButton31 = new DrasaRia.TControl.TButton();
            this.tButton32 = new DrasaRia.TControl.TButton();
            this.tButton27 = new DrasaRia.TControl.TButton();
            this.tButton28 = new DrasaRia.TControl.TButton();
            this.tButton25 = new DrasaRia.TControl.TButton();
            this.tButton26 = new DrasaRia.TControl.TButton();
            this.tButton22 = new DrasaRia.TControl.TButton();
            this.tButton19 = new DrasaRia.TControl.TButton();
            this.tButton20 = new DrasaRia.TControl.TButton();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton35 = new DrasaRia.TControl.TButton();
            this.tButton36 = new DrasaRia.TControl.TButton();
            this.label31 = new System.Windows.Forms.Label();
            this.tButton37 = new DrasaRia.TControl.TButton();
            this.btnMore = new DrasaRia.TControl.TButton();
            this.btnInfo = new DrasaRia.TControl.TButton();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.tButton21 = new DrasaRia.TControl.TButton();
            this.tButton38 = new DrasaRia.TControl.TButton();
            this.tButton39 = new DrasaRia.TControl.TButton();
            this.label32 = new System.Windows.Forms.Label();
            this.btn_AddCustGrade = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.TcustFace = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.ucNumKeyOther1 = new DrasaRia.MainMenu.UcNumKeyOther();
            this.BtnUpCustCode = new DrasaRia.TControl.TButton();
            this.btnEndTimeSelect = new System.Windows.Forms.Button();
            this.palEndDateSelect = new System.Windows.Forms.Panel();
            this.btnThree = new DrasaRia.TControl.TButton();
            this.btnTwo = new DrasaRia.TControl.TButton();
            this.btnOne = new DrasaRia.TControl.TButton();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palMore.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbAiImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbackImage)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.palEndDateSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel3.Controls.Add(this.btnMakeCard);
            this.panel3.Controls.Add(this.chkCustAddRecharge);
            this.panel3.Controls.Add(this.btnResetPass2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.lklblSalesman);
            this.panel3.Controls.Add(this.btnUpass);
            this.panel3.Controls.Add(this.btnResetPass);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(1, 666);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(898, 56);
            this.panel3.TabIndex = 17;
            // 
            // btnMakeCard
            // 
            this.btnMakeCard.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnMakeCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeCard.Font = new System.Drawing.Font("宋体", 12F);
            this.btnMakeCard.ForeColor = System.Drawing.Color.Black;
            this.btnMakeCard.FunctionName = null;
            this.btnMakeCard.Location = new System.Drawing.Point(528, 4);
            this.btnMakeCard.Name = "btnMakeCard";
            this.btnMakeCard.Size = new System.Drawing.Size(120, 50);
            this.btnMakeCard.TabIndex = 49;
            this.btnMakeCard.Text = "制卡(F6)";
            this.btnMakeCard.UseVisualStyleBackColor = false;
            this.btnMakeCard.Click += new System.EventHandler(this.btnMakeCard_Click);
            // 
            // chkCustAddRecharge
            // 
            this.chkCustAddRecharge.AutoSize = true;
            this.chkCustAddRecharge.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustAddRecharge.Location = new System.Drawing.Point(214, 21);
            this.chkCustAddRecharge.Name = "chkCustAddRecharge";
            this.chkCustAddRecharge.Size = new System.Drawing.Size(139, 20);
            this.chkCustAddRecharge.TabIndex = 48;
            this.chkCustAddRecharge.Text = "会员新增后充值";
            this.chkCustAddRecharge.UseVisualStyleBackColor = true;
            this.chkCustAddRecharge.Visible = false;
            this.chkCustAddRecharge.CheckedChanged += new System.EventHandler(this.chkCustAddRecharge_CheckedChanged);
            // 
            // btnResetPass2
            // 
            this.btnResetPass2.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnResetPass2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetPass2.Font = new System.Drawing.Font("宋体", 12F);
            this.btnResetPass2.ForeColor = System.Drawing.Color.Black;
            this.btnResetPass2.FunctionName = null;
            this.btnResetPass2.Location = new System.Drawing.Point(126, 4);
            this.btnResetPass2.Name = "btnResetPass2";
            this.btnResetPass2.Size = new System.Drawing.Size(120, 50);
            this.btnResetPass2.TabIndex = 47;
            this.btnResetPass2.Text = "重置空密码";
            this.btnResetPass2.UseVisualStyleBackColor = false;
            this.btnResetPass2.Visible = false;
            this.btnResetPass2.Click += new System.EventHandler(this.btnResetPass2_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(355, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 46;
            this.label6.Text = "导购员";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(410, 21);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 45;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // btnUpass
            // 
            this.btnUpass.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnUpass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpass.Font = new System.Drawing.Font("宋体", 12F);
            this.btnUpass.ForeColor = System.Drawing.Color.Black;
            this.btnUpass.FunctionName = null;
            this.btnUpass.Location = new System.Drawing.Point(249, 4);
            this.btnUpass.Name = "btnUpass";
            this.btnUpass.Size = new System.Drawing.Size(120, 50);
            this.btnUpass.TabIndex = 3;
            this.btnUpass.Text = "修改密码";
            this.btnUpass.UseVisualStyleBackColor = false;
            this.btnUpass.Visible = false;
            this.btnUpass.Click += new System.EventHandler(this.btnUpass_Click);
            // 
            // btnResetPass
            // 
            this.btnResetPass.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnResetPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetPass.Font = new System.Drawing.Font("宋体", 12F);
            this.btnResetPass.ForeColor = System.Drawing.Color.Black;
            this.btnResetPass.FunctionName = null;
            this.btnResetPass.Location = new System.Drawing.Point(3, 4);
            this.btnResetPass.Name = "btnResetPass";
            this.btnResetPass.Size = new System.Drawing.Size(120, 50);
            this.btnResetPass.TabIndex = 2;
            this.btnResetPass.Text = "重置密码";
            this.btnResetPass.UseVisualStyleBackColor = false;
            this.btnResetPass.Visible = false;
            this.btnResetPass.Click += new System.EventHandler(this.btnResetPass_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(774, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(651, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 50);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存(F5)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rdbNo
            // 
            this.rdbNo.AutoSize = true;
            this.rdbNo.BackColor = System.Drawing.Color.White;
            this.rdbNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbNo.Location = new System.Drawing.Point(69, 5);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Size = new System.Drawing.Size(42, 20);
            this.rdbNo.TabIndex = 1;
            this.rdbNo.TabStop = true;
            this.rdbNo.Text = "否";
            this.rdbNo.UseVisualStyleBackColor = false;
            // 
            // rdbYes
            // 
            this.rdbYes.AutoSize = true;
            this.rdbYes.BackColor = System.Drawing.Color.White;
            this.rdbYes.Checked = true;
            this.rdbYes.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbYes.Location = new System.Drawing.Point(5, 5);
            this.rdbYes.Name = "rdbYes";
            this.rdbYes.Size = new System.Drawing.Size(42, 20);
            this.rdbYes.TabIndex = 0;
            this.rdbYes.TabStop = true;
            this.rdbYes.Text = "是";
            this.rdbYes.UseVisualStyleBackColor = false;
            // 
            // txtCustCode
            // 
            this.txtCustCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustCode.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustCode.Location = new System.Drawing.Point(143, 119);
            this.txtCustCode.MaxLength = 50;
            this.txtCustCode.Name = "txtCustCode";
            this.txtCustCode.Size = new System.Drawing.Size(189, 22);
            this.txtCustCode.TabIndex = 0;
            this.txtCustCode.Tag = "1";
            this.txtCustCode.TextChanged += new System.EventHandler(this.txtCustCode_TextChanged);
            // 
            // txtCustName
            // 
            this.txtCustName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustName.Location = new System.Drawing.Point(576, 119);
            this.txtCustName.MaxLength = 30;
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(268, 22);
            this.txtCustName.TabIndex = 1;
            this.txtCustName.Tag = "2";
            // 
            // txtCustPass
            // 
            this.txtCustPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustPass.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustPass.Location = new System.Drawing.Point(143, 215);
            this.txtCustPass.MaxLength = 20;
            this.txtCustPass.Name = "txtCustPass";
            this.txtCustPass.PasswordChar = '*';
            this.txtCustPass.Size = new System.Drawing.Size(269, 22);
            this.txtCustPass.TabIndex = 4;
            this.txtCustPass.Tag = "5";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMobile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMobile.Location = new System.Drawing.Point(143, 167);
            this.txtMobile.MaxLength = 20;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(269, 22);
            this.txtMobile.TabIndex = 2;
            this.txtMobile.Tag = "3";
            // 
            // txtCustConfirmPass
            // 
            this.txtCustConfirmPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustConfirmPass.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustConfirmPass.Location = new System.Drawing.Point(576, 215);
            this.txtCustConfirmPass.MaxLength = 20;
            this.txtCustConfirmPass.Name = "txtCustConfirmPass";
            this.txtCustConfirmPass.PasswordChar = '*';
            this.txtCustConfirmPass.Size = new System.Drawing.Size(268, 22);
            this.txtCustConfirmPass.TabIndex = 5;
            this.txtCustConfirmPass.Tag = "6";
            // 
            // dtBirthday
            // 
            this.dtBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtBirthday.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBirthday.Location = new System.Drawing.Point(144, 402);
            this.dtBirthday.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtBirthday.Name = "dtBirthday";
            this.dtBirthday.ShowCheckBox = true;
            this.dtBirthday.Size = new System.Drawing.Size(200, 30);
            this.dtBirthday.TabIndex = 13;
            this.dtBirthday.Value = new System.DateTime(2017, 12, 4, 0, 0, 0, 0);
            // 
            // comboGrade
            // 
            this.comboGrade.DropDownHeight = 240;
            this.comboGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGrade.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboGrade.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboGrade.FormattingEnabled = true;
            this.comboGrade.IntegralHeight = false;
            this.comboGrade.Location = new System.Drawing.Point(143, 257);
            this.comboGrade.Name = "comboGrade";
            this.comboGrade.Size = new System.Drawing.Size(189, 28);
            this.comboGrade.TabIndex = 6;
            this.comboGrade.SelectionChangeCommitted += new System.EventHandler(this.comboGrade_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.tButton2);
            this.panel1.Controls.Add(this.tButton3);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Location = new System.Drawing.Point(1011, 277);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(279, 110);
            this.panel1.TabIndex = 161;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(3, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "可用积分：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "储值余额：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(3, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "可用次卡：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tButton1
            // 
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(209, 8);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(59, 28);
            this.tButton1.TabIndex = 10;
            this.tButton1.Text = "充值";
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Visible = false;
            // 
            // tButton2
            // 
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(209, 40);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(59, 28);
            this.tButton2.TabIndex = 11;
            this.tButton2.Text = "兑换";
            this.tButton2.UseVisualStyleBackColor = true;
            this.tButton2.Visible = false;
            // 
            // tButton3
            // 
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(209, 72);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(59, 28);
            this.tButton3.TabIndex = 12;
            this.tButton3.Text = "查看";
            this.tButton3.UseVisualStyleBackColor = true;
            this.tButton3.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.LightGray;
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(94, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(109, 30);
            this.textBox1.TabIndex = 4;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.LightGray;
            this.textBox2.Enabled = false;
            this.textBox2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.Location = new System.Drawing.Point(94, 39);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(109, 30);
            this.textBox2.TabIndex = 4;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.LightGray;
            this.textBox3.Enabled = false;
            this.textBox3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox3.Location = new System.Drawing.Point(94, 71);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(109, 30);
            this.textBox3.TabIndex = 4;
            // 
            // txtSZAmt
            // 
            this.txtSZAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSZAmt.EmptyTextTip=null;
            this.txtSZAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.txtSZAmt.ForeColor = System.Drawing.Color.Red;
            this.txtSZAmt.Location = new System.Drawing.Point(754, 263);
            this.txtSZAmt.MaxLength = 10;
            this.txtSZAmt.Name = "txtSZAmt";
            this.txtSZAmt.Size = new System.Drawing.Size(94, 22);
            this.txtSZAmt.TabIndex = 29;
            this.txtSZAmt.Text = "0";
            this.txtSZAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSZAmt.Visible = false;
            this.txtSZAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSZAmt_KeyPress);
            // 
            // palMore
            // 
            this.palMore.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.palMore.BackColor = System.Drawing.Color.White;
            this.palMore.Controls.Add(this.tButton44);
            this.palMore.Controls.Add(this.BtnIsWhole);
            this.palMore.Controls.Add(this.panel7);
            this.palMore.Controls.Add(this.txtEmail);
            this.palMore.Controls.Add(this.tButton23);
            this.palMore.Controls.Add(this.tButton24);
            this.palMore.Controls.Add(this.label23);
            this.palMore.Controls.Add(this.panel21);
            this.palMore.Controls.Add(this.lblUploadImg);
            this.palMore.Controls.Add(this.label22);
            this.palMore.Controls.Add(this.panel20);
            this.palMore.Controls.Add(this.picHead);
            this.palMore.Controls.Add(this.tButton30);
            this.palMore.Controls.Add(this.tButton29);
            this.palMore.Controls.Add(this.flowLayoutPanel2);
            this.palMore.Controls.Add(this.btnCloseDIv);
            this.palMore.Controls.Add(this.btnDeleteFace);
            this.palMore.Controls.Add(this.btnAcquisition);
            this.palMore.Controls.Add(this.tButton43);
            this.palMore.Controls.Add(this.tButton42);
            this.palMore.Controls.Add(this.flowLayoutPanel1);
            this.palMore.Controls.Add(this.btnAddLabel);
            this.palMore.Controls.Add(this.lblAllCheck);
            this.palMore.Controls.Add(this.chkAllCheck);
            this.palMore.Controls.Add(this.tButton40);
            this.palMore.Controls.Add(this.tButton41);
            this.palMore.Location = new System.Drawing.Point(1, 102);
            this.palMore.Margin = new System.Windows.Forms.Padding(0);
            this.palMore.Name = "palMore";
            this.palMore.Size = new System.Drawing.Size(898, 561);
            this.palMore.TabIndex = 69;
            this.palMore.Visible = false;
            // 
            // tButton44
            // 
            this.tButton44.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton44.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton44.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton44.FunctionName = null;
            this.tButton44.Location = new System.Drawing.Point(16, 516);
            this.tButton44.Name = "tButton44";
            this.tButton44.Size = new System.Drawing.Size(91, 40);
            this.tButton44.TabIndex = 374;
            this.tButton44.Text = "是否客户";
            this.tButton44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton44.UseVisualStyleBackColor = false;
            // 
            // BtnIsWhole
            // 
            this.BtnIsWhole.BackColor = System.Drawing.Color.Transparent;
            this.BtnIsWhole.Checked = false;
            this.BtnIsWhole.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnIsWhole.FalseTextColr = System.Drawing.Color.White;
            this.BtnIsWhole.Location = new System.Drawing.Point(113, 520);
            this.BtnIsWhole.Name = "BtnIsWhole";
            this.BtnIsWhole.SelectType = DrasaRia.TControl.SelectType.Single;
            this.BtnIsWhole.Size = new System.Drawing.Size(83, 31);
            this.BtnIsWhole.TabIndex = 372;
            this.BtnIsWhole.Texts = new string[] {
        "是",
        "否"};
            this.BtnIsWhole.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.BtnIsWhole.TrueTextColr = System.Drawing.Color.White;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.txtOthers1);
            this.panel7.Controls.Add(this.btnOthers1);
            this.panel7.Controls.Add(this.txtOthers2);
            this.panel7.Controls.Add(this.btnOthers2s);
            this.panel7.Controls.Add(this.btnOthers2);
            this.panel7.Controls.Add(this.btnOthers1s);
            this.panel7.Location = new System.Drawing.Point(13, 418);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(432, 96);
            this.panel7.TabIndex = 371;
            // 
            // txtOthers1
            // 
            this.txtOthers1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOthers1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOthers1.Location = new System.Drawing.Point(106, 14);
            this.txtOthers1.MaxLength = 50;
            this.txtOthers1.Name = "txtOthers1";
            this.txtOthers1.Size = new System.Drawing.Size(299, 22);
            this.txtOthers1.TabIndex = 365;
            // 
            // btnOthers1
            // 
            this.btnOthers1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.btnOthers1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnOthers1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthers1.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOthers1.FunctionName = null;
            this.btnOthers1.Location = new System.Drawing.Point(3, 4);
            this.btnOthers1.Name = "btnOthers1";
            this.btnOthers1.Size = new System.Drawing.Size(91, 40);
            this.btnOthers1.TabIndex = 367;
            this.btnOthers1.Text = "其   他1";
            this.btnOthers1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOthers1.UseVisualStyleBackColor = false;
            // 
            // txtOthers2
            // 
            this.txtOthers2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOthers2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOthers2.Location = new System.Drawing.Point(106, 60);
            this.txtOthers2.MaxLength = 50;
            this.txtOthers2.Name = "txtOthers2";
            this.txtOthers2.Size = new System.Drawing.Size(299, 22);
            this.txtOthers2.TabIndex = 368;
            // 
            // btnOthers2s
            // 
            this.btnOthers2s.BackColor = System.Drawing.Color.White;
            this.btnOthers2s.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnOthers2s.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthers2s.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOthers2s.FunctionName = null;
            this.btnOthers2s.Location = new System.Drawing.Point(93, 50);
            this.btnOthers2s.Name = "btnOthers2s";
            this.btnOthers2s.Size = new System.Drawing.Size(332, 40);
            this.btnOthers2s.TabIndex = 369;
            this.btnOthers2s.UseVisualStyleBackColor = false;
            // 
            // btnOthers2
            // 
            this.btnOthers2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.btnOthers2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnOthers2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthers2.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOthers2.FunctionName = null;
            this.btnOthers2.Location = new System.Drawing.Point(3, 50);
            this.btnOthers2.Name = "btnOthers2";
            this.btnOthers2.Size = new System.Drawing.Size(91, 40);
            this.btnOthers2.TabIndex = 370;
            this.btnOthers2.Text = "其   他2";
            this.btnOthers2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOthers2.UseVisualStyleBackColor = false;
            // 
            // btnOthers1s
            // 
            this.btnOthers1s.BackColor = System.Drawing.Color.White;
            this.btnOthers1s.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnOthers1s.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthers1s.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOthers1s.FunctionName = null;
            this.btnOthers1s.Location = new System.Drawing.Point(93, 4);
            this.btnOthers1s.Name = "btnOthers1s";
            this.btnOthers1s.Size = new System.Drawing.Size(332, 40);
            this.btnOthers1s.TabIndex = 366;
            this.btnOthers1s.UseVisualStyleBackColor = false;
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmail.Location = new System.Drawing.Point(118, 385);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(299, 22);
            this.txtEmail.TabIndex = 362;
            // 
            // tButton23
            // 
            this.tButton23.BackColor = System.Drawing.Color.White;
            this.tButton23.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton23.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton23.FunctionName = null;
            this.tButton23.Location = new System.Drawing.Point(105, 375);
            this.tButton23.Name = "tButton23";
            this.tButton23.Size = new System.Drawing.Size(332, 40);
            this.tButton23.TabIndex = 363;
            this.tButton23.UseVisualStyleBackColor = false;
            // 
            // tButton24
            // 
            this.tButton24.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton24.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton24.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton24.FunctionName = null;
            this.tButton24.Location = new System.Drawing.Point(15, 375);
            this.tButton24.Name = "tButton24";
            this.tButton24.Size = new System.Drawing.Size(91, 40);
            this.tButton24.TabIndex = 364;
            this.tButton24.Text = "电子邮箱";
            this.tButton24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton24.UseVisualStyleBackColor = false;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(28, 297);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 25);
            this.label23.TabIndex = 359;
            this.label23.Text = "其他2：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.Visible = false;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.txtCustDefine2);
            this.panel21.Location = new System.Drawing.Point(31, 322);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(50, 34);
            this.panel21.TabIndex = 360;
            this.panel21.Visible = false;
            // 
            // txtCustDefine2
            // 
            this.txtCustDefine2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustDefine2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustDefine2.Location = new System.Drawing.Point(3, 9);
            this.txtCustDefine2.MaxLength = 50;
            this.txtCustDefine2.Name = "txtCustDefine2";
            this.txtCustDefine2.Size = new System.Drawing.Size(32, 22);
            this.txtCustDefine2.TabIndex = 0;
            // 
            // lblUploadImg
            // 
            this.lblUploadImg.BackColor = System.Drawing.Color.FromArgb(255, 108, 0);
            this.lblUploadImg.Font = new System.Drawing.Font("宋体", 14F);
            this.lblUploadImg.ForeColor = System.Drawing.Color.White;
            this.lblUploadImg.Location = new System.Drawing.Point(173, 316);
            this.lblUploadImg.Name = "lblUploadImg";
            this.lblUploadImg.Size = new System.Drawing.Size(130, 26);
            this.lblUploadImg.TabIndex = 355;
            this.lblUploadImg.Text = "上传图片";
            this.lblUploadImg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUploadImg.Click += new System.EventHandler(this.lblUploadImg_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(31, 222);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 16);
            this.label22.TabIndex = 357;
            this.label22.Text = "其他1：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.Visible = false;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.txtCustDefine1);
            this.panel20.Location = new System.Drawing.Point(31, 252);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(50, 34);
            this.panel20.TabIndex = 358;
            this.panel20.Visible = false;
            // 
            // txtCustDefine1
            // 
            this.txtCustDefine1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustDefine1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustDefine1.Location = new System.Drawing.Point(4, 6);
            this.txtCustDefine1.MaxLength = 50;
            this.txtCustDefine1.Name = "txtCustDefine1";
            this.txtCustDefine1.Size = new System.Drawing.Size(31, 22);
            this.txtCustDefine1.TabIndex = 0;
            // 
            // picHead
            // 
            this.picHead.Location = new System.Drawing.Point(173, 203);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(130, 140);
            this.picHead.TabIndex = 361;
            this.picHead.TabStop = false;
            this.picHead.Click += new System.EventHandler(this.picHead_Click);
            // 
            // tButton30
            // 
            this.tButton30.BackColor = System.Drawing.Color.White;
            this.tButton30.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton30.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton30.FunctionName = null;
            this.tButton30.Location = new System.Drawing.Point(105, 171);
            this.tButton30.Name = "tButton30";
            this.tButton30.Size = new System.Drawing.Size(261, 197);
            this.tButton30.TabIndex = 354;
            this.tButton30.UseVisualStyleBackColor = false;
            // 
            // tButton29
            // 
            this.tButton29.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton29.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton29.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton29.FunctionName = null;
            this.tButton29.Location = new System.Drawing.Point(15, 171);
            this.tButton29.Name = "tButton29";
            this.tButton29.Size = new System.Drawing.Size(91, 40);
            this.tButton29.TabIndex = 356;
            this.tButton29.Text = "上传头像";
            this.tButton29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton29.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.cust_add;
            this.flowLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel2.Controls.Add(this.panel6);
            this.flowLayoutPanel2.Font = new System.Drawing.Font("宋体", 12F);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(468, 216);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(385, 264);
            this.flowLayoutPanel2.TabIndex = 345;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.videCustFace);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.ptbAiImage);
            this.panel6.Controls.Add(this.ptbackImage);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(372, 255);
            this.panel6.TabIndex = 0;
            // 
            // videCustFace
            // 
            this.videCustFace.BorderColor = System.Drawing.Color.Transparent;
            this.videCustFace.ForeColor = System.Drawing.Color.Transparent;
            this.videCustFace.Location = new System.Drawing.Point(67, 19);
            this.videCustFace.Name = "videCustFace";
            this.videCustFace.Size = new System.Drawing.Size(250, 160);
            this.videCustFace.TabIndex = 0;
            this.videCustFace.VideoSource = null;
            this.videCustFace.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.videCustFace_NewFrame);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(103, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "label1";
            // 
            // ptbAiImage
            // 
            this.ptbAiImage.Location = new System.Drawing.Point(67, 19);
            this.ptbAiImage.Name = "ptbAiImage";
            this.ptbAiImage.Size = new System.Drawing.Size(250, 160);
            this.ptbAiImage.TabIndex = 3;
            this.ptbAiImage.TabStop = false;
            // 
            // ptbackImage
            // 
            this.ptbackImage.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.custFace;
            this.ptbackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbackImage.Location = new System.Drawing.Point(41, 3);
            this.ptbackImage.Name = "ptbackImage";
            this.ptbackImage.Size = new System.Drawing.Size(300, 220);
            this.ptbackImage.TabIndex = 1;
            this.ptbackImage.TabStop = false;
            // 
            // btnCloseDIv
            // 
            this.btnCloseDIv.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseDIv.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnCloseDIv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCloseDIv.FlatAppearance.BorderSize = 0;
            this.btnCloseDIv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseDIv.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnCloseDIv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnCloseDIv.FunctionName = null;
            this.btnCloseDIv.Location = new System.Drawing.Point(723, 175);
            this.btnCloseDIv.Name = "btnCloseDIv";
            this.btnCloseDIv.Size = new System.Drawing.Size(120, 34);
            this.btnCloseDIv.TabIndex = 344;
            this.btnCloseDIv.Text = "关闭摄像头";
            this.btnCloseDIv.UseVisualStyleBackColor = false;
            this.btnCloseDIv.Click += new System.EventHandler(this.btnCloseDIv_Click);
            // 
            // btnDeleteFace
            // 
            this.btnDeleteFace.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteFace.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnDeleteFace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteFace.FlatAppearance.BorderSize = 0;
            this.btnDeleteFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteFace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnDeleteFace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnDeleteFace.FunctionName = null;
            this.btnDeleteFace.Location = new System.Drawing.Point(597, 175);
            this.btnDeleteFace.Name = "btnDeleteFace";
            this.btnDeleteFace.Size = new System.Drawing.Size(120, 34);
            this.btnDeleteFace.TabIndex = 343;
            this.btnDeleteFace.Text = "删除人脸";
            this.btnDeleteFace.UseVisualStyleBackColor = false;
            this.btnDeleteFace.Click += new System.EventHandler(this.btnDeleteFace_Click);
            // 
            // btnAcquisition
            // 
            this.btnAcquisition.BackColor = System.Drawing.Color.Transparent;
            this.btnAcquisition.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnAcquisition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAcquisition.FlatAppearance.BorderSize = 0;
            this.btnAcquisition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcquisition.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnAcquisition.FunctionName = null;
            this.btnAcquisition.Location = new System.Drawing.Point(471, 175);
            this.btnAcquisition.Name = "btnAcquisition";
            this.btnAcquisition.Size = new System.Drawing.Size(120, 34);
            this.btnAcquisition.TabIndex = 342;
            this.btnAcquisition.Text = "采集人脸";
            this.btnAcquisition.UseVisualStyleBackColor = false;
            this.btnAcquisition.Click += new System.EventHandler(this.btnAcquisition_Click);
            // 
            // tButton43
            // 
            this.tButton43.BackColor = System.Drawing.Color.White;
            this.tButton43.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton43.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton43.FunctionName = null;
            this.tButton43.Location = new System.Drawing.Point(468, 171);
            this.tButton43.Name = "tButton43";
            this.tButton43.Size = new System.Drawing.Size(385, 313);
            this.tButton43.TabIndex = 341;
            this.tButton43.UseVisualStyleBackColor = false;
            this.tButton43.Visible = false;
            // 
            // tButton42
            // 
            this.tButton42.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton42.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton42.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton42.FunctionName = null;
            this.tButton42.Location = new System.Drawing.Point(378, 171);
            this.tButton42.Name = "tButton42";
            this.tButton42.Size = new System.Drawing.Size(91, 40);
            this.tButton42.TabIndex = 340;
            this.tButton42.Text = "人脸采集";
            this.tButton42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton42.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.cust_add;
            this.flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("宋体", 12F);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(106, 53);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(746, 92);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnAddLabel
            // 
            this.btnAddLabel.BackColor = System.Drawing.Color.Transparent;
            this.btnAddLabel.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnAddLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddLabel.FlatAppearance.BorderSize = 0;
            this.btnAddLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLabel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnAddLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnAddLabel.FunctionName = null;
            this.btnAddLabel.Location = new System.Drawing.Point(109, 13);
            this.btnAddLabel.Name = "btnAddLabel";
            this.btnAddLabel.Size = new System.Drawing.Size(120, 34);
            this.btnAddLabel.TabIndex = 1;
            this.btnAddLabel.Text = "新建标签";
            this.btnAddLabel.UseVisualStyleBackColor = false;
            this.btnAddLabel.Click += new System.EventHandler(this.btnAddLabel_Click);
            // 
            // lblAllCheck
            // 
            this.lblAllCheck.AutoSize = true;
            this.lblAllCheck.Font = new System.Drawing.Font("宋体", 12F);
            this.lblAllCheck.Location = new System.Drawing.Point(262, 21);
            this.lblAllCheck.Name = "lblAllCheck";
            this.lblAllCheck.Size = new System.Drawing.Size(40, 16);
            this.lblAllCheck.TabIndex = 2;
            this.lblAllCheck.Text = "全选";
            this.lblAllCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAllCheck.Click += new System.EventHandler(this.lblAllCheck_Click);
            // 
            // chkAllCheck
            // 
            this.chkAllCheck.AutoSize = true;
            this.chkAllCheck.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.chkAllCheck.Location = new System.Drawing.Point(245, 25);
            this.chkAllCheck.Name = "chkAllCheck";
            this.chkAllCheck.Size = new System.Drawing.Size(15, 14);
            this.chkAllCheck.TabIndex = 2;
            this.chkAllCheck.UseVisualStyleBackColor = true;
            this.chkAllCheck.Click += new System.EventHandler(this.chkAllCheck_Click);
            // 
            // tButton40
            // 
            this.tButton40.BackColor = System.Drawing.Color.White;
            this.tButton40.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton40.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton40.FunctionName = null;
            this.tButton40.Location = new System.Drawing.Point(105, 10);
            this.tButton40.Name = "tButton40";
            this.tButton40.Size = new System.Drawing.Size(747, 136);
            this.tButton40.TabIndex = 339;
            this.tButton40.UseVisualStyleBackColor = false;
            // 
            // tButton41
            // 
            this.tButton41.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton41.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton41.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton41.FunctionName = null;
            this.tButton41.Location = new System.Drawing.Point(15, 10);
            this.tButton41.Name = "tButton41";
            this.tButton41.Size = new System.Drawing.Size(91, 40);
            this.tButton41.TabIndex = 338;
            this.tButton41.Text = "会员标签";
            this.tButton41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton41.UseVisualStyleBackColor = false;
            // 
            // rdbAllowRechargeNo
            // 
            this.rdbAllowRechargeNo.AutoSize = true;
            this.rdbAllowRechargeNo.BackColor = System.Drawing.Color.White;
            this.rdbAllowRechargeNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbAllowRechargeNo.Location = new System.Drawing.Point(69, 5);
            this.rdbAllowRechargeNo.Name = "rdbAllowRechargeNo";
            this.rdbAllowRechargeNo.Size = new System.Drawing.Size(42, 20);
            this.rdbAllowRechargeNo.TabIndex = 1;
            this.rdbAllowRechargeNo.TabStop = true;
            this.rdbAllowRechargeNo.Text = "否";
            this.rdbAllowRechargeNo.UseVisualStyleBackColor = false;
            // 
            // rdbAllowRechargeYes
            // 
            this.rdbAllowRechargeYes.AutoSize = true;
            this.rdbAllowRechargeYes.BackColor = System.Drawing.Color.White;
            this.rdbAllowRechargeYes.Checked = true;
            this.rdbAllowRechargeYes.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbAllowRechargeYes.Location = new System.Drawing.Point(5, 5);
            this.rdbAllowRechargeYes.Name = "rdbAllowRechargeYes";
            this.rdbAllowRechargeYes.Size = new System.Drawing.Size(42, 20);
            this.rdbAllowRechargeYes.TabIndex = 0;
            this.rdbAllowRechargeYes.TabStop = true;
            this.rdbAllowRechargeYes.Text = "是";
            this.rdbAllowRechargeYes.UseVisualStyleBackColor = false;
            // 
            // lblSZAmt
            // 
            this.lblSZAmt.BackColor = System.Drawing.Color.White;
            this.lblSZAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSZAmt.Location = new System.Drawing.Point(667, 260);
            this.lblSZAmt.Name = "lblSZAmt";
            this.lblSZAmt.Size = new System.Drawing.Size(88, 27);
            this.lblSZAmt.TabIndex = 30;
            this.lblSZAmt.Text = "最大额度:";
            this.lblSZAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSZAmt.Visible = false;
            // 
            // chkSZOk
            // 
            this.chkSZOk.AutoSize = true;
            this.chkSZOk.BackColor = System.Drawing.Color.White;
            this.chkSZOk.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSZOk.Location = new System.Drawing.Point(576, 263);
            this.chkSZOk.Name = "chkSZOk";
            this.chkSZOk.Size = new System.Drawing.Size(91, 20);
            this.chkSZOk.TabIndex = 7;
            this.chkSZOk.Text = "允许赊账";
            this.chkSZOk.UseVisualStyleBackColor = false;
            this.chkSZOk.CheckedChanged += new System.EventHandler(this.chkSZOk_CheckedChanged);
            // 
            // btnReadData
            // 
            this.btnReadData.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnReadData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReadData.FlatAppearance.BorderSize = 0;
            this.btnReadData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadData.Font = new System.Drawing.Font("宋体", 12F);
            this.btnReadData.ForeColor = System.Drawing.Color.White;
            this.btnReadData.FunctionName = null;
            this.btnReadData.Location = new System.Drawing.Point(346, 109);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(80, 40);
            this.btnReadData.TabIndex = 18;
            this.btnReadData.Text = "IC";
            this.btnReadData.UseVisualStyleBackColor = false;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // txtCustTel
            // 
            this.txtCustTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustTel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustTel.Location = new System.Drawing.Point(576, 167);
            this.txtCustTel.MaxLength = 20;
            this.txtCustTel.Name = "txtCustTel";
            this.txtCustTel.Size = new System.Drawing.Size(268, 22);
            this.txtCustTel.TabIndex = 3;
            this.txtCustTel.Tag = "4";
            // 
            // dtpMemberEndDate
            // 
            this.dtpMemberEndDate.Checked = false;
            this.dtpMemberEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpMemberEndDate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpMemberEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMemberEndDate.Location = new System.Drawing.Point(576, 354);
            this.dtpMemberEndDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpMemberEndDate.Name = "dtpMemberEndDate";
            this.dtpMemberEndDate.ShowCheckBox = true;
            this.dtpMemberEndDate.Size = new System.Drawing.Size(200, 30);
            this.dtpMemberEndDate.TabIndex = 11;
            this.dtpMemberEndDate.Value = new System.DateTime(2019, 2, 28, 0, 0, 0, 0);
            // 
            // txtboxRemark
            // 
            this.txtboxRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtboxRemark.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtboxRemark.Location = new System.Drawing.Point(144, 583);
            this.txtboxRemark.MaxLength = 100;
            this.txtboxRemark.Multiline = true;
            this.txtboxRemark.Name = "txtboxRemark";
            this.txtboxRemark.Size = new System.Drawing.Size(269, 55);
            this.txtboxRemark.TabIndex = 16;
            this.txtboxRemark.Tag = "8";
            // 
            // rdbMan
            // 
            this.rdbMan.AutoSize = true;
            this.rdbMan.BackColor = System.Drawing.Color.White;
            this.rdbMan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbMan.Location = new System.Drawing.Point(53, 5);
            this.rdbMan.Name = "rdbMan";
            this.rdbMan.Size = new System.Drawing.Size(42, 20);
            this.rdbMan.TabIndex = 0;
            this.rdbMan.Text = "男";
            this.rdbMan.UseVisualStyleBackColor = false;
            // 
            // rdbWoman
            // 
            this.rdbWoman.AutoSize = true;
            this.rdbWoman.BackColor = System.Drawing.Color.White;
            this.rdbWoman.Checked = true;
            this.rdbWoman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbWoman.Location = new System.Drawing.Point(5, 5);
            this.rdbWoman.Name = "rdbWoman";
            this.rdbWoman.Size = new System.Drawing.Size(42, 20);
            this.rdbWoman.TabIndex = 1;
            this.rdbWoman.TabStop = true;
            this.rdbWoman.Text = "女";
            this.rdbWoman.UseVisualStyleBackColor = false;
            // 
            // dtpMemberStartDate
            // 
            this.dtpMemberStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpMemberStartDate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpMemberStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMemberStartDate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dtpMemberStartDate.Location = new System.Drawing.Point(143, 354);
            this.dtpMemberStartDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpMemberStartDate.Name = "dtpMemberStartDate";
            this.dtpMemberStartDate.ShowCheckBox = true;
            this.dtpMemberStartDate.Size = new System.Drawing.Size(201, 30);
            this.dtpMemberStartDate.TabIndex = 10;
            this.dtpMemberStartDate.Value = new System.DateTime(2019, 2, 28, 0, 0, 0, 0);
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAddress.Location = new System.Drawing.Point(143, 506);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(269, 52);
            this.txtAddress.TabIndex = 15;
            this.txtAddress.Tag = "7";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 52);
            this.lblTitle.TabIndex = 67;
            this.lblTitle.Text = "新增会员信息";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // tButton33
            // 
            this.tButton33.BackColor = System.Drawing.Color.White;
            this.tButton33.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton33.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton33.FunctionName = null;
            this.tButton33.Location = new System.Drawing.Point(130, 576);
            this.tButton33.Name = "tButton33";
            this.tButton33.Size = new System.Drawing.Size(296, 70);
            this.tButton33.TabIndex = 39;
            this.tButton33.UseVisualStyleBackColor = false;
            // 
            // tButton34
            // 
            this.tButton34.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton34.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton34.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton34.FunctionName = null;
            this.tButton34.Location = new System.Drawing.Point(40, 576);
            this.tButton34.Name = "tButton34";
            this.tButton34.Size = new System.Drawing.Size(91, 40);
            this.tButton34.TabIndex = 47;
            this.tButton34.Text = "备注";
            this.tButton34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton34.UseVisualStyleBackColor = false;
            // 
            // tButton31
            // 
            this.tButton31.BackColor = System.Drawing.Color.White;
            this.tButton31.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton31.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton31.FunctionName = null;
            this.tButton31.Location = new System.Drawing.Point(130, 499);
            this.tButton31.Name = "tButton31";
            this.tButton31.Size = new System.Drawing.Size(296, 70);
            this.tButton31.TabIndex = 38;
            this.tButton31.UseVisualStyleBackColor = false;
            // 
            // tButton32
            // 
            this.tButton32.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton32.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton32.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton32.FunctionName = null;
            this.tButton32.Location = new System.Drawing.Point(40, 499);
            this.tButton32.Name = "tButton32";
            this.tButton32.Size = new System.Drawing.Size(91, 40);
            this.tButton32.TabIndex = 46;
            this.tButton32.Text = "地址";
            this.tButton32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton32.UseVisualStyleBackColor = false;
            // 
            // tButton27
            // 
            this.tButton27.BackColor = System.Drawing.Color.White;
            this.tButton27.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton27.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton27.FunctionName = null;
            this.tButton27.Location = new System.Drawing.Point(130, 449);
            this.tButton27.Name = "tButton27";
            this.tButton27.Size = new System.Drawing.Size(296, 40);
            this.tButton27.TabIndex = 37;
            this.tButton27.UseVisualStyleBackColor = false;
            // 
            // tButton28
            // 
            this.tButton28.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton28.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton28.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton28.FunctionName = null;
            this.tButton28.Location = new System.Drawing.Point(40, 449);
            this.tButton28.Name = "tButton28";
            this.tButton28.Size = new System.Drawing.Size(91, 40);
            this.tButton28.TabIndex = 45;
            this.tButton28.Text = "允许充值";
            this.tButton28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton28.UseVisualStyleBackColor = false;
            // 
            // tButton25
            // 
            this.tButton25.BackColor = System.Drawing.Color.White;
            this.tButton25.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton25.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton25.FunctionName = null;
            this.tButton25.Location = new System.Drawing.Point(130, 399);
            this.tButton25.Name = "tButton25";
            this.tButton25.Size = new System.Drawing.Size(296, 40);
            this.tButton25.TabIndex = 36;
            this.tButton25.UseVisualStyleBackColor = false;
            // 
            // tButton26
            // 
            this.tButton26.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton26.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton26.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton26.FunctionName = null;
            this.tButton26.Location = new System.Drawing.Point(40, 399);
            this.tButton26.Name = "tButton26";
            this.tButton26.Size = new System.Drawing.Size(91, 40);
            this.tButton26.TabIndex = 54;
            this.tButton26.Text = "生日";
            this.tButton26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton26.UseVisualStyleBackColor = false;
            // 
            // tButton22
            // 
            this.tButton22.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton22.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton22.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton22.FunctionName = null;
            this.tButton22.Location = new System.Drawing.Point(472, 351);
            this.tButton22.Name = "tButton22";
            this.tButton22.Size = new System.Drawing.Size(91, 40);
            this.tButton22.TabIndex = 53;
            this.tButton22.Text = "到期日期";
            this.tButton22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton22.UseVisualStyleBackColor = false;
            // 
            // tButton19
            // 
            this.tButton19.BackColor = System.Drawing.Color.White;
            this.tButton19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton19.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton19.FunctionName = null;
            this.tButton19.Location = new System.Drawing.Point(130, 351);
            this.tButton19.Name = "tButton19";
            this.tButton19.Size = new System.Drawing.Size(296, 40);
            this.tButton19.TabIndex = 32;
            this.tButton19.UseVisualStyleBackColor = false;
            // 
            // tButton20
            // 
            this.tButton20.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton20.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton20.FunctionName = null;
            this.tButton20.Location = new System.Drawing.Point(40, 351);
            this.tButton20.Name = "tButton20";
            this.tButton20.Size = new System.Drawing.Size(91, 40);
            this.tButton20.TabIndex = 43;
            this.tButton20.Text = "开卡日期";
            this.tButton20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton20.UseVisualStyleBackColor = false;
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.White;
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(562, 302);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(296, 40);
            this.tButton17.TabIndex = 31;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(472, 302);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(91, 40);
            this.tButton18.TabIndex = 52;
            this.tButton18.Text = "性别";
            this.tButton18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(130, 302);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(296, 40);
            this.tButton15.TabIndex = 30;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(40, 302);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(91, 40);
            this.tButton16.TabIndex = 42;
            this.tButton16.Text = "启用";
            this.tButton16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.White;
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(562, 253);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(296, 40);
            this.tButton13.TabIndex = 28;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(472, 253);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(91, 40);
            this.tButton14.TabIndex = 51;
            this.tButton14.Text = "赊账";
            this.tButton14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.White;
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(130, 253);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(214, 40);
            this.tButton11.TabIndex = 27;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(40, 253);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(91, 40);
            this.tButton12.TabIndex = 41;
            this.tButton12.Text = "会员等级";
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(562, 205);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(296, 40);
            this.tButton9.TabIndex = 26;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(472, 205);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(91, 40);
            this.tButton10.TabIndex = 50;
            this.tButton10.Text = "确认密码";
            this.tButton10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(130, 205);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(296, 40);
            this.tButton7.TabIndex = 25;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(40, 205);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 40;
            this.tButton8.Text = "会员密码";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(562, 157);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(296, 40);
            this.tButton6.TabIndex = 24;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(472, 157);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(91, 40);
            this.tButton5.TabIndex = 49;
            this.tButton5.Text = "座机号";
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(130, 157);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(296, 40);
            this.tButton4.TabIndex = 23;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton35
            // 
            this.tButton35.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton35.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton35.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton35.FunctionName = null;
            this.tButton35.Location = new System.Drawing.Point(40, 157);
            this.tButton35.Name = "tButton35";
            this.tButton35.Size = new System.Drawing.Size(91, 40);
            this.tButton35.TabIndex = 39;
            this.tButton35.Text = "手机号";
            this.tButton35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton35.UseVisualStyleBackColor = false;
            // 
            // tButton36
            // 
            this.tButton36.BackColor = System.Drawing.Color.White;
            this.tButton36.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton36.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton36.FunctionName = null;
            this.tButton36.Location = new System.Drawing.Point(130, 109);
            this.tButton36.Name = "tButton36";
            this.tButton36.Size = new System.Drawing.Size(214, 40);
            this.tButton36.TabIndex = 21;
            this.tButton36.UseVisualStyleBackColor = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(108, 122);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(11, 12);
            this.label31.TabIndex = 61;
            this.label31.Text = "*";
            // 
            // tButton37
            // 
            this.tButton37.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton37.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton37.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton37.FunctionName = null;
            this.tButton37.Location = new System.Drawing.Point(40, 109);
            this.tButton37.Name = "tButton37";
            this.tButton37.Size = new System.Drawing.Size(91, 40);
            this.tButton37.TabIndex = 38;
            this.tButton37.Text = "会员卡号";
            this.tButton37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton37.UseVisualStyleBackColor = false;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.btnMore.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMore.Font = new System.Drawing.Font("宋体", 11F);
            this.btnMore.FunctionName = null;
            this.btnMore.Location = new System.Drawing.Point(98, 66);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(90, 32);
            this.btnMore.TabIndex = 55;
            this.btnMore.Text = "更多信息";
            this.btnMore.UseVisualStyleBackColor = false;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.btnInfo.ForeColor = System.Drawing.Color.White;
            this.btnInfo.FunctionName = null;
            this.btnInfo.Location = new System.Drawing.Point(9, 66);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(90, 32);
            this.btnInfo.TabIndex = 41;
            this.btnInfo.Text = "基础信息";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // lblLine5
            // 
            this.lblLine5.BackColor = System.Drawing.Color.Black;
            this.lblLine5.ForeColor = System.Drawing.Color.Black;
            this.lblLine5.Location = new System.Drawing.Point(-11, 98);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(920, 1);
            this.lblLine5.TabIndex = 66;
            this.lblLine5.Text = "lblLine5";
            // 
            // tButton21
            // 
            this.tButton21.BackColor = System.Drawing.Color.White;
            this.tButton21.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton21.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton21.FunctionName = null;
            this.tButton21.Location = new System.Drawing.Point(562, 351);
            this.tButton21.Name = "tButton21";
            this.tButton21.Size = new System.Drawing.Size(216, 40);
            this.tButton21.TabIndex = 33;
            this.tButton21.UseVisualStyleBackColor = false;
            // 
            // tButton38
            // 
            this.tButton38.BackColor = System.Drawing.Color.White;
            this.tButton38.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton38.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton38.FunctionName = null;
            this.tButton38.Location = new System.Drawing.Point(562, 109);
            this.tButton38.Name = "tButton38";
            this.tButton38.Size = new System.Drawing.Size(296, 40);
            this.tButton38.TabIndex = 22;
            this.tButton38.UseVisualStyleBackColor = false;
            // 
            // tButton39
            // 
            this.tButton39.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton39.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton39.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton39.FunctionName = null;
            this.tButton39.Location = new System.Drawing.Point(472, 109);
            this.tButton39.Name = "tButton39";
            this.tButton39.Size = new System.Drawing.Size(91, 40);
            this.tButton39.TabIndex = 48;
            this.tButton39.Text = "会员姓名";
            this.tButton39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton39.UseVisualStyleBackColor = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(541, 123);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(11, 12);
            this.label32.TabIndex = 60;
            this.label32.Text = "*";
            // 
            // btn_AddCustGrade
            // 
            this.btn_AddCustGrade.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btn_AddCustGrade.FlatAppearance.BorderSize = 0;
            this.btn_AddCustGrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddCustGrade.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_AddCustGrade.ForeColor = System.Drawing.Color.White;
            this.btn_AddCustGrade.Location = new System.Drawing.Point(346, 253);
            this.btn_AddCustGrade.Name = "btn_AddCustGrade";
            this.btn_AddCustGrade.Size = new System.Drawing.Size(80, 40);
            this.btn_AddCustGrade.TabIndex = 19;
            this.btn_AddCustGrade.Text = "新增等级";
            this.btn_AddCustGrade.UseVisualStyleBackColor = false;
            this.btn_AddCustGrade.Click += new System.EventHandler(this.btn_AddCustGrade_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbNo);
            this.panel2.Controls.Add(this.rdbYes);
            this.panel2.Location = new System.Drawing.Point(143, 307);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 30);
            this.panel2.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdbWoman);
            this.panel4.Controls.Add(this.rdbMan);
            this.panel4.Location = new System.Drawing.Point(576, 307);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 30);
            this.panel4.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rdbAllowRechargeNo);
            this.panel5.Controls.Add(this.rdbAllowRechargeYes);
            this.panel5.Location = new System.Drawing.Point(143, 454);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 30);
            this.panel5.TabIndex = 14;
            // 
            // TcustFace
            // 
            this.TcustFace.Tick += new System.EventHandler(this.TcustFace_Tick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(851, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 288;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucNumKeyOther1
            // 
            this.ucNumKeyOther1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyOther1.Location = new System.Drawing.Point(472, 399);
            this.ucNumKeyOther1.Name = "ucNumKeyOther1";
            this.ucNumKeyOther1.Size = new System.Drawing.Size(414, 256);
            this.ucNumKeyOther1.TabIndex = 289;
            // 
            // BtnUpCustCode
            // 
            this.BtnUpCustCode.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.BtnUpCustCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnUpCustCode.FlatAppearance.BorderSize = 0;
            this.BtnUpCustCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUpCustCode.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnUpCustCode.ForeColor = System.Drawing.Color.White;
            this.BtnUpCustCode.FunctionName = null;
            this.BtnUpCustCode.Location = new System.Drawing.Point(346, 109);
            this.BtnUpCustCode.Name = "BtnUpCustCode";
            this.BtnUpCustCode.Size = new System.Drawing.Size(80, 40);
            this.BtnUpCustCode.TabIndex = 290;
            this.BtnUpCustCode.Text = "变更卡号(F1)";
            this.BtnUpCustCode.UseVisualStyleBackColor = false;
            this.BtnUpCustCode.Visible = false;
            this.BtnUpCustCode.Click += new System.EventHandler(this.BtnUpCustCode_Click);
            // 
            // btnEndTimeSelect
            // 
            this.btnEndTimeSelect.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnEndTimeSelect.FlatAppearance.BorderSize = 0;
            this.btnEndTimeSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEndTimeSelect.Font = new System.Drawing.Font("宋体", 10F);
            this.btnEndTimeSelect.ForeColor = System.Drawing.Color.White;
            this.btnEndTimeSelect.Location = new System.Drawing.Point(778, 351);
            this.btnEndTimeSelect.Name = "btnEndTimeSelect";
            this.btnEndTimeSelect.Size = new System.Drawing.Size(80, 40);
            this.btnEndTimeSelect.TabIndex = 291;
            this.btnEndTimeSelect.Text = "选项";
            this.btnEndTimeSelect.UseVisualStyleBackColor = false;
            this.btnEndTimeSelect.Click += new System.EventHandler(this.btnEndTimeSelect_Click);
            // 
            // palEndDateSelect
            // 
            this.palEndDateSelect.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.palEndDateSelect.Controls.Add(this.btnThree);
            this.palEndDateSelect.Controls.Add(this.btnTwo);
            this.palEndDateSelect.Controls.Add(this.btnOne);
            this.palEndDateSelect.Location = new System.Drawing.Point(562, 391);
            this.palEndDateSelect.Name = "palEndDateSelect";
            this.palEndDateSelect.Size = new System.Drawing.Size(296, 44);
            this.palEndDateSelect.TabIndex = 292;
            this.palEndDateSelect.Visible = false;
            // 
            // btnThree
            // 
            this.btnThree.BackColor = System.Drawing.Color.White;
            this.btnThree.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnThree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThree.Font = new System.Drawing.Font("宋体", 11F);
            this.btnThree.FunctionName = null;
            this.btnThree.Location = new System.Drawing.Point(215, 2);
            this.btnThree.Name = "btnThree";
            this.btnThree.Size = new System.Drawing.Size(80, 40);
            this.btnThree.TabIndex = 45;
            this.btnThree.Text = "一年";
            this.btnThree.UseVisualStyleBackColor = false;
            this.btnThree.Click += new System.EventHandler(this.btnThree_Click);
            // 
            // btnTwo
            // 
            this.btnTwo.BackColor = System.Drawing.Color.White;
            this.btnTwo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTwo.Font = new System.Drawing.Font("宋体", 11F);
            this.btnTwo.FunctionName = null;
            this.btnTwo.Location = new System.Drawing.Point(108, 2);
            this.btnTwo.Name = "btnTwo";
            this.btnTwo.Size = new System.Drawing.Size(80, 40);
            this.btnTwo.TabIndex = 44;
            this.btnTwo.Text = "半年";
            this.btnTwo.UseVisualStyleBackColor = false;
            this.btnTwo.Click += new System.EventHandler(this.btnTwo_Click);
            // 
            // btnOne
            // 
            this.btnOne.BackColor = System.Drawing.Color.White;
            this.btnOne.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOne.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOne.FunctionName = null;
            this.btnOne.Location = new System.Drawing.Point(2, 2);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(80, 40);
            this.btnOne.TabIndex = 43;
            this.btnOne.Text = "一月";
            this.btnOne.UseVisualStyleBackColor = false;
            this.btnOne.Click += new System.EventHandler(this.btnOne_Click);
            // 
            // FrmCustAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 723);
            this.Controls.Add(this.palEndDateSelect);
            this.Controls.Add(this.btnEndTimeSelect);
            this.Controls.Add(this.palMore);
            this.Controls.Add(this.BtnUpCustCode);
            this.Controls.Add(this.ucNumKeyOther1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_AddCustGrade);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtboxRemark);
            this.Controls.Add(this.dtBirthday);
            this.Controls.Add(this.dtpMemberEndDate);
            this.Controls.Add(this.dtpMemberStartDate);
            this.Controls.Add(this.comboGrade);
            this.Controls.Add(this.txtCustConfirmPass);
            this.Controls.Add(this.txtSZAmt);
            this.Controls.Add(this.txtCustPass);
            this.Controls.Add(this.lblSZAmt);
            this.Controls.Add(this.txtCustTel);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.chkSZOk);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.txtCustCode);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.tButton38);
            this.Controls.Add(this.tButton39);
            this.Controls.Add(this.tButton21);
            this.Controls.Add(this.tButton33);
            this.Controls.Add(this.tButton34);
            this.Controls.Add(this.tButton31);
            this.Controls.Add(this.tButton32);
            this.Controls.Add(this.tButton27);
            this.Controls.Add(this.btnReadData);
            this.Controls.Add(this.tButton28);
            this.Controls.Add(this.tButton25);
            this.Controls.Add(this.tButton26);
            this.Controls.Add(this.tButton22);
            this.Controls.Add(this.tButton19);
            this.Controls.Add(this.tButton20);
            this.Controls.Add(this.tButton17);
            this.Controls.Add(this.tButton18);
            this.Controls.Add(this.tButton15);
            this.Controls.Add(this.tButton16);
            this.Controls.Add(this.tButton13);
            this.Controls.Add(this.tButton14);
            this.Controls.Add(this.tButton11);
            this.Controls.Add(this.tButton12);
            this.Controls.Add(this.tButton9);
            this.Controls.Add(this.tButton10);
            this.Controls.Add(this.tButton7);
            this.Controls.Add(this.tButton8);
            this.Controls.Add(this.tButton6);
            this.Controls.Add(this.tButton5);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.tButton35);
            this.Controls.Add(this.tButton36);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tButton37);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.lblLine5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustAdd";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmCustAdd_Load);
            this.Shown += new System.EventHandler(this.FrmCustAdd_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustAdd_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmCustAdd_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmCustAdd_KeyUp);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.palMore.ResumeLayout(false);
            this.palMore.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbAiImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbackImage)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.palEndDateSelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.TextBox txtCustCode;
        public System.Windows.Forms.TextBox txtCustName;
        public System.Windows.Forms.TextBox txtCustPass;
        public System.Windows.Forms.TextBox txtMobile;
        public System.Windows.Forms.TextBox txtCustConfirmPass;
        private System.Windows.Forms.DateTimePicker dtBirthday;
        private System.Windows.Forms.ComboBox comboGrade;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private TextBoxWatermark.WatermarkTextBox txtSZAmt;
        private System.Windows.Forms.Panel palMore;
        public System.Windows.Forms.TextBox txtEmail;
        private DrasaRia.TControl.TButton tButton23;
        private DrasaRia.TControl.TButton tButton24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel21;
        public System.Windows.Forms.TextBox txtCustDefine2;
        private System.Windows.Forms.Label lblUploadImg;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel20;
        public System.Windows.Forms.TextBox txtCustDefine1;
        public System.Windows.Forms.PictureBox picHead;
        private DrasaRia.TControl.TButton tButton30;
        private DrasaRia.TControl.TButton tButton29;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DrasaRia.TControl.TButton btnCloseDIv;
        private DrasaRia.TControl.TButton btnDeleteFace;
        private DrasaRia.TControl.TButton btnAcquisition;
        private DrasaRia.TControl.TButton tButton43;
        private DrasaRia.TControl.TButton tButton42;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TButton btnAddLabel;
        public System.Windows.Forms.Label lblAllCheck;
        public System.Windows.Forms.CheckBox chkAllCheck;
        private DrasaRia.TControl.TButton tButton40;
        private DrasaRia.TControl.TButton tButton41;
        private System.Windows.Forms.RadioButton rdbAllowRechargeNo;
        private System.Windows.Forms.RadioButton rdbAllowRechargeYes;
        private System.Windows.Forms.Label lblSZAmt;
        private System.Windows.Forms.CheckBox chkSZOk;
        private DrasaRia.TControl.TButton btnReadData;
        public System.Windows.Forms.TextBox txtCustTel;
        private System.Windows.Forms.DateTimePicker dtpMemberEndDate;
        private System.Windows.Forms.TextBox txtboxRemark;
        private System.Windows.Forms.RadioButton rdbMan;
        private System.Windows.Forms.RadioButton rdbWoman;
        private System.Windows.Forms.DateTimePicker dtpMemberStartDate;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton tButton33;
        private DrasaRia.TControl.TButton tButton34;
        private DrasaRia.TControl.TButton tButton31;
        private DrasaRia.TControl.TButton tButton32;
        private DrasaRia.TControl.TButton tButton27;
        private DrasaRia.TControl.TButton tButton28;
        private DrasaRia.TControl.TButton tButton25;
        private DrasaRia.TControl.TButton tButton26;
        private DrasaRia.TControl.TButton tButton22;
        private DrasaRia.TControl.TButton tButton19;
        private DrasaRia.TControl.TButton tButton20;
        private DrasaRia.TControl.TButton tButton17;
        private DrasaRia.TControl.TButton tButton18;
        private DrasaRia.TControl.TButton tButton15;
        private DrasaRia.TControl.TButton tButton16;
        private DrasaRia.TControl.TButton tButton13;
        private DrasaRia.TControl.TButton tButton14;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton9;
        private DrasaRia.TControl.TButton tButton10;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton35;
        private DrasaRia.TControl.TButton tButton36;
        private System.Windows.Forms.Label label31;
        private DrasaRia.TControl.TButton tButton37;
        private DrasaRia.TControl.TButton btnMore;
        private DrasaRia.TControl.TButton btnInfo;
        private System.Windows.Forms.Label lblLine5;
        private DrasaRia.TControl.TButton tButton21;
        private DrasaRia.TControl.TButton tButton38;
        private DrasaRia.TControl.TButton tButton39;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btn_AddCustGrade;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Timer TcustFace;
        private DrasaRia.TControl.TEscButton btnCancel;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox videoStrip;
        private System.Windows.Forms.Timer timer2;
        private DrasaRia.TControl.TButton btnResetPass;
        private System.Windows.Forms.PictureBox picRe;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.KeyPressEventHandler KeyPressHandlerNu;
        private System.Windows.Forms.ImageList imageListFace;
        private DrasaRia.MainMenu.UcNumKeyOther ucNumKeyOther1;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbYes;
        private System.Windows.Forms.ImageList imgListTool;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private TControl.TButton btnResetPass2;
        private DrasaRia.TControl.TButton btnUpass;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.CheckBox chkCustAddRecharge;
        private DrasaRia.TControl.TButton btnOthers1;
        private System.Windows.Forms.TextBox txtOthers1;
        private DrasaRia.TControl.TButton btnOthers2;
        private DrasaRia.TControl.TButton btnOthers2s;
        private DrasaRia.TControl.TButton btnOthers1s;
        private System.Windows.Forms.TextBox txtOthers2;
        private TControl.UCLFSelector BtnIsWhole;
        private TControl.TButton tButton44;
        private TControl.TButton BtnUpCustCode;
        private TControl.TButton btnMakeCard;
        private System.Windows.Forms.Panel panel6;
        public AForge.Controls.VideoSourcePlayer videCustFace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox ptbAiImage;
        private System.Windows.Forms.PictureBox ptbackImage;
        private System.Windows.Forms.Button btnEndTimeSelect;
        private System.Windows.Forms.Panel palEndDateSelect;
        private TControl.TButton btnThree;
        private TControl.TButton btnTwo;
        private TControl.TButton btnOne;
    }
}
