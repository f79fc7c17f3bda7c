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
            this.lblCbBoxSalePrinter = new System.Windows.Forms.Label();
            this.lblComboPrintType = new System.Windows.Forms.Label();
            this.lblComboPaperType = new System.Windows.Forms.Label();
            this.lblTxtTitle = new System.Windows.Forms.Label();
            this.lblCbbCase = new System.Windows.Forms.Label();
            this.lblTxtRemark = new System.Windows.Forms.Label();
            this.lblCbbDisplayBarCode = new System.Windows.Forms.Label();
            this.lblCbbDisplaySpecificateion = new System.Windows.Forms.Label();
            this.lblTxtPrintLineNo = new System.Windows.Forms.Label();
            this.lblTxtUnitPriceAmtNo = new System.Windows.Forms.Label();
            this.lblTxtNumberOfNo = new System.Windows.Forms.Label();
            this.lblCbbDisplayPayMent = new System.Windows.Forms.Label();
            this.lblCbbShowSubTTL = new System.Windows.Forms.Label();
            this.lblCbbRetailPrice = new System.Windows.Forms.Label();
            this.lblCbbHiddenHeader = new System.Windows.Forms.Label();
            this.lblCbbRemark = new System.Windows.Forms.Label();
            this.lblCbbSZTtlAmt = new System.Windows.Forms.Label();
            this.lblCbbPlaceOrign = new System.Windows.Forms.Label();
            this.lblCbbPlu = new System.Windows.Forms.Label();
            this.lblCbbZheKou = new System.Windows.Forms.Label();
            this.lblCbbA4 = new System.Windows.Forms.Label();
            this.lblComIsOpenNewWholesalePrint = new System.Windows.Forms.Label();
            this.lblTxtPageHeaderHeight = new System.Windows.Forms.Label();
            this.lblTxtTopMargin = new System.Windows.Forms.Label();
            this.lblTxtBottomMargin = new System.Windows.Forms.Label();
            this.lblTxtLeftMargin = new System.Windows.Forms.Label();
            this.lblTxtRightMargin = new System.Windows.Forms.Label();
            this.lblComICEquipmentType = new System.Windows.Forms.Label();
            this.lblComICReadType = new System.Windows.Forms.Label();
            this.lblComICPort = new System.Windows.Forms.Label();
            this.lblComICBaud = new System.Windows.Forms.Label();
            this.lblComICSec = new System.Windows.Forms.Label();
            this.lblTxtICSecPass = new System.Windows.Forms.Label();
            this.lblCmbIsICPass = new System.Windows.Forms.Label();
            this.lblTxtICPass = new System.Windows.Forms.Label();
            this.lblTxtICWriteDate = new System.Windows.Forms.Label();
            this.lblCbbIdentityCom = new System.Windows.Forms.Label();
            this.lblCbbIdentityBaud = new System.Windows.Forms.Label();
            this.lblComLedBrand = new System.Windows.Forms.Label();
            this.lblComLedComPort = new System.Windows.Forms.Label();
            this.lblComLedScaleBaudRate = new System.Windows.Forms.Label();
            this.lblComLedStunt = new System.Windows.Forms.Label();
            this.lblComLedVelocity = new System.Windows.Forms.Label();
            this.lblTxtLedWidth = new System.Windows.Forms.Label();
            this.lblTxtLedheight = new System.Windows.Forms.Label();
            this.lblCbxXcType = new System.Windows.Forms.Label();
            this.lblCbxXcPort = new System.Windows.Forms.Label();
            this.lblCbxXcBaudrate = new System.Windows.Forms.Label();
            this.lblTxtXcConnectTime = new System.Windows.Forms.Label();
            this.lblCmbInventoryComPort = new System.Windows.Forms.Label();
            this.lblTxtChannelCode = new System.Windows.Forms.Label();
            this.lblTxtSystemCode = new System.Windows.Forms.Label();
            this.colKeyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.BtnTabPag1.UseVisualStyleBackColor = true;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click_1);
            this.BtnTabPag1.Location = new System.Drawing.Point(55, 8);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag1.TabIndex = 0;
            this.BtnTabPag1.Text = "钱箱/打印";
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.UseVisualStyleBackColor = true;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click_1);
            this.BtnTabPag2.Location = new System.Drawing.Point(143, 8);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag2.TabIndex = 1;
            this.BtnTabPag2.Text = "批发小票";
            // 
            // BtnTabPag3
            // 
            this.BtnTabPag3.UseVisualStyleBackColor = true;
            this.BtnTabPag3.Click += new System.EventHandler(this.BtnTabPag3_Click);
            this.BtnTabPag3.Location = new System.Drawing.Point(231, 8);
            this.BtnTabPag3.Name = "BtnTabPag3";
            this.BtnTabPag3.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag3.TabIndex = 2;
            this.BtnTabPag3.Text = "批发单据";
            // 
            // BtnTabPag4
            // 
            this.BtnTabPag4.UseVisualStyleBackColor = true;
            this.BtnTabPag4.Click += new System.EventHandler(this.BtnTabPag4_Click);
            this.BtnTabPag4.Location = new System.Drawing.Point(319, 8);
            this.BtnTabPag4.Name = "BtnTabPag4";
            this.BtnTabPag4.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag4.TabIndex = 3;
            this.BtnTabPag4.Text = "字符叠加";
            // 
            // BtnTabPag5
            // 
            this.BtnTabPag5.UseVisualStyleBackColor = true;
            this.BtnTabPag5.Click += new System.EventHandler(this.BtnTabPag5_Click);
            this.BtnTabPag5.Location = new System.Drawing.Point(407, 8);
            this.BtnTabPag5.Name = "BtnTabPag5";
            this.BtnTabPag5.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag5.TabIndex = 4;
            this.BtnTabPag5.Text = "IC卡";
            // 
            // BtnTabPag6
            // 
            this.BtnTabPag6.UseVisualStyleBackColor = true;
            this.BtnTabPag6.Click += new System.EventHandler(this.BtnTabPag6_Click);
            this.BtnTabPag6.Location = new System.Drawing.Point(495, 8);
            this.BtnTabPag6.Name = "BtnTabPag6";
            this.BtnTabPag6.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag6.TabIndex = 5;
            this.BtnTabPag6.Text = "身份证/LED";
            // 
            // BtnTabPag7
            // 
            this.BtnTabPag7.UseVisualStyleBackColor = true;
            this.BtnTabPag7.Click += new System.EventHandler(this.BtnTabPag7_Click);
            this.BtnTabPag7.Location = new System.Drawing.Point(583, 8);
            this.BtnTabPag7.Name = "BtnTabPag7";
            this.BtnTabPag7.Size = new System.Drawing.Size(84, 34);
            this.BtnTabPag7.TabIndex = 6;
            this.BtnTabPag7.Text = "消磁器/盘点机";
            // 
            // BtnTabPag8
            // 
            this.BtnTabPag8.UseVisualStyleBackColor = true;
            this.BtnTabPag8.Click += new System.EventHandler(this.BtnTabPag8_Click);
            this.BtnTabPag8.Location = new System.Drawing.Point(665, 8);
            this.BtnTabPag8.Name = "BtnTabPag8";
            this.BtnTabPag8.Size = new System.Drawing.Size(76, 34);
            this.BtnTabPag8.TabIndex = 7;
            this.BtnTabPag8.Text = "开启扩展功能";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Location = new System.Drawing.Point(0, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(740, 790);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(732, 760);
            this.tabPage1.TabIndex = 9;
            this.tabPage1.Text = "钱箱/打印";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(732, 760);
            this.tabPage2.TabIndex = 10;
            this.tabPage2.Text = "批发小票";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(732, 760);
            this.tabPage3.TabIndex = 11;
            this.tabPage3.Text = "批发单据";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(732, 760);
            this.tabPage4.TabIndex = 12;
            this.tabPage4.Text = "字符叠加";
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(732, 760);
            this.tabPage5.TabIndex = 13;
            this.tabPage5.Text = "IC卡";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(732, 760);
            this.tabPage6.TabIndex = 14;
            this.tabPage6.Text = "身份证/LED";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(732, 760);
            this.tabPage7.TabIndex = 15;
            this.tabPage7.Text = "消磁器/盘点机";
            // 
            // chkCashBox
            // 
            this.chkCashBox.AutoSize = true;
            this.chkCashBox.Click += new System.EventHandler(this.chkCashBox_Click);
            this.chkCashBox.Location = new System.Drawing.Point(8, 12);
            this.chkCashBox.Name = "chkCashBox";
            this.chkCashBox.TabIndex = 16;
            this.chkCashBox.Text = "开启钱箱";
            // 
            // chkYdOpenCash
            // 
            this.chkYdOpenCash.AutoSize = true;
            this.chkYdOpenCash.Click += new System.EventHandler(this.chkYdOpenCash_Click);
            this.chkYdOpenCash.Location = new System.Drawing.Point(250, 12);
            this.chkYdOpenCash.Name = "chkYdOpenCash";
            this.chkYdOpenCash.TabIndex = 17;
            this.chkYdOpenCash.Text = "一点付款打开钱盒";
            // 
            // btnTestOpenBox
            // 
            this.btnTestOpenBox.UseVisualStyleBackColor = true;
            this.btnTestOpenBox.Click += new System.EventHandler(this.btnTestOpenBox_Click);
            this.btnTestOpenBox.Location = new System.Drawing.Point(492, 8);
            this.btnTestOpenBox.Name = "btnTestOpenBox";
            this.btnTestOpenBox.Size = new System.Drawing.Size(110, 30);
            this.btnTestOpenBox.TabIndex = 18;
            this.btnTestOpenBox.Text = "钱箱测试";
            // 
            // btnTestCustScreen
            // 
            this.btnTestCustScreen.UseVisualStyleBackColor = true;
            this.btnTestCustScreen.Click += new System.EventHandler(this.btnTestCustScreen_Click);
            this.btnTestCustScreen.Location = new System.Drawing.Point(492, 46);
            this.btnTestCustScreen.Name = "btnTestCustScreen";
            this.btnTestCustScreen.Size = new System.Drawing.Size(110, 30);
            this.btnTestCustScreen.TabIndex = 19;
            this.btnTestCustScreen.Text = "客显测试";
            // 
            // lblCbBoxSalePrinter
            // 
            this.lblCbBoxSalePrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbBoxSalePrinter.Location = new System.Drawing.Point(8, 93);
            this.lblCbBoxSalePrinter.Name = "lblCbBoxSalePrinter";
            this.lblCbBoxSalePrinter.Size = new System.Drawing.Size(110, 20);
            this.lblCbBoxSalePrinter.TabIndex = 20;
            this.lblCbBoxSalePrinter.Text = "前台小票打印机：";
            // 
            // cbBoxSalePrinter
            // 
            this.cbBoxSalePrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxSalePrinter.FormattingEnabled = true;
            this.cbBoxSalePrinter.Location = new System.Drawing.Point(120, 90);
            this.cbBoxSalePrinter.Name = "cbBoxSalePrinter";
            this.cbBoxSalePrinter.Size = new System.Drawing.Size(250, 25);
            this.cbBoxSalePrinter.TabIndex = 21;
            // 
            // lblComboPrintType
            // 
            this.lblComboPrintType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComboPrintType.Location = new System.Drawing.Point(8, 127);
            this.lblComboPrintType.Name = "lblComboPrintType";
            this.lblComboPrintType.Size = new System.Drawing.Size(110, 20);
            this.lblComboPrintType.TabIndex = 22;
            this.lblComboPrintType.Text = "打印机类型：";
            // 
            // comboPrintType
            // 
            this.comboPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrintType.FormattingEnabled = true;
            this.comboPrintType.SelectedIndexChanged += new System.EventHandler(this.comboPrintType_SelectedIndexChanged);
            this.comboPrintType.Location = new System.Drawing.Point(120, 124);
            this.comboPrintType.Name = "comboPrintType";
            this.comboPrintType.Size = new System.Drawing.Size(130, 25);
            this.comboPrintType.TabIndex = 23;
            // 
            // lblComboPaperType
            // 
            this.lblComboPaperType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComboPaperType.Location = new System.Drawing.Point(250, 127);
            this.lblComboPaperType.Name = "lblComboPaperType";
            this.lblComboPaperType.Size = new System.Drawing.Size(110, 20);
            this.lblComboPaperType.TabIndex = 24;
            this.lblComboPaperType.Text = "纸张类型：";
            // 
            // comboPaperType
            // 
            this.comboPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaperType.FormattingEnabled = true;
            this.comboPaperType.Location = new System.Drawing.Point(362, 124);
            this.comboPaperType.Name = "comboPaperType";
            this.comboPaperType.Size = new System.Drawing.Size(130, 25);
            this.comboPaperType.TabIndex = 25;
            // 
            // button7
            // 
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Location = new System.Drawing.Point(492, 122);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 30);
            this.button7.TabIndex = 26;
            this.button7.Text = "打印测试";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label49.AutoSize = false;
            this.label49.Location = new System.Drawing.Point(8, 161);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(110, 20);
            this.label49.TabIndex = 27;
            this.label49.Text = "IP指令：";
            // 
            // txtIpInstruction
            // 
            this.txtIpInstruction.Location = new System.Drawing.Point(120, 158);
            this.txtIpInstruction.Name = "txtIpInstruction";
            this.txtIpInstruction.Size = new System.Drawing.Size(250, 25);
            this.txtIpInstruction.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.label2.Location = new System.Drawing.Point(8, 196);
            this.label2.Name = "label2";
            this.label2.TabIndex = 29;
            this.label2.Text = "(按F5调整前台小票打印机的换行模式)";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(360, 250);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.Text = "批发小票关键字(双击加入模板)";
            // 
            // dgvKey
            // 
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellDoubleClick);
            this.colKeyId.DataPropertyName = "id";
            this.colKeyId.HeaderText = "序号";
            this.colKeyId.Name = "id";
            this.colKeyId.Width = 50;
            this.colKeyVal.DataPropertyName = "keyVal";
            this.colKeyVal.HeaderText = "关键字";
            this.colKeyVal.Name = "keyVal";
            this.colKeyVal.Width = 180;
            this.colKeyLen.DataPropertyName = "keyLen";
            this.colKeyLen.HeaderText = "打印长度";
            this.colKeyLen.Name = "keyLen";
            this.colKeyLen.Width = 80;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colKeyId, this.colKeyVal, this.colKeyLen });
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.Location = new System.Drawing.Point(6, 20);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.Size = new System.Drawing.Size(348, 222);
            this.dgvKey.TabIndex = 31;
            // 
            // chkTableHand
            // 
            this.chkTableHand.AutoSize = true;
            this.chkTableHand.CheckedChanged += new System.EventHandler(this.chkTableHand_CheckedChanged);
            this.chkTableHand.Location = new System.Drawing.Point(380, 8);
            this.chkTableHand.Name = "chkTableHand";
            this.chkTableHand.TabIndex = 32;
            this.chkTableHand.Text = "开启自定义表头";
            // 
            // txtKey
            // 
            this.txtKey.Multiline = true;
            this.txtKey.Location = new System.Drawing.Point(380, 34);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(350, 224);
            this.txtKey.TabIndex = 33;
            // 
            // lblTxtTitle
            // 
            this.lblTxtTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtTitle.Location = new System.Drawing.Point(8, 271);
            this.lblTxtTitle.Name = "lblTxtTitle";
            this.lblTxtTitle.Size = new System.Drawing.Size(110, 20);
            this.lblTxtTitle.TabIndex = 34;
            this.lblTxtTitle.Text = "小票标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(120, 268);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(120, 25);
            this.txtTitle.TabIndex = 35;
            // 
            // lblCbbCase
            // 
            this.lblCbbCase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbCase.Location = new System.Drawing.Point(250, 271);
            this.lblCbbCase.Name = "lblCbbCase";
            this.lblCbbCase.Size = new System.Drawing.Size(110, 20);
            this.lblCbbCase.TabIndex = 36;
            this.lblCbbCase.Text = "金额大写：";
            // 
            // cbbCase
            // 
            this.cbbCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCase.FormattingEnabled = true;
            this.cbbCase.Location = new System.Drawing.Point(362, 268);
            this.cbbCase.Name = "cbbCase";
            this.cbbCase.Size = new System.Drawing.Size(120, 25);
            this.cbbCase.TabIndex = 37;
            // 
            // lblTxtRemark
            // 
            this.lblTxtRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtRemark.Location = new System.Drawing.Point(492, 271);
            this.lblTxtRemark.Name = "lblTxtRemark";
            this.lblTxtRemark.Size = new System.Drawing.Size(110, 20);
            this.lblTxtRemark.TabIndex = 38;
            this.lblTxtRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(604, 268);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(120, 25);
            this.txtRemark.TabIndex = 39;
            // 
            // lblCbbDisplayBarCode
            // 
            this.lblCbbDisplayBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbDisplayBarCode.Location = new System.Drawing.Point(8, 299);
            this.lblCbbDisplayBarCode.Name = "lblCbbDisplayBarCode";
            this.lblCbbDisplayBarCode.Size = new System.Drawing.Size(110, 20);
            this.lblCbbDisplayBarCode.TabIndex = 40;
            this.lblCbbDisplayBarCode.Text = "显示条码：";
            // 
            // cbbDisplayBarCode
            // 
            this.cbbDisplayBarCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplayBarCode.FormattingEnabled = true;
            this.cbbDisplayBarCode.Location = new System.Drawing.Point(120, 296);
            this.cbbDisplayBarCode.Name = "cbbDisplayBarCode";
            this.cbbDisplayBarCode.Size = new System.Drawing.Size(120, 25);
            this.cbbDisplayBarCode.TabIndex = 41;
            // 
            // lblCbbDisplaySpecificateion
            // 
            this.lblCbbDisplaySpecificateion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbDisplaySpecificateion.Location = new System.Drawing.Point(250, 299);
            this.lblCbbDisplaySpecificateion.Name = "lblCbbDisplaySpecificateion";
            this.lblCbbDisplaySpecificateion.Size = new System.Drawing.Size(110, 20);
            this.lblCbbDisplaySpecificateion.TabIndex = 42;
            this.lblCbbDisplaySpecificateion.Text = "显示规格：";
            // 
            // cbbDisplaySpecificateion
            // 
            this.cbbDisplaySpecificateion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplaySpecificateion.FormattingEnabled = true;
            this.cbbDisplaySpecificateion.Location = new System.Drawing.Point(362, 296);
            this.cbbDisplaySpecificateion.Name = "cbbDisplaySpecificateion";
            this.cbbDisplaySpecificateion.Size = new System.Drawing.Size(120, 25);
            this.cbbDisplaySpecificateion.TabIndex = 43;
            // 
            // lblTxtPrintLineNo
            // 
            this.lblTxtPrintLineNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtPrintLineNo.Location = new System.Drawing.Point(492, 299);
            this.lblTxtPrintLineNo.Name = "lblTxtPrintLineNo";
            this.lblTxtPrintLineNo.Size = new System.Drawing.Size(110, 20);
            this.lblTxtPrintLineNo.TabIndex = 44;
            this.lblTxtPrintLineNo.Text = "行距：";
            // 
            // txtPrintLineNo
            // 
            this.txtPrintLineNo.Location = new System.Drawing.Point(604, 296);
            this.txtPrintLineNo.Name = "txtPrintLineNo";
            this.txtPrintLineNo.Size = new System.Drawing.Size(120, 25);
            this.txtPrintLineNo.TabIndex = 45;
            // 
            // lblTxtUnitPriceAmtNo
            // 
            this.lblTxtUnitPriceAmtNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtUnitPriceAmtNo.Location = new System.Drawing.Point(8, 327);
            this.lblTxtUnitPriceAmtNo.Name = "lblTxtUnitPriceAmtNo";
            this.lblTxtUnitPriceAmtNo.Size = new System.Drawing.Size(110, 20);
            this.lblTxtUnitPriceAmtNo.TabIndex = 46;
            this.lblTxtUnitPriceAmtNo.Text = "单价小数位：";
            // 
            // txtUnitPriceAmtNo
            // 
            this.txtUnitPriceAmtNo.Location = new System.Drawing.Point(120, 324);
            this.txtUnitPriceAmtNo.Name = "txtUnitPriceAmtNo";
            this.txtUnitPriceAmtNo.Size = new System.Drawing.Size(120, 25);
            this.txtUnitPriceAmtNo.TabIndex = 47;
            // 
            // lblTxtNumberOfNo
            // 
            this.lblTxtNumberOfNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtNumberOfNo.Location = new System.Drawing.Point(250, 327);
            this.lblTxtNumberOfNo.Name = "lblTxtNumberOfNo";
            this.lblTxtNumberOfNo.Size = new System.Drawing.Size(110, 20);
            this.lblTxtNumberOfNo.TabIndex = 48;
            this.lblTxtNumberOfNo.Text = "数量小数位：";
            // 
            // txtNumberOfNo
            // 
            this.txtNumberOfNo.Location = new System.Drawing.Point(362, 324);
            this.txtNumberOfNo.Name = "txtNumberOfNo";
            this.txtNumberOfNo.Size = new System.Drawing.Size(120, 25);
            this.txtNumberOfNo.TabIndex = 49;
            // 
            // lblCbbDisplayPayMent
            // 
            this.lblCbbDisplayPayMent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbDisplayPayMent.Location = new System.Drawing.Point(492, 327);
            this.lblCbbDisplayPayMent.Name = "lblCbbDisplayPayMent";
            this.lblCbbDisplayPayMent.Size = new System.Drawing.Size(110, 20);
            this.lblCbbDisplayPayMent.TabIndex = 50;
            this.lblCbbDisplayPayMent.Text = "打印付款明细：";
            // 
            // cbbDisplayPayMent
            // 
            this.cbbDisplayPayMent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDisplayPayMent.FormattingEnabled = true;
            this.cbbDisplayPayMent.Location = new System.Drawing.Point(604, 324);
            this.cbbDisplayPayMent.Name = "cbbDisplayPayMent";
            this.cbbDisplayPayMent.Size = new System.Drawing.Size(120, 25);
            this.cbbDisplayPayMent.TabIndex = 51;
            // 
            // lblCbbShowSubTTL
            // 
            this.lblCbbShowSubTTL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbShowSubTTL.Location = new System.Drawing.Point(8, 355);
            this.lblCbbShowSubTTL.Name = "lblCbbShowSubTTL";
            this.lblCbbShowSubTTL.Size = new System.Drawing.Size(110, 20);
            this.lblCbbShowSubTTL.TabIndex = 52;
            this.lblCbbShowSubTTL.Text = "显示小计信息：";
            // 
            // cbbShowSubTTL
            // 
            this.cbbShowSubTTL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShowSubTTL.FormattingEnabled = true;
            this.cbbShowSubTTL.Location = new System.Drawing.Point(120, 352);
            this.cbbShowSubTTL.Name = "cbbShowSubTTL";
            this.cbbShowSubTTL.Size = new System.Drawing.Size(120, 25);
            this.cbbShowSubTTL.TabIndex = 53;
            // 
            // lblCbbRetailPrice
            // 
            this.lblCbbRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbRetailPrice.Location = new System.Drawing.Point(250, 355);
            this.lblCbbRetailPrice.Name = "lblCbbRetailPrice";
            this.lblCbbRetailPrice.Size = new System.Drawing.Size(110, 20);
            this.lblCbbRetailPrice.TabIndex = 54;
            this.lblCbbRetailPrice.Text = "显示零售价：";
            // 
            // cbbRetailPrice
            // 
            this.cbbRetailPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRetailPrice.FormattingEnabled = true;
            this.cbbRetailPrice.Location = new System.Drawing.Point(362, 352);
            this.cbbRetailPrice.Name = "cbbRetailPrice";
            this.cbbRetailPrice.Size = new System.Drawing.Size(120, 25);
            this.cbbRetailPrice.TabIndex = 55;
            // 
            // lblCbbHiddenHeader
            // 
            this.lblCbbHiddenHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbHiddenHeader.Location = new System.Drawing.Point(492, 355);
            this.lblCbbHiddenHeader.Name = "lblCbbHiddenHeader";
            this.lblCbbHiddenHeader.Size = new System.Drawing.Size(110, 20);
            this.lblCbbHiddenHeader.TabIndex = 56;
            this.lblCbbHiddenHeader.Text = "隐藏表头列：";
            // 
            // cbbHiddenHeader
            // 
            this.cbbHiddenHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbHiddenHeader.FormattingEnabled = true;
            this.cbbHiddenHeader.Location = new System.Drawing.Point(604, 352);
            this.cbbHiddenHeader.Name = "cbbHiddenHeader";
            this.cbbHiddenHeader.Size = new System.Drawing.Size(120, 25);
            this.cbbHiddenHeader.TabIndex = 57;
            // 
            // lblCbbRemark
            // 
            this.lblCbbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbRemark.Location = new System.Drawing.Point(8, 383);
            this.lblCbbRemark.Name = "lblCbbRemark";
            this.lblCbbRemark.Size = new System.Drawing.Size(110, 20);
            this.lblCbbRemark.TabIndex = 58;
            this.lblCbbRemark.Text = "显示备注：";
            // 
            // cbbRemark
            // 
            this.cbbRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRemark.FormattingEnabled = true;
            this.cbbRemark.Location = new System.Drawing.Point(120, 380);
            this.cbbRemark.Name = "cbbRemark";
            this.cbbRemark.Size = new System.Drawing.Size(120, 25);
            this.cbbRemark.TabIndex = 59;
            // 
            // lblCbbSZTtlAmt
            // 
            this.lblCbbSZTtlAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbSZTtlAmt.Location = new System.Drawing.Point(250, 383);
            this.lblCbbSZTtlAmt.Name = "lblCbbSZTtlAmt";
            this.lblCbbSZTtlAmt.Size = new System.Drawing.Size(110, 20);
            this.lblCbbSZTtlAmt.TabIndex = 60;
            this.lblCbbSZTtlAmt.Text = "显示饭扣小计：";
            // 
            // cbbSZTtlAmt
            // 
            this.cbbSZTtlAmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSZTtlAmt.FormattingEnabled = true;
            this.cbbSZTtlAmt.Location = new System.Drawing.Point(362, 380);
            this.cbbSZTtlAmt.Name = "cbbSZTtlAmt";
            this.cbbSZTtlAmt.Size = new System.Drawing.Size(120, 25);
            this.cbbSZTtlAmt.TabIndex = 61;
            // 
            // lblCbbPlaceOrign
            // 
            this.lblCbbPlaceOrign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbPlaceOrign.Location = new System.Drawing.Point(492, 383);
            this.lblCbbPlaceOrign.Name = "lblCbbPlaceOrign";
            this.lblCbbPlaceOrign.Size = new System.Drawing.Size(110, 20);
            this.lblCbbPlaceOrign.TabIndex = 62;
            this.lblCbbPlaceOrign.Text = "显示产地：";
            // 
            // cbbPlaceOrign
            // 
            this.cbbPlaceOrign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlaceOrign.FormattingEnabled = true;
            this.cbbPlaceOrign.Location = new System.Drawing.Point(604, 380);
            this.cbbPlaceOrign.Name = "cbbPlaceOrign";
            this.cbbPlaceOrign.Size = new System.Drawing.Size(120, 25);
            this.cbbPlaceOrign.TabIndex = 63;
            // 
            // lblCbbPlu
            // 
            this.lblCbbPlu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbPlu.Location = new System.Drawing.Point(8, 411);
            this.lblCbbPlu.Name = "lblCbbPlu";
            this.lblCbbPlu.Size = new System.Drawing.Size(110, 20);
            this.lblCbbPlu.TabIndex = 64;
            this.lblCbbPlu.Text = "PLU打印：";
            // 
            // cbbPlu
            // 
            this.cbbPlu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlu.FormattingEnabled = true;
            this.cbbPlu.Location = new System.Drawing.Point(120, 408);
            this.cbbPlu.Name = "cbbPlu";
            this.cbbPlu.Size = new System.Drawing.Size(120, 25);
            this.cbbPlu.TabIndex = 65;
            // 
            // lblCbbZheKou
            // 
            this.lblCbbZheKou.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbZheKou.Location = new System.Drawing.Point(250, 411);
            this.lblCbbZheKou.Name = "lblCbbZheKou";
            this.lblCbbZheKou.Size = new System.Drawing.Size(110, 20);
            this.lblCbbZheKou.TabIndex = 66;
            this.lblCbbZheKou.Text = "打印折扣：";
            // 
            // cbbZheKou
            // 
            this.cbbZheKou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbZheKou.FormattingEnabled = true;
            this.cbbZheKou.Location = new System.Drawing.Point(362, 408);
            this.cbbZheKou.Name = "cbbZheKou";
            this.cbbZheKou.Size = new System.Drawing.Size(120, 25);
            this.cbbZheKou.TabIndex = 67;
            // 
            // lblCbbA4
            // 
            this.lblCbbA4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbA4.Location = new System.Drawing.Point(492, 411);
            this.lblCbbA4.Name = "lblCbbA4";
            this.lblCbbA4.Size = new System.Drawing.Size(110, 20);
            this.lblCbbA4.TabIndex = 68;
            this.lblCbbA4.Text = "纸张大小：";
            // 
            // cbbA4
            // 
            this.cbbA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbA4.FormattingEnabled = true;
            this.cbbA4.Location = new System.Drawing.Point(604, 408);
            this.cbbA4.Name = "cbbA4";
            this.cbbA4.Size = new System.Drawing.Size(120, 25);
            this.cbbA4.TabIndex = 69;
            // 
            // lblComIsOpenNewWholesalePrint
            // 
            this.lblComIsOpenNewWholesalePrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComIsOpenNewWholesalePrint.Location = new System.Drawing.Point(8, 439);
            this.lblComIsOpenNewWholesalePrint.Name = "lblComIsOpenNewWholesalePrint";
            this.lblComIsOpenNewWholesalePrint.Size = new System.Drawing.Size(110, 20);
            this.lblComIsOpenNewWholesalePrint.TabIndex = 70;
            this.lblComIsOpenNewWholesalePrint.Text = "新版批发打印：";
            // 
            // comIsOpenNewWholesalePrint
            // 
            this.comIsOpenNewWholesalePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comIsOpenNewWholesalePrint.FormattingEnabled = true;
            this.comIsOpenNewWholesalePrint.Location = new System.Drawing.Point(120, 436);
            this.comIsOpenNewWholesalePrint.Name = "comIsOpenNewWholesalePrint";
            this.comIsOpenNewWholesalePrint.Size = new System.Drawing.Size(120, 25);
            this.comIsOpenNewWholesalePrint.TabIndex = 71;
            // 
            // lblTxtPageHeaderHeight
            // 
            this.lblTxtPageHeaderHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtPageHeaderHeight.Location = new System.Drawing.Point(250, 439);
            this.lblTxtPageHeaderHeight.Name = "lblTxtPageHeaderHeight";
            this.lblTxtPageHeaderHeight.Size = new System.Drawing.Size(110, 20);
            this.lblTxtPageHeaderHeight.TabIndex = 72;
            this.lblTxtPageHeaderHeight.Text = "表头高度(cm)：";
            // 
            // txtPageHeaderHeight
            // 
            this.txtPageHeaderHeight.Location = new System.Drawing.Point(362, 436);
            this.txtPageHeaderHeight.Name = "txtPageHeaderHeight";
            this.txtPageHeaderHeight.Size = new System.Drawing.Size(120, 25);
            this.txtPageHeaderHeight.TabIndex = 73;
            // 
            // lblTxtTopMargin
            // 
            this.lblTxtTopMargin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtTopMargin.Location = new System.Drawing.Point(492, 439);
            this.lblTxtTopMargin.Name = "lblTxtTopMargin";
            this.lblTxtTopMargin.Size = new System.Drawing.Size(110, 20);
            this.lblTxtTopMargin.TabIndex = 74;
            this.lblTxtTopMargin.Text = "上边距(cm)：";
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.Location = new System.Drawing.Point(604, 436);
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Size = new System.Drawing.Size(120, 25);
            this.txtTopMargin.TabIndex = 75;
            // 
            // lblTxtBottomMargin
            // 
            this.lblTxtBottomMargin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtBottomMargin.Location = new System.Drawing.Point(8, 467);
            this.lblTxtBottomMargin.Name = "lblTxtBottomMargin";
            this.lblTxtBottomMargin.Size = new System.Drawing.Size(110, 20);
            this.lblTxtBottomMargin.TabIndex = 76;
            this.lblTxtBottomMargin.Text = "下边距(cm)：";
            // 
            // txtBottomMargin
            // 
            this.txtBottomMargin.Location = new System.Drawing.Point(120, 464);
            this.txtBottomMargin.Name = "txtBottomMargin";
            this.txtBottomMargin.Size = new System.Drawing.Size(120, 25);
            this.txtBottomMargin.TabIndex = 77;
            // 
            // lblTxtLeftMargin
            // 
            this.lblTxtLeftMargin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtLeftMargin.Location = new System.Drawing.Point(250, 467);
            this.lblTxtLeftMargin.Name = "lblTxtLeftMargin";
            this.lblTxtLeftMargin.Size = new System.Drawing.Size(110, 20);
            this.lblTxtLeftMargin.TabIndex = 78;
            this.lblTxtLeftMargin.Text = "左边距(cm)：";
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.Location = new System.Drawing.Point(362, 464);
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Size = new System.Drawing.Size(120, 25);
            this.txtLeftMargin.TabIndex = 79;
            // 
            // lblTxtRightMargin
            // 
            this.lblTxtRightMargin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtRightMargin.Location = new System.Drawing.Point(492, 467);
            this.lblTxtRightMargin.Name = "lblTxtRightMargin";
            this.lblTxtRightMargin.Size = new System.Drawing.Size(110, 20);
            this.lblTxtRightMargin.TabIndex = 80;
            this.lblTxtRightMargin.Text = "右边距(cm)：";
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.Location = new System.Drawing.Point(604, 464);
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.Size = new System.Drawing.Size(120, 25);
            this.txtRightMargin.TabIndex = 81;
            // 
            // btnSaveW
            // 
            this.btnSaveW.UseVisualStyleBackColor = true;
            this.btnSaveW.Click += new System.EventHandler(this.btnSaveW_Click);
            this.btnSaveW.Location = new System.Drawing.Point(8, 498);
            this.btnSaveW.Name = "btnSaveW";
            this.btnSaveW.Size = new System.Drawing.Size(120, 32);
            this.btnSaveW.TabIndex = 82;
            this.btnSaveW.Text = "保存批发模板";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(731, 560);
            this.panel2.TabIndex = 83;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label65.AutoSize = false;
            this.label65.Location = new System.Drawing.Point(8, 15);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(110, 20);
            this.label65.TabIndex = 84;
            this.label65.Text = "字符叠加：";
            // 
            // chkOpenStrOverlay
            // 
            this.chkOpenStrOverlay.AutoSize = true;
            this.chkOpenStrOverlay.Click += new System.EventHandler(this.chkOpenStrOverlay_Click);
            this.chkOpenStrOverlay.Location = new System.Drawing.Point(120, 12);
            this.chkOpenStrOverlay.Name = "chkOpenStrOverlay";
            this.chkOpenStrOverlay.TabIndex = 85;
            this.chkOpenStrOverlay.Text = "开启字符叠加";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label50.AutoSize = false;
            this.label50.Location = new System.Drawing.Point(8, 49);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(110, 20);
            this.label50.TabIndex = 86;
            this.label50.Text = "IP地址：";
            // 
            // txtstrOverlayIp
            // 
            this.txtstrOverlayIp.Location = new System.Drawing.Point(120, 46);
            this.txtstrOverlayIp.Name = "txtstrOverlayIp";
            this.txtstrOverlayIp.Size = new System.Drawing.Size(130, 25);
            this.txtstrOverlayIp.TabIndex = 87;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label51.AutoSize = false;
            this.label51.Location = new System.Drawing.Point(250, 49);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(110, 20);
            this.label51.TabIndex = 88;
            this.label51.Text = "端口：";
            // 
            // txtstrOverlayPort
            // 
            this.txtstrOverlayPort.Location = new System.Drawing.Point(362, 46);
            this.txtstrOverlayPort.Name = "txtstrOverlayPort";
            this.txtstrOverlayPort.Size = new System.Drawing.Size(130, 25);
            this.txtstrOverlayPort.TabIndex = 89;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label54.AutoSize = false;
            this.label54.Location = new System.Drawing.Point(492, 49);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(110, 20);
            this.label54.TabIndex = 90;
            this.label54.Text = "叠加器类型：";
            // 
            // comStrOverlayType
            // 
            this.comStrOverlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comStrOverlayType.FormattingEnabled = true;
            this.comStrOverlayType.Location = new System.Drawing.Point(604, 46);
            this.comStrOverlayType.Name = "comStrOverlayType";
            this.comStrOverlayType.Size = new System.Drawing.Size(120, 25);
            this.comStrOverlayType.TabIndex = 91;
            // 
            // button4
            // 
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Location = new System.Drawing.Point(8, 88);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.TabIndex = 92;
            this.button4.Text = "保存";
            // 
            // BtnStrOverlay
            // 
            this.BtnStrOverlay.UseVisualStyleBackColor = true;
            this.BtnStrOverlay.Click += new System.EventHandler(this.BtnStrOverlay_Click);
            this.BtnStrOverlay.Location = new System.Drawing.Point(138, 88);
            this.BtnStrOverlay.Name = "BtnStrOverlay";
            this.BtnStrOverlay.Size = new System.Drawing.Size(130, 30);
            this.BtnStrOverlay.TabIndex = 93;
            this.BtnStrOverlay.Text = "字符叠加测试";
            // 
            // lblComICEquipmentType
            // 
            this.lblComICEquipmentType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComICEquipmentType.Location = new System.Drawing.Point(8, 15);
            this.lblComICEquipmentType.Name = "lblComICEquipmentType";
            this.lblComICEquipmentType.Size = new System.Drawing.Size(110, 20);
            this.lblComICEquipmentType.TabIndex = 94;
            this.lblComICEquipmentType.Text = "设备型号：";
            // 
            // comICEquipmentType
            // 
            this.comICEquipmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICEquipmentType.FormattingEnabled = true;
            this.comICEquipmentType.SelectedIndexChanged += new System.EventHandler(this.comICEquipmentType_SelectedIndexChanged);
            this.comICEquipmentType.Location = new System.Drawing.Point(120, 12);
            this.comICEquipmentType.Name = "comICEquipmentType";
            this.comICEquipmentType.Size = new System.Drawing.Size(120, 25);
            this.comICEquipmentType.TabIndex = 95;
            // 
            // lblComICReadType
            // 
            this.lblComICReadType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComICReadType.Location = new System.Drawing.Point(250, 15);
            this.lblComICReadType.Name = "lblComICReadType";
            this.lblComICReadType.Size = new System.Drawing.Size(110, 20);
            this.lblComICReadType.TabIndex = 96;
            this.lblComICReadType.Text = "读卡方式：";
            // 
            // comICReadType
            // 
            this.comICReadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICReadType.FormattingEnabled = true;
            this.comICReadType.SelectedIndexChanged += new System.EventHandler(this.comICReadTypeChanged);
            this.comICReadType.Location = new System.Drawing.Point(362, 12);
            this.comICReadType.Name = "comICReadType";
            this.comICReadType.Size = new System.Drawing.Size(120, 25);
            this.comICReadType.TabIndex = 97;
            // 
            // lblComICPort
            // 
            this.lblComICPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComICPort.Location = new System.Drawing.Point(492, 15);
            this.lblComICPort.Name = "lblComICPort";
            this.lblComICPort.Size = new System.Drawing.Size(110, 20);
            this.lblComICPort.TabIndex = 98;
            this.lblComICPort.Text = "端口：";
            // 
            // comICPort
            // 
            this.comICPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICPort.FormattingEnabled = true;
            this.comICPort.Location = new System.Drawing.Point(604, 12);
            this.comICPort.Name = "comICPort";
            this.comICPort.Size = new System.Drawing.Size(120, 25);
            this.comICPort.TabIndex = 99;
            // 
            // lblComICBaud
            // 
            this.lblComICBaud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComICBaud.Location = new System.Drawing.Point(8, 47);
            this.lblComICBaud.Name = "lblComICBaud";
            this.lblComICBaud.Size = new System.Drawing.Size(110, 20);
            this.lblComICBaud.TabIndex = 100;
            this.lblComICBaud.Text = "波特率：";
            // 
            // comICBaud
            // 
            this.comICBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICBaud.FormattingEnabled = true;
            this.comICBaud.Location = new System.Drawing.Point(120, 44);
            this.comICBaud.Name = "comICBaud";
            this.comICBaud.Size = new System.Drawing.Size(120, 25);
            this.comICBaud.TabIndex = 101;
            // 
            // lblComICSec
            // 
            this.lblComICSec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComICSec.Location = new System.Drawing.Point(250, 47);
            this.lblComICSec.Name = "lblComICSec";
            this.lblComICSec.Size = new System.Drawing.Size(110, 20);
            this.lblComICSec.TabIndex = 102;
            this.lblComICSec.Text = "扇区：";
            // 
            // comICSec
            // 
            this.comICSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comICSec.FormattingEnabled = true;
            this.comICSec.Location = new System.Drawing.Point(362, 44);
            this.comICSec.Name = "comICSec";
            this.comICSec.Size = new System.Drawing.Size(120, 25);
            this.comICSec.TabIndex = 103;
            // 
            // lblTxtICSecPass
            // 
            this.lblTxtICSecPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtICSecPass.Location = new System.Drawing.Point(492, 47);
            this.lblTxtICSecPass.Name = "lblTxtICSecPass";
            this.lblTxtICSecPass.Size = new System.Drawing.Size(110, 20);
            this.lblTxtICSecPass.TabIndex = 104;
            this.lblTxtICSecPass.Text = "扇区密码：";
            // 
            // txtICSecPass
            // 
            this.txtICSecPass.Location = new System.Drawing.Point(604, 44);
            this.txtICSecPass.Name = "txtICSecPass";
            this.txtICSecPass.Size = new System.Drawing.Size(120, 25);
            this.txtICSecPass.TabIndex = 105;
            // 
            // lblCmbIsICPass
            // 
            this.lblCmbIsICPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCmbIsICPass.Location = new System.Drawing.Point(8, 79);
            this.lblCmbIsICPass.Name = "lblCmbIsICPass";
            this.lblCmbIsICPass.Size = new System.Drawing.Size(110, 20);
            this.lblCmbIsICPass.TabIndex = 106;
            this.lblCmbIsICPass.Text = "是否验密：";
            // 
            // cmbIsICPass
            // 
            this.cmbIsICPass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsICPass.FormattingEnabled = true;
            this.cmbIsICPass.SelectedIndexChanged += new System.EventHandler(this.cmbIsICPass_SelectedIndexChanged);
            this.cmbIsICPass.Location = new System.Drawing.Point(120, 76);
            this.cmbIsICPass.Name = "cmbIsICPass";
            this.cmbIsICPass.Size = new System.Drawing.Size(120, 25);
            this.cmbIsICPass.TabIndex = 107;
            // 
            // lblTxtICPass
            // 
            this.lblTxtICPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtICPass.Location = new System.Drawing.Point(250, 79);
            this.lblTxtICPass.Name = "lblTxtICPass";
            this.lblTxtICPass.Size = new System.Drawing.Size(110, 20);
            this.lblTxtICPass.TabIndex = 108;
            this.lblTxtICPass.Text = "密码：";
            // 
            // txtICPass
            // 
            this.txtICPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICPass_KeyPress);
            this.txtICPass.Location = new System.Drawing.Point(362, 76);
            this.txtICPass.Name = "txtICPass";
            this.txtICPass.Size = new System.Drawing.Size(120, 25);
            this.txtICPass.TabIndex = 109;
            // 
            // lblTxtICWriteDate
            // 
            this.lblTxtICWriteDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtICWriteDate.Location = new System.Drawing.Point(492, 79);
            this.lblTxtICWriteDate.Name = "lblTxtICWriteDate";
            this.lblTxtICWriteDate.Size = new System.Drawing.Size(110, 20);
            this.lblTxtICWriteDate.TabIndex = 110;
            this.lblTxtICWriteDate.Text = "卡面号位数：";
            // 
            // txtICWriteDate
            // 
            this.txtICWriteDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICWriteDate_KeyPress);
            this.txtICWriteDate.Location = new System.Drawing.Point(604, 76);
            this.txtICWriteDate.Name = "txtICWriteDate";
            this.txtICWriteDate.Size = new System.Drawing.Size(120, 25);
            this.txtICWriteDate.TabIndex = 111;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 112);
            this.label36.Name = "label36";
            this.label36.TabIndex = 112;
            this.label36.Text = "(卡面号位数支持3,4,5,6,7,8位)";
            // 
            // CbIdReverse
            // 
            this.CbIdReverse.AutoSize = true;
            this.CbIdReverse.Location = new System.Drawing.Point(8, 140);
            this.CbIdReverse.Name = "CbIdReverse";
            this.CbIdReverse.TabIndex = 113;
            this.CbIdReverse.Text = "卡号反序";
            // 
            // SwSoundBees
            // 
            this.SwSoundBees.AutoSize = true;
            this.SwSoundBees.Location = new System.Drawing.Point(250, 140);
            this.SwSoundBees.Name = "SwSoundBees";
            this.SwSoundBees.TabIndex = 114;
            this.SwSoundBees.Text = "开启IC卡蜂鸣声音";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(270, 164);
            this.label75.Name = "label75";
            this.label75.TabIndex = 115;
            this.label75.Text = "(刷卡时读卡器蜂鸣)";
            // 
            // uclOpenReadCard
            // 
            this.uclOpenReadCard.AutoSize = true;
            this.uclOpenReadCard.Location = new System.Drawing.Point(492, 140);
            this.uclOpenReadCard.Name = "uclOpenReadCard";
            this.uclOpenReadCard.TabIndex = 116;
            this.uclOpenReadCard.Text = "自动阅读身份证";
            // 
            // btnSaveIC
            // 
            this.btnSaveIC.UseVisualStyleBackColor = true;
            this.btnSaveIC.Click += new System.EventHandler(this.btnSaveIC_Click);
            this.btnSaveIC.Location = new System.Drawing.Point(8, 204);
            this.btnSaveIC.Name = "btnSaveIC";
            this.btnSaveIC.Size = new System.Drawing.Size(120, 32);
            this.btnSaveIC.TabIndex = 117;
            this.btnSaveIC.Text = "保存IC卡设置";
            // 
            // btnTest
            // 
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnTest.Location = new System.Drawing.Point(138, 204);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 32);
            this.btnTest.TabIndex = 118;
            this.btnTest.Text = "连接设备";
            // 
            // btnChongLian
            // 
            this.btnChongLian.UseVisualStyleBackColor = true;
            this.btnChongLian.Click += new System.EventHandler(this.btnChongLian_Click);
            this.btnChongLian.Location = new System.Drawing.Point(248, 204);
            this.btnChongLian.Name = "btnChongLian";
            this.btnChongLian.Size = new System.Drawing.Size(100, 32);
            this.btnChongLian.TabIndex = 119;
            this.btnChongLian.Text = "重新连接";
            // 
            // btnResetPass
            // 
            this.btnResetPass.UseVisualStyleBackColor = true;
            this.btnResetPass.Click += new System.EventHandler(this.btnResetPass_Click);
            this.btnResetPass.Location = new System.Drawing.Point(358, 204);
            this.btnResetPass.Name = "btnResetPass";
            this.btnResetPass.Size = new System.Drawing.Size(140, 32);
            this.btnResetPass.TabIndex = 120;
            this.btnResetPass.Text = "卡片恢复出厂设置";
            // 
            // OpenIdentity
            // 
            this.OpenIdentity.AutoSize = true;
            this.OpenIdentity.CheckedChanged += new System.EventHandler(this.OpenIdentityCheckedChanged);
            this.OpenIdentity.Location = new System.Drawing.Point(8, 12);
            this.OpenIdentity.Name = "OpenIdentity";
            this.OpenIdentity.TabIndex = 121;
            this.OpenIdentity.Text = "开启身份证阅读器";
            // 
            // lblCbbIdentityCom
            // 
            this.lblCbbIdentityCom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbIdentityCom.Location = new System.Drawing.Point(8, 43);
            this.lblCbbIdentityCom.Name = "lblCbbIdentityCom";
            this.lblCbbIdentityCom.Size = new System.Drawing.Size(110, 20);
            this.lblCbbIdentityCom.TabIndex = 122;
            this.lblCbbIdentityCom.Text = "端口：";
            // 
            // CbbIdentityCom
            // 
            this.CbbIdentityCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbIdentityCom.FormattingEnabled = true;
            this.CbbIdentityCom.Location = new System.Drawing.Point(120, 40);
            this.CbbIdentityCom.Name = "CbbIdentityCom";
            this.CbbIdentityCom.Size = new System.Drawing.Size(120, 25);
            this.CbbIdentityCom.TabIndex = 123;
            // 
            // lblCbbIdentityBaud
            // 
            this.lblCbbIdentityBaud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbIdentityBaud.Location = new System.Drawing.Point(250, 43);
            this.lblCbbIdentityBaud.Name = "lblCbbIdentityBaud";
            this.lblCbbIdentityBaud.Size = new System.Drawing.Size(110, 20);
            this.lblCbbIdentityBaud.TabIndex = 124;
            this.lblCbbIdentityBaud.Text = "波特率：";
            // 
            // CbbIdentityBaud
            // 
            this.CbbIdentityBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbIdentityBaud.FormattingEnabled = true;
            this.CbbIdentityBaud.Location = new System.Drawing.Point(362, 40);
            this.CbbIdentityBaud.Name = "CbbIdentityBaud";
            this.CbbIdentityBaud.Size = new System.Drawing.Size(120, 25);
            this.CbbIdentityBaud.TabIndex = 125;
            // 
            // BtnIdentity
            // 
            this.BtnIdentity.UseVisualStyleBackColor = true;
            this.BtnIdentity.Click += new System.EventHandler(this.BtnIdentityClick);
            this.BtnIdentity.Location = new System.Drawing.Point(492, 38);
            this.BtnIdentity.Name = "BtnIdentity";
            this.BtnIdentity.Size = new System.Drawing.Size(120, 30);
            this.BtnIdentity.TabIndex = 126;
            this.BtnIdentity.Text = "读取身份证测试";
            // 
            // lblIdentity
            // 
            this.lblIdentity.AutoSize = true;
            this.lblIdentity.Location = new System.Drawing.Point(8, 76);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.TabIndex = 127;
            this.lblIdentity.Text = "点击测试获取身份证信息";
            // 
            // chkIsOpenLed
            // 
            this.chkIsOpenLed.AutoSize = true;
            this.chkIsOpenLed.CheckedChanged += new System.EventHandler(this.chkIsOpenLed_CheckedChanged);
            this.chkIsOpenLed.Location = new System.Drawing.Point(8, 120);
            this.chkIsOpenLed.Name = "chkIsOpenLed";
            this.chkIsOpenLed.TabIndex = 128;
            this.chkIsOpenLed.Text = "开启LED称重显示屏";
            // 
            // lblComLedBrand
            // 
            this.lblComLedBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComLedBrand.Location = new System.Drawing.Point(8, 151);
            this.lblComLedBrand.Name = "lblComLedBrand";
            this.lblComLedBrand.Size = new System.Drawing.Size(110, 20);
            this.lblComLedBrand.TabIndex = 129;
            this.lblComLedBrand.Text = "显示屏型号：";
            // 
            // comLedBrand
            // 
            this.comLedBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedBrand.FormattingEnabled = true;
            this.comLedBrand.Location = new System.Drawing.Point(120, 148);
            this.comLedBrand.Name = "comLedBrand";
            this.comLedBrand.Size = new System.Drawing.Size(120, 25);
            this.comLedBrand.TabIndex = 130;
            // 
            // lblComLedComPort
            // 
            this.lblComLedComPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComLedComPort.Location = new System.Drawing.Point(250, 151);
            this.lblComLedComPort.Name = "lblComLedComPort";
            this.lblComLedComPort.Size = new System.Drawing.Size(110, 20);
            this.lblComLedComPort.TabIndex = 131;
            this.lblComLedComPort.Text = "串口：";
            // 
            // comLedComPort
            // 
            this.comLedComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedComPort.FormattingEnabled = true;
            this.comLedComPort.Location = new System.Drawing.Point(362, 148);
            this.comLedComPort.Name = "comLedComPort";
            this.comLedComPort.Size = new System.Drawing.Size(120, 25);
            this.comLedComPort.TabIndex = 132;
            // 
            // lblComLedScaleBaudRate
            // 
            this.lblComLedScaleBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComLedScaleBaudRate.Location = new System.Drawing.Point(492, 151);
            this.lblComLedScaleBaudRate.Name = "lblComLedScaleBaudRate";
            this.lblComLedScaleBaudRate.Size = new System.Drawing.Size(110, 20);
            this.lblComLedScaleBaudRate.TabIndex = 133;
            this.lblComLedScaleBaudRate.Text = "波特率：";
            // 
            // comLedScaleBaudRate
            // 
            this.comLedScaleBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedScaleBaudRate.FormattingEnabled = true;
            this.comLedScaleBaudRate.Location = new System.Drawing.Point(604, 148);
            this.comLedScaleBaudRate.Name = "comLedScaleBaudRate";
            this.comLedScaleBaudRate.Size = new System.Drawing.Size(120, 25);
            this.comLedScaleBaudRate.TabIndex = 134;
            // 
            // lblComLedStunt
            // 
            this.lblComLedStunt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComLedStunt.Location = new System.Drawing.Point(8, 183);
            this.lblComLedStunt.Name = "lblComLedStunt";
            this.lblComLedStunt.Size = new System.Drawing.Size(110, 20);
            this.lblComLedStunt.TabIndex = 135;
            this.lblComLedStunt.Text = "显示特效：";
            // 
            // comLedStunt
            // 
            this.comLedStunt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedStunt.FormattingEnabled = true;
            this.comLedStunt.Location = new System.Drawing.Point(120, 180);
            this.comLedStunt.Name = "comLedStunt";
            this.comLedStunt.Size = new System.Drawing.Size(120, 25);
            this.comLedStunt.TabIndex = 136;
            // 
            // lblComLedVelocity
            // 
            this.lblComLedVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComLedVelocity.Location = new System.Drawing.Point(250, 183);
            this.lblComLedVelocity.Name = "lblComLedVelocity";
            this.lblComLedVelocity.Size = new System.Drawing.Size(110, 20);
            this.lblComLedVelocity.TabIndex = 137;
            this.lblComLedVelocity.Text = "显示速度：";
            // 
            // comLedVelocity
            // 
            this.comLedVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLedVelocity.FormattingEnabled = true;
            this.comLedVelocity.Location = new System.Drawing.Point(362, 180);
            this.comLedVelocity.Name = "comLedVelocity";
            this.comLedVelocity.Size = new System.Drawing.Size(120, 25);
            this.comLedVelocity.TabIndex = 138;
            // 
            // lblTxtLedWidth
            // 
            this.lblTxtLedWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtLedWidth.Location = new System.Drawing.Point(492, 183);
            this.lblTxtLedWidth.Name = "lblTxtLedWidth";
            this.lblTxtLedWidth.Size = new System.Drawing.Size(110, 20);
            this.lblTxtLedWidth.TabIndex = 139;
            this.lblTxtLedWidth.Text = "宽度：";
            // 
            // txtLedWidth
            // 
            this.txtLedWidth.Location = new System.Drawing.Point(604, 180);
            this.txtLedWidth.Name = "txtLedWidth";
            this.txtLedWidth.Size = new System.Drawing.Size(120, 25);
            this.txtLedWidth.TabIndex = 140;
            // 
            // lblTxtLedheight
            // 
            this.lblTxtLedheight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtLedheight.Location = new System.Drawing.Point(8, 215);
            this.lblTxtLedheight.Name = "lblTxtLedheight";
            this.lblTxtLedheight.Size = new System.Drawing.Size(110, 20);
            this.lblTxtLedheight.TabIndex = 141;
            this.lblTxtLedheight.Text = "高度：";
            // 
            // txtLedheight
            // 
            this.txtLedheight.Location = new System.Drawing.Point(120, 212);
            this.txtLedheight.Name = "txtLedheight";
            this.txtLedheight.Size = new System.Drawing.Size(120, 25);
            this.txtLedheight.TabIndex = 142;
            // 
            // BtnOK
            // 
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.BtnOK.Location = new System.Drawing.Point(8, 248);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(120, 32);
            this.BtnOK.TabIndex = 143;
            this.BtnOK.Text = "保存LED设置";
            // 
            // btnLedTest
            // 
            this.btnLedTest.UseVisualStyleBackColor = true;
            this.btnLedTest.Click += new System.EventHandler(this.btnLedTest_Click);
            this.btnLedTest.Location = new System.Drawing.Point(138, 248);
            this.btnLedTest.Name = "btnLedTest";
            this.btnLedTest.Size = new System.Drawing.Size(100, 32);
            this.btnLedTest.TabIndex = 144;
            this.btnLedTest.Text = "LED测试";
            // 
            // chkIsOpenDegen
            // 
            this.chkIsOpenDegen.AutoSize = true;
            this.chkIsOpenDegen.Location = new System.Drawing.Point(8, 12);
            this.chkIsOpenDegen.Name = "chkIsOpenDegen";
            this.chkIsOpenDegen.TabIndex = 145;
            this.chkIsOpenDegen.Text = "开启消磁器";
            // 
            // ckbScanDegen
            // 
            this.ckbScanDegen.AutoSize = true;
            this.ckbScanDegen.Location = new System.Drawing.Point(250, 12);
            this.ckbScanDegen.Name = "ckbScanDegen";
            this.ckbScanDegen.TabIndex = 146;
            this.ckbScanDegen.Text = "扫码后消磁";
            // 
            // lblCbxXcType
            // 
            this.lblCbxXcType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbxXcType.Location = new System.Drawing.Point(8, 43);
            this.lblCbxXcType.Name = "lblCbxXcType";
            this.lblCbxXcType.Size = new System.Drawing.Size(110, 20);
            this.lblCbxXcType.TabIndex = 147;
            this.lblCbxXcType.Text = "消磁器类型：";
            // 
            // cbxXcType
            // 
            this.cbxXcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcType.FormattingEnabled = true;
            this.cbxXcType.Location = new System.Drawing.Point(120, 40);
            this.cbxXcType.Name = "cbxXcType";
            this.cbxXcType.Size = new System.Drawing.Size(120, 25);
            this.cbxXcType.TabIndex = 148;
            // 
            // lblCbxXcPort
            // 
            this.lblCbxXcPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbxXcPort.Location = new System.Drawing.Point(250, 43);
            this.lblCbxXcPort.Name = "lblCbxXcPort";
            this.lblCbxXcPort.Size = new System.Drawing.Size(110, 20);
            this.lblCbxXcPort.TabIndex = 149;
            this.lblCbxXcPort.Text = "端口：";
            // 
            // cbxXcPort
            // 
            this.cbxXcPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcPort.FormattingEnabled = true;
            this.cbxXcPort.Location = new System.Drawing.Point(362, 40);
            this.cbxXcPort.Name = "cbxXcPort";
            this.cbxXcPort.Size = new System.Drawing.Size(120, 25);
            this.cbxXcPort.TabIndex = 150;
            // 
            // lblCbxXcBaudrate
            // 
            this.lblCbxXcBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbxXcBaudrate.Location = new System.Drawing.Point(492, 43);
            this.lblCbxXcBaudrate.Name = "lblCbxXcBaudrate";
            this.lblCbxXcBaudrate.Size = new System.Drawing.Size(110, 20);
            this.lblCbxXcBaudrate.TabIndex = 151;
            this.lblCbxXcBaudrate.Text = "波特率：";
            // 
            // cbxXcBaudrate
            // 
            this.cbxXcBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXcBaudrate.FormattingEnabled = true;
            this.cbxXcBaudrate.Location = new System.Drawing.Point(604, 40);
            this.cbxXcBaudrate.Name = "cbxXcBaudrate";
            this.cbxXcBaudrate.Size = new System.Drawing.Size(120, 25);
            this.cbxXcBaudrate.TabIndex = 152;
            // 
            // lblTxtXcConnectTime
            // 
            this.lblTxtXcConnectTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtXcConnectTime.Location = new System.Drawing.Point(8, 75);
            this.lblTxtXcConnectTime.Name = "lblTxtXcConnectTime";
            this.lblTxtXcConnectTime.Size = new System.Drawing.Size(110, 20);
            this.lblTxtXcConnectTime.TabIndex = 153;
            this.lblTxtXcConnectTime.Text = "工作时间(秒)：";
            // 
            // txtXcConnectTime
            // 
            this.txtXcConnectTime.Location = new System.Drawing.Point(120, 72);
            this.txtXcConnectTime.Name = "txtXcConnectTime";
            this.txtXcConnectTime.Size = new System.Drawing.Size(120, 25);
            this.txtXcConnectTime.TabIndex = 154;
            // 
            // btnDegeneration
            // 
            this.btnDegeneration.UseVisualStyleBackColor = true;
            this.btnDegeneration.Click += new System.EventHandler(this.btnDegeneration_Click);
            this.btnDegeneration.Location = new System.Drawing.Point(8, 108);
            this.btnDegeneration.Name = "btnDegeneration";
            this.btnDegeneration.Size = new System.Drawing.Size(140, 32);
            this.btnDegeneration.TabIndex = 155;
            this.btnDegeneration.Text = "保存消磁器设置";
            // 
            // lblCmbInventoryComPort
            // 
            this.lblCmbInventoryComPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCmbInventoryComPort.Location = new System.Drawing.Point(8, 163);
            this.lblCmbInventoryComPort.Name = "lblCmbInventoryComPort";
            this.lblCmbInventoryComPort.Size = new System.Drawing.Size(110, 20);
            this.lblCmbInventoryComPort.TabIndex = 156;
            this.lblCmbInventoryComPort.Text = "盘点机端口：";
            // 
            // cmbInventoryComPort
            // 
            this.cmbInventoryComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInventoryComPort.FormattingEnabled = true;
            this.cmbInventoryComPort.Location = new System.Drawing.Point(120, 160);
            this.cmbInventoryComPort.Name = "cmbInventoryComPort";
            this.cmbInventoryComPort.Size = new System.Drawing.Size(120, 25);
            this.cmbInventoryComPort.TabIndex = 157;
            // 
            // lblTxtChannelCode
            // 
            this.lblTxtChannelCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtChannelCode.Location = new System.Drawing.Point(8, 195);
            this.lblTxtChannelCode.Name = "lblTxtChannelCode";
            this.lblTxtChannelCode.Size = new System.Drawing.Size(110, 20);
            this.lblTxtChannelCode.TabIndex = 158;
            this.lblTxtChannelCode.Text = "频道号：";
            // 
            // txtChannelCode
            // 
            this.txtChannelCode.Location = new System.Drawing.Point(120, 192);
            this.txtChannelCode.Name = "txtChannelCode";
            this.txtChannelCode.Size = new System.Drawing.Size(120, 25);
            this.txtChannelCode.TabIndex = 159;
            // 
            // btnsettingChannelCode
            // 
            this.btnsettingChannelCode.UseVisualStyleBackColor = true;
            this.btnsettingChannelCode.Click += new System.EventHandler(this.btnsettingChannelCode_Click);
            this.btnsettingChannelCode.Location = new System.Drawing.Point(250, 190);
            this.btnsettingChannelCode.Name = "btnsettingChannelCode";
            this.btnsettingChannelCode.Size = new System.Drawing.Size(110, 30);
            this.btnsettingChannelCode.TabIndex = 160;
            this.btnsettingChannelCode.Text = "设置频道号";
            // 
            // lblTxtSystemCode
            // 
            this.lblTxtSystemCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtSystemCode.Location = new System.Drawing.Point(8, 227);
            this.lblTxtSystemCode.Name = "lblTxtSystemCode";
            this.lblTxtSystemCode.Size = new System.Drawing.Size(110, 20);
            this.lblTxtSystemCode.TabIndex = 161;
            this.lblTxtSystemCode.Text = "系统号：";
            // 
            // txtSystemCode
            // 
            this.txtSystemCode.Location = new System.Drawing.Point(120, 224);
            this.txtSystemCode.Name = "txtSystemCode";
            this.txtSystemCode.Size = new System.Drawing.Size(120, 25);
            this.txtSystemCode.TabIndex = 162;
            // 
            // btnsettingSystemCode
            // 
            this.btnsettingSystemCode.UseVisualStyleBackColor = true;
            this.btnsettingSystemCode.Click += new System.EventHandler(this.btnsettingSystemCode_Click);
            this.btnsettingSystemCode.Location = new System.Drawing.Point(250, 222);
            this.btnsettingSystemCode.Name = "btnsettingSystemCode";
            this.btnsettingSystemCode.Size = new System.Drawing.Size(110, 30);
            this.btnsettingSystemCode.TabIndex = 163;
            this.btnsettingSystemCode.Text = "设置系统号";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            this.btnTestConnection.Location = new System.Drawing.Point(8, 262);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(110, 32);
            this.btnTestConnection.TabIndex = 164;
            this.btnTestConnection.Text = "测试连接";
            // 
            // btnStopConn
            // 
            this.btnStopConn.UseVisualStyleBackColor = true;
            this.btnStopConn.Click += new System.EventHandler(this.btnStopConn_Click);
            this.btnStopConn.Location = new System.Drawing.Point(128, 262);
            this.btnStopConn.Name = "btnStopConn";
            this.btnStopConn.Size = new System.Drawing.Size(110, 32);
            this.btnStopConn.TabIndex = 165;
            this.btnStopConn.Text = "断开连接";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabPage1.Controls.Add(this.chkCashBox);
            this.tabPage1.Controls.Add(this.chkYdOpenCash);
            this.tabPage1.Controls.Add(this.btnTestOpenBox);
            this.tabPage1.Controls.Add(this.btnTestCustScreen);
            this.tabPage1.Controls.Add(this.lblCbBoxSalePrinter);
            this.tabPage1.Controls.Add(this.cbBoxSalePrinter);
            this.tabPage1.Controls.Add(this.lblComboPrintType);
            this.tabPage1.Controls.Add(this.comboPrintType);
            this.tabPage1.Controls.Add(this.lblComboPaperType);
            this.tabPage1.Controls.Add(this.comboPaperType);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.txtIpInstruction);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.chkTableHand);
            this.tabPage2.Controls.Add(this.txtKey);
            this.tabPage2.Controls.Add(this.lblTxtTitle);
            this.tabPage2.Controls.Add(this.txtTitle);
            this.tabPage2.Controls.Add(this.lblCbbCase);
            this.tabPage2.Controls.Add(this.cbbCase);
            this.tabPage2.Controls.Add(this.lblTxtRemark);
            this.tabPage2.Controls.Add(this.txtRemark);
            this.tabPage2.Controls.Add(this.lblCbbDisplayBarCode);
            this.tabPage2.Controls.Add(this.cbbDisplayBarCode);
            this.tabPage2.Controls.Add(this.lblCbbDisplaySpecificateion);
            this.tabPage2.Controls.Add(this.cbbDisplaySpecificateion);
            this.tabPage2.Controls.Add(this.lblTxtPrintLineNo);
            this.tabPage2.Controls.Add(this.txtPrintLineNo);
            this.tabPage2.Controls.Add(this.lblTxtUnitPriceAmtNo);
            this.tabPage2.Controls.Add(this.txtUnitPriceAmtNo);
            this.tabPage2.Controls.Add(this.lblTxtNumberOfNo);
            this.tabPage2.Controls.Add(this.txtNumberOfNo);
            this.tabPage2.Controls.Add(this.lblCbbDisplayPayMent);
            this.tabPage2.Controls.Add(this.cbbDisplayPayMent);
            this.tabPage2.Controls.Add(this.lblCbbShowSubTTL);
            this.tabPage2.Controls.Add(this.cbbShowSubTTL);
            this.tabPage2.Controls.Add(this.lblCbbRetailPrice);
            this.tabPage2.Controls.Add(this.cbbRetailPrice);
            this.tabPage2.Controls.Add(this.lblCbbHiddenHeader);
            this.tabPage2.Controls.Add(this.cbbHiddenHeader);
            this.tabPage2.Controls.Add(this.lblCbbRemark);
            this.tabPage2.Controls.Add(this.cbbRemark);
            this.tabPage2.Controls.Add(this.lblCbbSZTtlAmt);
            this.tabPage2.Controls.Add(this.cbbSZTtlAmt);
            this.tabPage2.Controls.Add(this.lblCbbPlaceOrign);
            this.tabPage2.Controls.Add(this.cbbPlaceOrign);
            this.tabPage2.Controls.Add(this.lblCbbPlu);
            this.tabPage2.Controls.Add(this.cbbPlu);
            this.tabPage2.Controls.Add(this.lblCbbZheKou);
            this.tabPage2.Controls.Add(this.cbbZheKou);
            this.tabPage2.Controls.Add(this.lblCbbA4);
            this.tabPage2.Controls.Add(this.cbbA4);
            this.tabPage2.Controls.Add(this.lblComIsOpenNewWholesalePrint);
            this.tabPage2.Controls.Add(this.comIsOpenNewWholesalePrint);
            this.tabPage2.Controls.Add(this.lblTxtPageHeaderHeight);
            this.tabPage2.Controls.Add(this.txtPageHeaderHeight);
            this.tabPage2.Controls.Add(this.lblTxtTopMargin);
            this.tabPage2.Controls.Add(this.txtTopMargin);
            this.tabPage2.Controls.Add(this.lblTxtBottomMargin);
            this.tabPage2.Controls.Add(this.txtBottomMargin);
            this.tabPage2.Controls.Add(this.lblTxtLeftMargin);
            this.tabPage2.Controls.Add(this.txtLeftMargin);
            this.tabPage2.Controls.Add(this.lblTxtRightMargin);
            this.tabPage2.Controls.Add(this.txtRightMargin);
            this.tabPage2.Controls.Add(this.btnSaveW);
            this.groupBox5.Controls.Add(this.dgvKey);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.label65);
            this.tabPage4.Controls.Add(this.chkOpenStrOverlay);
            this.tabPage4.Controls.Add(this.label50);
            this.tabPage4.Controls.Add(this.txtstrOverlayIp);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.txtstrOverlayPort);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.comStrOverlayType);
            this.tabPage4.Controls.Add(this.button4);
            this.tabPage4.Controls.Add(this.BtnStrOverlay);
            this.tabPage5.Controls.Add(this.lblComICEquipmentType);
            this.tabPage5.Controls.Add(this.comICEquipmentType);
            this.tabPage5.Controls.Add(this.lblComICReadType);
            this.tabPage5.Controls.Add(this.comICReadType);
            this.tabPage5.Controls.Add(this.lblComICPort);
            this.tabPage5.Controls.Add(this.comICPort);
            this.tabPage5.Controls.Add(this.lblComICBaud);
            this.tabPage5.Controls.Add(this.comICBaud);
            this.tabPage5.Controls.Add(this.lblComICSec);
            this.tabPage5.Controls.Add(this.comICSec);
            this.tabPage5.Controls.Add(this.lblTxtICSecPass);
            this.tabPage5.Controls.Add(this.txtICSecPass);
            this.tabPage5.Controls.Add(this.lblCmbIsICPass);
            this.tabPage5.Controls.Add(this.cmbIsICPass);
            this.tabPage5.Controls.Add(this.lblTxtICPass);
            this.tabPage5.Controls.Add(this.txtICPass);
            this.tabPage5.Controls.Add(this.lblTxtICWriteDate);
            this.tabPage5.Controls.Add(this.txtICWriteDate);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.CbIdReverse);
            this.tabPage5.Controls.Add(this.SwSoundBees);
            this.tabPage5.Controls.Add(this.label75);
            this.tabPage5.Controls.Add(this.uclOpenReadCard);
            this.tabPage5.Controls.Add(this.btnSaveIC);
            this.tabPage5.Controls.Add(this.btnTest);
            this.tabPage5.Controls.Add(this.btnChongLian);
            this.tabPage5.Controls.Add(this.btnResetPass);
            this.tabPage6.Controls.Add(this.OpenIdentity);
            this.tabPage6.Controls.Add(this.lblCbbIdentityCom);
            this.tabPage6.Controls.Add(this.CbbIdentityCom);
            this.tabPage6.Controls.Add(this.lblCbbIdentityBaud);
            this.tabPage6.Controls.Add(this.CbbIdentityBaud);
            this.tabPage6.Controls.Add(this.BtnIdentity);
            this.tabPage6.Controls.Add(this.lblIdentity);
            this.tabPage6.Controls.Add(this.chkIsOpenLed);
            this.tabPage6.Controls.Add(this.lblComLedBrand);
            this.tabPage6.Controls.Add(this.comLedBrand);
            this.tabPage6.Controls.Add(this.lblComLedComPort);
            this.tabPage6.Controls.Add(this.comLedComPort);
            this.tabPage6.Controls.Add(this.lblComLedScaleBaudRate);
            this.tabPage6.Controls.Add(this.comLedScaleBaudRate);
            this.tabPage6.Controls.Add(this.lblComLedStunt);
            this.tabPage6.Controls.Add(this.comLedStunt);
            this.tabPage6.Controls.Add(this.lblComLedVelocity);
            this.tabPage6.Controls.Add(this.comLedVelocity);
            this.tabPage6.Controls.Add(this.lblTxtLedWidth);
            this.tabPage6.Controls.Add(this.txtLedWidth);
            this.tabPage6.Controls.Add(this.lblTxtLedheight);
            this.tabPage6.Controls.Add(this.txtLedheight);
            this.tabPage6.Controls.Add(this.BtnOK);
            this.tabPage6.Controls.Add(this.btnLedTest);
            this.tabPage7.Controls.Add(this.chkIsOpenDegen);
            this.tabPage7.Controls.Add(this.ckbScanDegen);
            this.tabPage7.Controls.Add(this.lblCbxXcType);
            this.tabPage7.Controls.Add(this.cbxXcType);
            this.tabPage7.Controls.Add(this.lblCbxXcPort);
            this.tabPage7.Controls.Add(this.cbxXcPort);
            this.tabPage7.Controls.Add(this.lblCbxXcBaudrate);
            this.tabPage7.Controls.Add(this.cbxXcBaudrate);
            this.tabPage7.Controls.Add(this.lblTxtXcConnectTime);
            this.tabPage7.Controls.Add(this.txtXcConnectTime);
            this.tabPage7.Controls.Add(this.btnDegeneration);
            this.tabPage7.Controls.Add(this.lblCmbInventoryComPort);
            this.tabPage7.Controls.Add(this.cmbInventoryComPort);
            this.tabPage7.Controls.Add(this.lblTxtChannelCode);
            this.tabPage7.Controls.Add(this.txtChannelCode);
            this.tabPage7.Controls.Add(this.btnsettingChannelCode);
            this.tabPage7.Controls.Add(this.lblTxtSystemCode);
            this.tabPage7.Controls.Add(this.txtSystemCode);
            this.tabPage7.Controls.Add(this.btnsettingSystemCode);
            this.tabPage7.Controls.Add(this.btnTestConnection);
            this.tabPage7.Controls.Add(this.btnStopConn);
            // 
            // FrmHWSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmHWSetting";
            this.ClientSize = new System.Drawing.Size(745, 840);
            this.Text = "硬件设置";
            this.Controls.Add(this.BtnTabPag1);
            this.Controls.Add(this.BtnTabPag2);
            this.Controls.Add(this.BtnTabPag3);
            this.Controls.Add(this.BtnTabPag4);
            this.Controls.Add(this.BtnTabPag5);
            this.Controls.Add(this.BtnTabPag6);
            this.Controls.Add(this.BtnTabPag7);
            this.Controls.Add(this.BtnTabPag8);
            this.Controls.Add(this.tabControl1);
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
        private System.Windows.Forms.Label lblCbBoxSalePrinter;
        private System.Windows.Forms.Label lblComboPrintType;
        private System.Windows.Forms.Label lblComboPaperType;
        private System.Windows.Forms.Label lblTxtTitle;
        private System.Windows.Forms.Label lblCbbCase;
        private System.Windows.Forms.Label lblTxtRemark;
        private System.Windows.Forms.Label lblCbbDisplayBarCode;
        private System.Windows.Forms.Label lblCbbDisplaySpecificateion;
        private System.Windows.Forms.Label lblTxtPrintLineNo;
        private System.Windows.Forms.Label lblTxtUnitPriceAmtNo;
        private System.Windows.Forms.Label lblTxtNumberOfNo;
        private System.Windows.Forms.Label lblCbbDisplayPayMent;
        private System.Windows.Forms.Label lblCbbShowSubTTL;
        private System.Windows.Forms.Label lblCbbRetailPrice;
        private System.Windows.Forms.Label lblCbbHiddenHeader;
        private System.Windows.Forms.Label lblCbbRemark;
        private System.Windows.Forms.Label lblCbbSZTtlAmt;
        private System.Windows.Forms.Label lblCbbPlaceOrign;
        private System.Windows.Forms.Label lblCbbPlu;
        private System.Windows.Forms.Label lblCbbZheKou;
        private System.Windows.Forms.Label lblCbbA4;
        private System.Windows.Forms.Label lblComIsOpenNewWholesalePrint;
        private System.Windows.Forms.Label lblTxtPageHeaderHeight;
        private System.Windows.Forms.Label lblTxtTopMargin;
        private System.Windows.Forms.Label lblTxtBottomMargin;
        private System.Windows.Forms.Label lblTxtLeftMargin;
        private System.Windows.Forms.Label lblTxtRightMargin;
        private System.Windows.Forms.Label lblComICEquipmentType;
        private System.Windows.Forms.Label lblComICReadType;
        private System.Windows.Forms.Label lblComICPort;
        private System.Windows.Forms.Label lblComICBaud;
        private System.Windows.Forms.Label lblComICSec;
        private System.Windows.Forms.Label lblTxtICSecPass;
        private System.Windows.Forms.Label lblCmbIsICPass;
        private System.Windows.Forms.Label lblTxtICPass;
        private System.Windows.Forms.Label lblTxtICWriteDate;
        private System.Windows.Forms.Label lblCbbIdentityCom;
        private System.Windows.Forms.Label lblCbbIdentityBaud;
        private System.Windows.Forms.Label lblComLedBrand;
        private System.Windows.Forms.Label lblComLedComPort;
        private System.Windows.Forms.Label lblComLedScaleBaudRate;
        private System.Windows.Forms.Label lblComLedStunt;
        private System.Windows.Forms.Label lblComLedVelocity;
        private System.Windows.Forms.Label lblTxtLedWidth;
        private System.Windows.Forms.Label lblTxtLedheight;
        private System.Windows.Forms.Label lblCbxXcType;
        private System.Windows.Forms.Label lblCbxXcPort;
        private System.Windows.Forms.Label lblCbxXcBaudrate;
        private System.Windows.Forms.Label lblTxtXcConnectTime;
        private System.Windows.Forms.Label lblCmbInventoryComPort;
        private System.Windows.Forms.Label lblTxtChannelCode;
        private System.Windows.Forms.Label lblTxtSystemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyLen;
    }
}
