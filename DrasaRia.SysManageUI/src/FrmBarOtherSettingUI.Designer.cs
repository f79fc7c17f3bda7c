namespace DrasaRia.SysManageUI
{
    partial class FrmBarOtherSettingUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarOtherSettingUI));
            this.ckbIsUploadSalesData = new System.Windows.Forms.CheckBox();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lbltext1 = new System.Windows.Forms.Label();
            this.chkserve = new System.Windows.Forms.CheckBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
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
            this.ckbNdisAlChangePrice = new System.Windows.Forms.CheckBox();
            this.lblQueryPriceFlag = new System.Windows.Forms.Label();
            this.ckbQuePriceFlag = new System.Windows.Forms.CheckBox();
            this.cmbSelectSalesman = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCustCkDgSales = new System.Windows.Forms.Label();
            this.chkCustCkDgSales = new System.Windows.Forms.CheckBox();
            this.chkOpenSalesAmtNoCeiling = new System.Windows.Forms.CheckBox();
            this.chkOpenReprintSalesdoc = new System.Windows.Forms.CheckBox();
            this.chkBaseShowYdPay = new System.Windows.Forms.CheckBox();
            this.chkCustSMSValid = new System.Windows.Forms.CheckBox();
            this.lblTransferTips1 = new System.Windows.Forms.Label();
            this.txtTransferAmtTips = new System.Windows.Forms.TextBox();
            this.lblTransferTips = new System.Windows.Forms.Label();
            this.BaseIsChangeWeight = new System.Windows.Forms.CheckBox();
            this.cmbFacePay = new DrasaRia.TControl.ComboBoxEx();
            this.lblFaceTxt = new System.Windows.Forms.Label();
            this.chbFacePay = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.ckbMtakeWeight = new System.Windows.Forms.CheckBox();
            this.chkCustNamePrint = new System.Windows.Forms.CheckBox();
            this.chkCustCodePrint = new System.Windows.Forms.CheckBox();
            this.lblSaveBase = new System.Windows.Forms.Label();
            this.chkSalesPriceIsLowCostPrice = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbbSingleRoundType = new DrasaRia.TControl.ComboBoxEx();
            this.chkNeStockAllowSales = new System.Windows.Forms.CheckBox();
            this.chkBaosun = new System.Windows.Forms.CheckBox();
            this.chkOutStock = new System.Windows.Forms.CheckBox();
            this.chkInStock = new System.Windows.Forms.CheckBox();
            this.chkCustVaguePrint = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbCostType = new System.Windows.Forms.ComboBox();
            this.chkHOAllowSuspend = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPayCode = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboYdPayCode = new System.Windows.Forms.ComboBox();
            this.cmbDefaultPayCode = new System.Windows.Forms.ComboBox();
            this.txtOverstepRemind = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbTransferOfChange = new System.Windows.Forms.CheckBox();
            this.ckbfreeLogin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comPayChange = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIsOpenAutoHandover = new System.Windows.Forms.CheckBox();
            this.chkOpenPettyCash = new System.Windows.Forms.CheckBox();
            this.rbHONo = new System.Windows.Forms.RadioButton();
            this.rbHOYes = new System.Windows.Forms.RadioButton();
            this.comOIAmtNumber = new DrasaRia.TControl.ComboBoxEx();
            this.cmbQtyNumber = new DrasaRia.TControl.ComboBoxEx();
            this.btnSaveBase = new DrasaRia.TControl.TButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.CbbCustPayType = new DrasaRia.TControl.ComboBoxEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBillDay = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBillQty = new System.Windows.Forms.TextBox();
            this.CmbAccurateQueryItem = new DrasaRia.TControl.ComboBoxEx();
            this.chkPushCoupons = new System.Windows.Forms.CheckBox();
            this.chkChangeSystemTime = new System.Windows.Forms.CheckBox();
            this.lblTableSuspend = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.cmbBaseIsPriceCustom = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.chkTableSuspend = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.cbCursorStay = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.ckbCustQLocal = new System.Windows.Forms.CheckBox();
            this.label67 = new System.Windows.Forms.Label();
            this.cbSyncPrice = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.cbUseUnPrice = new System.Windows.Forms.CheckBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cbDelSalesItem = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cbNoVNDiscout = new System.Windows.Forms.CheckBox();
            this.chkPayOpenVoice = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.chkBaseCustDepositBfree = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.chkBaseIsReturnBookkeeping = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chkZhuohao = new System.Windows.Forms.CheckBox();
            this.chk_BaseCZCashierAsSalesman = new System.Windows.Forms.CheckBox();
            this.chk_BaseCashierAsSalesman = new System.Windows.Forms.CheckBox();
            this.chkPsy = new System.Windows.Forms.CheckBox();
            this.chkAdmin = new System.Windows.Forms.CheckBox();
            this.chkSyy = new System.Windows.Forms.CheckBox();
            this.chkDgy = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkisSendingStockTurnStock = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ckbBatchOpenWin = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkIsOpenDataTransfer = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ckbIsTransPublicData = new System.Windows.Forms.CheckBox();
            this.txtTransferDatetime = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkIsShowUpdateQty = new System.Windows.Forms.CheckBox();
            this.chkOpenMqBQPrintVoice = new System.Windows.Forms.CheckBox();
            this.chkPayShowRemarkList = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rdbWhite = new System.Windows.Forms.RadioButton();
            this.rdbAsh = new System.Windows.Forms.RadioButton();
            this.label77 = new System.Windows.Forms.Label();
            this.chkTimeItemVoiceRemind = new System.Windows.Forms.CheckBox();
            this.chkCheckAfterClearTable = new System.Windows.Forms.CheckBox();
            this.chkPrintAmtQRCode = new System.Windows.Forms.CheckBox();
            this.chkOpenWeight = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.chkAutomaticPrintAppPF = new System.Windows.Forms.CheckBox();
            this.chkGroupSalesCost = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtRatioPayValue = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbRatioPay = new DrasaRia.TControl.ComboBoxEx();
            this.label60 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.chkOpenOnlineReturn = new System.Windows.Forms.CheckBox();
            this.btnSaveOther = new DrasaRia.TControl.TButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSaveData = new DrasaRia.TControl.TButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ckbReceiveData = new System.Windows.Forms.CheckBox();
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
            this.chkAiWeightSelectedNoPrint = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chkOpenAiJoinShoClear = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnAiFilePath = new DrasaRia.TControl.TButton();
            this.rbHeightDiscern = new System.Windows.Forms.RadioButton();
            this.lblFile = new System.Windows.Forms.Label();
            this.rbDiscern = new System.Windows.Forms.RadioButton();
            this.txtAiFilePath = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ckbAutoManual = new System.Windows.Forms.CheckBox();
            this.chkOpenAiKeyBord = new System.Windows.Forms.CheckBox();
            this.chkOpenAiAutomaticStudy = new System.Windows.Forms.CheckBox();
            this.btnAiSave = new DrasaRia.TControl.TButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtIntelIp = new System.Windows.Forms.TextBox();
            this.chkOpenIntel = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnBarcodeOtherSave = new DrasaRia.TControl.TButton();
            this.chkCloseBarYunPrice = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbIsUploadSalesData
            // 
            this.ckbIsUploadSalesData.AutoSize = true;
            this.ckbIsUploadSalesData.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbIsUploadSalesData.Location = new System.Drawing.Point(9, 117);
            this.ckbIsUploadSalesData.Name = "ckbIsUploadSalesData";
            this.ckbIsUploadSalesData.Size = new System.Drawing.Size(139, 20);
            this.ckbIsUploadSalesData.TabIndex = 5;
            this.ckbIsUploadSalesData.Text = "实时上传销售单";
            this.ckbIsUploadSalesData.UseVisualStyleBackColor = true;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lblText2.Location = new System.Drawing.Point(23, 30);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(202, 13);
            this.lblText2.TabIndex = 4;
            this.lblText2.Text = "数据服务设置不需要重新启动程序";
            // 
            // lbltext1
            // 
            this.lbltext1.AutoSize = true;
            this.lbltext1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltext1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbltext1.Location = new System.Drawing.Point(8, 28);
            this.lbltext1.Name = "lbltext1";
            this.lbltext1.Size = new System.Drawing.Size(16, 15);
            this.lbltext1.TabIndex = 3;
            this.lbltext1.Text = "*";
            // 
            // chkserve
            // 
            this.chkserve.AutoSize = true;
            this.chkserve.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkserve.Location = new System.Drawing.Point(9, 79);
            this.chkserve.Name = "chkserve";
            this.chkserve.Size = new System.Drawing.Size(123, 20);
            this.chkserve.TabIndex = 2;
            this.chkserve.Text = "开启数据服务";
            this.chkserve.UseVisualStyleBackColor = true;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblTip.Location = new System.Drawing.Point(119, 50);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(26, 16);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "IP";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText.Location = new System.Drawing.Point(6, 50);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(104, 16);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "本机当前IP：";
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
            // 
            // btnBatch
            // 
            this.btnBatch.Location = new System.Drawing.Point(113, 81);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(75, 23);
            this.btnBatch.TabIndex = 7;
            this.btnBatch.Text = "设置批次号";
            this.btnBatch.UseVisualStyleBackColor = true;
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
            // 
            // btnNoactive
            // 
            this.btnNoactive.Location = new System.Drawing.Point(92, 56);
            this.btnNoactive.Name = "btnNoactive";
            this.btnNoactive.Size = new System.Drawing.Size(75, 23);
            this.btnNoactive.TabIndex = 4;
            this.btnNoactive.Text = "反激活";
            this.btnNoactive.UseVisualStyleBackColor = true;
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(6, 56);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(75, 23);
            this.btnActive.TabIndex = 3;
            this.btnActive.Text = "激活";
            this.btnActive.UseVisualStyleBackColor = true;
            // 
            // txtactive
            // 
            this.txtactive.Location = new System.Drawing.Point(188, 58);
            this.txtactive.Name = "txtactive";
            this.txtactive.Size = new System.Drawing.Size(100, 21);
            this.txtactive.TabIndex = 2;
            this.txtactive.Text = "<ACTIVATION_CODE>";
            // 
            // txtDeviceId
            // 
            this.txtDeviceId.Location = new System.Drawing.Point(84, 22);
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.Size = new System.Drawing.Size(100, 21);
            this.txtDeviceId.TabIndex = 1;
            this.txtDeviceId.Text = "<DEVICE_ID>";
            // 
            // btnSetDeviceId
            // 
            this.btnSetDeviceId.Location = new System.Drawing.Point(6, 21);
            this.btnSetDeviceId.Name = "btnSetDeviceId";
            this.btnSetDeviceId.Size = new System.Drawing.Size(75, 23);
            this.btnSetDeviceId.TabIndex = 0;
            this.btnSetDeviceId.Text = "设置设备ID";
            this.btnSetDeviceId.UseVisualStyleBackColor = true;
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
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Font = new System.Drawing.Font("宋体", 9F);
            this.TabControl.ItemSize = new System.Drawing.Size(90, 45);
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(895, 770);
            this.TabControl.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage1.Controls.Add(this.ckbNdisAlChangePrice);
            this.tabPage1.Controls.Add(this.lblQueryPriceFlag);
            this.tabPage1.Controls.Add(this.ckbQuePriceFlag);
            this.tabPage1.Controls.Add(this.cmbSelectSalesman);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.lblCustCkDgSales);
            this.tabPage1.Controls.Add(this.chkCustCkDgSales);
            this.tabPage1.Controls.Add(this.chkOpenSalesAmtNoCeiling);
            this.tabPage1.Controls.Add(this.chkOpenReprintSalesdoc);
            this.tabPage1.Controls.Add(this.chkBaseShowYdPay);
            this.tabPage1.Controls.Add(this.chkCustSMSValid);
            this.tabPage1.Controls.Add(this.lblTransferTips1);
            this.tabPage1.Controls.Add(this.txtTransferAmtTips);
            this.tabPage1.Controls.Add(this.lblTransferTips);
            this.tabPage1.Controls.Add(this.BaseIsChangeWeight);
            this.tabPage1.Controls.Add(this.cmbFacePay);
            this.tabPage1.Controls.Add(this.lblFaceTxt);
            this.tabPage1.Controls.Add(this.chbFacePay);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.ckbMtakeWeight);
            this.tabPage1.Controls.Add(this.chkCustNamePrint);
            this.tabPage1.Controls.Add(this.chkCustCodePrint);
            this.tabPage1.Controls.Add(this.lblSaveBase);
            this.tabPage1.Controls.Add(this.chkSalesPriceIsLowCostPrice);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.cbbSingleRoundType);
            this.tabPage1.Controls.Add(this.chkNeStockAllowSales);
            this.tabPage1.Controls.Add(this.chkBaosun);
            this.tabPage1.Controls.Add(this.chkOutStock);
            this.tabPage1.Controls.Add(this.chkInStock);
            this.tabPage1.Controls.Add(this.chkCustVaguePrint);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cmbCostType);
            this.tabPage1.Controls.Add(this.chkHOAllowSuspend);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cmbPayCode);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.comboYdPayCode);
            this.tabPage1.Controls.Add(this.cmbDefaultPayCode);
            this.tabPage1.Controls.Add(this.txtOverstepRemind);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.ckbTransferOfChange);
            this.tabPage1.Controls.Add(this.ckbfreeLogin);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.comPayChange);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.comOIAmtNumber);
            this.tabPage1.Controls.Add(this.cmbQtyNumber);
            this.tabPage1.Controls.Add(this.btnSaveBase);
            this.tabPage1.Location = new System.Drawing.Point(4, 49);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(887, 717);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "1";
            this.tabPage1.Text = "基础数据设置";
            // 
            // ckbNdisAlChangePrice
            // 
            this.ckbNdisAlChangePrice.AutoSize = true;
            this.ckbNdisAlChangePrice.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbNdisAlChangePrice.Location = new System.Drawing.Point(394, 630);
            this.ckbNdisAlChangePrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbNdisAlChangePrice.Name = "ckbNdisAlChangePrice";
            this.ckbNdisAlChangePrice.Size = new System.Drawing.Size(171, 20);
            this.ckbNdisAlChangePrice.TabIndex = 56;
            this.ckbNdisAlChangePrice.Text = "非打折商品允许改价";
            this.ckbNdisAlChangePrice.UseVisualStyleBackColor = true;
            // 
            // lblQueryPriceFlag
            // 
            this.lblQueryPriceFlag.AutoSize = true;
            this.lblQueryPriceFlag.Font = new System.Drawing.Font("宋体", 12F);
            this.lblQueryPriceFlag.ForeColor = System.Drawing.Color.Red;
            this.lblQueryPriceFlag.Location = new System.Drawing.Point(552, 602);
            this.lblQueryPriceFlag.Name = "lblQueryPriceFlag";
            this.lblQueryPriceFlag.Size = new System.Drawing.Size(152, 16);
            this.lblQueryPriceFlag.TabIndex = 55;
            this.lblQueryPriceFlag.Text = "(勾选，从云端查询)";
            // 
            // ckbQuePriceFlag
            // 
            this.ckbQuePriceFlag.AutoSize = true;
            this.ckbQuePriceFlag.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbQuePriceFlag.Location = new System.Drawing.Point(350, 600);
            this.ckbQuePriceFlag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbQuePriceFlag.Name = "ckbQuePriceFlag";
            this.ckbQuePriceFlag.Size = new System.Drawing.Size(203, 20);
            this.ckbQuePriceFlag.TabIndex = 54;
            this.ckbQuePriceFlag.Text = "查询会员历史最近销售价";
            this.ckbQuePriceFlag.UseVisualStyleBackColor = true;
            // 
            // cmbSelectSalesman
            // 
            this.cmbSelectSalesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSelectSalesman.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbSelectSalesman.FormattingEnabled = true;
            this.cmbSelectSalesman.Location = new System.Drawing.Point(172, 263);
            this.cmbSelectSalesman.Name = "cmbSelectSalesman";
            this.cmbSelectSalesman.Size = new System.Drawing.Size(300, 28);
            this.cmbSelectSalesman.TabIndex = 53;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 12F);
            this.label20.Location = new System.Drawing.Point(7, 268);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 16);
            this.label20.TabIndex = 52;
            this.label20.Text = "收银选择导购员方式:";
            // 
            // lblCustCkDgSales
            // 
            this.lblCustCkDgSales.AutoSize = true;
            this.lblCustCkDgSales.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCustCkDgSales.ForeColor = System.Drawing.Color.Red;
            this.lblCustCkDgSales.Location = new System.Drawing.Point(208, 602);
            this.lblCustCkDgSales.Name = "lblCustCkDgSales";
            this.lblCustCkDgSales.Size = new System.Drawing.Size(136, 16);
            this.lblCustCkDgSales.TabIndex = 51;
            this.lblCustCkDgSales.Text = "(只支持普通次卡)";
            // 
            // chkCustCkDgSales
            // 
            this.chkCustCkDgSales.AutoSize = true;
            this.chkCustCkDgSales.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustCkDgSales.Location = new System.Drawing.Point(58, 600);
            this.chkCustCkDgSales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustCkDgSales.Name = "chkCustCkDgSales";
            this.chkCustCkDgSales.Size = new System.Drawing.Size(155, 20);
            this.chkCustCkDgSales.TabIndex = 50;
            this.chkCustCkDgSales.Text = "开启次卡抵扣销售";
            this.chkCustCkDgSales.UseVisualStyleBackColor = true;
            // 
            // chkOpenSalesAmtNoCeiling
            // 
            this.chkOpenSalesAmtNoCeiling.AutoSize = true;
            this.chkOpenSalesAmtNoCeiling.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenSalesAmtNoCeiling.Location = new System.Drawing.Point(211, 367);
            this.chkOpenSalesAmtNoCeiling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenSalesAmtNoCeiling.Name = "chkOpenSalesAmtNoCeiling";
            this.chkOpenSalesAmtNoCeiling.Size = new System.Drawing.Size(139, 20);
            this.chkOpenSalesAmtNoCeiling.TabIndex = 49;
            this.chkOpenSalesAmtNoCeiling.Text = "销售金额无上限";
            this.chkOpenSalesAmtNoCeiling.UseVisualStyleBackColor = true;
            // 
            // chkOpenReprintSalesdoc
            // 
            this.chkOpenReprintSalesdoc.AutoSize = true;
            this.chkOpenReprintSalesdoc.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenReprintSalesdoc.Location = new System.Drawing.Point(229, 570);
            this.chkOpenReprintSalesdoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenReprintSalesdoc.Name = "chkOpenReprintSalesdoc";
            this.chkOpenReprintSalesdoc.Size = new System.Drawing.Size(459, 20);
            this.chkOpenReprintSalesdoc.TabIndex = 48;
            this.chkOpenReprintSalesdoc.Text = "重印上一销售单按键(勾选，在前台显示重印上一销售单按钮)";
            this.chkOpenReprintSalesdoc.UseVisualStyleBackColor = true;
            // 
            // chkBaseShowYdPay
            // 
            this.chkBaseShowYdPay.AutoSize = true;
            this.chkBaseShowYdPay.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseShowYdPay.Location = new System.Drawing.Point(625, 200);
            this.chkBaseShowYdPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseShowYdPay.Name = "chkBaseShowYdPay";
            this.chkBaseShowYdPay.Size = new System.Drawing.Size(123, 20);
            this.chkBaseShowYdPay.TabIndex = 47;
            this.chkBaseShowYdPay.Text = "显示速结按钮";
            this.chkBaseShowYdPay.UseVisualStyleBackColor = true;
            // 
            // chkCustSMSValid
            // 
            this.chkCustSMSValid.AutoSize = true;
            this.chkCustSMSValid.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustSMSValid.Location = new System.Drawing.Point(58, 570);
            this.chkCustSMSValid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustSMSValid.Name = "chkCustSMSValid";
            this.chkCustSMSValid.Size = new System.Drawing.Size(155, 20);
            this.chkCustSMSValid.TabIndex = 46;
            this.chkCustSMSValid.Text = "会员消费短信认证";
            this.chkCustSMSValid.UseVisualStyleBackColor = true;
            // 
            // lblTransferTips1
            // 
            this.lblTransferTips1.AutoSize = true;
            this.lblTransferTips1.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTransferTips1.ForeColor = System.Drawing.Color.Red;
            this.lblTransferTips1.Location = new System.Drawing.Point(450, 337);
            this.lblTransferTips1.Name = "lblTransferTips1";
            this.lblTransferTips1.Size = new System.Drawing.Size(240, 16);
            this.lblTransferTips1.TabIndex = 45;
            this.lblTransferTips1.Text = "元时提示，小于等于零时默认100";
            this.lblTransferTips1.Visible = false;
            // 
            // txtTransferAmtTips
            // 
            this.txtTransferAmtTips.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTransferAmtTips.Location = new System.Drawing.Point(346, 335);
            this.txtTransferAmtTips.Name = "txtTransferAmtTips";
            this.txtTransferAmtTips.Size = new System.Drawing.Size(100, 26);
            this.txtTransferAmtTips.TabIndex = 44;
            // 
            // lblTransferTips
            // 
            this.lblTransferTips.AutoSize = true;
            this.lblTransferTips.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTransferTips.Location = new System.Drawing.Point(208, 338);
            this.lblTransferTips.Name = "lblTransferTips";
            this.lblTransferTips.Size = new System.Drawing.Size(136, 16);
            this.lblTransferTips.TabIndex = 43;
            this.lblTransferTips.Text = "零钱转存金额低于";
            this.lblTransferTips.Visible = false;
            // 
            // BaseIsChangeWeight
            // 
            this.BaseIsChangeWeight.AutoSize = true;
            this.BaseIsChangeWeight.Font = new System.Drawing.Font("宋体", 12F);
            this.BaseIsChangeWeight.Location = new System.Drawing.Point(1238, 474);
            this.BaseIsChangeWeight.Name = "BaseIsChangeWeight";
            this.BaseIsChangeWeight.Size = new System.Drawing.Size(291, 20);
            this.BaseIsChangeWeight.TabIndex = 42;
            this.BaseIsChangeWeight.Text = "无计价称时,计重商品不允许更改重量";
            this.BaseIsChangeWeight.UseVisualStyleBackColor = true;
            this.BaseIsChangeWeight.Visible = false;
            // 
            // cmbFacePay
            // 
            this.cmbFacePay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacePay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFacePay.Font = new System.Drawing.Font("宋体", 15F);
            this.cmbFacePay.FormattingEnabled = true;
            this.cmbFacePay.ItemHeight = 20;
            this.cmbFacePay.Location = new System.Drawing.Point(361, 300);
            this.cmbFacePay.Name = "cmbFacePay";
            this.cmbFacePay.Size = new System.Drawing.Size(123, 28);
            this.cmbFacePay.TabIndex = 41;
            this.cmbFacePay.Visible = false;
            // 
            // lblFaceTxt
            // 
            this.lblFaceTxt.AutoSize = true;
            this.lblFaceTxt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFaceTxt.Location = new System.Drawing.Point(246, 305);
            this.lblFaceTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaceTxt.Name = "lblFaceTxt";
            this.lblFaceTxt.Size = new System.Drawing.Size(112, 16);
            this.lblFaceTxt.TabIndex = 40;
            this.lblFaceTxt.Text = "刷脸支付通道:";
            this.lblFaceTxt.Visible = false;
            // 
            // chbFacePay
            // 
            this.chbFacePay.AutoSize = true;
            this.chbFacePay.Font = new System.Drawing.Font("宋体", 12F);
            this.chbFacePay.Location = new System.Drawing.Point(58, 304);
            this.chbFacePay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbFacePay.Name = "chbFacePay";
            this.chbFacePay.Size = new System.Drawing.Size(171, 20);
            this.chbFacePay.TabIndex = 39;
            this.chbFacePay.Text = "开启收银端刷脸支付";
            this.chbFacePay.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.White;
            this.label46.ForeColor = System.Drawing.Color.Red;
            this.label46.Location = new System.Drawing.Point(475, 203);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(131, 12);
            this.label46.TabIndex = 38;
            this.label46.Text = "(移动支付必须排前4位)";
            // 
            // ckbMtakeWeight
            // 
            this.ckbMtakeWeight.AutoSize = true;
            this.ckbMtakeWeight.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbMtakeWeight.Location = new System.Drawing.Point(901, 475);
            this.ckbMtakeWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbMtakeWeight.Name = "ckbMtakeWeight";
            this.ckbMtakeWeight.Size = new System.Drawing.Size(331, 20);
            this.ckbMtakeWeight.TabIndex = 37;
            this.ckbMtakeWeight.Text = "电子秤允许手动取重(勾选，允许手动取重)";
            this.ckbMtakeWeight.UseVisualStyleBackColor = true;
            this.ckbMtakeWeight.Visible = false;
            // 
            // chkCustNamePrint
            // 
            this.chkCustNamePrint.AutoSize = true;
            this.chkCustNamePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustNamePrint.Location = new System.Drawing.Point(58, 485);
            this.chkCustNamePrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustNamePrint.Name = "chkCustNamePrint";
            this.chkCustNamePrint.Size = new System.Drawing.Size(467, 20);
            this.chkCustNamePrint.TabIndex = 36;
            this.chkCustNamePrint.Text = "会员名称(勾选，销售小票会员名称隐藏几位文字，'*'号代替)";
            this.chkCustNamePrint.UseVisualStyleBackColor = true;
            // 
            // chkCustCodePrint
            // 
            this.chkCustCodePrint.AutoSize = true;
            this.chkCustCodePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustCodePrint.Location = new System.Drawing.Point(58, 456);
            this.chkCustCodePrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustCodePrint.Name = "chkCustCodePrint";
            this.chkCustCodePrint.Size = new System.Drawing.Size(499, 20);
            this.chkCustCodePrint.TabIndex = 35;
            this.chkCustCodePrint.Text = "会员卡号模糊(勾选，销售小票会员卡号隐藏几位数字，'*'号代替)";
            this.chkCustCodePrint.UseVisualStyleBackColor = true;
            // 
            // lblSaveBase
            // 
            this.lblSaveBase.AutoSize = true;
            this.lblSaveBase.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSaveBase.ForeColor = System.Drawing.Color.Red;
            this.lblSaveBase.Location = new System.Drawing.Point(663, 40);
            this.lblSaveBase.Name = "lblSaveBase";
            this.lblSaveBase.Size = new System.Drawing.Size(192, 16);
            this.lblSaveBase.TabIndex = 34;
            this.lblSaveBase.Text = "备注:只有1001有权限保存";
            this.lblSaveBase.Visible = false;
            // 
            // chkSalesPriceIsLowCostPrice
            // 
            this.chkSalesPriceIsLowCostPrice.AutoSize = true;
            this.chkSalesPriceIsLowCostPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesPriceIsLowCostPrice.Location = new System.Drawing.Point(58, 543);
            this.chkSalesPriceIsLowCostPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesPriceIsLowCostPrice.Name = "chkSalesPriceIsLowCostPrice";
            this.chkSalesPriceIsLowCostPrice.Size = new System.Drawing.Size(459, 20);
            this.chkSalesPriceIsLowCostPrice.TabIndex = 32;
            this.chkSalesPriceIsLowCostPrice.Text = "销售价不允许低于成本价(勾选，销售价不能低于成本价销售)";
            this.chkSalesPriceIsLowCostPrice.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(475, 129);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 16);
            this.label15.TabIndex = 30;
            this.label15.Text = "单品小计四舍五入:";
            // 
            // cbbSingleRoundType
            // 
            this.cbbSingleRoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSingleRoundType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbSingleRoundType.Font = new System.Drawing.Font("宋体", 15F);
            this.cbbSingleRoundType.FormattingEnabled = true;
            this.cbbSingleRoundType.ItemHeight = 20;
            this.cbbSingleRoundType.Location = new System.Drawing.Point(626, 121);
            this.cbbSingleRoundType.Name = "cbbSingleRoundType";
            this.cbbSingleRoundType.Size = new System.Drawing.Size(244, 28);
            this.cbbSingleRoundType.TabIndex = 31;
            // 
            // chkNeStockAllowSales
            // 
            this.chkNeStockAllowSales.AutoSize = true;
            this.chkNeStockAllowSales.Font = new System.Drawing.Font("宋体", 12F);
            this.chkNeStockAllowSales.Location = new System.Drawing.Point(58, 514);
            this.chkNeStockAllowSales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNeStockAllowSales.Name = "chkNeStockAllowSales";
            this.chkNeStockAllowSales.Size = new System.Drawing.Size(387, 20);
            this.chkNeStockAllowSales.TabIndex = 29;
            this.chkNeStockAllowSales.Text = "负库存允许销售(勾选，库存为0或者负数允许销售)";
            this.chkNeStockAllowSales.UseVisualStyleBackColor = true;
            // 
            // chkBaosun
            // 
            this.chkBaosun.AutoSize = true;
            this.chkBaosun.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaosun.Location = new System.Drawing.Point(601, 234);
            this.chkBaosun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaosun.Name = "chkBaosun";
            this.chkBaosun.Size = new System.Drawing.Size(59, 20);
            this.chkBaosun.TabIndex = 28;
            this.chkBaosun.Text = "报损";
            this.chkBaosun.UseVisualStyleBackColor = true;
            this.chkBaosun.Visible = false;
            // 
            // chkOutStock
            // 
            this.chkOutStock.AutoSize = true;
            this.chkOutStock.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOutStock.Location = new System.Drawing.Point(540, 234);
            this.chkOutStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOutStock.Name = "chkOutStock";
            this.chkOutStock.Size = new System.Drawing.Size(59, 20);
            this.chkOutStock.TabIndex = 27;
            this.chkOutStock.Text = "出货";
            this.chkOutStock.UseVisualStyleBackColor = true;
            // 
            // chkInStock
            // 
            this.chkInStock.AutoSize = true;
            this.chkInStock.Font = new System.Drawing.Font("宋体", 12F);
            this.chkInStock.Location = new System.Drawing.Point(479, 234);
            this.chkInStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInStock.Name = "chkInStock";
            this.chkInStock.Size = new System.Drawing.Size(59, 20);
            this.chkInStock.TabIndex = 26;
            this.chkInStock.Text = "进货";
            this.chkInStock.UseVisualStyleBackColor = true;
            // 
            // chkCustVaguePrint
            // 
            this.chkCustVaguePrint.AutoSize = true;
            this.chkCustVaguePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustVaguePrint.Location = new System.Drawing.Point(58, 427);
            this.chkCustVaguePrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustVaguePrint.Name = "chkCustVaguePrint";
            this.chkCustVaguePrint.Size = new System.Drawing.Size(531, 20);
            this.chkCustVaguePrint.TabIndex = 25;
            this.chkCustVaguePrint.Text = "会员电话模糊(勾选，销售小票会员电话号码隐藏几位数字，'*'号代替)";
            this.chkCustVaguePrint.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(55, 235);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 23;
            this.label8.Text = "成本核算方式:";
            // 
            // cmbCostType
            // 
            this.cmbCostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCostType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCostType.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCostType.FormattingEnabled = true;
            this.cmbCostType.Location = new System.Drawing.Point(172, 229);
            this.cmbCostType.Name = "cmbCostType";
            this.cmbCostType.Size = new System.Drawing.Size(300, 28);
            this.cmbCostType.TabIndex = 24;
            // 
            // chkHOAllowSuspend
            // 
            this.chkHOAllowSuspend.AutoSize = true;
            this.chkHOAllowSuspend.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHOAllowSuspend.Location = new System.Drawing.Point(58, 398);
            this.chkHOAllowSuspend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHOAllowSuspend.Name = "chkHOAllowSuspend";
            this.chkHOAllowSuspend.Size = new System.Drawing.Size(395, 20);
            this.chkHOAllowSuspend.TabIndex = 22;
            this.chkHOAllowSuspend.Text = "有挂单允许交班(勾选，挂单列表有记录，允许交班)";
            this.chkHOAllowSuspend.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(475, 166);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "自助收银支付通道:";
            // 
            // cmbPayCode
            // 
            this.cmbPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPayCode.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPayCode.FormattingEnabled = true;
            this.cmbPayCode.Location = new System.Drawing.Point(626, 160);
            this.cmbPayCode.Name = "cmbPayCode";
            this.cmbPayCode.Size = new System.Drawing.Size(244, 28);
            this.cmbPayCode.TabIndex = 21;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("宋体", 12F);
            this.label45.Location = new System.Drawing.Point(55, 201);
            this.label45.Margin = new System.Windows.Forms.Padding(0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 16);
            this.label45.TabIndex = 18;
            this.label45.Text = "默认移动支付:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(55, 166);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.TabIndex = 18;
            this.label5.Text = "默认支付方式:";
            // 
            // comboYdPayCode
            // 
            this.comboYdPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboYdPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboYdPayCode.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboYdPayCode.FormattingEnabled = true;
            this.comboYdPayCode.Location = new System.Drawing.Point(172, 195);
            this.comboYdPayCode.Name = "comboYdPayCode";
            this.comboYdPayCode.Size = new System.Drawing.Size(300, 28);
            this.comboYdPayCode.TabIndex = 19;
            // 
            // cmbDefaultPayCode
            // 
            this.cmbDefaultPayCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultPayCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDefaultPayCode.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDefaultPayCode.FormattingEnabled = true;
            this.cmbDefaultPayCode.Location = new System.Drawing.Point(172, 160);
            this.cmbDefaultPayCode.Name = "cmbDefaultPayCode";
            this.cmbDefaultPayCode.Size = new System.Drawing.Size(300, 28);
            this.cmbDefaultPayCode.TabIndex = 19;
            // 
            // txtOverstepRemind
            // 
            this.txtOverstepRemind.Font = new System.Drawing.Font("宋体", 12F);
            this.txtOverstepRemind.Location = new System.Drawing.Point(160, 625);
            this.txtOverstepRemind.Name = "txtOverstepRemind";
            this.txtOverstepRemind.Size = new System.Drawing.Size(75, 26);
            this.txtOverstepRemind.TabIndex = 16;
            this.txtOverstepRemind.Text = " 100";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(244, 630);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 16);
            this.label4.TabIndex = 15;
            this.label4.Text = "元时提示(0不提示)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(56, 630);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "找零金额超过";
            // 
            // ckbTransferOfChange
            // 
            this.ckbTransferOfChange.AutoSize = true;
            this.ckbTransferOfChange.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbTransferOfChange.Location = new System.Drawing.Point(58, 337);
            this.ckbTransferOfChange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbTransferOfChange.Name = "ckbTransferOfChange";
            this.ckbTransferOfChange.Size = new System.Drawing.Size(123, 20);
            this.ckbTransferOfChange.TabIndex = 13;
            this.ckbTransferOfChange.Text = "开启零钱转存";
            this.ckbTransferOfChange.UseVisualStyleBackColor = true;
            // 
            // ckbfreeLogin
            // 
            this.ckbfreeLogin.AutoSize = true;
            this.ckbfreeLogin.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbfreeLogin.Location = new System.Drawing.Point(58, 368);
            this.ckbfreeLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbfreeLogin.Name = "ckbfreeLogin";
            this.ckbfreeLogin.Size = new System.Drawing.Size(139, 20);
            this.ckbfreeLogin.TabIndex = 12;
            this.ckbfreeLogin.Text = "开启无密码登录";
            this.ckbfreeLogin.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(7, 127);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "收银总金额零头处理:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(475, 90);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "出入库金额小数位:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(39, 88);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "销售数量小数位:";
            // 
            // comPayChange
            // 
            this.comPayChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPayChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPayChange.Font = new System.Drawing.Font("宋体", 12F);
            this.comPayChange.FormattingEnabled = true;
            this.comPayChange.ItemHeight = 16;
            this.comPayChange.Location = new System.Drawing.Point(172, 121);
            this.comPayChange.Name = "comPayChange";
            this.comPayChange.Size = new System.Drawing.Size(300, 24);
            this.comPayChange.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIsOpenAutoHandover);
            this.groupBox1.Controls.Add(this.chkOpenPettyCash);
            this.groupBox1.Controls.Add(this.rbHONo);
            this.groupBox1.Controls.Add(this.rbHOYes);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(4, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(534, 67);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "交接班";
            // 
            // chkIsOpenAutoHandover
            // 
            this.chkIsOpenAutoHandover.AutoSize = true;
            this.chkIsOpenAutoHandover.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsOpenAutoHandover.Location = new System.Drawing.Point(241, 31);
            this.chkIsOpenAutoHandover.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsOpenAutoHandover.Name = "chkIsOpenAutoHandover";
            this.chkIsOpenAutoHandover.Size = new System.Drawing.Size(155, 20);
            this.chkIsOpenAutoHandover.TabIndex = 1;
            this.chkIsOpenAutoHandover.Text = "开启自助收银交班";
            this.chkIsOpenAutoHandover.UseVisualStyleBackColor = true;
            // 
            // chkOpenPettyCash
            // 
            this.chkOpenPettyCash.AutoSize = true;
            this.chkOpenPettyCash.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkOpenPettyCash.Location = new System.Drawing.Point(131, 31);
            this.chkOpenPettyCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenPettyCash.Name = "chkOpenPettyCash";
            this.chkOpenPettyCash.Size = new System.Drawing.Size(107, 20);
            this.chkOpenPettyCash.TabIndex = 0;
            this.chkOpenPettyCash.Text = "开启备用金";
            this.chkOpenPettyCash.UseVisualStyleBackColor = true;
            // 
            // rbHONo
            // 
            this.rbHONo.AutoSize = true;
            this.rbHONo.Checked = true;
            this.rbHONo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbHONo.Location = new System.Drawing.Point(399, 30);
            this.rbHONo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHONo.Name = "rbHONo";
            this.rbHONo.Size = new System.Drawing.Size(122, 20);
            this.rbHONo.TabIndex = 0;
            this.rbHONo.TabStop = true;
            this.rbHONo.Text = "不需要交接班";
            this.rbHONo.UseVisualStyleBackColor = true;
            // 
            // rbHOYes
            // 
            this.rbHOYes.AutoSize = true;
            this.rbHOYes.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbHOYes.Location = new System.Drawing.Point(16, 31);
            this.rbHOYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHOYes.Name = "rbHOYes";
            this.rbHOYes.Size = new System.Drawing.Size(106, 20);
            this.rbHOYes.TabIndex = 0;
            this.rbHOYes.Text = "需要交接班";
            this.rbHOYes.UseVisualStyleBackColor = true;
            // 
            // comOIAmtNumber
            // 
            this.comOIAmtNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comOIAmtNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comOIAmtNumber.Font = new System.Drawing.Font("宋体", 15F);
            this.comOIAmtNumber.FormattingEnabled = true;
            this.comOIAmtNumber.ItemHeight = 20;
            this.comOIAmtNumber.Location = new System.Drawing.Point(626, 82);
            this.comOIAmtNumber.Name = "comOIAmtNumber";
            this.comOIAmtNumber.Size = new System.Drawing.Size(244, 28);
            this.comOIAmtNumber.TabIndex = 11;
            // 
            // cmbQtyNumber
            // 
            this.cmbQtyNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQtyNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbQtyNumber.Font = new System.Drawing.Font("宋体", 15F);
            this.cmbQtyNumber.FormattingEnabled = true;
            this.cmbQtyNumber.ItemHeight = 20;
            this.cmbQtyNumber.Location = new System.Drawing.Point(172, 82);
            this.cmbQtyNumber.Name = "cmbQtyNumber";
            this.cmbQtyNumber.Size = new System.Drawing.Size(300, 28);
            this.cmbQtyNumber.TabIndex = 11;
            // 
            // btnSaveBase
            // 
            this.btnSaveBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBase.FunctionName = null;
            this.btnSaveBase.Location = new System.Drawing.Point(571, 26);
            this.btnSaveBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveBase.Name = "btnSaveBase";
            this.btnSaveBase.Size = new System.Drawing.Size(85, 35);
            this.btnSaveBase.TabIndex = 7;
            this.btnSaveBase.Text = "保存";
            this.btnSaveBase.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.CbbCustPayType);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.CmbAccurateQueryItem);
            this.tabPage3.Controls.Add(this.chkPushCoupons);
            this.tabPage3.Controls.Add(this.chkChangeSystemTime);
            this.tabPage3.Controls.Add(this.lblTableSuspend);
            this.tabPage3.Controls.Add(this.label75);
            this.tabPage3.Controls.Add(this.cmbBaseIsPriceCustom);
            this.tabPage3.Controls.Add(this.label71);
            this.tabPage3.Controls.Add(this.chkTableSuspend);
            this.tabPage3.Controls.Add(this.label70);
            this.tabPage3.Controls.Add(this.cbCursorStay);
            this.tabPage3.Controls.Add(this.label68);
            this.tabPage3.Controls.Add(this.ckbCustQLocal);
            this.tabPage3.Controls.Add(this.label67);
            this.tabPage3.Controls.Add(this.cbSyncPrice);
            this.tabPage3.Controls.Add(this.label66);
            this.tabPage3.Controls.Add(this.cbUseUnPrice);
            this.tabPage3.Controls.Add(this.label65);
            this.tabPage3.Controls.Add(this.cbDelSalesItem);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.Controls.Add(this.cbNoVNDiscout);
            this.tabPage3.Controls.Add(this.chkPayOpenVoice);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.label33);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.chkBaseCustDepositBfree);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.chkBaseIsReturnBookkeeping);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.chkZhuohao);
            this.tabPage3.Controls.Add(this.chk_BaseCZCashierAsSalesman);
            this.tabPage3.Controls.Add(this.chk_BaseCashierAsSalesman);
            this.tabPage3.Controls.Add(this.chkPsy);
            this.tabPage3.Controls.Add(this.chkAdmin);
            this.tabPage3.Controls.Add(this.chkSyy);
            this.tabPage3.Controls.Add(this.chkDgy);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.chkisSendingStockTurnStock);
            this.tabPage3.Controls.Add(this.btnSave);
            this.tabPage3.Location = new System.Drawing.Point(4, 49);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(887, 717);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "3";
            this.tabPage3.Text = "其它数据设置";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 11F);
            this.label21.Location = new System.Drawing.Point(19, 372);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(142, 15);
            this.label21.TabIndex = 364;
            this.label21.Text = "会员储值卡支付方式";
            // 
            // CbbCustPayType
            // 
            this.CbbCustPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbCustPayType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbbCustPayType.Font = new System.Drawing.Font("宋体", 15F);
            this.CbbCustPayType.FormattingEnabled = true;
            this.CbbCustPayType.ItemHeight = 20;
            this.CbbCustPayType.Location = new System.Drawing.Point(169, 365);
            this.CbbCustPayType.Name = "CbbCustPayType";
            this.CbbCustPayType.Size = new System.Drawing.Size(251, 28);
            this.CbbCustPayType.TabIndex = 363;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtBillDay);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtBillQty);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox2.Location = new System.Drawing.Point(14, 457);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(702, 83);
            this.groupBox2.TabIndex = 361;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "所有单据";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 11F);
            this.label10.Location = new System.Drawing.Point(187, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(505, 15);
            this.label10.TabIndex = 360;
            this.label10.Text = "(0不限制天数，其它数字即代表可查询天数,例1就是可查询1天之内的数据)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 11F);
            this.label9.Location = new System.Drawing.Point(9, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 15);
            this.label9.TabIndex = 358;
            this.label9.Text = "限制查询天数";
            // 
            // txtBillDay
            // 
            this.txtBillDay.Font = new System.Drawing.Font("宋体", 12F);
            this.txtBillDay.Location = new System.Drawing.Point(108, 20);
            this.txtBillDay.Name = "txtBillDay";
            this.txtBillDay.Size = new System.Drawing.Size(75, 26);
            this.txtBillDay.TabIndex = 359;
            this.txtBillDay.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 11F);
            this.label13.Location = new System.Drawing.Point(264, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(316, 15);
            this.label13.TabIndex = 26;
            this.label13.Text = "(0查询所有数据，其它数字即代表可查询个数)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.Location = new System.Drawing.Point(9, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(172, 15);
            this.label12.TabIndex = 24;
            this.label12.Text = "显示所有单据可查询数量";
            // 
            // txtBillQty
            // 
            this.txtBillQty.Font = new System.Drawing.Font("宋体", 12F);
            this.txtBillQty.Location = new System.Drawing.Point(186, 49);
            this.txtBillQty.Name = "txtBillQty";
            this.txtBillQty.Size = new System.Drawing.Size(75, 26);
            this.txtBillQty.TabIndex = 25;
            this.txtBillQty.Text = "0";
            // 
            // CmbAccurateQueryItem
            // 
            this.CmbAccurateQueryItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAccurateQueryItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbAccurateQueryItem.Font = new System.Drawing.Font("宋体", 15F);
            this.CmbAccurateQueryItem.FormattingEnabled = true;
            this.CmbAccurateQueryItem.ItemHeight = 20;
            this.CmbAccurateQueryItem.Location = new System.Drawing.Point(181, 195);
            this.CmbAccurateQueryItem.Name = "CmbAccurateQueryItem";
            this.CmbAccurateQueryItem.Size = new System.Drawing.Size(139, 28);
            this.CmbAccurateQueryItem.TabIndex = 354;
            // 
            // chkPushCoupons
            // 
            this.chkPushCoupons.AutoSize = true;
            this.chkPushCoupons.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPushCoupons.Location = new System.Drawing.Point(201, 397);
            this.chkPushCoupons.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPushCoupons.Name = "chkPushCoupons";
            this.chkPushCoupons.Size = new System.Drawing.Size(219, 20);
            this.chkPushCoupons.TabIndex = 350;
            this.chkPushCoupons.Text = "开启收银端收银推送优惠券";
            this.chkPushCoupons.UseVisualStyleBackColor = true;
            // 
            // chkChangeSystemTime
            // 
            this.chkChangeSystemTime.AutoSize = true;
            this.chkChangeSystemTime.Font = new System.Drawing.Font("宋体", 12F);
            this.chkChangeSystemTime.Location = new System.Drawing.Point(22, 398);
            this.chkChangeSystemTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkChangeSystemTime.Name = "chkChangeSystemTime";
            this.chkChangeSystemTime.Size = new System.Drawing.Size(155, 20);
            this.chkChangeSystemTime.TabIndex = 348;
            this.chkChangeSystemTime.Text = "开启同步网络时间";
            this.chkChangeSystemTime.UseVisualStyleBackColor = true;
            // 
            // lblTableSuspend
            // 
            this.lblTableSuspend.AutoSize = true;
            this.lblTableSuspend.Font = new System.Drawing.Font("宋体", 11F);
            this.lblTableSuspend.ForeColor = System.Drawing.Color.Red;
            this.lblTableSuspend.Location = new System.Drawing.Point(469, 232);
            this.lblTableSuspend.Name = "lblTableSuspend";
            this.lblTableSuspend.Size = new System.Drawing.Size(128, 15);
            this.lblTableSuspend.TabIndex = 135;
            this.lblTableSuspend.Text = "(仅支持烘焙行业)";
            this.lblTableSuspend.Visible = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("宋体", 11F);
            this.label75.ForeColor = System.Drawing.Color.Red;
            this.label75.Location = new System.Drawing.Point(291, 430);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(371, 15);
            this.label75.TabIndex = 134;
            this.label75.Text = "(销售价格自定义：1.按零售价销售  2.按会员价销售)";
            // 
            // cmbBaseIsPriceCustom
            // 
            this.cmbBaseIsPriceCustom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseIsPriceCustom.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbBaseIsPriceCustom.FormattingEnabled = true;
            this.cmbBaseIsPriceCustom.Location = new System.Drawing.Point(141, 424);
            this.cmbBaseIsPriceCustom.Name = "cmbBaseIsPriceCustom";
            this.cmbBaseIsPriceCustom.Size = new System.Drawing.Size(147, 24);
            this.cmbBaseIsPriceCustom.TabIndex = 131;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 12F);
            this.label71.Location = new System.Drawing.Point(19, 429);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(120, 16);
            this.label71.TabIndex = 132;
            this.label71.Text = "销售价格自定义";
            // 
            // chkTableSuspend
            // 
            this.chkTableSuspend.AutoSize = true;
            this.chkTableSuspend.Font = new System.Drawing.Font("宋体", 12F);
            this.chkTableSuspend.Location = new System.Drawing.Point(349, 230);
            this.chkTableSuspend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTableSuspend.Name = "chkTableSuspend";
            this.chkTableSuspend.Size = new System.Drawing.Size(123, 20);
            this.chkTableSuspend.TabIndex = 133;
            this.chkTableSuspend.Text = "开启桌台模式";
            this.chkTableSuspend.UseVisualStyleBackColor = true;
            this.chkTableSuspend.Visible = false;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 11F);
            this.label70.ForeColor = System.Drawing.Color.Red;
            this.label70.Location = new System.Drawing.Point(209, 232);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(128, 15);
            this.label70.TabIndex = 130;
            this.label70.Text = "(非触摸收银生效)";
            // 
            // cbCursorStay
            // 
            this.cbCursorStay.AutoSize = true;
            this.cbCursorStay.Font = new System.Drawing.Font("宋体", 12F);
            this.cbCursorStay.Location = new System.Drawing.Point(22, 230);
            this.cbCursorStay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCursorStay.Name = "cbCursorStay";
            this.cbCursorStay.Size = new System.Drawing.Size(187, 20);
            this.cbCursorStay.TabIndex = 129;
            this.cbCursorStay.Text = "光标停留在无码文本框";
            this.cbCursorStay.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("宋体", 11F);
            this.label68.ForeColor = System.Drawing.Color.Red;
            this.label68.Location = new System.Drawing.Point(159, 344);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(264, 15);
            this.label68.TabIndex = 126;
            this.label68.Text = "(勾选,当网络不畅通时,查询离线会员)";
            this.label68.Visible = false;
            // 
            // ckbCustQLocal
            // 
            this.ckbCustQLocal.AutoSize = true;
            this.ckbCustQLocal.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbCustQLocal.Location = new System.Drawing.Point(22, 342);
            this.ckbCustQLocal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbCustQLocal.Name = "ckbCustQLocal";
            this.ckbCustQLocal.Size = new System.Drawing.Size(139, 20);
            this.ckbCustQLocal.TabIndex = 125;
            this.ckbCustQLocal.Text = "可查询离线会员";
            this.ckbCustQLocal.UseVisualStyleBackColor = true;
            this.ckbCustQLocal.Visible = false;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 11F);
            this.label67.ForeColor = System.Drawing.Color.Red;
            this.label67.Location = new System.Drawing.Point(1101, 472);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(324, 15);
            this.label67.TabIndex = 124;
            this.label67.Text = "(勾选,取重界面修改价格时,同步更新商品资料)";
            this.label67.Visible = false;
            // 
            // cbSyncPrice
            // 
            this.cbSyncPrice.AutoSize = true;
            this.cbSyncPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.cbSyncPrice.Location = new System.Drawing.Point(927, 470);
            this.cbSyncPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSyncPrice.Name = "cbSyncPrice";
            this.cbSyncPrice.Size = new System.Drawing.Size(243, 20);
            this.cbSyncPrice.TabIndex = 123;
            this.cbSyncPrice.Text = "不定价商品,同步更新商品价格";
            this.cbSyncPrice.UseVisualStyleBackColor = true;
            this.cbSyncPrice.Visible = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 11F);
            this.label66.ForeColor = System.Drawing.Color.Red;
            this.label66.Location = new System.Drawing.Point(244, 318);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(339, 15);
            this.label66.TabIndex = 122;
            this.label66.Text = "(勾选,使用会员结账时,不定价商品按零售价销售)";
            // 
            // cbUseUnPrice
            // 
            this.cbUseUnPrice.AutoSize = true;
            this.cbUseUnPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.cbUseUnPrice.Location = new System.Drawing.Point(22, 316);
            this.cbUseUnPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUseUnPrice.Name = "cbUseUnPrice";
            this.cbUseUnPrice.Size = new System.Drawing.Size(227, 20);
            this.cbUseUnPrice.TabIndex = 121;
            this.cbUseUnPrice.Text = "不定价商品,会员使用零售价";
            this.cbUseUnPrice.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("宋体", 11F);
            this.label65.ForeColor = System.Drawing.Color.Red;
            this.label65.Location = new System.Drawing.Point(198, 290);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(316, 15);
            this.label65.TabIndex = 120;
            this.label65.Text = "(勾选，当删除购物车商品时,弹出确认对话框)";
            // 
            // cbDelSalesItem
            // 
            this.cbDelSalesItem.AutoSize = true;
            this.cbDelSalesItem.Font = new System.Drawing.Font("宋体", 12F);
            this.cbDelSalesItem.Location = new System.Drawing.Point(22, 288);
            this.cbDelSalesItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDelSalesItem.Name = "cbDelSalesItem";
            this.cbDelSalesItem.Size = new System.Drawing.Size(171, 20);
            this.cbDelSalesItem.TabIndex = 119;
            this.cbDelSalesItem.Text = "删除购物车列表提示";
            this.cbDelSalesItem.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("宋体", 11F);
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.Location = new System.Drawing.Point(280, 262);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(286, 15);
            this.label58.TabIndex = 116;
            this.label58.Text = "(勾选，当会员余额为零时,按零售价销售)";
            // 
            // cbNoVNDiscout
            // 
            this.cbNoVNDiscout.AutoSize = true;
            this.cbNoVNDiscout.Font = new System.Drawing.Font("宋体", 12F);
            this.cbNoVNDiscout.Location = new System.Drawing.Point(22, 260);
            this.cbNoVNDiscout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbNoVNDiscout.Name = "cbNoVNDiscout";
            this.cbNoVNDiscout.Size = new System.Drawing.Size(259, 20);
            this.cbNoVNDiscout.TabIndex = 115;
            this.cbNoVNDiscout.Text = "会员无余额不享受会员价/批发价";
            this.cbNoVNDiscout.UseVisualStyleBackColor = true;
            // 
            // chkPayOpenVoice
            // 
            this.chkPayOpenVoice.AutoSize = true;
            this.chkPayOpenVoice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPayOpenVoice.Location = new System.Drawing.Point(992, 373);
            this.chkPayOpenVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPayOpenVoice.Name = "chkPayOpenVoice";
            this.chkPayOpenVoice.Size = new System.Drawing.Size(219, 20);
            this.chkPayOpenVoice.TabIndex = 113;
            this.chkPayOpenVoice.Text = "移动支付收款播报语音提示";
            this.chkPayOpenVoice.UseVisualStyleBackColor = true;
            this.chkPayOpenVoice.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 11F);
            this.label47.ForeColor = System.Drawing.Color.Red;
            this.label47.Location = new System.Drawing.Point(200, 122);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(355, 15);
            this.label47.TabIndex = 112;
            this.label47.Text = "(勾选，充值没有选[导购员]，[收银员]当做导购员)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 11F);
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point(200, 93);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(355, 15);
            this.label33.TabIndex = 112;
            this.label33.Text = "(勾选，销售没有选[导购员]，[收银员]当做导购员)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 11F);
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(196, 37);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(281, 15);
            this.label32.TabIndex = 111;
            this.label32.Text = "(勾选,会员[寄存],[取件]无需密码验证)";
            // 
            // chkBaseCustDepositBfree
            // 
            this.chkBaseCustDepositBfree.AutoSize = true;
            this.chkBaseCustDepositBfree.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseCustDepositBfree.Location = new System.Drawing.Point(22, 36);
            this.chkBaseCustDepositBfree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseCustDepositBfree.Name = "chkBaseCustDepositBfree";
            this.chkBaseCustDepositBfree.Size = new System.Drawing.Size(179, 20);
            this.chkBaseCustDepositBfree.TabIndex = 110;
            this.chkBaseCustDepositBfree.Text = "开启无密码寄存,取件";
            this.chkBaseCustDepositBfree.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("宋体", 11F);
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(19, 201);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(157, 15);
            this.label54.TabIndex = 109;
            this.label54.Text = "前台扫描商品精准查询";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 11F);
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(326, 201);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(151, 15);
            this.label31.TabIndex = 109;
            this.label31.Text = "(根据条码,货号搜索)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 11F);
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(145, 178);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(339, 15);
            this.label30.TabIndex = 107;
            this.label30.Text = "(有单退货:适用于实际已退货,只是系统记账作用)";
            // 
            // chkBaseIsReturnBookkeeping
            // 
            this.chkBaseIsReturnBookkeeping.AutoSize = true;
            this.chkBaseIsReturnBookkeeping.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseIsReturnBookkeeping.Location = new System.Drawing.Point(22, 175);
            this.chkBaseIsReturnBookkeeping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseIsReturnBookkeeping.Name = "chkBaseIsReturnBookkeeping";
            this.chkBaseIsReturnBookkeeping.Size = new System.Drawing.Size(123, 20);
            this.chkBaseIsReturnBookkeeping.TabIndex = 106;
            this.chkBaseIsReturnBookkeeping.Text = "退货记账模式";
            this.chkBaseIsReturnBookkeeping.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 11F);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(299, 150);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(281, 15);
            this.label29.TabIndex = 105;
            this.label29.Text = "(并单条件:1.相同销售模式;2.相同会员)";
            // 
            // chkZhuohao
            // 
            this.chkZhuohao.AutoSize = true;
            this.chkZhuohao.Font = new System.Drawing.Font("宋体", 12F);
            this.chkZhuohao.Location = new System.Drawing.Point(22, 148);
            this.chkZhuohao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkZhuohao.Name = "chkZhuohao";
            this.chkZhuohao.Size = new System.Drawing.Size(283, 20);
            this.chkZhuohao.TabIndex = 103;
            this.chkZhuohao.Text = "挂单开启单号模式(挂单需输入单号)";
            this.chkZhuohao.UseVisualStyleBackColor = true;
            // 
            // chk_BaseCZCashierAsSalesman
            // 
            this.chk_BaseCZCashierAsSalesman.AutoSize = true;
            this.chk_BaseCZCashierAsSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.chk_BaseCZCashierAsSalesman.Location = new System.Drawing.Point(22, 120);
            this.chk_BaseCZCashierAsSalesman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk_BaseCZCashierAsSalesman.Name = "chk_BaseCZCashierAsSalesman";
            this.chk_BaseCZCashierAsSalesman.Size = new System.Drawing.Size(171, 20);
            this.chk_BaseCZCashierAsSalesman.TabIndex = 32;
            this.chk_BaseCZCashierAsSalesman.Text = "充值收银员做导购员";
            this.chk_BaseCZCashierAsSalesman.UseVisualStyleBackColor = true;
            // 
            // chk_BaseCashierAsSalesman
            // 
            this.chk_BaseCashierAsSalesman.AutoSize = true;
            this.chk_BaseCashierAsSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.chk_BaseCashierAsSalesman.Location = new System.Drawing.Point(22, 91);
            this.chk_BaseCashierAsSalesman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk_BaseCashierAsSalesman.Name = "chk_BaseCashierAsSalesman";
            this.chk_BaseCashierAsSalesman.Size = new System.Drawing.Size(171, 20);
            this.chk_BaseCashierAsSalesman.TabIndex = 32;
            this.chk_BaseCashierAsSalesman.Text = "销售收银员做导购员";
            this.chk_BaseCashierAsSalesman.UseVisualStyleBackColor = true;
            // 
            // chkPsy
            // 
            this.chkPsy.AutoSize = true;
            this.chkPsy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPsy.Location = new System.Drawing.Point(374, 63);
            this.chkPsy.Name = "chkPsy";
            this.chkPsy.Size = new System.Drawing.Size(75, 20);
            this.chkPsy.TabIndex = 31;
            this.chkPsy.Text = "配送员";
            this.chkPsy.UseVisualStyleBackColor = true;
            // 
            // chkAdmin
            // 
            this.chkAdmin.AutoSize = true;
            this.chkAdmin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAdmin.Location = new System.Drawing.Point(292, 63);
            this.chkAdmin.Name = "chkAdmin";
            this.chkAdmin.Size = new System.Drawing.Size(75, 20);
            this.chkAdmin.TabIndex = 30;
            this.chkAdmin.Text = "管理员";
            this.chkAdmin.UseVisualStyleBackColor = true;
            // 
            // chkSyy
            // 
            this.chkSyy.AutoSize = true;
            this.chkSyy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSyy.Location = new System.Drawing.Point(210, 63);
            this.chkSyy.Name = "chkSyy";
            this.chkSyy.Size = new System.Drawing.Size(75, 20);
            this.chkSyy.TabIndex = 29;
            this.chkSyy.Text = "收银员";
            this.chkSyy.UseVisualStyleBackColor = true;
            // 
            // chkDgy
            // 
            this.chkDgy.AutoSize = true;
            this.chkDgy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDgy.Location = new System.Drawing.Point(128, 63);
            this.chkDgy.Name = "chkDgy";
            this.chkDgy.Size = new System.Drawing.Size(75, 20);
            this.chkDgy.TabIndex = 28;
            this.chkDgy.Text = "导购员";
            this.chkDgy.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 11F);
            this.label14.Location = new System.Drawing.Point(19, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 15);
            this.label14.TabIndex = 27;
            this.label14.Text = "提成员工类型";
            // 
            // chkisSendingStockTurnStock
            // 
            this.chkisSendingStockTurnStock.AutoSize = true;
            this.chkisSendingStockTurnStock.Font = new System.Drawing.Font("宋体", 12F);
            this.chkisSendingStockTurnStock.Location = new System.Drawing.Point(22, 9);
            this.chkisSendingStockTurnStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkisSendingStockTurnStock.Name = "chkisSendingStockTurnStock";
            this.chkisSendingStockTurnStock.Size = new System.Drawing.Size(619, 20);
            this.chkisSendingStockTurnStock.TabIndex = 23;
            this.chkisSendingStockTurnStock.Text = "寄存到期自动转为店铺库存(勾选，寄件到期日期已过，寄件商品自动转为系统库存)";
            this.chkisSendingStockTurnStock.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(730, 541);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 35);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage6.Controls.Add(this.ckbBatchOpenWin);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Controls.Add(this.chkIsShowUpdateQty);
            this.tabPage6.Controls.Add(this.chkOpenMqBQPrintVoice);
            this.tabPage6.Controls.Add(this.chkPayShowRemarkList);
            this.tabPage6.Controls.Add(this.groupBox12);
            this.tabPage6.Controls.Add(this.label77);
            this.tabPage6.Controls.Add(this.chkTimeItemVoiceRemind);
            this.tabPage6.Controls.Add(this.chkCheckAfterClearTable);
            this.tabPage6.Controls.Add(this.chkPrintAmtQRCode);
            this.tabPage6.Controls.Add(this.chkOpenWeight);
            this.tabPage6.Controls.Add(this.label61);
            this.tabPage6.Controls.Add(this.chkAutomaticPrintAppPF);
            this.tabPage6.Controls.Add(this.chkGroupSalesCost);
            this.tabPage6.Controls.Add(this.groupBox8);
            this.tabPage6.Controls.Add(this.label44);
            this.tabPage6.Controls.Add(this.chkOpenOnlineReturn);
            this.tabPage6.Controls.Add(this.btnSaveOther);
            this.tabPage6.Location = new System.Drawing.Point(4, 49);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(887, 717);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Tag = "6";
            this.tabPage6.Text = "其它数据设置2";
            // 
            // ckbBatchOpenWin
            // 
            this.ckbBatchOpenWin.AutoSize = true;
            this.ckbBatchOpenWin.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbBatchOpenWin.Location = new System.Drawing.Point(372, 153);
            this.ckbBatchOpenWin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbBatchOpenWin.Name = "ckbBatchOpenWin";
            this.ckbBatchOpenWin.Size = new System.Drawing.Size(171, 20);
            this.ckbBatchOpenWin.TabIndex = 374;
            this.ckbBatchOpenWin.Text = "批次商品扫码后弹窗";
            this.ckbBatchOpenWin.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 11F);
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(137, 389);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(188, 15);
            this.label19.TabIndex = 371;
            this.label19.Text = "(作用快餐奶茶、烘焙行业)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkIsOpenDataTransfer);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.ckbIsTransPublicData);
            this.groupBox3.Controls.Add(this.txtTransferDatetime);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Location = new System.Drawing.Point(12, 267);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(716, 82);
            this.groupBox3.TabIndex = 370;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数据迁移";
            // 
            // chkIsOpenDataTransfer
            // 
            this.chkIsOpenDataTransfer.AutoSize = true;
            this.chkIsOpenDataTransfer.Font = new System.Drawing.Font("宋体", 12F);
            this.chkIsOpenDataTransfer.Location = new System.Drawing.Point(25, 21);
            this.chkIsOpenDataTransfer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsOpenDataTransfer.Name = "chkIsOpenDataTransfer";
            this.chkIsOpenDataTransfer.Size = new System.Drawing.Size(155, 20);
            this.chkIsOpenDataTransfer.TabIndex = 362;
            this.chkIsOpenDataTransfer.Text = "开启自动迁移数据";
            this.chkIsOpenDataTransfer.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 11F);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(344, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(353, 15);
            this.label18.TabIndex = 368;
            this.label18.Text = "(勾选,迁移数据时同时迁移商品数据，类别数据等）";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 11F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(171, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(399, 15);
            this.label11.TabIndex = 363;
            this.label11.Text = "(勾选,当退出系统时自动迁移该时间前的数据，默认3个月)";
            // 
            // ckbIsTransPublicData
            // 
            this.ckbIsTransPublicData.AutoSize = true;
            this.ckbIsTransPublicData.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbIsTransPublicData.Location = new System.Drawing.Point(192, 21);
            this.ckbIsTransPublicData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbIsTransPublicData.Name = "ckbIsTransPublicData";
            this.ckbIsTransPublicData.Size = new System.Drawing.Size(155, 20);
            this.ckbIsTransPublicData.TabIndex = 367;
            this.ckbIsTransPublicData.Text = "是否迁移公共数据";
            this.ckbIsTransPublicData.UseVisualStyleBackColor = true;
            // 
            // txtTransferDatetime
            // 
            this.txtTransferDatetime.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTransferDatetime.Location = new System.Drawing.Point(51, 48);
            this.txtTransferDatetime.MaxLength = 2;
            this.txtTransferDatetime.Name = "txtTransferDatetime";
            this.txtTransferDatetime.Size = new System.Drawing.Size(43, 26);
            this.txtTransferDatetime.TabIndex = 364;
            this.txtTransferDatetime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 12F);
            this.label17.Location = new System.Drawing.Point(97, 53);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 16);
            this.label17.TabIndex = 366;
            this.label17.Text = "月前数据";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 12F);
            this.label16.Location = new System.Drawing.Point(23, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 16);
            this.label16.TabIndex = 365;
            this.label16.Text = "第";
            // 
            // chkIsShowUpdateQty
            // 
            this.chkIsShowUpdateQty.AutoSize = true;
            this.chkIsShowUpdateQty.Font = new System.Drawing.Font("宋体", 12F);
            this.chkIsShowUpdateQty.Location = new System.Drawing.Point(19, 387);
            this.chkIsShowUpdateQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsShowUpdateQty.Name = "chkIsShowUpdateQty";
            this.chkIsShowUpdateQty.Size = new System.Drawing.Size(123, 20);
            this.chkIsShowUpdateQty.TabIndex = 347;
            this.chkIsShowUpdateQty.Text = "弹框修改数量";
            this.chkIsShowUpdateQty.UseVisualStyleBackColor = true;
            this.chkIsShowUpdateQty.Visible = false;
            // 
            // chkOpenMqBQPrintVoice
            // 
            this.chkOpenMqBQPrintVoice.AutoSize = true;
            this.chkOpenMqBQPrintVoice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenMqBQPrintVoice.Location = new System.Drawing.Point(225, 362);
            this.chkOpenMqBQPrintVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenMqBQPrintVoice.Name = "chkOpenMqBQPrintVoice";
            this.chkOpenMqBQPrintVoice.Size = new System.Drawing.Size(219, 20);
            this.chkOpenMqBQPrintVoice.TabIndex = 346;
            this.chkOpenMqBQPrintVoice.Text = "开启标签推送打印语音播报";
            this.chkOpenMqBQPrintVoice.UseVisualStyleBackColor = true;
            // 
            // chkPayShowRemarkList
            // 
            this.chkPayShowRemarkList.AutoSize = true;
            this.chkPayShowRemarkList.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPayShowRemarkList.Location = new System.Drawing.Point(19, 362);
            this.chkPayShowRemarkList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPayShowRemarkList.Name = "chkPayShowRemarkList";
            this.chkPayShowRemarkList.Size = new System.Drawing.Size(187, 20);
            this.chkPayShowRemarkList.TabIndex = 345;
            this.chkPayShowRemarkList.Text = "收银显示默认备注列表";
            this.chkPayShowRemarkList.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdbWhite);
            this.groupBox12.Controls.Add(this.rdbAsh);
            this.groupBox12.Location = new System.Drawing.Point(12, 213);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(716, 46);
            this.groupBox12.TabIndex = 344;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "零售版商品名称,价格透明图层";
            // 
            // rdbWhite
            // 
            this.rdbWhite.AutoSize = true;
            this.rdbWhite.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbWhite.ForeColor = System.Drawing.Color.Black;
            this.rdbWhite.Location = new System.Drawing.Point(105, 20);
            this.rdbWhite.Name = "rdbWhite";
            this.rdbWhite.Size = new System.Drawing.Size(58, 20);
            this.rdbWhite.TabIndex = 329;
            this.rdbWhite.Text = "白底";
            this.rdbWhite.UseVisualStyleBackColor = true;
            // 
            // rdbAsh
            // 
            this.rdbAsh.AutoSize = true;
            this.rdbAsh.Checked = true;
            this.rdbAsh.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbAsh.ForeColor = System.Drawing.Color.Black;
            this.rdbAsh.Location = new System.Drawing.Point(7, 20);
            this.rdbAsh.Name = "rdbAsh";
            this.rdbAsh.Size = new System.Drawing.Size(58, 20);
            this.rdbAsh.TabIndex = 328;
            this.rdbAsh.TabStop = true;
            this.rdbAsh.Text = "灰底";
            this.rdbAsh.UseVisualStyleBackColor = true;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 12F);
            this.label77.ForeColor = System.Drawing.Color.Red;
            this.label77.Location = new System.Drawing.Point(414, 102);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(160, 16);
            this.label77.TabIndex = 333;
            this.label77.Text = "(按销售单金额*比率)";
            // 
            // chkTimeItemVoiceRemind
            // 
            this.chkTimeItemVoiceRemind.AutoSize = true;
            this.chkTimeItemVoiceRemind.Font = new System.Drawing.Font("宋体", 12F);
            this.chkTimeItemVoiceRemind.Location = new System.Drawing.Point(225, 417);
            this.chkTimeItemVoiceRemind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTimeItemVoiceRemind.Name = "chkTimeItemVoiceRemind";
            this.chkTimeItemVoiceRemind.Size = new System.Drawing.Size(219, 20);
            this.chkTimeItemVoiceRemind.TabIndex = 343;
            this.chkTimeItemVoiceRemind.Text = "服务行业计时商品到钟提醒";
            this.chkTimeItemVoiceRemind.UseVisualStyleBackColor = true;
            // 
            // chkCheckAfterClearTable
            // 
            this.chkCheckAfterClearTable.AutoSize = true;
            this.chkCheckAfterClearTable.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCheckAfterClearTable.Location = new System.Drawing.Point(19, 417);
            this.chkCheckAfterClearTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheckAfterClearTable.Name = "chkCheckAfterClearTable";
            this.chkCheckAfterClearTable.Size = new System.Drawing.Size(171, 20);
            this.chkCheckAfterClearTable.TabIndex = 342;
            this.chkCheckAfterClearTable.Text = "服务行业结账后清台";
            this.chkCheckAfterClearTable.UseVisualStyleBackColor = true;
            // 
            // chkPrintAmtQRCode
            // 
            this.chkPrintAmtQRCode.AutoSize = true;
            this.chkPrintAmtQRCode.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintAmtQRCode.Location = new System.Drawing.Point(409, 184);
            this.chkPrintAmtQRCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintAmtQRCode.Name = "chkPrintAmtQRCode";
            this.chkPrintAmtQRCode.Size = new System.Drawing.Size(123, 20);
            this.chkPrintAmtQRCode.TabIndex = 341;
            this.chkPrintAmtQRCode.Text = "打印金额标签";
            this.chkPrintAmtQRCode.UseVisualStyleBackColor = true;
            // 
            // chkOpenWeight
            // 
            this.chkOpenWeight.AutoSize = true;
            this.chkOpenWeight.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenWeight.Location = new System.Drawing.Point(19, 184);
            this.chkOpenWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenWeight.Name = "chkOpenWeight";
            this.chkOpenWeight.Size = new System.Drawing.Size(363, 20);
            this.chkOpenWeight.TabIndex = 340;
            this.chkOpenWeight.Text = "开启商品进货、调货、报损称重、快速调价模式";
            this.chkOpenWeight.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 12F);
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.Location = new System.Drawing.Point(188, 42);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(288, 16);
            this.label61.TabIndex = 337;
            this.label61.Text = "(备注:手机收银后电脑自动打印批发单)";
            // 
            // chkAutomaticPrintAppPF
            // 
            this.chkAutomaticPrintAppPF.AutoSize = true;
            this.chkAutomaticPrintAppPF.Font = new System.Drawing.Font("宋体", 12F);
            this.chkAutomaticPrintAppPF.Location = new System.Drawing.Point(22, 41);
            this.chkAutomaticPrintAppPF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAutomaticPrintAppPF.Name = "chkAutomaticPrintAppPF";
            this.chkAutomaticPrintAppPF.Size = new System.Drawing.Size(171, 20);
            this.chkAutomaticPrintAppPF.TabIndex = 336;
            this.chkAutomaticPrintAppPF.Text = "自动打印手机批发单";
            this.chkAutomaticPrintAppPF.UseVisualStyleBackColor = true;
            // 
            // chkGroupSalesCost
            // 
            this.chkGroupSalesCost.AutoSize = true;
            this.chkGroupSalesCost.Font = new System.Drawing.Font("宋体", 12F);
            this.chkGroupSalesCost.Location = new System.Drawing.Point(19, 153);
            this.chkGroupSalesCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGroupSalesCost.Name = "chkGroupSalesCost";
            this.chkGroupSalesCost.Size = new System.Drawing.Size(347, 20);
            this.chkGroupSalesCost.TabIndex = 335;
            this.chkGroupSalesCost.Text = "销售大包装和套餐商品，成本价取子商品总和";
            this.chkGroupSalesCost.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtRatioPayValue);
            this.groupBox8.Controls.Add(this.label59);
            this.groupBox8.Controls.Add(this.cmbRatioPay);
            this.groupBox8.Controls.Add(this.label60);
            this.groupBox8.Location = new System.Drawing.Point(12, 75);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(716, 72);
            this.groupBox8.TabIndex = 329;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "购物卡/储值卡按比例支付";
            // 
            // txtRatioPayValue
            // 
            this.txtRatioPayValue.Font = new System.Drawing.Font("宋体", 11F);
            this.txtRatioPayValue.Location = new System.Drawing.Point(336, 23);
            this.txtRatioPayValue.Name = "txtRatioPayValue";
            this.txtRatioPayValue.Size = new System.Drawing.Size(43, 24);
            this.txtRatioPayValue.TabIndex = 331;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 12F);
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Location = new System.Drawing.Point(13, 25);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(80, 16);
            this.label59.TabIndex = 330;
            this.label59.Text = "支付类型:";
            // 
            // cmbRatioPay
            // 
            this.cmbRatioPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRatioPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbRatioPay.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbRatioPay.FormattingEnabled = true;
            this.cmbRatioPay.ItemHeight = 16;
            this.cmbRatioPay.Location = new System.Drawing.Point(99, 22);
            this.cmbRatioPay.Name = "cmbRatioPay";
            this.cmbRatioPay.Size = new System.Drawing.Size(229, 24);
            this.cmbRatioPay.TabIndex = 310;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 12F);
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(385, 27);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(16, 16);
            this.label60.TabIndex = 332;
            this.label60.Text = "%";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("宋体", 12F);
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(297, 15);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(368, 16);
            this.label44.TabIndex = 117;
            this.label44.Text = "(备注:保存成功后重新进入所有单据界面即可生效)";
            // 
            // chkOpenOnlineReturn
            // 
            this.chkOpenOnlineReturn.Location = new System.Drawing.Point(0, 0);
            this.chkOpenOnlineReturn.Name = "chkOpenOnlineReturn";
            this.chkOpenOnlineReturn.Size = new System.Drawing.Size(104, 24);
            this.chkOpenOnlineReturn.TabIndex = 375;
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.FunctionName = null;
            this.btnSaveOther.Location = new System.Drawing.Point(0, 0);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(75, 23);
            this.btnSaveOther.TabIndex = 376;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.btnSaveData);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 49);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(887, 717);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "2";
            this.tabPage2.Text = "数据服务设置";
            // 
            // btnSaveData
            // 
            this.btnSaveData.FunctionName = null;
            this.btnSaveData.Location = new System.Drawing.Point(0, 0);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(75, 23);
            this.btnSaveData.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ckbReceiveData);
            this.groupBox6.Controls.Add(this.ckbIsUploadSalesData);
            this.groupBox6.Controls.Add(this.lblText);
            this.groupBox6.Controls.Add(this.lblTip);
            this.groupBox6.Controls.Add(this.lblText2);
            this.groupBox6.Controls.Add(this.lbltext1);
            this.groupBox6.Controls.Add(this.chkserve);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox6.Location = new System.Drawing.Point(8, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(380, 189);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "数据服务";
            // 
            // ckbReceiveData
            // 
            this.ckbReceiveData.AutoSize = true;
            this.ckbReceiveData.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbReceiveData.Location = new System.Drawing.Point(9, 154);
            this.ckbReceiveData.Name = "ckbReceiveData";
            this.ckbReceiveData.Size = new System.Drawing.Size(155, 20);
            this.ckbReceiveData.TabIndex = 6;
            this.ckbReceiveData.Text = "接收云端推送数据";
            this.ckbReceiveData.UseVisualStyleBackColor = true;
            this.ckbReceiveData.Visible = false;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage8.Controls.Add(this.groupBox11);
            this.tabPage8.Controls.Add(this.groupBox10);
            this.tabPage8.Controls.Add(this.groupBox9);
            this.tabPage8.Controls.Add(this.btnScreenAdsTunOffSave);
            this.tabPage8.Location = new System.Drawing.Point(4, 49);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(887, 717);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Tag = "8";
            this.tabPage8.Text = "广告设置";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkThisScreenPoster);
            this.groupBox11.Location = new System.Drawing.Point(14, 273);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(758, 80);
            this.groupBox11.TabIndex = 119;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "本地广告";
            // 
            // chkThisScreenPoster
            // 
            this.chkThisScreenPoster.Location = new System.Drawing.Point(0, 0);
            this.chkThisScreenPoster.Name = "chkThisScreenPoster";
            this.chkThisScreenPoster.Size = new System.Drawing.Size(104, 24);
            this.chkThisScreenPoster.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label76);
            this.groupBox10.Controls.Add(this.lblYunScreenPoster);
            this.groupBox10.Controls.Add(this.chkYunScreenPoster);
            this.groupBox10.Location = new System.Drawing.Point(14, 185);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(758, 80);
            this.groupBox10.TabIndex = 118;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "云端广告";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("宋体", 11F);
            this.label76.ForeColor = System.Drawing.Color.Red;
            this.label76.Location = new System.Drawing.Point(28, 57);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(368, 15);
            this.label76.TabIndex = 135;
            this.label76.Text = "备注:云后台副屏广告更新后,重新登录收银端即可生效";
            // 
            // lblYunScreenPoster
            // 
            this.lblYunScreenPoster.AutoSize = true;
            this.lblYunScreenPoster.Font = new System.Drawing.Font("宋体", 12F);
            this.lblYunScreenPoster.ForeColor = System.Drawing.Color.Red;
            this.lblYunScreenPoster.Location = new System.Drawing.Point(436, 35);
            this.lblYunScreenPoster.Name = "lblYunScreenPoster";
            this.lblYunScreenPoster.Size = new System.Drawing.Size(0, 16);
            this.lblYunScreenPoster.TabIndex = 134;
            // 
            // chkYunScreenPoster
            // 
            this.chkYunScreenPoster.Location = new System.Drawing.Point(0, 0);
            this.chkYunScreenPoster.Name = "chkYunScreenPoster";
            this.chkYunScreenPoster.Size = new System.Drawing.Size(104, 24);
            this.chkYunScreenPoster.TabIndex = 136;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label74);
            this.groupBox9.Controls.Add(this.label73);
            this.groupBox9.Controls.Add(this.btnSubmit);
            this.groupBox9.Controls.Add(this.label72);
            this.groupBox9.Controls.Add(this.chkScreenAdsTunOff);
            this.groupBox9.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox9.Location = new System.Drawing.Point(14, 13);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(758, 165);
            this.groupBox9.TabIndex = 110;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "示例科技广告";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("宋体", 11F);
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Location = new System.Drawing.Point(255, 69);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(259, 15);
            this.label74.TabIndex = 134;
            this.label74.Text = "备注:不支持副屏为768*1366的收银机";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("宋体", 11F);
            this.label73.ForeColor = System.Drawing.Color.Red;
            this.label73.Location = new System.Drawing.Point(255, 32);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(480, 30);
            this.label73.TabIndex = 133;
            this.label73.Text = "接入广告流程：首先勾选开启示例科技副屏广告设置,然后点击保存按钮\r\n---->最后点击提交广告位按钮";
            // 
            // btnSubmit
            // 
            this.btnSubmit.FunctionName = null;
            this.btnSubmit.Location = new System.Drawing.Point(0, 0);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 135;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 11F);
            this.label72.ForeColor = System.Drawing.Color.Red;
            this.label72.Location = new System.Drawing.Point(31, 134);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(451, 15);
            this.label72.TabIndex = 110;
            this.label72.Text = "备注:提交广告位后,建议收银机别登录其他账号,会影响广告播放量";
            // 
            // chkScreenAdsTunOff
            // 
            this.chkScreenAdsTunOff.Location = new System.Drawing.Point(0, 0);
            this.chkScreenAdsTunOff.Name = "chkScreenAdsTunOff";
            this.chkScreenAdsTunOff.Size = new System.Drawing.Size(104, 24);
            this.chkScreenAdsTunOff.TabIndex = 136;
            // 
            // btnScreenAdsTunOffSave
            // 
            this.btnScreenAdsTunOffSave.FunctionName = null;
            this.btnScreenAdsTunOffSave.Location = new System.Drawing.Point(0, 0);
            this.btnScreenAdsTunOffSave.Name = "btnScreenAdsTunOffSave";
            this.btnScreenAdsTunOffSave.Size = new System.Drawing.Size(75, 23);
            this.btnScreenAdsTunOffSave.TabIndex = 120;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage4.Controls.Add(this.chkAiWeightSelectedNoPrint);
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.ckbAutoManual);
            this.tabPage4.Controls.Add(this.chkOpenAiKeyBord);
            this.tabPage4.Controls.Add(this.chkOpenAiAutomaticStudy);
            this.tabPage4.Controls.Add(this.btnAiSave);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Location = new System.Drawing.Point(4, 49);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(887, 717);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Tag = "4";
            this.tabPage4.Text = "AI服务设置";
            // 
            // chkAiWeightSelectedNoPrint
            // 
            this.chkAiWeightSelectedNoPrint.AutoSize = true;
            this.chkAiWeightSelectedNoPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkAiWeightSelectedNoPrint.Location = new System.Drawing.Point(32, 139);
            this.chkAiWeightSelectedNoPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAiWeightSelectedNoPrint.Name = "chkAiWeightSelectedNoPrint";
            this.chkAiWeightSelectedNoPrint.Size = new System.Drawing.Size(331, 20);
            this.chkAiWeightSelectedNoPrint.TabIndex = 382;
            this.chkAiWeightSelectedNoPrint.Text = "开启AI条码秤普通模式点击商品不打印标签";
            this.chkAiWeightSelectedNoPrint.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.chkOpenAiJoinShoClear);
            this.groupBox13.Location = new System.Drawing.Point(24, 320);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(543, 75);
            this.groupBox13.TabIndex = 381;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "AI服务设置";
            this.groupBox13.Visible = false;
            // 
            // chkOpenAiJoinShoClear
            // 
            this.chkOpenAiJoinShoClear.AutoSize = true;
            this.chkOpenAiJoinShoClear.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenAiJoinShoClear.Location = new System.Drawing.Point(15, 33);
            this.chkOpenAiJoinShoClear.Name = "chkOpenAiJoinShoClear";
            this.chkOpenAiJoinShoClear.Size = new System.Drawing.Size(331, 20);
            this.chkOpenAiJoinShoClear.TabIndex = 45;
            this.chkOpenAiJoinShoClear.Text = "Ai识别商品选中商品加入购物车后清空商品";
            this.chkOpenAiJoinShoClear.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnAiFilePath);
            this.groupBox5.Controls.Add(this.rbHeightDiscern);
            this.groupBox5.Controls.Add(this.lblFile);
            this.groupBox5.Controls.Add(this.rbDiscern);
            this.groupBox5.Controls.Add(this.txtAiFilePath);
            this.groupBox5.Controls.Add(this.label62);
            this.groupBox5.Location = new System.Drawing.Point(24, 186);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(543, 111);
            this.groupBox5.TabIndex = 380;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "AI服务图片配置";
            // 
            // btnAiFilePath
            // 
            this.btnAiFilePath.FunctionName = null;
            this.btnAiFilePath.Location = new System.Drawing.Point(0, 0);
            this.btnAiFilePath.Name = "btnAiFilePath";
            this.btnAiFilePath.Size = new System.Drawing.Size(75, 23);
            this.btnAiFilePath.TabIndex = 0;
            // 
            // rbHeightDiscern
            // 
            this.rbHeightDiscern.AutoSize = true;
            this.rbHeightDiscern.Font = new System.Drawing.Font("宋体", 12F);
            this.rbHeightDiscern.Location = new System.Drawing.Point(229, 71);
            this.rbHeightDiscern.Name = "rbHeightDiscern";
            this.rbHeightDiscern.Size = new System.Drawing.Size(90, 20);
            this.rbHeightDiscern.TabIndex = 44;
            this.rbHeightDiscern.Text = "性能均衡";
            this.rbHeightDiscern.UseVisualStyleBackColor = true;
            this.rbHeightDiscern.Visible = false;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("宋体", 12F);
            this.lblFile.Location = new System.Drawing.Point(12, 33);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(96, 16);
            this.lblFile.TabIndex = 9;
            this.lblFile.Text = "文件夹路径:";
            // 
            // rbDiscern
            // 
            this.rbDiscern.AutoSize = true;
            this.rbDiscern.Checked = true;
            this.rbDiscern.Font = new System.Drawing.Font("宋体", 12F);
            this.rbDiscern.Location = new System.Drawing.Point(130, 71);
            this.rbDiscern.Name = "rbDiscern";
            this.rbDiscern.Size = new System.Drawing.Size(74, 20);
            this.rbDiscern.TabIndex = 43;
            this.rbDiscern.TabStop = true;
            this.rbDiscern.Text = "高精度";
            this.rbDiscern.UseVisualStyleBackColor = true;
            this.rbDiscern.Visible = false;
            // 
            // txtAiFilePath
            // 
            this.txtAiFilePath.Location = new System.Drawing.Point(114, 31);
            this.txtAiFilePath.Name = "txtAiFilePath";
            this.txtAiFilePath.Size = new System.Drawing.Size(189, 21);
            this.txtAiFilePath.TabIndex = 10;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("宋体", 12F);
            this.label62.Location = new System.Drawing.Point(12, 71);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(112, 16);
            this.label62.TabIndex = 42;
            this.label62.Text = "识别精度切换:";
            this.label62.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 11F);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(256, 113);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(144, 15);
            this.label22.TabIndex = 379;
            this.label22.Text = "(勾选，手动AI识别)";
            // 
            // ckbAutoManual
            // 
            this.ckbAutoManual.AutoSize = true;
            this.ckbAutoManual.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbAutoManual.Location = new System.Drawing.Point(32, 111);
            this.ckbAutoManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAutoManual.Name = "ckbAutoManual";
            this.ckbAutoManual.Size = new System.Drawing.Size(227, 20);
            this.ckbAutoManual.TabIndex = 378;
            this.ckbAutoManual.Text = "生鲜版AI模式自动/手动切换";
            this.ckbAutoManual.UseVisualStyleBackColor = true;
            // 
            // chkOpenAiKeyBord
            // 
            this.chkOpenAiKeyBord.AutoSize = true;
            this.chkOpenAiKeyBord.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenAiKeyBord.Location = new System.Drawing.Point(259, 83);
            this.chkOpenAiKeyBord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenAiKeyBord.Name = "chkOpenAiKeyBord";
            this.chkOpenAiKeyBord.Size = new System.Drawing.Size(187, 20);
            this.chkOpenAiKeyBord.TabIndex = 377;
            this.chkOpenAiKeyBord.Text = "开启生鲜版AI模式键盘";
            this.chkOpenAiKeyBord.UseVisualStyleBackColor = true;
            // 
            // chkOpenAiAutomaticStudy
            // 
            this.chkOpenAiAutomaticStudy.AutoSize = true;
            this.chkOpenAiAutomaticStudy.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenAiAutomaticStudy.Location = new System.Drawing.Point(32, 83);
            this.chkOpenAiAutomaticStudy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenAiAutomaticStudy.Name = "chkOpenAiAutomaticStudy";
            this.chkOpenAiAutomaticStudy.Size = new System.Drawing.Size(187, 20);
            this.chkOpenAiAutomaticStudy.TabIndex = 376;
            this.chkOpenAiAutomaticStudy.Text = "生鲜版AI自动训练商品";
            this.chkOpenAiAutomaticStudy.UseVisualStyleBackColor = true;
            // 
            // btnAiSave
            // 
            this.btnAiSave.FunctionName = null;
            this.btnAiSave.Location = new System.Drawing.Point(0, 0);
            this.btnAiSave.Name = "btnAiSave";
            this.btnAiSave.Size = new System.Drawing.Size(75, 23);
            this.btnAiSave.TabIndex = 383;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtIntelIp);
            this.groupBox7.Controls.Add(this.chkOpenIntel);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox7.Location = new System.Drawing.Point(24, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(543, 55);
            this.groupBox7.TabIndex = 374;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "AI智能识别";
            // 
            // txtIntelIp
            // 
            this.txtIntelIp.Font = new System.Drawing.Font("宋体", 12F);
            this.txtIntelIp.Location = new System.Drawing.Point(338, 24);
            this.txtIntelIp.Name = "txtIntelIp";
            this.txtIntelIp.Size = new System.Drawing.Size(120, 26);
            this.txtIntelIp.TabIndex = 365;
            this.txtIntelIp.Text = "127.0.0.1";
            // 
            // chkOpenIntel
            // 
            this.chkOpenIntel.AutoSize = true;
            this.chkOpenIntel.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenIntel.Location = new System.Drawing.Point(8, 26);
            this.chkOpenIntel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenIntel.Name = "chkOpenIntel";
            this.chkOpenIntel.Size = new System.Drawing.Size(187, 20);
            this.chkOpenIntel.TabIndex = 363;
            this.chkOpenIntel.Text = "开启生鲜版AI智能识别";
            this.chkOpenIntel.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 11F);
            this.label24.Location = new System.Drawing.Point(242, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 15);
            this.label24.TabIndex = 364;
            this.label24.Text = "服务器地址:";
            // 
            // btnBarcodeOtherSave
            // 
            this.btnBarcodeOtherSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBarcodeOtherSave.FunctionName = null;
            this.btnBarcodeOtherSave.Location = new System.Drawing.Point(34, 115);
            this.btnBarcodeOtherSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBarcodeOtherSave.Name = "btnBarcodeOtherSave";
            this.btnBarcodeOtherSave.Size = new System.Drawing.Size(85, 35);
            this.btnBarcodeOtherSave.TabIndex = 118;
            this.btnBarcodeOtherSave.Text = "保存";
            this.btnBarcodeOtherSave.UseVisualStyleBackColor = true;
            this.btnBarcodeOtherSave.Click += new System.EventHandler(this.btnBarcodeOtherSave_Click);
            // 
            // chkCloseBarYunPrice
            // 
            this.chkCloseBarYunPrice.AutoSize = true;
            this.chkCloseBarYunPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCloseBarYunPrice.Location = new System.Drawing.Point(34, 25);
            this.chkCloseBarYunPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCloseBarYunPrice.Name = "chkCloseBarYunPrice";
            this.chkCloseBarYunPrice.Size = new System.Drawing.Size(283, 20);
            this.chkCloseBarYunPrice.TabIndex = 119;
            this.chkCloseBarYunPrice.Text = "关闭条码秤实时更新云后台商品价格";
            this.chkCloseBarYunPrice.UseVisualStyleBackColor = true;
            // 
            // FrmBarOtherSettingUI
            // 
            this.ClientSize = new System.Drawing.Size(871, 679);
            this.Controls.Add(this.chkCloseBarYunPrice);
            this.Controls.Add(this.btnBarcodeOtherSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBarOtherSettingUI";
            this.Text = "商品UI设置";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkserve;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lbltext1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnNoactive;
        private System.Windows.Forms.Button btnActive;
        private System.Windows.Forms.TextBox txtactive;
        private System.Windows.Forms.TextBox txtDeviceId;
        private System.Windows.Forms.Button btnSetDeviceId;
        private System.Windows.Forms.Button btnRegistLogin;
        private System.Windows.Forms.Button btnBatch;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox ckbIsUploadSalesData;
        private System.Windows.Forms.Button butColse;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox6;
        private DrasaRia.TControl.TButton btnSaveData;
        private System.Windows.Forms.TabPage tabPage3;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.CheckBox chkisSendingStockTurnStock;
        private System.Windows.Forms.CheckBox ckbReceiveData;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBillQty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkPsy;
        private System.Windows.Forms.CheckBox chkAdmin;
        private System.Windows.Forms.CheckBox chkSyy;
        private System.Windows.Forms.CheckBox chkDgy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chk_BaseCashierAsSalesman;
        private System.Windows.Forms.CheckBox chkZhuohao;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chkBaseIsReturnBookkeeping;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox chkBaseCustDepositBfree;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox chkPayOpenVoice;
        private System.Windows.Forms.TabPage tabPage6;
        private DrasaRia.TControl.TButton btnSaveOther;
        private System.Windows.Forms.CheckBox chkOpenOnlineReturn;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox chk_BaseCZCashierAsSalesman;
        private System.Windows.Forms.TabPage tabPage1;
        private DrasaRia.TControl.ComboBoxEx cmbFacePay;
        private System.Windows.Forms.Label lblFaceTxt;
        private System.Windows.Forms.CheckBox chbFacePay;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox ckbMtakeWeight;
        private System.Windows.Forms.CheckBox chkCustNamePrint;
        private System.Windows.Forms.CheckBox chkCustCodePrint;
        private System.Windows.Forms.Label lblSaveBase;
        private System.Windows.Forms.CheckBox chkSalesPriceIsLowCostPrice;
        private System.Windows.Forms.Label label15;
        private DrasaRia.TControl.ComboBoxEx cbbSingleRoundType;
        private System.Windows.Forms.CheckBox chkNeStockAllowSales;
        private System.Windows.Forms.CheckBox chkBaosun;
        private System.Windows.Forms.CheckBox chkOutStock;
        private System.Windows.Forms.CheckBox chkInStock;
        private System.Windows.Forms.CheckBox chkCustVaguePrint;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCostType;
        private System.Windows.Forms.CheckBox chkHOAllowSuspend;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPayCode;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboYdPayCode;
        private System.Windows.Forms.ComboBox cmbDefaultPayCode;
        private System.Windows.Forms.TextBox txtOverstepRemind;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbTransferOfChange;
        private System.Windows.Forms.CheckBox ckbfreeLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comPayChange;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkOpenPettyCash;
        private System.Windows.Forms.RadioButton rbHONo;
        private System.Windows.Forms.RadioButton rbHOYes;
        private DrasaRia.TControl.ComboBoxEx comOIAmtNumber;
        private DrasaRia.TControl.ComboBoxEx cmbQtyNumber;
        private DrasaRia.TControl.TButton btnSaveBase;
        private System.Windows.Forms.CheckBox cbNoVNDiscout;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtRatioPayValue;
        private System.Windows.Forms.Label label59;
        private DrasaRia.TControl.ComboBoxEx cmbRatioPay;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox chkGroupSalesCost;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox chkAutomaticPrintAppPF;
        private System.Windows.Forms.CheckBox cbDelSalesItem;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox cbUseUnPrice;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.CheckBox cbSyncPrice;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.CheckBox ckbCustQLocal;
        private System.Windows.Forms.CheckBox chkOpenWeight;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.CheckBox cbCursorStay;
        private System.Windows.Forms.CheckBox chkPrintAmtQRCode;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkScreenAdsTunOff;
        private DrasaRia.TControl.TButton btnScreenAdsTunOffSave;
        private System.Windows.Forms.Label label72;
        private DrasaRia.TControl.TButton btnSubmit;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.CheckBox chkTableSuspend;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkYunScreenPoster;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox chkThisScreenPoster;
        private System.Windows.Forms.ComboBox cmbBaseIsPriceCustom;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label lblYunScreenPoster;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.CheckBox BaseIsChangeWeight;
        private System.Windows.Forms.Label lblTableSuspend;
        private System.Windows.Forms.CheckBox chkCheckAfterClearTable;
        private System.Windows.Forms.Label lblTransferTips;
        private System.Windows.Forms.TextBox txtTransferAmtTips;
        private System.Windows.Forms.Label lblTransferTips1;
        private System.Windows.Forms.CheckBox chkCustSMSValid;
        private System.Windows.Forms.CheckBox chkBaseShowYdPay;
        private System.Windows.Forms.CheckBox chkOpenReprintSalesdoc;
        private System.Windows.Forms.CheckBox chkTimeItemVoiceRemind;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton rdbWhite;
        private System.Windows.Forms.RadioButton rdbAsh;
        private System.Windows.Forms.CheckBox chkPayShowRemarkList;
        private System.Windows.Forms.CheckBox chkOpenMqBQPrintVoice;
        private System.Windows.Forms.CheckBox chkChangeSystemTime;
        private System.Windows.Forms.CheckBox chkOpenSalesAmtNoCeiling;
        private System.Windows.Forms.CheckBox chkCustCkDgSales;
        private System.Windows.Forms.Label lblCustCkDgSales;
        private System.Windows.Forms.CheckBox chkPushCoupons;
        private DrasaRia.TControl.ComboBoxEx CmbAccurateQueryItem;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBillDay;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkIsShowUpdateQty;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkIsOpenDataTransfer;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckbIsTransPublicData;
        private System.Windows.Forms.TextBox txtTransferDatetime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbSelectSalesman;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chkIsOpenAutoHandover;
        private DrasaRia.TControl.ComboBoxEx CbbCustPayType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox ckbQuePriceFlag;
        private System.Windows.Forms.Label lblQueryPriceFlag;
        private System.Windows.Forms.CheckBox ckbNdisAlChangePrice;
        private System.Windows.Forms.CheckBox ckbBatchOpenWin;
        private System.Windows.Forms.TabPage tabPage4;
        private DrasaRia.TControl.TButton btnAiSave;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtIntelIp;
        private System.Windows.Forms.CheckBox chkOpenIntel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox ckbAutoManual;
        private System.Windows.Forms.CheckBox chkOpenAiKeyBord;
        private System.Windows.Forms.CheckBox chkOpenAiAutomaticStudy;
        private System.Windows.Forms.GroupBox groupBox5;
        private DrasaRia.TControl.TButton btnAiFilePath;
        private System.Windows.Forms.RadioButton rbHeightDiscern;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.RadioButton rbDiscern;
        private System.Windows.Forms.TextBox txtAiFilePath;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox chkOpenAiJoinShoClear;
        private System.Windows.Forms.CheckBox chkAiWeightSelectedNoPrint;
        private DrasaRia.TControl.TButton btnBarcodeOtherSave;
        private System.Windows.Forms.CheckBox chkCloseBarYunPrice;
    }
}
