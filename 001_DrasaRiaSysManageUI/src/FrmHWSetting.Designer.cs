namespace DrasaRia.SysManageUI
{
    partial class FrmHWSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnTabPag1 = new DrasaRia.TControl.TButton();
            this.BtnTabPag2 = new DrasaRia.TControl.TButton();
            this.BtnTabPag3 = new DrasaRia.TControl.TButton();
            this.BtnTabPag4 = new DrasaRia.TControl.TButton();
            this.BtnTabPag5 = new DrasaRia.TControl.TButton();
            this.BtnTabPag6 = new DrasaRia.TControl.TButton();
            this.BtnTabPag7 = new DrasaRia.TControl.TButton();
            this.BtnTabPag8 = new DrasaRia.TControl.TButton();
            this.BtnStrOverlay = new System.Windows.Forms.Button();
            this.CbIdReverse = new System.Windows.Forms.CheckBox();
            this.CbbIdentityBaud = new System.Windows.Forms.ComboBox();
            this.CbbIdentityCom = new System.Windows.Forms.ComboBox();
            this.OpenIdentity = new System.Windows.Forms.CheckBox();
            this.SwSoundBees = new System.Windows.Forms.CheckBox();
            this.btnChongLian = new System.Windows.Forms.Button();
            this.btnResetPass = new System.Windows.Forms.Button();
            this.btnSaveW = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnTestCustScreen = new System.Windows.Forms.Button();
            this.btnTestOpenBox = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.cbBoxSalePrinter = new System.Windows.Forms.ComboBox();
            this.cbbA4 = new System.Windows.Forms.ComboBox();
            this.cbbCase = new System.Windows.Forms.ComboBox();
            this.cbbDisplayBarCode = new System.Windows.Forms.ComboBox();
            this.cbbDisplayPayMent = new System.Windows.Forms.ComboBox();
            this.cbbDisplaySpecificateion = new System.Windows.Forms.ComboBox();
            this.cbbHiddenHeader = new System.Windows.Forms.ComboBox();
            this.cbbPlaceOrign = new System.Windows.Forms.ComboBox();
            this.cbbPlu = new System.Windows.Forms.ComboBox();
            this.cbbRemark = new System.Windows.Forms.ComboBox();
            this.cbbRetailPrice = new System.Windows.Forms.ComboBox();
            this.cbbSZTtlAmt = new System.Windows.Forms.ComboBox();
            this.cbbShowSubTTL = new System.Windows.Forms.ComboBox();
            this.cbbZheKou = new System.Windows.Forms.ComboBox();
            this.cbxXcBaudrate = new System.Windows.Forms.ComboBox();
            this.cbxXcPort = new System.Windows.Forms.ComboBox();
            this.cbxXcType = new System.Windows.Forms.ComboBox();
            this.chkCashBox = new System.Windows.Forms.CheckBox();
            this.chkIsOpenDegen = new System.Windows.Forms.CheckBox();
            this.chkIsOpenLed = new System.Windows.Forms.CheckBox();
            this.chkOpenStrOverlay = new System.Windows.Forms.CheckBox();
            this.chkTableHand = new System.Windows.Forms.CheckBox();
            this.chkYdOpenCash = new System.Windows.Forms.CheckBox();
            this.ckbScanDegen = new System.Windows.Forms.CheckBox();
            this.cmbInventoryComPort = new System.Windows.Forms.ComboBox();
            this.cmbIsICPass = new System.Windows.Forms.ComboBox();
            this.comICBaud = new System.Windows.Forms.ComboBox();
            this.comICEquipmentType = new System.Windows.Forms.ComboBox();
            this.comICPort = new System.Windows.Forms.ComboBox();
            this.comICReadType = new System.Windows.Forms.ComboBox();
            this.comICSec = new System.Windows.Forms.ComboBox();
            this.comIsOpenNewWholesalePrint = new System.Windows.Forms.ComboBox();
            this.comLedBrand = new System.Windows.Forms.ComboBox();
            this.comLedComPort = new System.Windows.Forms.ComboBox();
            this.comLedScaleBaudRate = new System.Windows.Forms.ComboBox();
            this.comLedStunt = new System.Windows.Forms.ComboBox();
            this.comLedVelocity = new System.Windows.Forms.ComboBox();
            this.comStrOverlayType = new System.Windows.Forms.ComboBox();
            this.comboPaperType = new System.Windows.Forms.ComboBox();
            this.comboPrintType = new System.Windows.Forms.ComboBox();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.txtBottomMargin = new System.Windows.Forms.TextBox();
            this.txtChannelCode = new System.Windows.Forms.TextBox();
            this.txtICPass = new System.Windows.Forms.TextBox();
            this.txtICSecPass = new System.Windows.Forms.TextBox();
            this.txtICWriteDate = new System.Windows.Forms.TextBox();
            this.txtIpInstruction = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.txtLedWidth = new System.Windows.Forms.TextBox();
            this.txtLedheight = new System.Windows.Forms.TextBox();
            this.txtLeftMargin = new System.Windows.Forms.TextBox();
            this.txtNumberOfNo = new System.Windows.Forms.NumericUpDown();
            this.txtPageHeaderHeight = new System.Windows.Forms.TextBox();
            this.txtPrintLineNo = new System.Windows.Forms.NumericUpDown();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtRightMargin = new System.Windows.Forms.TextBox();
            this.txtSystemCode = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtTopMargin = new System.Windows.Forms.TextBox();
            this.txtUnitPriceAmtNo = new System.Windows.Forms.NumericUpDown();
            this.txtXcConnectTime = new System.Windows.Forms.TextBox();
            this.txtstrOverlayIp = new System.Windows.Forms.TextBox();
            this.txtstrOverlayPort = new System.Windows.Forms.TextBox();
            this.uclOpenReadCard = new System.Windows.Forms.CheckBox();
            this.btnSaveIC = new System.Windows.Forms.Button();
            this.btnDegeneration = new System.Windows.Forms.Button();
            this.btnsettingChannelCode = new System.Windows.Forms.Button();
            this.btnsettingSystemCode = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.btnStopConn = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.btnLedTest = new System.Windows.Forms.Button();
            this.BtnIdentity = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnTabPag1
            // 
            this.BtnTabPag1.Location = new System.Drawing.Point(10, 8);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag1.TabIndex = 0;
            this.BtnTabPag1.Text = "BtnTabPag1";
            this.BtnTabPag1.UseVisualStyleBackColor = true;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click_1);
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.Location = new System.Drawing.Point(140, 8);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag2.TabIndex = 1;
            this.BtnTabPag2.Text = "BtnTabPag2";
            this.BtnTabPag2.UseVisualStyleBackColor = true;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click_1);
            // 
            // BtnTabPag3
            // 
            this.BtnTabPag3.Location = new System.Drawing.Point(270, 8);
            this.BtnTabPag3.Name = "BtnTabPag3";
            this.BtnTabPag3.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag3.TabIndex = 2;
            this.BtnTabPag3.Text = "BtnTabPag3";
            this.BtnTabPag3.UseVisualStyleBackColor = true;
            this.BtnTabPag3.Click += new System.EventHandler(this.BtnTabPag3_Click);
            // 
            // BtnTabPag4
            // 
            this.BtnTabPag4.Location = new System.Drawing.Point(400, 8);
            this.BtnTabPag4.Name = "BtnTabPag4";
            this.BtnTabPag4.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag4.TabIndex = 3;
            this.BtnTabPag4.Text = "BtnTabPag4";
            this.BtnTabPag4.UseVisualStyleBackColor = true;
            this.BtnTabPag4.Click += new System.EventHandler(this.BtnTabPag4_Click);
            // 
            // BtnTabPag5
            // 
            this.BtnTabPag5.Location = new System.Drawing.Point(530, 8);
            this.BtnTabPag5.Name = "BtnTabPag5";
            this.BtnTabPag5.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag5.TabIndex = 4;
            this.BtnTabPag5.Text = "BtnTabPag5";
            this.BtnTabPag5.UseVisualStyleBackColor = true;
            this.BtnTabPag5.Click += new System.EventHandler(this.BtnTabPag5_Click);
            // 
            // BtnTabPag6
            // 
            this.BtnTabPag6.Location = new System.Drawing.Point(660, 8);
            this.BtnTabPag6.Name = "BtnTabPag6";
            this.BtnTabPag6.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag6.TabIndex = 5;
            this.BtnTabPag6.Text = "BtnTabPag6";
            this.BtnTabPag6.UseVisualStyleBackColor = true;
            this.BtnTabPag6.Click += new System.EventHandler(this.BtnTabPag6_Click);
            // 
            // BtnTabPag7
            // 
            this.BtnTabPag7.Location = new System.Drawing.Point(790, 8);
            this.BtnTabPag7.Name = "BtnTabPag7";
            this.BtnTabPag7.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag7.TabIndex = 6;
            this.BtnTabPag7.Text = "BtnTabPag7";
            this.BtnTabPag7.UseVisualStyleBackColor = true;
            this.BtnTabPag7.Click += new System.EventHandler(this.BtnTabPag7_Click);
            // 
            // BtnTabPag8
            // 
            this.BtnTabPag8.Location = new System.Drawing.Point(920, 8);
            this.BtnTabPag8.Name = "BtnTabPag8";
            this.BtnTabPag8.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag8.TabIndex = 7;
            this.BtnTabPag8.Text = "开启扩展功能";
            this.BtnTabPag8.UseVisualStyleBackColor = true;
            this.BtnTabPag8.Click += new System.EventHandler(this.BtnTabPag8_Click);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(0, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1000, 588);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.BtnStrOverlay);
            this.tabPage1.Controls.Add(this.CbIdReverse);
            this.tabPage1.Controls.Add(this.CbbIdentityBaud);
            this.tabPage1.Controls.Add(this.CbbIdentityCom);
            this.tabPage1.Controls.Add(this.OpenIdentity);
            this.tabPage1.Controls.Add(this.SwSoundBees);
            this.tabPage1.Controls.Add(this.btnChongLian);
            this.tabPage1.Controls.Add(this.btnResetPass);
            this.tabPage1.Controls.Add(this.btnSaveW);
            this.tabPage1.Controls.Add(this.btnTest);
            this.tabPage1.Controls.Add(this.btnTestCustScreen);
            this.tabPage1.Controls.Add(this.btnTestOpenBox);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.cbBoxSalePrinter);
            this.tabPage1.Controls.Add(this.cbbA4);
            this.tabPage1.Controls.Add(this.cbbCase);
            this.tabPage1.Controls.Add(this.cbbDisplayBarCode);
            this.tabPage1.Controls.Add(this.cbbDisplayPayMent);
            this.tabPage1.Controls.Add(this.cbbDisplaySpecificateion);
            this.tabPage1.Controls.Add(this.cbbHiddenHeader);
            this.tabPage1.Controls.Add(this.cbbPlaceOrign);
            this.tabPage1.Controls.Add(this.cbbPlu);
            this.tabPage1.Controls.Add(this.cbbRemark);
            this.tabPage1.Controls.Add(this.cbbRetailPrice);
            this.tabPage1.Controls.Add(this.cbbSZTtlAmt);
            this.tabPage1.Controls.Add(this.cbbShowSubTTL);
            this.tabPage1.Controls.Add(this.cbbZheKou);
            this.tabPage1.Controls.Add(this.cbxXcBaudrate);
            this.tabPage1.Controls.Add(this.cbxXcPort);
            this.tabPage1.Controls.Add(this.cbxXcType);
            this.tabPage1.Controls.Add(this.chkCashBox);
            this.tabPage1.Controls.Add(this.chkIsOpenDegen);
            this.tabPage1.Controls.Add(this.chkIsOpenLed);
            this.tabPage1.Controls.Add(this.chkOpenStrOverlay);
            this.tabPage1.Controls.Add(this.chkTableHand);
            this.tabPage1.Controls.Add(this.chkYdOpenCash);
            this.tabPage1.Controls.Add(this.ckbScanDegen);
            this.tabPage1.Controls.Add(this.cmbInventoryComPort);
            this.tabPage1.Controls.Add(this.cmbIsICPass);
            this.tabPage1.Controls.Add(this.comICBaud);
            this.tabPage1.Controls.Add(this.comICEquipmentType);
            this.tabPage1.Controls.Add(this.comICPort);
            this.tabPage1.Controls.Add(this.comICReadType);
            this.tabPage1.Controls.Add(this.comICSec);
            this.tabPage1.Controls.Add(this.comIsOpenNewWholesalePrint);
            this.tabPage1.Controls.Add(this.comLedBrand);
            this.tabPage1.Controls.Add(this.comLedComPort);
            this.tabPage1.Controls.Add(this.comLedScaleBaudRate);
            this.tabPage1.Controls.Add(this.comLedStunt);
            this.tabPage1.Controls.Add(this.comLedVelocity);
            this.tabPage1.Controls.Add(this.comStrOverlayType);
            this.tabPage1.Controls.Add(this.comboPaperType);
            this.tabPage1.Controls.Add(this.comboPrintType);
            this.tabPage1.Controls.Add(this.dgvKey);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.label50);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.Controls.Add(this.label54);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.label75);
            this.tabPage1.Controls.Add(this.lblIdentity);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.txtBottomMargin);
            this.tabPage1.Controls.Add(this.txtChannelCode);
            this.tabPage1.Controls.Add(this.txtICPass);
            this.tabPage1.Controls.Add(this.txtICSecPass);
            this.tabPage1.Controls.Add(this.txtICWriteDate);
            this.tabPage1.Controls.Add(this.txtIpInstruction);
            this.tabPage1.Controls.Add(this.txtKey);
            this.tabPage1.Controls.Add(this.txtLedWidth);
            this.tabPage1.Controls.Add(this.txtLedheight);
            this.tabPage1.Controls.Add(this.txtLeftMargin);
            this.tabPage1.Controls.Add(this.txtNumberOfNo);
            this.tabPage1.Controls.Add(this.txtPageHeaderHeight);
            this.tabPage1.Controls.Add(this.txtPrintLineNo);
            this.tabPage1.Controls.Add(this.txtRemark);
            this.tabPage1.Controls.Add(this.txtRightMargin);
            this.tabPage1.Controls.Add(this.txtSystemCode);
            this.tabPage1.Controls.Add(this.txtTitle);
            this.tabPage1.Controls.Add(this.txtTopMargin);
            this.tabPage1.Controls.Add(this.txtUnitPriceAmtNo);
            this.tabPage1.Controls.Add(this.txtXcConnectTime);
            this.tabPage1.Controls.Add(this.txtstrOverlayIp);
            this.tabPage1.Controls.Add(this.txtstrOverlayPort);
            this.tabPage1.Controls.Add(this.uclOpenReadCard);
            this.tabPage1.Controls.Add(this.btnSaveIC);
            this.tabPage1.Controls.Add(this.btnDegeneration);
            this.tabPage1.Controls.Add(this.btnsettingChannelCode);
            this.tabPage1.Controls.Add(this.btnsettingSystemCode);
            this.tabPage1.Controls.Add(this.btnTestConnection);
            this.tabPage1.Controls.Add(this.btnStopConn);
            this.tabPage1.Controls.Add(this.BtnOK);
            this.tabPage1.Controls.Add(this.btnLedTest);
            this.tabPage1.Controls.Add(this.BtnIdentity);
            this.tabPage1.Controls.Add(this.label2);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(992, 555);
            this.tabPage1.TabIndex = 9;
            this.tabPage1.Text = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 555);
            this.tabPage2.TabIndex = 10;
            this.tabPage2.Text = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(992, 555);
            this.tabPage3.TabIndex = 11;
            this.tabPage3.Text = "tabPage3";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(992, 555);
            this.tabPage4.TabIndex = 12;
            this.tabPage4.Text = "tabPage4";
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 29);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(992, 555);
            this.tabPage5.TabIndex = 13;
            this.tabPage5.Text = "tabPage5";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 29);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(992, 555);
            this.tabPage6.TabIndex = 14;
            this.tabPage6.Text = "tabPage6";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 29);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(992, 555);
            this.tabPage7.TabIndex = 15;
            this.tabPage7.Text = "tabPage7";
            // 
            // BtnStrOverlay
            // 
            this.BtnStrOverlay.Location = new System.Drawing.Point(12, 12);
            this.BtnStrOverlay.Name = "BtnStrOverlay";
            this.BtnStrOverlay.Size = new System.Drawing.Size(110, 30);
            this.BtnStrOverlay.TabIndex = 16;
            this.BtnStrOverlay.Text = "BtnStrOverlay";
            this.BtnStrOverlay.UseVisualStyleBackColor = true;
            this.BtnStrOverlay.Click += new System.EventHandler(this.BtnStrOverlay_Click);
            // 
            // CbIdReverse
            // 
            this.CbIdReverse.AutoSize = true;
            this.CbIdReverse.Location = new System.Drawing.Point(257, 12);
            this.CbIdReverse.Name = "CbIdReverse";
            this.CbIdReverse.TabIndex = 17;
            this.CbIdReverse.Text = "CbIdReverse";
            // 
            // CbbIdentityBaud
            // 
            this.CbbIdentityBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbIdentityBaud.FormattingEnabled = true;
            this.CbbIdentityBaud.Location = new System.Drawing.Point(502, 12);
            this.CbbIdentityBaud.Name = "CbbIdentityBaud";
            this.CbbIdentityBaud.Size = new System.Drawing.Size(230, 25);
            this.CbbIdentityBaud.TabIndex = 18;
            // 
            // CbbIdentityCom
            // 
            this.CbbIdentityCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbIdentityCom.FormattingEnabled = true;
            this.CbbIdentityCom.Location = new System.Drawing.Point(747, 12);
            this.CbbIdentityCom.Name = "CbbIdentityCom";
            this.CbbIdentityCom.Size = new System.Drawing.Size(230, 25);
            this.CbbIdentityCom.TabIndex = 19;
            // 
            // OpenIdentity
            // 
            this.OpenIdentity.AutoSize = true;
            this.OpenIdentity.Location = new System.Drawing.Point(12, 46);
            this.OpenIdentity.Name = "OpenIdentity";
            this.OpenIdentity.TabIndex = 20;
            this.OpenIdentity.Text = "OpenIdentity";
            this.OpenIdentity.CheckedChanged += new System.EventHandler(this.OpenIdentityCheckedChanged);
            // 
            // SwSoundBees
            // 
            this.SwSoundBees.AutoSize = true;
            this.SwSoundBees.Location = new System.Drawing.Point(257, 46);
            this.SwSoundBees.Name = "SwSoundBees";
            this.SwSoundBees.TabIndex = 21;
            this.SwSoundBees.Text = "SwSoundBees";
            // 
            // btnChongLian
            // 
            this.btnChongLian.Location = new System.Drawing.Point(502, 46);
            this.btnChongLian.Name = "btnChongLian";
            this.btnChongLian.Size = new System.Drawing.Size(110, 30);
            this.btnChongLian.TabIndex = 22;
            this.btnChongLian.Text = "重新连接设备";
            this.btnChongLian.UseVisualStyleBackColor = true;
            this.btnChongLian.Click += new System.EventHandler(this.btnChongLian_Click);
            // 
            // btnResetPass
            // 
            this.btnResetPass.Location = new System.Drawing.Point(747, 46);
            this.btnResetPass.Name = "btnResetPass";
            this.btnResetPass.Size = new System.Drawing.Size(110, 30);
            this.btnResetPass.TabIndex = 23;
            this.btnResetPass.Text = "IC卡恢复出厂设置";
            this.btnResetPass.UseVisualStyleBackColor = true;
            this.btnResetPass.Click += new System.EventHandler(this.btnResetPass_Click);
            // 
            // btnSaveW
            // 
            this.btnSaveW.Location = new System.Drawing.Point(12, 80);
            this.btnSaveW.Name = "btnSaveW";
            this.btnSaveW.Size = new System.Drawing.Size(110, 30);
            this.btnSaveW.TabIndex = 24;
            this.btnSaveW.Text = "btnSaveW";
            this.btnSaveW.UseVisualStyleBackColor = true;
            this.btnSaveW.Click += new System.EventHandler(this.btnSaveW_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(257, 80);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 30);
            this.btnTest.TabIndex = 25;
            this.btnTest.Text = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnTestCustScreen
            // 
            this.btnTestCustScreen.Location = new System.Drawing.Point(502, 80);
            this.btnTestCustScreen.Name = "btnTestCustScreen";
            this.btnTestCustScreen.Size = new System.Drawing.Size(110, 30);
            this.btnTestCustScreen.TabIndex = 26;
            this.btnTestCustScreen.Text = "btnTestCustScreen";
            this.btnTestCustScreen.UseVisualStyleBackColor = true;
            // 
            // btnTestOpenBox
            // 
            this.btnTestOpenBox.Location = new System.Drawing.Point(747, 80);
            this.btnTestOpenBox.Name = "btnTestOpenBox";
            this.btnTestOpenBox.Size = new System.Drawing.Size(110, 30);
            this.btnTestOpenBox.TabIndex = 27;
            this.btnTestOpenBox.Text = "btnTestOpenBox";
            this.btnTestOpenBox.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(12, 114);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.TabIndex = 28;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(257, 114);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 30);
            this.button7.TabIndex = 29;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // cbBoxSalePrinter
            // 
            this.cbBoxSalePrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxSalePrinter.FormattingEnabled = true;
            this.cbBoxSalePrinter.Location = new System.Drawing.Point(502, 114);
            this.cbBoxSalePrinter.Name = "cbBoxSalePrinter";
            this.cbBoxSalePrinter.Size = new System.Drawing.Size(230, 25);
            this.cbBoxSalePrinter.TabIndex = 30;
            // 
            // cbbA4
            // 
            this.cbbA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbA4.FormattingEnabled = true;
            this.cbbA4.Location = new System.Drawing.Point(747, 114);
            this.cbbA4.Name = "cbbA4";
            this.cbbA4.Size = new System.Drawing.Size(230, 25);
            this.cbbA4.TabIndex = 31;
            // 
            // cbbCase
            // 
            this.cbbCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCase.FormattingEnabled = true;
            this.cbbCase.Location = new System.Drawing.Point(12, 148);
            this.cbbCase.Name = "cbbCase";
            this.cbbCase.Size = new System.Drawing.Size(230, 25);
            this.cbbCase.TabIndex = 32;
            // 
            // cbbDisplayBarCode
            // 
            this.cbbDisplayBarCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplayBarCode.FormattingEnabled = true;
            this.cbbDisplayBarCode.Location = new System.Drawing.Point(257, 148);
            this.cbbDisplayBarCode.Name = "cbbDisplayBarCode";
            this.cbbDisplayBarCode.Size = new System.Drawing.Size(230, 25);
            this.cbbDisplayBarCode.TabIndex = 33;
            // 
            // cbbDisplayPayMent
            // 
            this.cbbDisplayPayMent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplayPayMent.FormattingEnabled = true;
            this.cbbDisplayPayMent.Location = new System.Drawing.Point(502, 148);
            this.cbbDisplayPayMent.Name = "cbbDisplayPayMent";
            this.cbbDisplayPayMent.Size = new System.Drawing.Size(230, 25);
            this.cbbDisplayPayMent.TabIndex = 34;
            // 
            // cbbDisplaySpecificateion
            // 
            this.cbbDisplaySpecificateion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplaySpecificateion.FormattingEnabled = true;
            this.cbbDisplaySpecificateion.Location = new System.Drawing.Point(747, 148);
            this.cbbDisplaySpecificateion.Name = "cbbDisplaySpecificateion";
            this.cbbDisplaySpecificateion.Size = new System.Drawing.Size(230, 25);
            this.cbbDisplaySpecificateion.TabIndex = 35;
            // 
            // cbbHiddenHeader
            // 
            this.cbbHiddenHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbHiddenHeader.FormattingEnabled = true;
            this.cbbHiddenHeader.Location = new System.Drawing.Point(12, 182);
            this.cbbHiddenHeader.Name = "cbbHiddenHeader";
            this.cbbHiddenHeader.Size = new System.Drawing.Size(230, 25);
            this.cbbHiddenHeader.TabIndex = 36;
            // 
            // cbbPlaceOrign
            // 
            this.cbbPlaceOrign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlaceOrign.FormattingEnabled = true;
            this.cbbPlaceOrign.Location = new System.Drawing.Point(257, 182);
            this.cbbPlaceOrign.Name = "cbbPlaceOrign";
            this.cbbPlaceOrign.Size = new System.Drawing.Size(230, 25);
            this.cbbPlaceOrign.TabIndex = 37;
            // 
            // cbbPlu
            // 
            this.cbbPlu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlu.FormattingEnabled = true;
            this.cbbPlu.Location = new System.Drawing.Point(502, 182);
            this.cbbPlu.Name = "cbbPlu";
            this.cbbPlu.Size = new System.Drawing.Size(230, 25);
            this.cbbPlu.TabIndex = 38;
            // 
            // cbbRemark
            // 
            this.cbbRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRemark.FormattingEnabled = true;
            this.cbbRemark.Location = new System.Drawing.Point(747, 182);
            this.cbbRemark.Name = "cbbRemark";
            this.cbbRemark.Size = new System.Drawing.Size(230, 25);
            this.cbbRemark.TabIndex = 39;
            // 
            // cbbRetailPrice
            // 
            this.cbbRetailPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRetailPrice.FormattingEnabled = true;
            this.cbbRetailPrice.Location = new System.Drawing.Point(12, 216);
            this.cbbRetailPrice.Name = "cbbRetailPrice";
            this.cbbRetailPrice.Size = new System.Drawing.Size(230, 25);
            this.cbbRetailPrice.TabIndex = 40;
            // 
            // cbbSZTtlAmt
            // 
            this.cbbSZTtlAmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSZTtlAmt.FormattingEnabled = true;
            this.cbbSZTtlAmt.Location = new System.Drawing.Point(257, 216);
            this.cbbSZTtlAmt.Name = "cbbSZTtlAmt";
            this.cbbSZTtlAmt.Size = new System.Drawing.Size(230, 25);
            this.cbbSZTtlAmt.TabIndex = 41;
            // 
            // cbbShowSubTTL
            // 
            this.cbbShowSubTTL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShowSubTTL.FormattingEnabled = true;
            this.cbbShowSubTTL.Location = new System.Drawing.Point(502, 216);
            this.cbbShowSubTTL.Name = "cbbShowSubTTL";
            this.cbbShowSubTTL.Size = new System.Drawing.Size(230, 25);
            this.cbbShowSubTTL.TabIndex = 42;
            // 
            // cbbZheKou
            // 
            this.cbbZheKou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbZheKou.FormattingEnabled = true;
            this.cbbZheKou.Location = new System.Drawing.Point(747, 216);
            this.cbbZheKou.Name = "cbbZheKou";
            this.cbbZheKou.Size = new System.Drawing.Size(230, 25);
            this.cbbZheKou.TabIndex = 43;
            // 
            // cbxXcBaudrate
            // 
            this.cbxXcBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcBaudrate.FormattingEnabled = true;
            this.cbxXcBaudrate.Location = new System.Drawing.Point(12, 250);
            this.cbxXcBaudrate.Name = "cbxXcBaudrate";
            this.cbxXcBaudrate.Size = new System.Drawing.Size(230, 25);
            this.cbxXcBaudrate.TabIndex = 44;
            // 
            // cbxXcPort
            // 
            this.cbxXcPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcPort.FormattingEnabled = true;
            this.cbxXcPort.Location = new System.Drawing.Point(257, 250);
            this.cbxXcPort.Name = "cbxXcPort";
            this.cbxXcPort.Size = new System.Drawing.Size(230, 25);
            this.cbxXcPort.TabIndex = 45;
            // 
            // cbxXcType
            // 
            this.cbxXcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcType.FormattingEnabled = true;
            this.cbxXcType.Location = new System.Drawing.Point(502, 250);
            this.cbxXcType.Name = "cbxXcType";
            this.cbxXcType.Size = new System.Drawing.Size(230, 25);
            this.cbxXcType.TabIndex = 46;
            // 
            // chkCashBox
            // 
            this.chkCashBox.AutoSize = true;
            this.chkCashBox.Location = new System.Drawing.Point(747, 250);
            this.chkCashBox.Name = "chkCashBox";
            this.chkCashBox.TabIndex = 47;
            this.chkCashBox.Text = "chkCashBox";
            // 
            // chkIsOpenDegen
            // 
            this.chkIsOpenDegen.AutoSize = true;
            this.chkIsOpenDegen.Location = new System.Drawing.Point(12, 284);
            this.chkIsOpenDegen.Name = "chkIsOpenDegen";
            this.chkIsOpenDegen.TabIndex = 48;
            this.chkIsOpenDegen.Text = "chkIsOpenDegen";
            // 
            // chkIsOpenLed
            // 
            this.chkIsOpenLed.AutoSize = true;
            this.chkIsOpenLed.Location = new System.Drawing.Point(257, 284);
            this.chkIsOpenLed.Name = "chkIsOpenLed";
            this.chkIsOpenLed.TabIndex = 49;
            this.chkIsOpenLed.Text = "chkIsOpenLed";
            this.chkIsOpenLed.CheckedChanged += new System.EventHandler(this.chkIsOpenLed_CheckedChanged);
            // 
            // chkOpenStrOverlay
            // 
            this.chkOpenStrOverlay.AutoSize = true;
            this.chkOpenStrOverlay.Location = new System.Drawing.Point(502, 284);
            this.chkOpenStrOverlay.Name = "chkOpenStrOverlay";
            this.chkOpenStrOverlay.TabIndex = 50;
            this.chkOpenStrOverlay.Text = "chkOpenStrOverlay";
            this.chkOpenStrOverlay.Click += new System.EventHandler(this.chkOpenStrOverlay_Click);
            // 
            // chkTableHand
            // 
            this.chkTableHand.AutoSize = true;
            this.chkTableHand.Location = new System.Drawing.Point(747, 284);
            this.chkTableHand.Name = "chkTableHand";
            this.chkTableHand.TabIndex = 51;
            this.chkTableHand.Text = "chkTableHand";
            this.chkTableHand.CheckedChanged += new System.EventHandler(this.chkTableHand_CheckedChanged);
            // 
            // chkYdOpenCash
            // 
            this.chkYdOpenCash.AutoSize = true;
            this.chkYdOpenCash.Location = new System.Drawing.Point(12, 318);
            this.chkYdOpenCash.Name = "chkYdOpenCash";
            this.chkYdOpenCash.TabIndex = 52;
            this.chkYdOpenCash.Text = "一点付款打开钱盒";
            this.chkYdOpenCash.Click += new System.EventHandler(this.chkYdOpenCash_Click);
            // 
            // ckbScanDegen
            // 
            this.ckbScanDegen.AutoSize = true;
            this.ckbScanDegen.Location = new System.Drawing.Point(257, 318);
            this.ckbScanDegen.Name = "ckbScanDegen";
            this.ckbScanDegen.TabIndex = 53;
            this.ckbScanDegen.Text = "ckbScanDegen";
            // 
            // cmbInventoryComPort
            // 
            this.cmbInventoryComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInventoryComPort.FormattingEnabled = true;
            this.cmbInventoryComPort.Location = new System.Drawing.Point(502, 318);
            this.cmbInventoryComPort.Name = "cmbInventoryComPort";
            this.cmbInventoryComPort.Size = new System.Drawing.Size(230, 25);
            this.cmbInventoryComPort.TabIndex = 54;
            // 
            // cmbIsICPass
            // 
            this.cmbIsICPass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsICPass.FormattingEnabled = true;
            this.cmbIsICPass.Location = new System.Drawing.Point(747, 318);
            this.cmbIsICPass.Name = "cmbIsICPass";
            this.cmbIsICPass.Size = new System.Drawing.Size(230, 25);
            this.cmbIsICPass.TabIndex = 55;
            this.cmbIsICPass.SelectedIndexChanged += new System.EventHandler(this.cmbIsICPass_SelectedIndexChanged);
            // 
            // comICBaud
            // 
            this.comICBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICBaud.FormattingEnabled = true;
            this.comICBaud.Location = new System.Drawing.Point(12, 352);
            this.comICBaud.Name = "comICBaud";
            this.comICBaud.Size = new System.Drawing.Size(230, 25);
            this.comICBaud.TabIndex = 56;
            // 
            // comICEquipmentType
            // 
            this.comICEquipmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICEquipmentType.FormattingEnabled = true;
            this.comICEquipmentType.Location = new System.Drawing.Point(257, 352);
            this.comICEquipmentType.Name = "comICEquipmentType";
            this.comICEquipmentType.Size = new System.Drawing.Size(230, 25);
            this.comICEquipmentType.TabIndex = 57;
            this.comICEquipmentType.SelectedIndexChanged += new System.EventHandler(this.comICEquipmentType_SelectedIndexChanged);
            // 
            // comICPort
            // 
            this.comICPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICPort.FormattingEnabled = true;
            this.comICPort.Location = new System.Drawing.Point(502, 352);
            this.comICPort.Name = "comICPort";
            this.comICPort.Size = new System.Drawing.Size(230, 25);
            this.comICPort.TabIndex = 58;
            // 
            // comICReadType
            // 
            this.comICReadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICReadType.FormattingEnabled = true;
            this.comICReadType.Location = new System.Drawing.Point(747, 352);
            this.comICReadType.Name = "comICReadType";
            this.comICReadType.Size = new System.Drawing.Size(230, 25);
            this.comICReadType.TabIndex = 59;
            this.comICReadType.SelectedIndexChanged += new System.EventHandler(this.comICReadTypeChanged);
            // 
            // comICSec
            // 
            this.comICSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICSec.FormattingEnabled = true;
            this.comICSec.Location = new System.Drawing.Point(12, 386);
            this.comICSec.Name = "comICSec";
            this.comICSec.Size = new System.Drawing.Size(230, 25);
            this.comICSec.TabIndex = 60;
            // 
            // comIsOpenNewWholesalePrint
            // 
            this.comIsOpenNewWholesalePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comIsOpenNewWholesalePrint.FormattingEnabled = true;
            this.comIsOpenNewWholesalePrint.Location = new System.Drawing.Point(257, 386);
            this.comIsOpenNewWholesalePrint.Name = "comIsOpenNewWholesalePrint";
            this.comIsOpenNewWholesalePrint.Size = new System.Drawing.Size(230, 25);
            this.comIsOpenNewWholesalePrint.TabIndex = 61;
            // 
            // comLedBrand
            // 
            this.comLedBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedBrand.FormattingEnabled = true;
            this.comLedBrand.Location = new System.Drawing.Point(502, 386);
            this.comLedBrand.Name = "comLedBrand";
            this.comLedBrand.Size = new System.Drawing.Size(230, 25);
            this.comLedBrand.TabIndex = 62;
            // 
            // comLedComPort
            // 
            this.comLedComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedComPort.FormattingEnabled = true;
            this.comLedComPort.Location = new System.Drawing.Point(747, 386);
            this.comLedComPort.Name = "comLedComPort";
            this.comLedComPort.Size = new System.Drawing.Size(230, 25);
            this.comLedComPort.TabIndex = 63;
            // 
            // comLedScaleBaudRate
            // 
            this.comLedScaleBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedScaleBaudRate.FormattingEnabled = true;
            this.comLedScaleBaudRate.Location = new System.Drawing.Point(12, 420);
            this.comLedScaleBaudRate.Name = "comLedScaleBaudRate";
            this.comLedScaleBaudRate.Size = new System.Drawing.Size(230, 25);
            this.comLedScaleBaudRate.TabIndex = 64;
            // 
            // comLedStunt
            // 
            this.comLedStunt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedStunt.FormattingEnabled = true;
            this.comLedStunt.Location = new System.Drawing.Point(257, 420);
            this.comLedStunt.Name = "comLedStunt";
            this.comLedStunt.Size = new System.Drawing.Size(230, 25);
            this.comLedStunt.TabIndex = 65;
            // 
            // comLedVelocity
            // 
            this.comLedVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedVelocity.FormattingEnabled = true;
            this.comLedVelocity.Location = new System.Drawing.Point(502, 420);
            this.comLedVelocity.Name = "comLedVelocity";
            this.comLedVelocity.Size = new System.Drawing.Size(230, 25);
            this.comLedVelocity.TabIndex = 66;
            // 
            // comStrOverlayType
            // 
            this.comStrOverlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comStrOverlayType.FormattingEnabled = true;
            this.comStrOverlayType.Location = new System.Drawing.Point(747, 420);
            this.comStrOverlayType.Name = "comStrOverlayType";
            this.comStrOverlayType.Size = new System.Drawing.Size(230, 25);
            this.comStrOverlayType.TabIndex = 67;
            // 
            // comboPaperType
            // 
            this.comboPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaperType.FormattingEnabled = true;
            this.comboPaperType.Location = new System.Drawing.Point(12, 454);
            this.comboPaperType.Name = "comboPaperType";
            this.comboPaperType.Size = new System.Drawing.Size(230, 25);
            this.comboPaperType.TabIndex = 68;
            // 
            // comboPrintType
            // 
            this.comboPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrintType.FormattingEnabled = true;
            this.comboPrintType.Location = new System.Drawing.Point(257, 454);
            this.comboPrintType.Name = "comboPrintType";
            this.comboPrintType.Size = new System.Drawing.Size(230, 25);
            this.comboPrintType.TabIndex = 69;
            this.comboPrintType.SelectedIndexChanged += new System.EventHandler(this.comboPrintType_SelectedIndexChanged);
            // 
            // dgvKey
            // 
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Location = new System.Drawing.Point(502, 454);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.Size = new System.Drawing.Size(230, 28);
            this.dgvKey.TabIndex = 70;
            this.dgvKey.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellDoubleClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(747, 454);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(230, 28);
            this.groupBox5.TabIndex = 71;
            this.groupBox5.Text = "groupBox5";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 488);
            this.label36.Name = "label36";
            this.label36.TabIndex = 72;
            this.label36.Text = "label36";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(257, 488);
            this.label49.Name = "label49";
            this.label49.TabIndex = 73;
            this.label49.Text = "label49";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(502, 488);
            this.label50.Name = "label50";
            this.label50.TabIndex = 74;
            this.label50.Text = "label50";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(747, 488);
            this.label51.Name = "label51";
            this.label51.TabIndex = 75;
            this.label51.Text = "label51";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(12, 522);
            this.label54.Name = "label54";
            this.label54.TabIndex = 76;
            this.label54.Text = "label54";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(257, 522);
            this.label65.Name = "label65";
            this.label65.TabIndex = 77;
            this.label65.Text = "label65";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(502, 522);
            this.label75.Name = "label75";
            this.label75.TabIndex = 78;
            this.label75.Text = "label75";
            // 
            // lblIdentity
            // 
            this.lblIdentity.AutoSize = true;
            this.lblIdentity.Location = new System.Drawing.Point(747, 522);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.TabIndex = 79;
            this.lblIdentity.Text = "lblIdentity";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(12, 556);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 28);
            this.panel2.TabIndex = 80;
            // 
            // txtBottomMargin
            // 
            this.txtBottomMargin.Location = new System.Drawing.Point(257, 556);
            this.txtBottomMargin.Name = "txtBottomMargin";
            this.txtBottomMargin.Size = new System.Drawing.Size(230, 25);
            this.txtBottomMargin.TabIndex = 81;
            // 
            // txtChannelCode
            // 
            this.txtChannelCode.Location = new System.Drawing.Point(502, 556);
            this.txtChannelCode.Name = "txtChannelCode";
            this.txtChannelCode.Size = new System.Drawing.Size(230, 25);
            this.txtChannelCode.TabIndex = 82;
            // 
            // txtICPass
            // 
            this.txtICPass.Location = new System.Drawing.Point(747, 556);
            this.txtICPass.Name = "txtICPass";
            this.txtICPass.Size = new System.Drawing.Size(230, 25);
            this.txtICPass.TabIndex = 83;
            this.txtICPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICPass_KeyPress);
            // 
            // txtICSecPass
            // 
            this.txtICSecPass.Location = new System.Drawing.Point(12, 590);
            this.txtICSecPass.Name = "txtICSecPass";
            this.txtICSecPass.Size = new System.Drawing.Size(230, 25);
            this.txtICSecPass.TabIndex = 84;
            // 
            // txtICWriteDate
            // 
            this.txtICWriteDate.Location = new System.Drawing.Point(257, 590);
            this.txtICWriteDate.Name = "txtICWriteDate";
            this.txtICWriteDate.Size = new System.Drawing.Size(230, 25);
            this.txtICWriteDate.TabIndex = 85;
            this.txtICWriteDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICWriteDate_KeyPress);
            // 
            // txtIpInstruction
            // 
            this.txtIpInstruction.Location = new System.Drawing.Point(502, 590);
            this.txtIpInstruction.Name = "txtIpInstruction";
            this.txtIpInstruction.Size = new System.Drawing.Size(230, 25);
            this.txtIpInstruction.TabIndex = 86;
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(747, 590);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(230, 25);
            this.txtKey.TabIndex = 87;
            // 
            // txtLedWidth
            // 
            this.txtLedWidth.Location = new System.Drawing.Point(12, 624);
            this.txtLedWidth.Name = "txtLedWidth";
            this.txtLedWidth.Size = new System.Drawing.Size(230, 25);
            this.txtLedWidth.TabIndex = 88;
            // 
            // txtLedheight
            // 
            this.txtLedheight.Location = new System.Drawing.Point(257, 624);
            this.txtLedheight.Name = "txtLedheight";
            this.txtLedheight.Size = new System.Drawing.Size(230, 25);
            this.txtLedheight.TabIndex = 89;
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.Location = new System.Drawing.Point(502, 624);
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Size = new System.Drawing.Size(230, 25);
            this.txtLeftMargin.TabIndex = 90;
            // 
            // txtNumberOfNo
            // 
            this.txtNumberOfNo.Location = new System.Drawing.Point(747, 624);
            this.txtNumberOfNo.Name = "txtNumberOfNo";
            this.txtNumberOfNo.Size = new System.Drawing.Size(230, 25);
            this.txtNumberOfNo.TabIndex = 91;
            // 
            // txtPageHeaderHeight
            // 
            this.txtPageHeaderHeight.Location = new System.Drawing.Point(12, 658);
            this.txtPageHeaderHeight.Name = "txtPageHeaderHeight";
            this.txtPageHeaderHeight.Size = new System.Drawing.Size(230, 25);
            this.txtPageHeaderHeight.TabIndex = 92;
            // 
            // txtPrintLineNo
            // 
            this.txtPrintLineNo.Location = new System.Drawing.Point(257, 658);
            this.txtPrintLineNo.Name = "txtPrintLineNo";
            this.txtPrintLineNo.Size = new System.Drawing.Size(230, 25);
            this.txtPrintLineNo.TabIndex = 93;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(502, 658);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(230, 25);
            this.txtRemark.TabIndex = 94;
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.Location = new System.Drawing.Point(747, 658);
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.Size = new System.Drawing.Size(230, 25);
            this.txtRightMargin.TabIndex = 95;
            // 
            // txtSystemCode
            // 
            this.txtSystemCode.Location = new System.Drawing.Point(12, 692);
            this.txtSystemCode.Name = "txtSystemCode";
            this.txtSystemCode.Size = new System.Drawing.Size(230, 25);
            this.txtSystemCode.TabIndex = 96;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(257, 692);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(230, 25);
            this.txtTitle.TabIndex = 97;
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.Location = new System.Drawing.Point(502, 692);
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Size = new System.Drawing.Size(230, 25);
            this.txtTopMargin.TabIndex = 98;
            // 
            // txtUnitPriceAmtNo
            // 
            this.txtUnitPriceAmtNo.Location = new System.Drawing.Point(747, 692);
            this.txtUnitPriceAmtNo.Name = "txtUnitPriceAmtNo";
            this.txtUnitPriceAmtNo.Size = new System.Drawing.Size(230, 25);
            this.txtUnitPriceAmtNo.TabIndex = 99;
            // 
            // txtXcConnectTime
            // 
            this.txtXcConnectTime.Location = new System.Drawing.Point(12, 726);
            this.txtXcConnectTime.Name = "txtXcConnectTime";
            this.txtXcConnectTime.Size = new System.Drawing.Size(230, 25);
            this.txtXcConnectTime.TabIndex = 100;
            // 
            // txtstrOverlayIp
            // 
            this.txtstrOverlayIp.Location = new System.Drawing.Point(257, 726);
            this.txtstrOverlayIp.Name = "txtstrOverlayIp";
            this.txtstrOverlayIp.Size = new System.Drawing.Size(230, 25);
            this.txtstrOverlayIp.TabIndex = 101;
            // 
            // txtstrOverlayPort
            // 
            this.txtstrOverlayPort.Location = new System.Drawing.Point(502, 726);
            this.txtstrOverlayPort.Name = "txtstrOverlayPort";
            this.txtstrOverlayPort.Size = new System.Drawing.Size(230, 25);
            this.txtstrOverlayPort.TabIndex = 102;
            // 
            // uclOpenReadCard
            // 
            this.uclOpenReadCard.AutoSize = true;
            this.uclOpenReadCard.Location = new System.Drawing.Point(747, 726);
            this.uclOpenReadCard.Name = "uclOpenReadCard";
            this.uclOpenReadCard.TabIndex = 103;
            this.uclOpenReadCard.Text = "uclOpenReadCard";
            // 
            // btnSaveIC
            // 
            this.btnSaveIC.Location = new System.Drawing.Point(12, 760);
            this.btnSaveIC.Name = "btnSaveIC";
            this.btnSaveIC.Size = new System.Drawing.Size(110, 30);
            this.btnSaveIC.TabIndex = 104;
            this.btnSaveIC.Text = "btnSaveIC";
            this.btnSaveIC.UseVisualStyleBackColor = true;
            this.btnSaveIC.Click += new System.EventHandler(this.btnSaveIC_Click);
            // 
            // btnDegeneration
            // 
            this.btnDegeneration.Location = new System.Drawing.Point(257, 760);
            this.btnDegeneration.Name = "btnDegeneration";
            this.btnDegeneration.Size = new System.Drawing.Size(110, 30);
            this.btnDegeneration.TabIndex = 105;
            this.btnDegeneration.Text = "btnDegeneration";
            this.btnDegeneration.UseVisualStyleBackColor = true;
            this.btnDegeneration.Click += new System.EventHandler(this.btnDegeneration_Click);
            // 
            // btnsettingChannelCode
            // 
            this.btnsettingChannelCode.Location = new System.Drawing.Point(502, 760);
            this.btnsettingChannelCode.Name = "btnsettingChannelCode";
            this.btnsettingChannelCode.Size = new System.Drawing.Size(110, 30);
            this.btnsettingChannelCode.TabIndex = 106;
            this.btnsettingChannelCode.Text = "btnsettingChannelCode";
            this.btnsettingChannelCode.UseVisualStyleBackColor = true;
            this.btnsettingChannelCode.Click += new System.EventHandler(this.btnsettingChannelCode_Click);
            // 
            // btnsettingSystemCode
            // 
            this.btnsettingSystemCode.Location = new System.Drawing.Point(747, 760);
            this.btnsettingSystemCode.Name = "btnsettingSystemCode";
            this.btnsettingSystemCode.Size = new System.Drawing.Size(110, 30);
            this.btnsettingSystemCode.TabIndex = 107;
            this.btnsettingSystemCode.Text = "设置系统号";
            this.btnsettingSystemCode.UseVisualStyleBackColor = true;
            this.btnsettingSystemCode.Click += new System.EventHandler(this.btnsettingSystemCode_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(12, 794);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(110, 30);
            this.btnTestConnection.TabIndex = 108;
            this.btnTestConnection.Text = "开启";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // btnStopConn
            // 
            this.btnStopConn.Location = new System.Drawing.Point(257, 794);
            this.btnStopConn.Name = "btnStopConn";
            this.btnStopConn.Size = new System.Drawing.Size(110, 30);
            this.btnStopConn.TabIndex = 109;
            this.btnStopConn.Text = "停止";
            this.btnStopConn.UseVisualStyleBackColor = true;
            this.btnStopConn.Click += new System.EventHandler(this.btnStopConn_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(502, 794);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 30);
            this.BtnOK.TabIndex = 110;
            this.BtnOK.Text = "BtnOK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnLedTest
            // 
            this.btnLedTest.Location = new System.Drawing.Point(747, 794);
            this.btnLedTest.Name = "btnLedTest";
            this.btnLedTest.Size = new System.Drawing.Size(110, 30);
            this.btnLedTest.TabIndex = 111;
            this.btnLedTest.Text = "btnLedTest";
            this.btnLedTest.UseVisualStyleBackColor = true;
            this.btnLedTest.Click += new System.EventHandler(this.btnLedTest_Click);
            // 
            // BtnIdentity
            // 
            this.BtnIdentity.Location = new System.Drawing.Point(12, 828);
            this.BtnIdentity.Name = "BtnIdentity";
            this.BtnIdentity.Size = new System.Drawing.Size(110, 30);
            this.BtnIdentity.TabIndex = 112;
            this.BtnIdentity.Text = "读取身份证";
            this.BtnIdentity.UseVisualStyleBackColor = true;
            this.BtnIdentity.Click += new System.EventHandler(this.BtnIdentityClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 828);
            this.label2.Name = "label2";
            this.label2.TabIndex = 113;
            this.label2.Text = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // serialPort1
            // 
            // 
            // FrmHWSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.BtnTabPag1);
            this.Controls.Add(this.BtnTabPag2);
            this.Controls.Add(this.BtnTabPag3);
            this.Controls.Add(this.BtnTabPag4);
            this.Controls.Add(this.BtnTabPag5);
            this.Controls.Add(this.BtnTabPag6);
            this.Controls.Add(this.BtnTabPag7);
            this.Controls.Add(this.BtnTabPag8);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmHWSetting";
            this.Text = "FrmHWSetting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHWSetting_KeyDown);
            this.Load += new System.EventHandler(this.FrmHWSetting_Load);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton BtnTabPag1;
        private DrasaRia.TControl.TButton BtnTabPag2;
        private DrasaRia.TControl.TButton BtnTabPag3;
        private DrasaRia.TControl.TButton BtnTabPag4;
        private DrasaRia.TControl.TButton BtnTabPag5;
        private DrasaRia.TControl.TButton BtnTabPag6;
        private DrasaRia.TControl.TButton BtnTabPag7;
        private DrasaRia.TControl.TButton BtnTabPag8;
        private System.Windows.Forms.Button BtnStrOverlay;
        private System.Windows.Forms.CheckBox CbIdReverse;
        private System.Windows.Forms.ComboBox CbbIdentityBaud;
        private System.Windows.Forms.ComboBox CbbIdentityCom;
        private System.Windows.Forms.CheckBox OpenIdentity;
        private System.Windows.Forms.CheckBox SwSoundBees;
        private System.Windows.Forms.Button btnChongLian;
        private System.Windows.Forms.Button btnResetPass;
        private System.Windows.Forms.Button btnSaveW;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnTestCustScreen;
        private System.Windows.Forms.Button btnTestOpenBox;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ComboBox cbBoxSalePrinter;
        private System.Windows.Forms.ComboBox cbbA4;
        private System.Windows.Forms.ComboBox cbbCase;
        private System.Windows.Forms.ComboBox cbbDisplayBarCode;
        private System.Windows.Forms.ComboBox cbbDisplayPayMent;
        private System.Windows.Forms.ComboBox cbbDisplaySpecificateion;
        private System.Windows.Forms.ComboBox cbbHiddenHeader;
        private System.Windows.Forms.ComboBox cbbPlaceOrign;
        private System.Windows.Forms.ComboBox cbbPlu;
        private System.Windows.Forms.ComboBox cbbRemark;
        private System.Windows.Forms.ComboBox cbbRetailPrice;
        private System.Windows.Forms.ComboBox cbbSZTtlAmt;
        private System.Windows.Forms.ComboBox cbbShowSubTTL;
        private System.Windows.Forms.ComboBox cbbZheKou;
        private System.Windows.Forms.ComboBox cbxXcBaudrate;
        private System.Windows.Forms.ComboBox cbxXcPort;
        private System.Windows.Forms.ComboBox cbxXcType;
        private System.Windows.Forms.CheckBox chkCashBox;
        private System.Windows.Forms.CheckBox chkIsOpenDegen;
        private System.Windows.Forms.CheckBox chkIsOpenLed;
        private System.Windows.Forms.CheckBox chkOpenStrOverlay;
        private System.Windows.Forms.CheckBox chkTableHand;
        private System.Windows.Forms.CheckBox chkYdOpenCash;
        private System.Windows.Forms.CheckBox ckbScanDegen;
        private System.Windows.Forms.ComboBox cmbInventoryComPort;
        private System.Windows.Forms.ComboBox cmbIsICPass;
        private System.Windows.Forms.ComboBox comICBaud;
        private System.Windows.Forms.ComboBox comICEquipmentType;
        private System.Windows.Forms.ComboBox comICPort;
        private System.Windows.Forms.ComboBox comICReadType;
        private System.Windows.Forms.ComboBox comICSec;
        private System.Windows.Forms.ComboBox comIsOpenNewWholesalePrint;
        private System.Windows.Forms.ComboBox comLedBrand;
        private System.Windows.Forms.ComboBox comLedComPort;
        private System.Windows.Forms.ComboBox comLedScaleBaudRate;
        private System.Windows.Forms.ComboBox comLedStunt;
        private System.Windows.Forms.ComboBox comLedVelocity;
        private System.Windows.Forms.ComboBox comStrOverlayType;
        private System.Windows.Forms.ComboBox comboPaperType;
        private System.Windows.Forms.ComboBox comboPrintType;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label lblIdentity;
        private System.Windows.Forms.Panel panel2;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox txtBottomMargin;
        private System.Windows.Forms.TextBox txtChannelCode;
        private System.Windows.Forms.TextBox txtICPass;
        private System.Windows.Forms.TextBox txtICSecPass;
        private System.Windows.Forms.TextBox txtICWriteDate;
        private System.Windows.Forms.TextBox txtIpInstruction;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.TextBox txtLedWidth;
        private System.Windows.Forms.TextBox txtLedheight;
        private System.Windows.Forms.TextBox txtLeftMargin;
        private System.Windows.Forms.NumericUpDown txtNumberOfNo;
        private System.Windows.Forms.TextBox txtPageHeaderHeight;
        private System.Windows.Forms.NumericUpDown txtPrintLineNo;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtRightMargin;
        private System.Windows.Forms.TextBox txtSystemCode;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtTopMargin;
        private System.Windows.Forms.NumericUpDown txtUnitPriceAmtNo;
        private System.Windows.Forms.TextBox txtXcConnectTime;
        private System.Windows.Forms.TextBox txtstrOverlayIp;
        private System.Windows.Forms.TextBox txtstrOverlayPort;
        private System.Windows.Forms.CheckBox uclOpenReadCard;
        private System.Windows.Forms.Button btnSaveIC;
        private System.Windows.Forms.Button btnDegeneration;
        private System.Windows.Forms.Button btnsettingChannelCode;
        private System.Windows.Forms.Button btnsettingSystemCode;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Button btnStopConn;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button btnLedTest;
        private System.Windows.Forms.Button BtnIdentity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
    }
}
