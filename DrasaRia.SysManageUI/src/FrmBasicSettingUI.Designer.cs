namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI
    {
        private void InitializeComponent()
        {
            this.lbltext1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.butColse = new System.Windows.Forms.Button();
            this.btnBatch = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRegistLogin = new System.Windows.Forms.Button();
            this.btnNoactive = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.txtactive = new System.Windows.Forms.TextBox();
            this.txtDeviceId = new System.Windows.Forms.TextBox();
            this.btnSetDeviceId = new System.Windows.Forms.Button();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label60 = new System.Windows.Forms.Label();
            this.chbticket = new System.Windows.Forms.CheckBox();
            this.label84 = new System.Windows.Forms.Label();
            this.ckbDisOrderPay = new System.Windows.Forms.CheckBox();
            this.CkbAllowCancelAmtTips = new System.Windows.Forms.CheckBox();
            this.lblCustPayTip = new System.Windows.Forms.Label();
            this.TxtCustPayAmt = new System.Windows.Forms.TextBox();
            this.chkShowCustPay = new System.Windows.Forms.CheckBox();
            this.TxtBaseNoCodeProfitRate = new DrasaRia.TControl.UCTextBox();
            this.chkGroupSalesCost = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cmbCostType = new System.Windows.Forms.ComboBox();
            this.chkBaseNoCodeProfit = new System.Windows.Forms.CheckBox();
            this.chkSalesPriceIsLowCostPrice = new System.Windows.Forms.CheckBox();
            this.chkNeStockAllowSales = new System.Windows.Forms.CheckBox();
            this.chkBaosun = new System.Windows.Forms.CheckBox();
            this.chkOutStock = new System.Windows.Forms.CheckBox();
            this.chkInStock = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbFacePay = new DrasaRia.TControl.ComboBoxEx();
            this.cmbQtyNumber = new DrasaRia.TControl.ComboBoxEx();
            this.comPayChange = new System.Windows.Forms.ComboBox();
            this.comOIAmtNumber = new DrasaRia.TControl.ComboBoxEx();
            this.cbbSingleRoundType = new DrasaRia.TControl.ComboBoxEx();
            this.cmbPayCode = new System.Windows.Forms.ComboBox();
            this.comboYdPayCode = new System.Windows.Forms.ComboBox();
            this.cmbDefaultPayCode = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.chkIsOpenAutoHandover = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.chkOpenPettyCash = new System.Windows.Forms.CheckBox();
            this.rbHONo = new System.Windows.Forms.RadioButton();
            this.rbHOYes = new System.Windows.Forms.RadioButton();
            this.ChkLocalYdPay = new System.Windows.Forms.CheckBox();
            this.chkShowYdPay = new System.Windows.Forms.CheckBox();
            this.lblTransferTips1 = new System.Windows.Forms.Label();
            this.txtTransferAmtTips = new System.Windows.Forms.TextBox();
            this.lblTransferTips = new System.Windows.Forms.Label();
            this.BaseIsChangeWeight = new System.Windows.Forms.CheckBox();
            this.lblFaceTxt = new System.Windows.Forms.Label();
            this.chbFacePay = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.ckbMtakeWeight = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ckbTransferOfChange = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveBase = new DrasaRia.TControl.TButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkOpenItemNoExist = new System.Windows.Forms.CheckBox();
            this.chkOpenScanSuccessVoice = new System.Windows.Forms.CheckBox();
            this.TxtPlayingTime = new System.Windows.Forms.NumericUpDown();
            this.txtPayPalyVoiceTime = new System.Windows.Forms.NumericUpDown();
            this.label96 = new System.Windows.Forms.Label();
            this.cmbinputDevices = new DrasaRia.TControl.ComboBoxEx();
            this.label95 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.lblVoiceTips = new System.Windows.Forms.Label();
            this.ckPlayTipVoice = new System.Windows.Forms.CheckBox();
            this.ckShowWxZfbPayCode = new System.Windows.Forms.CheckBox();
            this.cbShowXJPayVoiceAmt = new System.Windows.Forms.CheckBox();
            this.BtnDownVoice = new DrasaRia.TControl.TButton();
            this.chkOpenSVCodePrint = new System.Windows.Forms.CheckBox();
            this.chkOpenSVCodeForm = new System.Windows.Forms.CheckBox();
            this.chkOpenSVCodeVoice = new System.Windows.Forms.CheckBox();
            this.cmbWMPlayNum = new DrasaRia.TControl.ComboBoxEx();
            this.label35 = new System.Windows.Forms.Label();
            this.chkOpenMainBtnVoice = new System.Windows.Forms.CheckBox();
            this.chkCloseScodeBVoice = new System.Windows.Forms.CheckBox();
            this.chkOpenAIVoice = new System.Windows.Forms.CheckBox();
            this.cmbVoiceSex = new DrasaRia.TControl.ComboBoxEx();
            this.cmbWinVoiceSelectType = new DrasaRia.TControl.ComboBoxEx();
            this.cmbVoiceType = new DrasaRia.TControl.ComboBoxEx();
            this.label26 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkIsOpenDataTransfer = new System.Windows.Forms.CheckBox();
            this.txtTransferDatetime = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ckbIsTransPublicData = new System.Windows.Forms.CheckBox();
            this.label67 = new System.Windows.Forms.Label();
            this.chkPayOpenVoice = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.chkExcludePYCodeSelect = new System.Windows.Forms.CheckBox();
            this.label98 = new System.Windows.Forms.Label();
            this.MatchLength = new System.Windows.Forms.NumericUpDown();
            this.ckbBatchMandatory = new System.Windows.Forms.CheckBox();
            this.label80 = new System.Windows.Forms.Label();
            this.ckbBatchOpenWin = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.chkRPrintOrderDReturnItem = new System.Windows.Forms.CheckBox();
            this.label44 = new System.Windows.Forms.Label();
            this.chkOpenOnlineReturn = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBillDay = new System.Windows.Forms.TextBox();
            this.txtBillQty = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label75 = new System.Windows.Forms.Label();
            this.chkAllowZeroItem = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.chkNoWeightModifyDecQty = new System.Windows.Forms.CheckBox();
            this.chkOpenSalesPrintItemQty = new System.Windows.Forms.CheckBox();
            this.chkOpenCountItemFrame = new System.Windows.Forms.CheckBox();
            this.label91 = new System.Windows.Forms.Label();
            this.ckbfreeLogin = new System.Windows.Forms.CheckBox();
            this.ckbNdisAlChangePrice = new System.Windows.Forms.CheckBox();
            this.chkPayShowRemarkList = new System.Windows.Forms.CheckBox();
            this.chkAutomaticPrintAppPF = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.chkOpenWeight = new System.Windows.Forms.CheckBox();
            this.chkPrintAmtQRCode = new System.Windows.Forms.CheckBox();
            this.label81 = new System.Windows.Forms.Label();
            this.chkCheckAfterClearTable = new System.Windows.Forms.CheckBox();
            this.chkTimeItemVoiceRemind = new System.Windows.Forms.CheckBox();
            this.chkOpenMqBQPrintVoice = new System.Windows.Forms.CheckBox();
            this.chkIsShowUpdateQty = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.chkBaseNotReturned = new System.Windows.Forms.CheckBox();
            this.chkOpenSalesAmtNoCeiling = new System.Windows.Forms.CheckBox();
            this.chkFreshJoinShopWeight = new System.Windows.Forms.CheckBox();
            this.chkOpenReprintSalesdoc = new System.Windows.Forms.CheckBox();
            this.chkHOAllowSuspend = new System.Windows.Forms.CheckBox();
            this.chkBaseIsReturnBookkeeping = new System.Windows.Forms.CheckBox();
            this.chkChangeSystemTime = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblTableSuspend = new System.Windows.Forms.Label();
            this.cbDelSalesItem = new System.Windows.Forms.CheckBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cbCursorStay = new System.Windows.Forms.CheckBox();
            this.chkTableSuspend = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtOverstepRemind = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBaseIsPriceCustom = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.CmbAccurateQueryItem = new DrasaRia.TControl.ComboBoxEx();
            this.btnSaveOther = new DrasaRia.TControl.TButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkCloseWebSocketUpdateData = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.ckbReceiveData = new System.Windows.Forms.CheckBox();
            this.ckbIsUploadSalesData = new System.Windows.Forms.CheckBox();
            this.lblText = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.chkserve = new System.Windows.Forms.CheckBox();
            this.lblText2 = new System.Windows.Forms.Label();
            this.btnSaveData = new DrasaRia.TControl.TButton();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkThisScreenPoster = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label76 = new System.Windows.Forms.Label();
            this.lblYunScreenPoster = new System.Windows.Forms.Label();
            this.chkYunScreenPoster = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.btnSubmit = new DrasaRia.TControl.TButton();
            this.label72 = new System.Windows.Forms.Label();
            this.chkScreenAdsTunOff = new System.Windows.Forms.CheckBox();
            this.btnScreenAdsTunOffSave = new DrasaRia.TControl.TButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmdAiType = new DrasaRia.TControl.ComboBoxEx();
            this.chkFreshItemJoinPrintPrepackaging = new System.Windows.Forms.CheckBox();
            this.label82 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PanelCategory = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.flpItemCate = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.palAiOther = new System.Windows.Forms.Panel();
            this.btnDownSDK = new DrasaRia.TControl.TButton();
            this.PanelAiButtom = new System.Windows.Forms.Panel();
            this.lblRegzJoinShop = new System.Windows.Forms.Label();
            this.chkRegzJoinShop = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtIntelIp = new System.Windows.Forms.TextBox();
            this.txtImgNumber = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.chkOpenSaveAiUploadImg = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.txtAiSimilarity = new System.Windows.Forms.TextBox();
            this.cmbAiRequestTime = new DrasaRia.TControl.ComboBoxEx();
            this.label88 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.cmbAIVideo = new DrasaRia.TControl.ComboBoxEx();
            this.PanelAiMid = new System.Windows.Forms.Panel();
            this.lblASTopMode = new System.Windows.Forms.Label();
            this.chkTopMode = new System.Windows.Forms.CheckBox();
            this.chkOpenAiRegzNoClear = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbAiTriggerType = new DrasaRia.TControl.ComboBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.chkCloseAiStudy = new System.Windows.Forms.CheckBox();
            this.label87 = new System.Windows.Forms.Label();
            this.ckbAutoManual = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbAiReturnItemQty = new DrasaRia.TControl.ComboBoxEx();
            this.btnJiaoZhun = new DrasaRia.TControl.TButton();
            this.label23 = new System.Windows.Forms.Label();
            this.chkOpenAiAutomaticStudy = new System.Windows.Forms.CheckBox();
            this.btnAiSave = new DrasaRia.TControl.TButton();
            this.chkOpenIntel = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnAiFilePath = new DrasaRia.TControl.TButton();
            this.rbHeightDiscern = new System.Windows.Forms.RadioButton();
            this.lblFile = new System.Windows.Forms.Label();
            this.rbDiscern = new System.Windows.Forms.RadioButton();
            this.txtAiFilePath = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.chkCloseTopOrderItem = new System.Windows.Forms.CheckBox();
            this.chkOpenAiKeyBord = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chkBjZj = new System.Windows.Forms.CheckBox();
            this.txtCustRechargeUpperlimit = new DrasaRia.TControl.UCTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.chkCustreChargeactItemIsShowCode = new System.Windows.Forms.CheckBox();
            this.txtBaseCustVal = new DrasaRia.TControl.UCTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.chkisSendingStockTurnStock = new System.Windows.Forms.CheckBox();
            this.cbSyncPrice = new System.Windows.Forms.CheckBox();
            this.lblQueryPriceFlag = new System.Windows.Forms.Label();
            this.ckbQuePriceFlag = new System.Windows.Forms.CheckBox();
            this.lblCustCkDgSales = new System.Windows.Forms.Label();
            this.chkCustCkDgSales = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.ckbCustQLocal = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.cbUseUnPrice = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cbNoVNDiscout = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.chkBaseCustDepositBfree = new System.Windows.Forms.CheckBox();
            this.chkCustSMSValid = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ddlCustNamePrint = new DrasaRia.TControl.ComboBoxEx();
            this.ddlCustVaguePrint = new DrasaRia.TControl.ComboBoxEx();
            this.ddlCustCodePrint = new DrasaRia.TControl.ComboBoxEx();
            this.CbbBaseNoVNDiscout = new DrasaRia.TControl.ComboBoxEx();
            this.CbbCustPayType = new DrasaRia.TControl.ComboBoxEx();
            this.btnTab5SaveBase = new DrasaRia.TControl.TButton();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.chkOpenNoShowTPrice = new System.Windows.Forms.CheckBox();
            this.btnCodeSave = new DrasaRia.TControl.TButton();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnTab9SaveBase = new DrasaRia.TControl.TButton();
            this.cmbSelectWorkman = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.cmbSelectSalesman = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chkBaseBounsNegGp = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chk_BaseCZCashierAsSalesman = new System.Windows.Forms.CheckBox();
            this.chk_BaseCashierAsSalesman = new System.Windows.Forms.CheckBox();
            this.chkPsy = new System.Windows.Forms.CheckBox();
            this.chkAdmin = new System.Windows.Forms.CheckBox();
            this.chkSyy = new System.Windows.Forms.CheckBox();
            this.chkDgy = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnTabPag9 = new DrasaRia.TControl.TButton();
            this.BtnTabPag7 = new DrasaRia.TControl.TButton();
            this.BtnTabPag5 = new DrasaRia.TControl.TButton();
            this.BtnTabPag4 = new DrasaRia.TControl.TButton();
            this.BtnTabPag2 = new DrasaRia.TControl.TButton();
            this.BtnTabPag6 = new DrasaRia.TControl.TButton();
            this.BtnTabPag3 = new DrasaRia.TControl.TButton();
            this.BtnTabPag1 = new DrasaRia.TControl.TButton();
            this.groupBox4.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPlayingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayPalyVoiceTime)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MatchLength)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanelCategory.SuspendLayout();
            this.palAiOther.SuspendLayout();
            this.PanelAiButtom.SuspendLayout();
            this.PanelAiMid.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbltext1
            // 
            this.lbltext1.AutoSize = true;
            this.lbltext1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltext1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbltext1.Location = new System.Drawing.Point(114, 12);
            this.lbltext1.Name = "lbltext1";
            this.lbltext1.Size = new System.Drawing.Size(16, 15);
            this.lbltext1.TabIndex = 3;
            this.lbltext1.Text = "*";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.butColse);
            this.groupBox4.Controls.Add(this.btnBatch);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.btnRegistLogin);
            this.groupBox4.Controls.Add(this.btnNoactive);
            this.groupBox4.Controls.Add(this.btnActive);
            this.groupBox4.Controls.Add(this.txtactive);
            this.groupBox4.Controls.Add(this.txtDeviceId);
            this.groupBox4.Controls.Add(this.btnSetDeviceId);
            this.groupBox4.Location = new System.Drawing.Point(28, 642);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(322, 132);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "测试拉卡拉";
            this.groupBox4.Visible = false;
            // 
            // butColse
            // 
            this.butColse.Location = new System.Drawing.Point(261, 21);
            this.butColse.Name = "butColse";
            this.butColse.Size = new System.Drawing.Size(55, 23);
            this.butColse.TabIndex = 19;
            this.butColse.Text = "结算";
            this.butColse.UseVisualStyleBackColor = true;
            this.butColse.Click += new System.EventHandler(this.butColse_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.Location = new System.Drawing.Point(113, 81);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(75, 23);
            this.btnBatch.TabIndex = 7;
            this.btnBatch.Text = "设置批次号";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(11, 81);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 6;
            // 
            // btnRegistLogin
            // 
            this.btnRegistLogin.Location = new System.Drawing.Point(184, 21);
            this.btnRegistLogin.Name = "btnRegistLogin";
            this.btnRegistLogin.Size = new System.Drawing.Size(75, 23);
            this.btnRegistLogin.TabIndex = 5;
            this.btnRegistLogin.Text = "签到";
            this.btnRegistLogin.UseVisualStyleBackColor = true;
            this.btnRegistLogin.Click += new System.EventHandler(this.btnRegistLogin_Click);
            // 
            // btnNoactive
            // 
            this.btnNoactive.Location = new System.Drawing.Point(92, 56);
            this.btnNoactive.Name = "btnNoactive";
            this.btnNoactive.Size = new System.Drawing.Size(75, 23);
            this.btnNoactive.TabIndex = 4;
            this.btnNoactive.Text = "反激活";
            this.btnNoactive.UseVisualStyleBackColor = true;
            this.btnNoactive.Click += new System.EventHandler(this.btnNoactive_Click);
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(6, 56);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(75, 23);
            this.btnActive.TabIndex = 3;
            this.btnActive.Text = "激活";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // txtactive
            // 
            this.txtactive.Location = new System.Drawing.Point(188, 58);
            this.txtactive.Name = "txtactive";
            this.txtactive.Size = new System.Drawing.Size(100, 21);
            this.txtactive.TabIndex = 2;
            this.txtactive.Text = "ACTIVATION_CODE";
            // 
            // txtDeviceId
            // 
            this.txtDeviceId.Location = new System.Drawing.Point(84, 22);
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.Size = new System.Drawing.Size(100, 21);
            this.txtDeviceId.TabIndex = 1;
            this.txtDeviceId.Text = "DEVICE_ID";
            // 
            // btnSetDeviceId
            // 
            this.btnSetDeviceId.Location = new System.Drawing.Point(6, 21);
            this.btnSetDeviceId.Name = "btnSetDeviceId";
            this.btnSetDeviceId.Size = new System.Drawing.Size(75, 23);
            this.btnSetDeviceId.TabIndex = 0;
            this.btnSetDeviceId.Text = "设置设备ID";
            this.btnSetDeviceId.UseVisualStyleBackColor = true;
            this.btnSetDeviceId.Click += new System.EventHandler(this.btnSetDeviceId_Click);
            // 
            // TabControl
            // 
            this.TabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabControl.Controls.Add(this.tabPage1);
            this.TabControl.Controls.Add(this.tabPage3);
            this.TabControl.Controls.Add(this.tabPage6);
            this.TabControl.Controls.Add(this.tabPage2);
            this.TabControl.Controls.Add(this.tabPage8);
            this.TabControl.Controls.Add(this.tabPage4);
            this.TabControl.Controls.Add(this.tabPage5);
            this.TabControl.Controls.Add(this.tabPage7);
            this.TabControl.Controls.Add(this.tabPage9);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Font = new System.Drawing.Font("宋体", 9F);
            this.TabControl.ItemSize = new System.Drawing.Size(90, 60);
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Margin = new System.Windows.Forms.Padding(0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(869, 702);
            this.TabControl.TabIndex = 19;
            this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Controls.Add(this.chbticket);
            this.tabPage1.Controls.Add(this.label84);
            this.tabPage1.Controls.Add(this.ckbDisOrderPay);
            this.tabPage1.Controls.Add(this.CkbAllowCancelAmtTips);
            this.tabPage1.Controls.Add(this.lblCustPayTip);
            this.tabPage1.Controls.Add(this.TxtCustPayAmt);
            this.tabPage1.Controls.Add(this.chkShowCustPay);
            this.tabPage1.Controls.Add(this.TxtBaseNoCodeProfitRate);
            this.tabPage1.Controls.Add(this.chkGroupSalesCost);
            this.tabPage1.Controls.Add(this.label48);
            this.tabPage1.Controls.Add(this.cmbCostType);
            this.tabPage1.Controls.Add(this.chkBaseNoCodeProfit);
            this.tabPage1.Controls.Add(this.chkSalesPriceIsLowCostPrice);
            this.tabPage1.Controls.Add(this.chkNeStockAllowSales);
            this.tabPage1.Controls.Add(this.chkBaosun);
            this.tabPage1.Controls.Add(this.chkOutStock);
            this.tabPage1.Controls.Add(this.chkInStock);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.cmbFacePay);
            this.tabPage1.Controls.Add(this.cmbQtyNumber);
            this.tabPage1.Controls.Add(this.comPayChange);
            this.tabPage1.Controls.Add(this.comOIAmtNumber);
            this.tabPage1.Controls.Add(this.cbbSingleRoundType);
            this.tabPage1.Controls.Add(this.cmbPayCode);
            this.tabPage1.Controls.Add(this.comboYdPayCode);
            this.tabPage1.Controls.Add(this.cmbDefaultPayCode);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.chkIsOpenAutoHandover);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.chkOpenPettyCash);
            this.tabPage1.Controls.Add(this.rbHONo);
            this.tabPage1.Controls.Add(this.rbHOYes);
            this.tabPage1.Controls.Add(this.ChkLocalYdPay);
            this.tabPage1.Controls.Add(this.chkShowYdPay);
            this.tabPage1.Controls.Add(this.lblTransferTips1);
            this.tabPage1.Controls.Add(this.txtTransferAmtTips);
            this.tabPage1.Controls.Add(this.lblTransferTips);
            this.tabPage1.Controls.Add(this.BaseIsChangeWeight);
            this.tabPage1.Controls.Add(this.lblFaceTxt);
            this.tabPage1.Controls.Add(this.chbFacePay);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.ckbMtakeWeight);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.ckbTransferOfChange);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btnSaveBase);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.tabPage1.Location = new System.Drawing.Point(4, 64);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(861, 634);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "1";
            this.tabPage1.Text = "基础数据设置";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.White;
            this.label60.Font = new System.Drawing.Font("宋体", 10F);
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(183, 392);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(196, 14);
            this.label60.TabIndex = 370;
            this.label60.Text = "(勾选,必须设置默认支付方式)";
            // 
            // chbticket
            // 
            this.chbticket.AutoSize = true;
            this.chbticket.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbticket.Font = new System.Drawing.Font("黑体", 10F);
            this.chbticket.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chbticket.Location = new System.Drawing.Point(439, 283);
            this.chbticket.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbticket.Name = "chbticket";
            this.chbticket.Size = new System.Drawing.Size(180, 18);
            this.chbticket.TabIndex = 369;
            this.chbticket.Text = "关闭代金券核销信息提示";
            this.chbticket.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("宋体", 10F);
            this.label84.ForeColor = System.Drawing.Color.Red;
            this.label84.Location = new System.Drawing.Point(620, 458);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(91, 14);
            this.label84.TabIndex = 368;
            this.label84.Text = "(仅生鲜行业)";
            // 
            // ckbDisOrderPay
            // 
            this.ckbDisOrderPay.AutoSize = true;
            this.ckbDisOrderPay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbDisOrderPay.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbDisOrderPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ckbDisOrderPay.Location = new System.Drawing.Point(476, 456);
            this.ckbDisOrderPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbDisOrderPay.Name = "ckbDisOrderPay";
            this.ckbDisOrderPay.Size = new System.Drawing.Size(138, 18);
            this.ckbDisOrderPay.TabIndex = 367;
            this.ckbDisOrderPay.Text = "开启整单折扣速结";
            this.ckbDisOrderPay.UseVisualStyleBackColor = true;
            // 
            // CkbAllowCancelAmtTips
            // 
            this.CkbAllowCancelAmtTips.AutoSize = true;
            this.CkbAllowCancelAmtTips.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CkbAllowCancelAmtTips.Font = new System.Drawing.Font("黑体", 10F);
            this.CkbAllowCancelAmtTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.CkbAllowCancelAmtTips.Location = new System.Drawing.Point(601, 489);
            this.CkbAllowCancelAmtTips.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CkbAllowCancelAmtTips.Name = "CkbAllowCancelAmtTips";
            this.CkbAllowCancelAmtTips.Size = new System.Drawing.Size(208, 18);
            this.CkbAllowCancelAmtTips.TabIndex = 366;
            this.CkbAllowCancelAmtTips.Text = "零钱转存对话框可取消并退出";
            this.CkbAllowCancelAmtTips.UseVisualStyleBackColor = true;
            this.CkbAllowCancelAmtTips.Visible = false;
            // 
            // lblCustPayTip
            // 
            this.lblCustPayTip.AutoSize = true;
            this.lblCustPayTip.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCustPayTip.ForeColor = System.Drawing.Color.Red;
            this.lblCustPayTip.Location = new System.Drawing.Point(318, 426);
            this.lblCustPayTip.Name = "lblCustPayTip";
            this.lblCustPayTip.Size = new System.Drawing.Size(308, 14);
            this.lblCustPayTip.TabIndex = 365;
            this.lblCustPayTip.Text = "(英文分号隔开,只能4个;不输入默认5;10;20;50)";
            this.lblCustPayTip.Visible = false;
            // 
            // TxtCustPayAmt
            // 
            this.TxtCustPayAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.TxtCustPayAmt.Location = new System.Drawing.Point(175, 420);
            this.TxtCustPayAmt.Name = "TxtCustPayAmt";
            this.TxtCustPayAmt.Size = new System.Drawing.Size(137, 26);
            this.TxtCustPayAmt.TabIndex = 364;
            this.TxtCustPayAmt.Text = "5;10;20;50";
            this.TxtCustPayAmt.Visible = false;
            // 
            // chkShowCustPay
            // 
            this.chkShowCustPay.AutoSize = true;
            this.chkShowCustPay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowCustPay.Font = new System.Drawing.Font("黑体", 10F);
            this.chkShowCustPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkShowCustPay.Location = new System.Drawing.Point(60, 423);
            this.chkShowCustPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowCustPay.Name = "chkShowCustPay";
            this.chkShowCustPay.Size = new System.Drawing.Size(110, 18);
            this.chkShowCustPay.TabIndex = 340;
            this.chkShowCustPay.Text = "显示会员速结";
            this.chkShowCustPay.UseVisualStyleBackColor = true;
            this.chkShowCustPay.CheckedChanged += new System.EventHandler(this.chkShowCustPayChanged);
            // 
            // TxtBaseNoCodeProfitRate
            // 
            this.TxtBaseNoCodeProfitRate.DecLength = 0;
            this.TxtBaseNoCodeProfitRate.Font = new System.Drawing.Font("宋体", 12F);
            this.TxtBaseNoCodeProfitRate.InputType = CommonHelper.TxtInputType.Rate;
            this.TxtBaseNoCodeProfitRate.Location = new System.Drawing.Point(183, 227);
            this.TxtBaseNoCodeProfitRate.MaxLength = 3;
            this.TxtBaseNoCodeProfitRate.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.TxtBaseNoCodeProfitRate.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TxtBaseNoCodeProfitRate.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.TxtBaseNoCodeProfitRate.Name = "TxtBaseNoCodeProfitRate";
            this.TxtBaseNoCodeProfitRate.OldText = null;
            this.TxtBaseNoCodeProfitRate.PromptColor = System.Drawing.Color.Gray;
            this.TxtBaseNoCodeProfitRate.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TxtBaseNoCodeProfitRate.PromptText = "默认100,范围1-100";
            this.TxtBaseNoCodeProfitRate.RegexPattern = "";
            this.TxtBaseNoCodeProfitRate.Size = new System.Drawing.Size(181, 26);
            this.TxtBaseNoCodeProfitRate.TabIndex = 339;
            // 
            // chkGroupSalesCost
            // 
            this.chkGroupSalesCost.AutoSize = true;
            this.chkGroupSalesCost.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGroupSalesCost.Font = new System.Drawing.Font("黑体", 10F);
            this.chkGroupSalesCost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkGroupSalesCost.Location = new System.Drawing.Point(369, 231);
            this.chkGroupSalesCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGroupSalesCost.Name = "chkGroupSalesCost";
            this.chkGroupSalesCost.Size = new System.Drawing.Size(250, 18);
            this.chkGroupSalesCost.TabIndex = 336;
            this.chkGroupSalesCost.Text = "销售大包装和组合商品取子商品成本";
            this.chkGroupSalesCost.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 10F);
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(183, 258);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(210, 14);
            this.label48.TabIndex = 85;
            this.label48.Text = "勾选，库存为0或者负数允许销售";
            // 
            // cmbCostType
            // 
            this.cmbCostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCostType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCostType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbCostType.FormattingEnabled = true;
            this.cmbCostType.Location = new System.Drawing.Point(161, 196);
            this.cmbCostType.Name = "cmbCostType";
            this.cmbCostType.Size = new System.Drawing.Size(201, 24);
            this.cmbCostType.TabIndex = 77;
            this.cmbCostType.SelectedIndexChanged += new System.EventHandler(this.cmbCostType_SelectedIndexChanged);
            // 
            // chkBaseNoCodeProfit
            // 
            this.chkBaseNoCodeProfit.AutoSize = true;
            this.chkBaseNoCodeProfit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBaseNoCodeProfit.Font = new System.Drawing.Font("黑体", 10F);
            this.chkBaseNoCodeProfit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkBaseNoCodeProfit.Location = new System.Drawing.Point(37, 231);
            this.chkBaseNoCodeProfit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseNoCodeProfit.Name = "chkBaseNoCodeProfit";
            this.chkBaseNoCodeProfit.Size = new System.Drawing.Size(138, 18);
            this.chkBaseNoCodeProfit.TabIndex = 83;
            this.chkBaseNoCodeProfit.Text = "无码商品计入利润";
            this.chkBaseNoCodeProfit.UseVisualStyleBackColor = true;
            this.chkBaseNoCodeProfit.CheckedChanged += new System.EventHandler(this.BaseNoCodeProfitChanged);
            // 
            // chkSalesPriceIsLowCostPrice
            // 
            this.chkSalesPriceIsLowCostPrice.AutoSize = true;
            this.chkSalesPriceIsLowCostPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSalesPriceIsLowCostPrice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkSalesPriceIsLowCostPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkSalesPriceIsLowCostPrice.Location = new System.Drawing.Point(439, 259);
            this.chkSalesPriceIsLowCostPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesPriceIsLowCostPrice.Name = "chkSalesPriceIsLowCostPrice";
            this.chkSalesPriceIsLowCostPrice.Size = new System.Drawing.Size(180, 18);
            this.chkSalesPriceIsLowCostPrice.TabIndex = 82;
            this.chkSalesPriceIsLowCostPrice.Text = "销售价不允许低于成本价";
            this.chkSalesPriceIsLowCostPrice.UseVisualStyleBackColor = true;
            // 
            // chkNeStockAllowSales
            // 
            this.chkNeStockAllowSales.AutoSize = true;
            this.chkNeStockAllowSales.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNeStockAllowSales.Font = new System.Drawing.Font("黑体", 10F);
            this.chkNeStockAllowSales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkNeStockAllowSales.Location = new System.Drawing.Point(51, 257);
            this.chkNeStockAllowSales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNeStockAllowSales.Name = "chkNeStockAllowSales";
            this.chkNeStockAllowSales.Size = new System.Drawing.Size(124, 18);
            this.chkNeStockAllowSales.TabIndex = 81;
            this.chkNeStockAllowSales.Text = "负库存允许销售";
            this.chkNeStockAllowSales.UseVisualStyleBackColor = true;
            // 
            // chkBaosun
            // 
            this.chkBaosun.AutoSize = true;
            this.chkBaosun.Font = new System.Drawing.Font("黑体", 10F);
            this.chkBaosun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkBaosun.Location = new System.Drawing.Point(537, 202);
            this.chkBaosun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaosun.Name = "chkBaosun";
            this.chkBaosun.Size = new System.Drawing.Size(54, 18);
            this.chkBaosun.TabIndex = 80;
            this.chkBaosun.Text = "报损";
            this.chkBaosun.UseVisualStyleBackColor = true;
            this.chkBaosun.Visible = false;
            // 
            // chkOutStock
            // 
            this.chkOutStock.AutoSize = true;
            this.chkOutStock.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOutStock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOutStock.Location = new System.Drawing.Point(476, 202);
            this.chkOutStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOutStock.Name = "chkOutStock";
            this.chkOutStock.Size = new System.Drawing.Size(54, 18);
            this.chkOutStock.TabIndex = 79;
            this.chkOutStock.Text = "出货";
            this.chkOutStock.UseVisualStyleBackColor = true;
            // 
            // chkInStock
            // 
            this.chkInStock.AutoSize = true;
            this.chkInStock.Font = new System.Drawing.Font("黑体", 10F);
            this.chkInStock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkInStock.Location = new System.Drawing.Point(415, 202);
            this.chkInStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInStock.Name = "chkInStock";
            this.chkInStock.Size = new System.Drawing.Size(54, 18);
            this.chkInStock.TabIndex = 78;
            this.chkInStock.Text = "进货";
            this.chkInStock.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label8.Location = new System.Drawing.Point(60, 205);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 14);
            this.label8.TabIndex = 76;
            this.label8.Text = "成本核算方式:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(13, 170);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(102, 21);
            this.label43.TabIndex = 69;
            this.label43.Text = "成本相关";
            // 
            // cmbFacePay
            // 
            this.cmbFacePay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacePay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFacePay.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbFacePay.FormattingEnabled = true;
            this.cmbFacePay.ItemHeight = 16;
            this.cmbFacePay.Location = new System.Drawing.Point(313, 453);
            this.cmbFacePay.Name = "cmbFacePay";
            this.cmbFacePay.Size = new System.Drawing.Size(140, 24);
            this.cmbFacePay.TabIndex = 41;
            this.cmbFacePay.Visible = false;
            // 
            // cmbQtyNumber
            // 
            this.cmbQtyNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQtyNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbQtyNumber.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbQtyNumber.FormattingEnabled = true;
            this.cmbQtyNumber.ItemHeight = 16;
            this.cmbQtyNumber.Location = new System.Drawing.Point(161, 98);
            this.cmbQtyNumber.Name = "cmbQtyNumber";
            this.cmbQtyNumber.Size = new System.Drawing.Size(201, 24);
            this.cmbQtyNumber.TabIndex = 11;
            // 
            // comPayChange
            // 
            this.comPayChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPayChange.DropDownWidth = 300;
            this.comPayChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPayChange.Font = new System.Drawing.Font("宋体", 12F);
            this.comPayChange.FormattingEnabled = true;
            this.comPayChange.ItemHeight = 16;
            this.comPayChange.Location = new System.Drawing.Point(160, 136);
            this.comPayChange.Name = "comPayChange";
            this.comPayChange.Size = new System.Drawing.Size(202, 24);
            this.comPayChange.TabIndex = 9;
            // 
            // comOIAmtNumber
            // 
            this.comOIAmtNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comOIAmtNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comOIAmtNumber.Font = new System.Drawing.Font("宋体", 12F);
            this.comOIAmtNumber.FormattingEnabled = true;
            this.comOIAmtNumber.ItemHeight = 16;
            this.comOIAmtNumber.Location = new System.Drawing.Point(516, 98);
            this.comOIAmtNumber.Name = "comOIAmtNumber";
            this.comOIAmtNumber.Size = new System.Drawing.Size(194, 24);
            this.comOIAmtNumber.TabIndex = 11;
            // 
            // cbbSingleRoundType
            // 
            this.cbbSingleRoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSingleRoundType.DropDownWidth = 300;
            this.cbbSingleRoundType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbSingleRoundType.Font = new System.Drawing.Font("宋体", 12F);
            this.cbbSingleRoundType.FormattingEnabled = true;
            this.cbbSingleRoundType.ItemHeight = 16;
            this.cbbSingleRoundType.Location = new System.Drawing.Point(516, 136);
            this.cbbSingleRoundType.Name = "cbbSingleRoundType";
            this.cbbSingleRoundType.Size = new System.Drawing.Size(194, 24);
            this.cbbSingleRoundType.TabIndex = 31;
            // 
            // cmbPayCode
            // 
            this.cmbPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPayCode.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPayCode.FormattingEnabled = true;
            this.cmbPayCode.Location = new System.Drawing.Point(516, 313);
            this.cmbPayCode.Name = "cmbPayCode";
            this.cmbPayCode.Size = new System.Drawing.Size(194, 24);
            this.cmbPayCode.TabIndex = 21;
            // 
            // comboYdPayCode
            // 
            this.comboYdPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboYdPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboYdPayCode.Font = new System.Drawing.Font("宋体", 12F);
            this.comboYdPayCode.FormattingEnabled = true;
            this.comboYdPayCode.Location = new System.Drawing.Point(161, 350);
            this.comboYdPayCode.Name = "comboYdPayCode";
            this.comboYdPayCode.Size = new System.Drawing.Size(203, 24);
            this.comboYdPayCode.TabIndex = 19;
            // 
            // cmbDefaultPayCode
            // 
            this.cmbDefaultPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDefaultPayCode.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbDefaultPayCode.FormattingEnabled = true;
            this.cmbDefaultPayCode.Location = new System.Drawing.Point(161, 313);
            this.cmbDefaultPayCode.Name = "cmbDefaultPayCode";
            this.cmbDefaultPayCode.Size = new System.Drawing.Size(201, 24);
            this.cmbDefaultPayCode.TabIndex = 19;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(13, 282);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(102, 21);
            this.label41.TabIndex = 60;
            this.label41.Text = "支付方式";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(13, 69);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(79, 21);
            this.label40.TabIndex = 59;
            this.label40.Text = "小数位";
            // 
            // chkIsOpenAutoHandover
            // 
            this.chkIsOpenAutoHandover.AutoSize = true;
            this.chkIsOpenAutoHandover.Font = new System.Drawing.Font("黑体", 10F);
            this.chkIsOpenAutoHandover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkIsOpenAutoHandover.Location = new System.Drawing.Point(404, 42);
            this.chkIsOpenAutoHandover.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsOpenAutoHandover.Name = "chkIsOpenAutoHandover";
            this.chkIsOpenAutoHandover.Size = new System.Drawing.Size(138, 18);
            this.chkIsOpenAutoHandover.TabIndex = 1;
            this.chkIsOpenAutoHandover.Text = "开启自助收银交班";
            this.chkIsOpenAutoHandover.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label39.Location = new System.Drawing.Point(13, 6);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(79, 21);
            this.label39.TabIndex = 58;
            this.label39.Text = "交接班";
            // 
            // chkOpenPettyCash
            // 
            this.chkOpenPettyCash.AutoSize = true;
            this.chkOpenPettyCash.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenPettyCash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenPettyCash.Location = new System.Drawing.Point(294, 42);
            this.chkOpenPettyCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenPettyCash.Name = "chkOpenPettyCash";
            this.chkOpenPettyCash.Size = new System.Drawing.Size(96, 18);
            this.chkOpenPettyCash.TabIndex = 0;
            this.chkOpenPettyCash.Text = "开启备用金";
            this.chkOpenPettyCash.UseVisualStyleBackColor = true;
            // 
            // rbHONo
            // 
            this.rbHONo.AutoSize = true;
            this.rbHONo.Checked = true;
            this.rbHONo.Font = new System.Drawing.Font("黑体", 10F);
            this.rbHONo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.rbHONo.Location = new System.Drawing.Point(160, 42);
            this.rbHONo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHONo.Name = "rbHONo";
            this.rbHONo.Size = new System.Drawing.Size(109, 18);
            this.rbHONo.TabIndex = 0;
            this.rbHONo.TabStop = true;
            this.rbHONo.Text = "不需要交接班";
            this.rbHONo.UseVisualStyleBackColor = true;
            // 
            // rbHOYes
            // 
            this.rbHOYes.AutoSize = true;
            this.rbHOYes.Font = new System.Drawing.Font("黑体", 10F);
            this.rbHOYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.rbHOYes.Location = new System.Drawing.Point(48, 41);
            this.rbHOYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHOYes.Name = "rbHOYes";
            this.rbHOYes.Size = new System.Drawing.Size(95, 18);
            this.rbHOYes.TabIndex = 0;
            this.rbHOYes.Text = "需要交接班";
            this.rbHOYes.UseVisualStyleBackColor = true;
            // 
            // ChkLocalYdPay
            // 
            this.ChkLocalYdPay.AutoSize = true;
            this.ChkLocalYdPay.Font = new System.Drawing.Font("黑体", 10F);
            this.ChkLocalYdPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ChkLocalYdPay.Location = new System.Drawing.Point(161, 282);
            this.ChkLocalYdPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ChkLocalYdPay.Name = "ChkLocalYdPay";
            this.ChkLocalYdPay.Size = new System.Drawing.Size(138, 18);
            this.ChkLocalYdPay.TabIndex = 47;
            this.ChkLocalYdPay.Text = "当前终端支付方式";
            this.ChkLocalYdPay.UseVisualStyleBackColor = true;
            // 
            // chkShowYdPay
            // 
            this.chkShowYdPay.AutoSize = true;
            this.chkShowYdPay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowYdPay.Font = new System.Drawing.Font("黑体", 10F);
            this.chkShowYdPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkShowYdPay.Location = new System.Drawing.Point(60, 390);
            this.chkShowYdPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowYdPay.Name = "chkShowYdPay";
            this.chkShowYdPay.Size = new System.Drawing.Size(110, 18);
            this.chkShowYdPay.TabIndex = 47;
            this.chkShowYdPay.Text = "显示速结按钮";
            this.chkShowYdPay.UseVisualStyleBackColor = true;
            this.chkShowYdPay.CheckedChanged += new System.EventHandler(this.ChkBaseShowYdPayChanged);
            // 
            // lblTransferTips1
            // 
            this.lblTransferTips1.AutoSize = true;
            this.lblTransferTips1.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTransferTips1.ForeColor = System.Drawing.Color.Red;
            this.lblTransferTips1.Location = new System.Drawing.Point(389, 491);
            this.lblTransferTips1.Name = "lblTransferTips1";
            this.lblTransferTips1.Size = new System.Drawing.Size(203, 14);
            this.lblTransferTips1.TabIndex = 45;
            this.lblTransferTips1.Text = "元时提示,小于等于零时默认100";
            this.lblTransferTips1.Visible = false;
            // 
            // txtTransferAmtTips
            // 
            this.txtTransferAmtTips.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTransferAmtTips.Location = new System.Drawing.Point(313, 485);
            this.txtTransferAmtTips.Name = "txtTransferAmtTips";
            this.txtTransferAmtTips.Size = new System.Drawing.Size(70, 26);
            this.txtTransferAmtTips.TabIndex = 44;
            // 
            // lblTransferTips
            // 
            this.lblTransferTips.AutoSize = true;
            this.lblTransferTips.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTransferTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.lblTransferTips.Location = new System.Drawing.Point(181, 489);
            this.lblTransferTips.Name = "lblTransferTips";
            this.lblTransferTips.Size = new System.Drawing.Size(119, 14);
            this.lblTransferTips.TabIndex = 43;
            this.lblTransferTips.Text = "零钱转存金额低于";
            this.lblTransferTips.Visible = false;
            // 
            // BaseIsChangeWeight
            // 
            this.BaseIsChangeWeight.AutoSize = true;
            this.BaseIsChangeWeight.Font = new System.Drawing.Font("宋体", 12F);
            this.BaseIsChangeWeight.Location = new System.Drawing.Point(1235, 471);
            this.BaseIsChangeWeight.Name = "BaseIsChangeWeight";
            this.BaseIsChangeWeight.Size = new System.Drawing.Size(291, 20);
            this.BaseIsChangeWeight.TabIndex = 42;
            this.BaseIsChangeWeight.Text = "无计价称时,计重商品不允许更改重量";
            this.BaseIsChangeWeight.UseVisualStyleBackColor = true;
            this.BaseIsChangeWeight.Visible = false;
            // 
            // lblFaceTxt
            // 
            this.lblFaceTxt.AutoSize = true;
            this.lblFaceTxt.Font = new System.Drawing.Font("黑体", 10F);
            this.lblFaceTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.lblFaceTxt.Location = new System.Drawing.Point(205, 458);
            this.lblFaceTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaceTxt.Name = "lblFaceTxt";
            this.lblFaceTxt.Size = new System.Drawing.Size(98, 14);
            this.lblFaceTxt.TabIndex = 40;
            this.lblFaceTxt.Text = "刷脸支付通道:";
            this.lblFaceTxt.Visible = false;
            // 
            // chbFacePay
            // 
            this.chbFacePay.AutoSize = true;
            this.chbFacePay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbFacePay.Font = new System.Drawing.Font("黑体", 10F);
            this.chbFacePay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chbFacePay.Location = new System.Drawing.Point(18, 454);
            this.chbFacePay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbFacePay.Name = "chbFacePay";
            this.chbFacePay.Size = new System.Drawing.Size(152, 18);
            this.chbFacePay.TabIndex = 39;
            this.chbFacePay.Text = "开启收银端刷脸支付";
            this.chbFacePay.UseVisualStyleBackColor = true;
            this.chbFacePay.CheckedChanged += new System.EventHandler(this.chbFacePay_CheckedChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.White;
            this.label46.Font = new System.Drawing.Font("宋体", 10F);
            this.label46.ForeColor = System.Drawing.Color.Red;
            this.label46.Location = new System.Drawing.Point(379, 356);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(154, 14);
            this.label46.TabIndex = 38;
            this.label46.Text = "(移动支付必须排前4位)";
            // 
            // ckbMtakeWeight
            // 
            this.ckbMtakeWeight.AutoSize = true;
            this.ckbMtakeWeight.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbMtakeWeight.Location = new System.Drawing.Point(941, 191);
            this.ckbMtakeWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbMtakeWeight.Name = "ckbMtakeWeight";
            this.ckbMtakeWeight.Size = new System.Drawing.Size(331, 20);
            this.ckbMtakeWeight.TabIndex = 37;
            this.ckbMtakeWeight.Text = "电子秤允许手动取重(勾选，允许手动取重)";
            this.ckbMtakeWeight.UseVisualStyleBackColor = true;
            this.ckbMtakeWeight.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("黑体", 10F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label15.Location = new System.Drawing.Point(439, 140);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.TabIndex = 30;
            this.label15.Text = "单品小计:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
