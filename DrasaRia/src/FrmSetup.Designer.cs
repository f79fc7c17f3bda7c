namespace DrasaRia
{
	partial class FrmSetup
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetup));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkMdmPayPrintLabel = new System.Windows.Forms.CheckBox();
            this.chkHiddenMTPhone = new System.Windows.Forms.CheckBox();
            this.chkCancelOrderNoPrint = new System.Windows.Forms.CheckBox();
            this.chkOpenZQNoPrint = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.chkMakeupPrint = new System.Windows.Forms.CheckBox();
            this.cbBoxOrderPrinter = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkWmNoSelectPrint = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.chkAllowConfirmReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnCheckAutomaticOrder = new DrasaRia.TControl.TButton();
            this.chkAutomaticReceipt = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.palP = new System.Windows.Forms.Panel();
            this.chkPrintKit = new System.Windows.Forms.CheckBox();
            this.chkLabelPrint = new System.Windows.Forms.CheckBox();
            this.chkCungen = new System.Windows.Forms.CheckBox();
            this.chkKehu = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.rdbPifa = new System.Windows.Forms.RadioButton();
            this.rdbXiaopiao = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.chkOpenNoMessage = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkBoxIsOrderPrint = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPickUpTime = new System.Windows.Forms.TextBox();
            this.txtPickUpNumber = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbAccurateQuery = new System.Windows.Forms.ComboBox();
            this.chbManualFace = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbSalesman = new System.Windows.Forms.ComboBox();
            this.chkSalesman = new System.Windows.Forms.CheckBox();
            this.lblOpenCard = new System.Windows.Forms.Label();
            this.pnlOpenCard = new System.Windows.Forms.Panel();
            this.cmbOpenCard = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chbOpenCard = new System.Windows.Forms.CheckBox();
            this.pnlCustDueDate = new System.Windows.Forms.Panel();
            this.cmbCustDueDate = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chbCustDueDate = new System.Windows.Forms.CheckBox();
            this.chbTwoFace = new System.Windows.Forms.CheckBox();
            this.chkCustRechargeNoPay = new System.Windows.Forms.CheckBox();
            this.chkCustAddPhoneWrit = new System.Windows.Forms.CheckBox();
            this.chkstrIsOpenCustPayNoNeedPwd = new System.Windows.Forms.CheckBox();
            this.chkFollowSalesMaiLing = new System.Windows.Forms.CheckBox();
            this.cmbLastSalesPrice = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chkRechargeLargeGiveaway = new System.Windows.Forms.CheckBox();
            this.chkTimesSelectFilterBeverdue = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxCustForegift = new System.Windows.Forms.CheckBox();
            this.txtCustForegift = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkCustCash = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkCustAddWrit = new System.Windows.Forms.CheckBox();
            this.palCustBirthdayRemind = new System.Windows.Forms.Panel();
            this.cmbCustBirthdayRemindDay = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.chkCustBirthdayRemind = new System.Windows.Forms.CheckBox();
            this.chkShowCustSelect = new System.Windows.Forms.CheckBox();
            this.cmbDIV = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTimeCardCSmTip = new System.Windows.Forms.CheckBox();
            this.chkBuyShopCardSmTip = new System.Windows.Forms.CheckBox();
            this.chkBuyTimeCardSmTip = new System.Windows.Forms.CheckBox();
            this.chkRechargeSmTip = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkCustRechargeAnonym = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.chbVIPAI = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkVoiceBroadcast = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkCustTimeQuickShopConfirm = new System.Windows.Forms.CheckBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkQuickShop = new System.Windows.Forms.CheckBox();
            this.picCustForegift = new System.Windows.Forms.PictureBox();
            this.picAddition = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkHandEndPrintTurnOver = new System.Windows.Forms.CheckBox();
            this.chkHandEndPrintTotalAmt = new System.Windows.Forms.CheckBox();
            this.chkCouponActAmt = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chkOpenHandoverShopAmt = new System.Windows.Forms.CheckBox();
            this.cbHandOverRestart = new System.Windows.Forms.CheckBox();
            this.chkHandOpenAdvancePayInfo = new System.Windows.Forms.CheckBox();
            this.chkHandAfterBombBox = new System.Windows.Forms.CheckBox();
            this.chkPrintDayEnd = new System.Windows.Forms.CheckBox();
            this.txtPrintDayEnd = new System.Windows.Forms.TextBox();
            this.gbHidden = new System.Windows.Forms.GroupBox();
            this.chkInputAmt = new System.Windows.Forms.CheckBox();
            this.chkFXJ = new System.Windows.Forms.CheckBox();
            this.chkYYSS = new System.Windows.Forms.CheckBox();
            this.chkBYJ = new System.Windows.Forms.CheckBox();
            this.chkYYXJ = new System.Windows.Forms.CheckBox();
            this.chkPrintItemYiJiCate = new System.Windows.Forms.CheckBox();
            this.chkPayDetailPrintRB = new System.Windows.Forms.CheckBox();
            this.chkPrintItemCateTotal = new System.Windows.Forms.CheckBox();
            this.chkHandSalesDetail = new System.Windows.Forms.CheckBox();
            this.gbHandPrintSalesDetail = new System.Windows.Forms.GroupBox();
            this.lklblHandDetailCatePrint = new System.Windows.Forms.LinkLabel();
            this.chkReturnDetailPrint = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkPriceUnequalMerge = new System.Windows.Forms.CheckBox();
            this.chkSalesDetailCateTatol = new System.Windows.Forms.CheckBox();
            this.chkHandDetailAddItemPrice = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkSalesDetailCateAmt = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.textHOCpys = new System.Windows.Forms.TextBox();
            this.chkSalesDetail = new System.Windows.Forms.CheckBox();
            this.chkBaseHiddenAmount = new System.Windows.Forms.CheckBox();
            this.chkHandPrint = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblCallMeal = new System.Windows.Forms.Label();
            this.chkCallMeal = new System.Windows.Forms.CheckBox();
            this.chkNoCateDisCountCoverage = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chkCateItemDisCount = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtItemCateDiscountList = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDiscountList = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comLabelRoundtype = new DrasaRia.TControl.ComboBoxEx();
            this.label25 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.chkItemContinuityPrint = new System.Windows.Forms.CheckBox();
            this.chkOpenSxPrintPrepackaging = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBaseIncomeType = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.palP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlOpenCard.SuspendLayout();
            this.pnlCustDueDate.SuspendLayout();
            this.palCustBirthdayRemind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustForegift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddition)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbHidden.SuspendLayout();
            this.gbHandPrintSalesDetail.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Location = new System.Drawing.Point(1, 707);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1022, 60);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnOK.Location = new System.Drawing.Point(759, 5);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.KeyCodeTwo = System.Windows.Forms.Keys.N;
            this.btnCancel.Location = new System.Drawing.Point(888, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 16F);
            this.tabControl1.Location = new System.Drawing.Point(0, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1026, 662);
            this.tabControl1.TabIndex = 285;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkMdmPayPrintLabel);
            this.tabPage1.Controls.Add(this.chkHiddenMTPhone);
            this.tabPage1.Controls.Add(this.chkCancelOrderNoPrint);
            this.tabPage1.Controls.Add(this.chkOpenZQNoPrint);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.chkMakeupPrint);
            this.tabPage1.Controls.Add(this.cbBoxOrderPrinter);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.chkWmNoSelectPrint);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.chkAllowConfirmReceipt);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.chkOpenNoMessage);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.chkBoxIsOrderPrint);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 16F);
            this.tabPage1.Location = new System.Drawing.Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1018, 627);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "外卖设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkHiddenMTPhone
            // 
            this.chkHiddenMTPhone.AutoSize = true;
            this.chkHiddenMTPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHiddenMTPhone.ForeColor = System.Drawing.Color.Black;
            this.chkHiddenMTPhone.Location = new System.Drawing.Point(15, 472);
            this.chkHiddenMTPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHiddenMTPhone.Name = "chkHiddenMTPhone";
            this.chkHiddenMTPhone.Size = new System.Drawing.Size(203, 20);
            this.chkHiddenMTPhone.TabIndex = 385;
            this.chkHiddenMTPhone.Text = "小票隐藏收货人备用号码";
            this.chkHiddenMTPhone.UseVisualStyleBackColor = true;
            // 
            // chkCancelOrderNoPrint
            // 
            this.chkCancelOrderNoPrint.AutoSize = true;
            this.chkCancelOrderNoPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCancelOrderNoPrint.ForeColor = System.Drawing.Color.Black;
            this.chkCancelOrderNoPrint.Location = new System.Drawing.Point(15, 443);
            this.chkCancelOrderNoPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCancelOrderNoPrint.Name = "chkCancelOrderNoPrint";
            this.chkCancelOrderNoPrint.Size = new System.Drawing.Size(251, 20);
            this.chkCancelOrderNoPrint.TabIndex = 384;
            this.chkCancelOrderNoPrint.Text = "开启自营单申请售后不打印小票";
            this.chkCancelOrderNoPrint.UseVisualStyleBackColor = true;
            // 
            // chkOpenZQNoPrint
            // 
            this.chkOpenZQNoPrint.AutoSize = true;
            this.chkOpenZQNoPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenZQNoPrint.ForeColor = System.Drawing.Color.Black;
            this.chkOpenZQNoPrint.Location = new System.Drawing.Point(15, 413);
            this.chkOpenZQNoPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenZQNoPrint.Name = "chkOpenZQNoPrint";
            this.chkOpenZQNoPrint.Size = new System.Drawing.Size(203, 20);
            this.chkOpenZQNoPrint.TabIndex = 383;
            this.chkOpenZQNoPrint.Text = "开启到店自取不打印小票";
            this.chkOpenZQNoPrint.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 12F);
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(232, 382);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(552, 16);
            this.label34.TabIndex = 382;
            this.label34.Text = "(备注:勾选后点击查询外卖列表,会补打当前账号登录后的没有打印的外卖单)";
            // 
            // chkMakeupPrint
            // 
            this.chkMakeupPrint.AutoSize = true;
            this.chkMakeupPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkMakeupPrint.ForeColor = System.Drawing.Color.Black;
            this.chkMakeupPrint.Location = new System.Drawing.Point(15, 381);
            this.chkMakeupPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMakeupPrint.Name = "chkMakeupPrint";
            this.chkMakeupPrint.Size = new System.Drawing.Size(219, 20);
            this.chkMakeupPrint.TabIndex = 381;
            this.chkMakeupPrint.Text = "查询外卖数据补打外卖单据";
            this.chkMakeupPrint.UseVisualStyleBackColor = true;
            // 
            // cbBoxOrderPrinter
            // 
            this.cbBoxOrderPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxOrderPrinter.Font = new System.Drawing.Font("宋体", 10F);
            this.cbBoxOrderPrinter.ForeColor = System.Drawing.Color.Black;
            this.cbBoxOrderPrinter.FormattingEnabled = true;
            this.cbBoxOrderPrinter.Location = new System.Drawing.Point(265, 249);
            this.cbBoxOrderPrinter.Name = "cbBoxOrderPrinter";
            this.cbBoxOrderPrinter.Size = new System.Drawing.Size(154, 21);
            this.cbBoxOrderPrinter.TabIndex = 376;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 12F);
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(166, 252);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 16);
            this.label46.TabIndex = 375;
            this.label46.Text = "网店打印机:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 12F);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(184, 351);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 16);
            this.label18.TabIndex = 374;
            this.label18.Text = "(标签和厨打)";
            // 
            // chkWmNoSelectPrint
            // 
            this.chkWmNoSelectPrint.AutoSize = true;
            this.chkWmNoSelectPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkWmNoSelectPrint.ForeColor = System.Drawing.Color.Black;
            this.chkWmNoSelectPrint.Location = new System.Drawing.Point(15, 349);
            this.chkWmNoSelectPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkWmNoSelectPrint.Name = "chkWmNoSelectPrint";
            this.chkWmNoSelectPrint.Size = new System.Drawing.Size(171, 20);
            this.chkWmNoSelectPrint.TabIndex = 373;
            this.chkWmNoSelectPrint.Text = "外卖打印不映射商品";
            this.chkWmNoSelectPrint.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("宋体", 12F);
            this.label62.ForeColor = System.Drawing.Color.Red;
            this.label62.Location = new System.Drawing.Point(197, 317);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(240, 16);
            this.label62.TabIndex = 341;
            this.label62.Text = "(备注:勾选后可在前台确认收货)";
            // 
            // chkAllowConfirmReceipt
            // 
            this.chkAllowConfirmReceipt.AutoSize = true;
            this.chkAllowConfirmReceipt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkAllowConfirmReceipt.ForeColor = System.Drawing.Color.Black;
            this.chkAllowConfirmReceipt.Location = new System.Drawing.Point(15, 316);
            this.chkAllowConfirmReceipt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAllowConfirmReceipt.Name = "chkAllowConfirmReceipt";
            this.chkAllowConfirmReceipt.Size = new System.Drawing.Size(187, 20);
            this.chkAllowConfirmReceipt.TabIndex = 340;
            this.chkAllowConfirmReceipt.Text = "外卖前台允许确认收货";
            this.chkAllowConfirmReceipt.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnCheckAutomaticOrder);
            this.groupBox7.Controls.Add(this.chkAutomaticReceipt);
            this.groupBox7.Controls.Add(this.label55);
            this.groupBox7.Controls.Add(this.palP);
            this.groupBox7.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox7.Location = new System.Drawing.Point(15, 119);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(753, 126);
            this.groupBox7.TabIndex = 329;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "网店自动接单设置";
            // 
            // btnCheckAutomaticOrder
            // 
            this.btnCheckAutomaticOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckAutomaticOrder.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCheckAutomaticOrder.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCheckAutomaticOrder.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCheckAutomaticOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckAutomaticOrder.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCheckAutomaticOrder.ForeColor = System.Drawing.Color.Black;
            this.btnCheckAutomaticOrder.FunctionName = null;
            this.btnCheckAutomaticOrder.Location = new System.Drawing.Point(604, 44);
            this.btnCheckAutomaticOrder.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckAutomaticOrder.Name = "btnCheckAutomaticOrder";
            this.btnCheckAutomaticOrder.Size = new System.Drawing.Size(125, 50);
            this.btnCheckAutomaticOrder.TabIndex = 328;
            this.btnCheckAutomaticOrder.Text = "校验自动接单";
            this.btnCheckAutomaticOrder.UseVisualStyleBackColor = false;
            this.btnCheckAutomaticOrder.Click += new System.EventHandler(this.btnCheckAutomaticOrder_Click);
            // 
            // chkAutomaticReceipt
            // 
            this.chkAutomaticReceipt.AutoSize = true;
            this.chkAutomaticReceipt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkAutomaticReceipt.ForeColor = System.Drawing.Color.Black;
            this.chkAutomaticReceipt.Location = new System.Drawing.Point(12, 24);
            this.chkAutomaticReceipt.Name = "chkAutomaticReceipt";
            this.chkAutomaticReceipt.Size = new System.Drawing.Size(155, 20);
            this.chkAutomaticReceipt.TabIndex = 325;
            this.chkAutomaticReceipt.Text = "网店订单自动接单";
            this.chkAutomaticReceipt.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("宋体", 12F);
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(164, 23);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(288, 16);
            this.label55.TabIndex = 327;
            this.label55.Text = "(备注:勾选自动接单必须选择打印类型)";
            // 
            // palP
            // 
            this.palP.Controls.Add(this.chkPrintKit);
            this.palP.Controls.Add(this.chkLabelPrint);
            this.palP.Controls.Add(this.chkCungen);
            this.palP.Controls.Add(this.chkKehu);
            this.palP.Controls.Add(this.label57);
            this.palP.Controls.Add(this.rdbPifa);
            this.palP.Controls.Add(this.rdbXiaopiao);
            this.palP.Location = new System.Drawing.Point(25, 44);
            this.palP.Name = "palP";
            this.palP.Size = new System.Drawing.Size(528, 75);
            this.palP.TabIndex = 326;
            // 
            // chkPrintKit
            // 
            this.chkPrintKit.AutoSize = true;
            this.chkPrintKit.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintKit.ForeColor = System.Drawing.Color.Black;
            this.chkPrintKit.Location = new System.Drawing.Point(428, 45);
            this.chkPrintKit.Name = "chkPrintKit";
            this.chkPrintKit.Size = new System.Drawing.Size(59, 20);
            this.chkPrintKit.TabIndex = 333;
            this.chkPrintKit.Text = "厨打";
            this.chkPrintKit.UseVisualStyleBackColor = true;
            // 
            // chkLabelPrint
            // 
            this.chkLabelPrint.AutoSize = true;
            this.chkLabelPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkLabelPrint.ForeColor = System.Drawing.Color.Black;
            this.chkLabelPrint.Location = new System.Drawing.Point(308, 45);
            this.chkLabelPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkLabelPrint.Name = "chkLabelPrint";
            this.chkLabelPrint.Size = new System.Drawing.Size(91, 20);
            this.chkLabelPrint.TabIndex = 332;
            this.chkLabelPrint.Text = "商品标签";
            this.chkLabelPrint.UseVisualStyleBackColor = true;
            // 
            // chkCungen
            // 
            this.chkCungen.AutoSize = true;
            this.chkCungen.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCungen.ForeColor = System.Drawing.Color.Black;
            this.chkCungen.Location = new System.Drawing.Point(202, 45);
            this.chkCungen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCungen.Name = "chkCungen";
            this.chkCungen.Size = new System.Drawing.Size(75, 20);
            this.chkCungen.TabIndex = 331;
            this.chkCungen.Text = "存根单";
            this.chkCungen.UseVisualStyleBackColor = true;
            // 
            // chkKehu
            // 
            this.chkKehu.AutoSize = true;
            this.chkKehu.Font = new System.Drawing.Font("宋体", 12F);
            this.chkKehu.ForeColor = System.Drawing.Color.Black;
            this.chkKehu.Location = new System.Drawing.Point(95, 45);
            this.chkKehu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkKehu.Name = "chkKehu";
            this.chkKehu.Size = new System.Drawing.Size(75, 20);
            this.chkKehu.TabIndex = 330;
            this.chkKehu.Text = "客户单";
            this.chkKehu.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 12F);
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(4, 11);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(80, 16);
            this.label57.TabIndex = 329;
            this.label57.Text = "打印类型:";
            // 
            // rdbPifa
            // 
            this.rdbPifa.AutoSize = true;
            this.rdbPifa.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbPifa.ForeColor = System.Drawing.Color.Black;
            this.rdbPifa.Location = new System.Drawing.Point(158, 9);
            this.rdbPifa.Name = "rdbPifa";
            this.rdbPifa.Size = new System.Drawing.Size(58, 20);
            this.rdbPifa.TabIndex = 328;
            this.rdbPifa.Text = "针打";
            this.rdbPifa.UseVisualStyleBackColor = true;
            // 
            // rdbXiaopiao
            // 
            this.rdbXiaopiao.AutoSize = true;
            this.rdbXiaopiao.Checked = true;
            this.rdbXiaopiao.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbXiaopiao.ForeColor = System.Drawing.Color.Black;
            this.rdbXiaopiao.Location = new System.Drawing.Point(95, 9);
            this.rdbXiaopiao.Name = "rdbXiaopiao";
            this.rdbXiaopiao.Size = new System.Drawing.Size(58, 20);
            this.rdbXiaopiao.TabIndex = 327;
            this.rdbXiaopiao.TabStop = true;
            this.rdbXiaopiao.Text = "小票";
            this.rdbXiaopiao.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(285, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 16);
            this.label3.TabIndex = 290;
            this.label3.Text = "(备注:勾选后外卖消息不弹框,只提示声音)";
            // 
            // chkOpenNoMessage
            // 
            this.chkOpenNoMessage.AutoSize = true;
            this.chkOpenNoMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkOpenNoMessage.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenNoMessage.ForeColor = System.Drawing.Color.Black;
            this.chkOpenNoMessage.Location = new System.Drawing.Point(15, 284);
            this.chkOpenNoMessage.Name = "chkOpenNoMessage";
            this.chkOpenNoMessage.Size = new System.Drawing.Size(275, 20);
            this.chkOpenNoMessage.TabIndex = 289;
            this.chkOpenNoMessage.Text = "开启接单后消息不弹框,只提示声音";
            this.chkOpenNoMessage.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(423, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 16);
            this.label1.TabIndex = 288;
            this.label1.Text = "(备注:仅针对小票打印)";
            // 
            // chkBoxIsOrderPrint
            // 
            this.chkBoxIsOrderPrint.AutoSize = true;
            this.chkBoxIsOrderPrint.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxIsOrderPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBoxIsOrderPrint.ForeColor = System.Drawing.Color.Black;
            this.chkBoxIsOrderPrint.Location = new System.Drawing.Point(15, 251);
            this.chkBoxIsOrderPrint.Name = "chkBoxIsOrderPrint";
            this.chkBoxIsOrderPrint.Size = new System.Drawing.Size(139, 20);
            this.chkBoxIsOrderPrint.TabIndex = 287;
            this.chkBoxIsOrderPrint.Text = "启用网店打印机";
            this.chkBoxIsOrderPrint.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(256, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 16);
            this.label2.TabIndex = 284;
            this.label2.Text = "设置后重新打开外卖订单界面即可生效";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPickUpTime);
            this.groupBox1.Controls.Add(this.txtPickUpNumber);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(753, 101);
            this.groupBox1.TabIndex = 286;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "到店自提取餐/取货自定义";
            // 
            // txtPickUpTime
            // 
            this.txtPickUpTime.Location = new System.Drawing.Point(10, 65);
            this.txtPickUpTime.Name = "txtPickUpTime";
            this.txtPickUpTime.Size = new System.Drawing.Size(221, 26);
            this.txtPickUpTime.TabIndex = 1;
            // 
            // txtPickUpNumber
            // 
            this.txtPickUpNumber.Location = new System.Drawing.Point(10, 29);
            this.txtPickUpNumber.Name = "txtPickUpNumber";
            this.txtPickUpNumber.Size = new System.Drawing.Size(221, 26);
            this.txtPickUpNumber.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbAccurateQuery);
            this.tabPage2.Controls.Add(this.chbManualFace);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.cmbSalesman);
            this.tabPage2.Controls.Add(this.chkSalesman);
            this.tabPage2.Controls.Add(this.lblOpenCard);
            this.tabPage2.Controls.Add(this.pnlOpenCard);
            this.tabPage2.Controls.Add(this.chbOpenCard);
            this.tabPage2.Controls.Add(this.pnlCustDueDate);
            this.tabPage2.Controls.Add(this.chbCustDueDate);
            this.tabPage2.Controls.Add(this.chbTwoFace);
            this.tabPage2.Controls.Add(this.chkCustRechargeNoPay);
            this.tabPage2.Controls.Add(this.chkCustAddPhoneWrit);
            this.tabPage2.Controls.Add(this.chkstrIsOpenCustPayNoNeedPwd);
            this.tabPage2.Controls.Add(this.chkFollowSalesMaiLing);
            this.tabPage2.Controls.Add(this.cmbLastSalesPrice);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.chkRechargeLargeGiveaway);
            this.tabPage2.Controls.Add(this.chkTimesSelectFilterBeverdue);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.cbxCustForegift);
            this.tabPage2.Controls.Add(this.txtCustForegift);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.chkCustCash);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.chkCustAddWrit);
            this.tabPage2.Controls.Add(this.palCustBirthdayRemind);
            this.tabPage2.Controls.Add(this.chkCustBirthdayRemind);
            this.tabPage2.Controls.Add(this.chkShowCustSelect);
            this.tabPage2.Controls.Add(this.cmbDIV);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.chkTimeCardCSmTip);
            this.tabPage2.Controls.Add(this.chkBuyShopCardSmTip);
            this.tabPage2.Controls.Add(this.chkBuyTimeCardSmTip);
            this.tabPage2.Controls.Add(this.chkRechargeSmTip);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.chkCustRechargeAnonym);
            this.tabPage2.Controls.Add(this.btnQuery);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.chbVIPAI);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.chkVoiceBroadcast);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.chkCustTimeQuickShopConfirm);
            this.tabPage2.Controls.Add(this.txtQty);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.chkQuickShop);
            this.tabPage2.Controls.Add(this.picCustForegift);
            this.tabPage2.Controls.Add(this.picAddition);
            this.tabPage2.Location = new System.Drawing.Point(4, 31);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1018, 627);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "会员设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmbAccurateQuery
            // 
            this.cmbAccurateQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccurateQuery.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbAccurateQuery.FormattingEnabled = true;
            this.cmbAccurateQuery.Location = new System.Drawing.Point(548, 500);
            this.cmbAccurateQuery.Name = "cmbAccurateQuery";
            this.cmbAccurateQuery.Size = new System.Drawing.Size(165, 24);
            this.cmbAccurateQuery.TabIndex = 371;
            // 
            // chbManualFace
            // 
            this.chbManualFace.AutoSize = true;
            this.chbManualFace.Font = new System.Drawing.Font("宋体", 12F);
            this.chbManualFace.ForeColor = System.Drawing.Color.Black;
            this.chbManualFace.Location = new System.Drawing.Point(661, 123);
            this.chbManualFace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbManualFace.Name = "chbManualFace";
            this.chbManualFace.Size = new System.Drawing.Size(155, 20);
            this.chbManualFace.TabIndex = 370;
            this.chbManualFace.Text = "关闭自动人脸识别";
            this.chbManualFace.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 12F);
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(364, 534);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(392, 16);
            this.label35.TabIndex = 368;
            this.label35.Text = "(备注:新增会员时,根据配置判断是否需要选择导购员)";
            // 
            // cmbSalesman
            // 
            this.cmbSalesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbSalesman.FormattingEnabled = true;
            this.cmbSalesman.Location = new System.Drawing.Point(193, 531);
            this.cmbSalesman.Name = "cmbSalesman";
            this.cmbSalesman.Size = new System.Drawing.Size(165, 24);
            this.cmbSalesman.TabIndex = 367;
            // 
            // chkSalesman
            // 
            this.chkSalesman.AutoSize = true;
            this.chkSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesman.ForeColor = System.Drawing.Color.Black;
            this.chkSalesman.Location = new System.Drawing.Point(20, 533);
            this.chkSalesman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesman.Name = "chkSalesman";
            this.chkSalesman.Size = new System.Drawing.Size(171, 20);
            this.chkSalesman.TabIndex = 366;
            this.chkSalesman.Text = "会员新增导购员提醒";
            this.chkSalesman.UseVisualStyleBackColor = true;
            // 
            // lblOpenCard
            // 
            this.lblOpenCard.AutoSize = true;
            this.lblOpenCard.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOpenCard.ForeColor = System.Drawing.Color.Red;
            this.lblOpenCard.Location = new System.Drawing.Point(403, 321);
            this.lblOpenCard.Name = "lblOpenCard";
            this.lblOpenCard.Size = new System.Drawing.Size(408, 16);
            this.lblOpenCard.TabIndex = 365;
            this.lblOpenCard.Text = "(备注:勾选后通知提醒界面开卡提醒会显示开卡多少天))";
            // 
            // pnlOpenCard
            // 
            this.pnlOpenCard.Controls.Add(this.cmbOpenCard);
            this.pnlOpenCard.Controls.Add(this.label32);
            this.pnlOpenCard.Controls.Add(this.label33);
            this.pnlOpenCard.Location = new System.Drawing.Point(140, 315);
            this.pnlOpenCard.Name = "pnlOpenCard";
            this.pnlOpenCard.Size = new System.Drawing.Size(259, 30);
            this.pnlOpenCard.TabIndex = 364;
            this.pnlOpenCard.Visible = false;
            // 
            // cmbOpenCard
            // 
            this.cmbOpenCard.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbOpenCard.FormattingEnabled = true;
            this.cmbOpenCard.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbOpenCard.Location = new System.Drawing.Point(82, 5);
            this.cmbOpenCard.Name = "cmbOpenCard";
            this.cmbOpenCard.Size = new System.Drawing.Size(60, 20);
            this.cmbOpenCard.TabIndex = 123;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 12F);
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(149, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(104, 16);
            this.label32.TabIndex = 122;
            this.label32.Text = "天开卡的会员";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 12F);
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(5, 7);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(72, 16);
            this.label33.TabIndex = 121;
            this.label33.Text = "提示最近";
            // 
            // chbOpenCard
            // 
            this.chbOpenCard.AutoSize = true;
            this.chbOpenCard.Font = new System.Drawing.Font("宋体", 12F);
            this.chbOpenCard.ForeColor = System.Drawing.Color.Black;
            this.chbOpenCard.Location = new System.Drawing.Point(20, 319);
            this.chbOpenCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbOpenCard.Name = "chbOpenCard";
            this.chbOpenCard.Size = new System.Drawing.Size(123, 20);
            this.chbOpenCard.TabIndex = 363;
            this.chbOpenCard.Text = "会员开卡提醒";
            this.chbOpenCard.UseVisualStyleBackColor = true;
            this.chbOpenCard.Click += new System.EventHandler(this.chbOpenCard_Click);
            // 
            // pnlCustDueDate
            // 
            this.pnlCustDueDate.Controls.Add(this.cmbCustDueDate);
            this.pnlCustDueDate.Controls.Add(this.label30);
            this.pnlCustDueDate.Controls.Add(this.label31);
            this.pnlCustDueDate.Location = new System.Drawing.Point(141, 279);
            this.pnlCustDueDate.Name = "pnlCustDueDate";
            this.pnlCustDueDate.Size = new System.Drawing.Size(259, 30);
            this.pnlCustDueDate.TabIndex = 362;
            this.pnlCustDueDate.Visible = false;
            // 
            // cmbCustDueDate
            // 
            this.cmbCustDueDate.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbCustDueDate.FormattingEnabled = true;
            this.cmbCustDueDate.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbCustDueDate.Location = new System.Drawing.Point(82, 5);
            this.cmbCustDueDate.Name = "cmbCustDueDate";
            this.cmbCustDueDate.Size = new System.Drawing.Size(60, 20);
            this.cmbCustDueDate.TabIndex = 123;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 12F);
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(149, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(104, 16);
            this.label30.TabIndex = 122;
            this.label30.Text = "天到期的会员";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 12F);
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(5, 7);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(72, 16);
            this.label31.TabIndex = 121;
            this.label31.Text = "提示最近";
            // 
            // chbCustDueDate
            // 
            this.chbCustDueDate.AutoSize = true;
            this.chbCustDueDate.Font = new System.Drawing.Font("宋体", 12F);
            this.chbCustDueDate.ForeColor = System.Drawing.Color.Black;
            this.chbCustDueDate.Location = new System.Drawing.Point(20, 283);
            this.chbCustDueDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbCustDueDate.Name = "chbCustDueDate";
            this.chbCustDueDate.Size = new System.Drawing.Size(123, 20);
            this.chbCustDueDate.TabIndex = 361;
            this.chbCustDueDate.Text = "会员到期提醒";
            this.chbCustDueDate.UseVisualStyleBackColor = true;
            this.chbCustDueDate.Click += new System.EventHandler(this.chbCustDueDate_Click);
            // 
            // chbTwoFace
            // 
            this.chbTwoFace.AutoSize = true;
            this.chbTwoFace.Font = new System.Drawing.Font("宋体", 12F);
            this.chbTwoFace.ForeColor = System.Drawing.Color.Black;
            this.chbTwoFace.Location = new System.Drawing.Point(499, 124);
            this.chbTwoFace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbTwoFace.Name = "chbTwoFace";
            this.chbTwoFace.Size = new System.Drawing.Size(155, 20);
            this.chbTwoFace.TabIndex = 360;
            this.chbTwoFace.Text = "开启副屏人脸识别";
            this.chbTwoFace.UseVisualStyleBackColor = true;
            this.chbTwoFace.Click += new System.EventHandler(this.chbTwoFace_Click);
            // 
            // chkCustRechargeNoPay
            // 
            this.chkCustRechargeNoPay.AutoSize = true;
            this.chkCustRechargeNoPay.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustRechargeNoPay.ForeColor = System.Drawing.Color.Black;
            this.chkCustRechargeNoPay.Location = new System.Drawing.Point(20, 469);
            this.chkCustRechargeNoPay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustRechargeNoPay.Name = "chkCustRechargeNoPay";
            this.chkCustRechargeNoPay.Size = new System.Drawing.Size(187, 20);
            this.chkCustRechargeNoPay.TabIndex = 359;
            this.chkCustRechargeNoPay.Text = "会员充值无预选支付项";
            this.chkCustRechargeNoPay.UseVisualStyleBackColor = true;
            // 
            // chkCustAddPhoneWrit
            // 
            this.chkCustAddPhoneWrit.AutoSize = true;
            this.chkCustAddPhoneWrit.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustAddPhoneWrit.ForeColor = System.Drawing.Color.Black;
            this.chkCustAddPhoneWrit.Location = new System.Drawing.Point(499, 190);
            this.chkCustAddPhoneWrit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustAddPhoneWrit.Name = "chkCustAddPhoneWrit";
            this.chkCustAddPhoneWrit.Size = new System.Drawing.Size(171, 20);
            this.chkCustAddPhoneWrit.TabIndex = 358;
            this.chkCustAddPhoneWrit.Text = "会员新增反写手机号";
            this.chkCustAddPhoneWrit.UseVisualStyleBackColor = true;
            // 
            // chkstrIsOpenCustPayNoNeedPwd
            // 
            this.chkstrIsOpenCustPayNoNeedPwd.AutoSize = true;
            this.chkstrIsOpenCustPayNoNeedPwd.Font = new System.Drawing.Font("宋体", 12F);
            this.chkstrIsOpenCustPayNoNeedPwd.ForeColor = System.Drawing.Color.Black;
            this.chkstrIsOpenCustPayNoNeedPwd.Location = new System.Drawing.Point(339, 411);
            this.chkstrIsOpenCustPayNoNeedPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkstrIsOpenCustPayNoNeedPwd.Name = "chkstrIsOpenCustPayNoNeedPwd";
            this.chkstrIsOpenCustPayNoNeedPwd.Size = new System.Drawing.Size(187, 20);
            this.chkstrIsOpenCustPayNoNeedPwd.TabIndex = 356;
            this.chkstrIsOpenCustPayNoNeedPwd.Text = "开启会员无需密码支付";
            this.chkstrIsOpenCustPayNoNeedPwd.UseVisualStyleBackColor = true;
            // 
            // chkFollowSalesMaiLing
            // 
            this.chkFollowSalesMaiLing.AutoSize = true;
            this.chkFollowSalesMaiLing.Font = new System.Drawing.Font("宋体", 12F);
            this.chkFollowSalesMaiLing.ForeColor = System.Drawing.Color.Black;
            this.chkFollowSalesMaiLing.Location = new System.Drawing.Point(20, 440);
            this.chkFollowSalesMaiLing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFollowSalesMaiLing.Name = "chkFollowSalesMaiLing";
            this.chkFollowSalesMaiLing.Size = new System.Drawing.Size(123, 20);
            this.chkFollowSalesMaiLing.TabIndex = 355;
            this.chkFollowSalesMaiLing.Text = "按单寄存商品";
            this.chkFollowSalesMaiLing.UseVisualStyleBackColor = true;
            // 
            // cmbLastSalesPrice
            // 
            this.cmbLastSalesPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLastSalesPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbLastSalesPrice.FormattingEnabled = true;
            this.cmbLastSalesPrice.Location = new System.Drawing.Point(193, 500);
            this.cmbLastSalesPrice.Name = "cmbLastSalesPrice";
            this.cmbLastSalesPrice.Size = new System.Drawing.Size(165, 24);
            this.cmbLastSalesPrice.TabIndex = 354;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 12F);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(18, 503);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(144, 16);
            this.label20.TabIndex = 353;
            this.label20.Text = "会员/客户售价采用";
            // 
            // chkRechargeLargeGiveaway
            // 
            this.chkRechargeLargeGiveaway.AutoSize = true;
            this.chkRechargeLargeGiveaway.Font = new System.Drawing.Font("宋体", 12F);
            this.chkRechargeLargeGiveaway.ForeColor = System.Drawing.Color.Black;
            this.chkRechargeLargeGiveaway.Location = new System.Drawing.Point(339, 441);
            this.chkRechargeLargeGiveaway.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRechargeLargeGiveaway.Name = "chkRechargeLargeGiveaway";
            this.chkRechargeLargeGiveaway.Size = new System.Drawing.Size(251, 20);
            this.chkRechargeLargeGiveaway.TabIndex = 352;
            this.chkRechargeLargeGiveaway.Text = "禁止充值赠送金额大于充值金额";
            this.chkRechargeLargeGiveaway.UseVisualStyleBackColor = true;
            // 
            // chkTimesSelectFilterBeverdue
            // 
            this.chkTimesSelectFilterBeverdue.AutoSize = true;
            this.chkTimesSelectFilterBeverdue.Font = new System.Drawing.Font("宋体", 12F);
            this.chkTimesSelectFilterBeverdue.ForeColor = System.Drawing.Color.Black;
            this.chkTimesSelectFilterBeverdue.Location = new System.Drawing.Point(20, 410);
            this.chkTimesSelectFilterBeverdue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTimesSelectFilterBeverdue.Name = "chkTimesSelectFilterBeverdue";
            this.chkTimesSelectFilterBeverdue.Size = new System.Drawing.Size(267, 20);
            this.chkTimesSelectFilterBeverdue.TabIndex = 351;
            this.chkTimesSelectFilterBeverdue.Text = "开启会员次卡消费不查询过期次卡";
            this.chkTimesSelectFilterBeverdue.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 11F);
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(372, 505);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(165, 15);
            this.label22.TabIndex = 350;
            this.label22.Text = "会员卡号|电话精准查询";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 11F);
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(275, 571);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(410, 15);
            this.label17.TabIndex = 350;
            this.label17.Text = "(勾选后,填入工本费,如果存在多个用逗号隔开,格式:20,30)";
            // 
            // cbxCustForegift
            // 
            this.cbxCustForegift.AutoSize = true;
            this.cbxCustForegift.Font = new System.Drawing.Font("宋体", 12F);
            this.cbxCustForegift.ForeColor = System.Drawing.Color.Black;
            this.cbxCustForegift.Location = new System.Drawing.Point(20, 569);
            this.cbxCustForegift.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxCustForegift.Name = "cbxCustForegift";
            this.cbxCustForegift.Size = new System.Drawing.Size(107, 20);
            this.cbxCustForegift.TabIndex = 349;
            this.cbxCustForegift.Text = "开卡工本费";
            this.cbxCustForegift.UseVisualStyleBackColor = true;
            this.cbxCustForegift.CheckedChanged += new System.EventHandler(this.cbxCustForegift_CheckedChanged);
            // 
            // txtCustForegift
            // 
            this.txtCustForegift.BackColor = System.Drawing.Color.White;
            this.txtCustForegift.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustForegift.Font = new System.Drawing.Font("宋体", 14F);
            this.txtCustForegift.ForeColor = System.Drawing.Color.Red;
            this.txtCustForegift.Location = new System.Drawing.Point(135, 567);
            this.txtCustForegift.MaxLength = 200;
            this.txtCustForegift.Name = "txtCustForegift";
            this.txtCustForegift.Size = new System.Drawing.Size(130, 22);
            this.txtCustForegift.TabIndex = 347;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 11F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(176, 219);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(452, 15);
            this.label16.TabIndex = 345;
            this.label16.Text = "(备注:勾选后新增会员成功提示缴工本费(云后台开启会员工本费))";
            // 
            // chkCustCash
            // 
            this.chkCustCash.AutoSize = true;
            this.chkCustCash.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustCash.ForeColor = System.Drawing.Color.Black;
            this.chkCustCash.Location = new System.Drawing.Point(20, 217);
            this.chkCustCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustCash.Name = "chkCustCash";
            this.chkCustCash.Size = new System.Drawing.Size(163, 20);
            this.chkCustCash.TabIndex = 344;
            this.chkCustCash.Text = "新增会员缴工本费 ";
            this.chkCustCash.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(192, 192);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(301, 15);
            this.label15.TabIndex = 223;
            this.label15.Text = "(勾选,新增会员输入卡号时，自动填写名称)";
            // 
            // chkCustAddWrit
            // 
            this.chkCustAddWrit.AutoSize = true;
            this.chkCustAddWrit.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustAddWrit.ForeColor = System.Drawing.Color.Black;
            this.chkCustAddWrit.Location = new System.Drawing.Point(20, 189);
            this.chkCustAddWrit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustAddWrit.Name = "chkCustAddWrit";
            this.chkCustAddWrit.Size = new System.Drawing.Size(171, 20);
            this.chkCustAddWrit.TabIndex = 222;
            this.chkCustAddWrit.Text = "会员新增反写会员名";
            this.chkCustAddWrit.UseVisualStyleBackColor = true;
            // 
            // palCustBirthdayRemind
            // 
            this.palCustBirthdayRemind.Controls.Add(this.cmbCustBirthdayRemindDay);
            this.palCustBirthdayRemind.Controls.Add(this.label49);
            this.palCustBirthdayRemind.Controls.Add(this.label48);
            this.palCustBirthdayRemind.Location = new System.Drawing.Point(140, 244);
            this.palCustBirthdayRemind.Name = "palCustBirthdayRemind";
            this.palCustBirthdayRemind.Size = new System.Drawing.Size(259, 30);
            this.palCustBirthdayRemind.TabIndex = 221;
            this.palCustBirthdayRemind.Visible = false;
            // 
            // cmbCustBirthdayRemindDay
            // 
            this.cmbCustBirthdayRemindDay.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbCustBirthdayRemindDay.FormattingEnabled = true;
            this.cmbCustBirthdayRemindDay.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbCustBirthdayRemindDay.Location = new System.Drawing.Point(82, 5);
            this.cmbCustBirthdayRemindDay.Name = "cmbCustBirthdayRemindDay";
            this.cmbCustBirthdayRemindDay.Size = new System.Drawing.Size(60, 20);
            this.cmbCustBirthdayRemindDay.TabIndex = 123;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 12F);
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(149, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(104, 16);
            this.label49.TabIndex = 122;
            this.label49.Text = "天生日的会员";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 12F);
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(5, 7);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(72, 16);
            this.label48.TabIndex = 121;
            this.label48.Text = "提示最近";
            // 
            // chkCustBirthdayRemind
            // 
            this.chkCustBirthdayRemind.AutoSize = true;
            this.chkCustBirthdayRemind.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustBirthdayRemind.ForeColor = System.Drawing.Color.Black;
            this.chkCustBirthdayRemind.Location = new System.Drawing.Point(20, 250);
            this.chkCustBirthdayRemind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustBirthdayRemind.Name = "chkCustBirthdayRemind";
            this.chkCustBirthdayRemind.Size = new System.Drawing.Size(123, 20);
            this.chkCustBirthdayRemind.TabIndex = 220;
            this.chkCustBirthdayRemind.Text = "会员生日提醒";
            this.chkCustBirthdayRemind.UseVisualStyleBackColor = true;
            this.chkCustBirthdayRemind.Click += new System.EventHandler(this.chkCustBirthdayRemind_Click);
            // 
            // chkShowCustSelect
            // 
            this.chkShowCustSelect.AutoSize = true;
            this.chkShowCustSelect.Font = new System.Drawing.Font("宋体", 12F);
            this.chkShowCustSelect.ForeColor = System.Drawing.Color.Black;
            this.chkShowCustSelect.Location = new System.Drawing.Point(339, 469);
            this.chkShowCustSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowCustSelect.Name = "chkShowCustSelect";
            this.chkShowCustSelect.Size = new System.Drawing.Size(155, 20);
            this.chkShowCustSelect.TabIndex = 219;
            this.chkShowCustSelect.Text = "开启会员选择模块";
            this.chkShowCustSelect.UseVisualStyleBackColor = true;
            this.chkShowCustSelect.Visible = false;
            // 
            // cmbDIV
            // 
            this.cmbDIV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDIV.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbDIV.FormattingEnabled = true;
            this.cmbDIV.Location = new System.Drawing.Point(331, 122);
            this.cmbDIV.Name = "cmbDIV";
            this.cmbDIV.Size = new System.Drawing.Size(160, 24);
            this.cmbDIV.TabIndex = 218;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(248, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 217;
            this.label6.Text = "视频设备:";
            // 
            // chkTimeCardCSmTip
            // 
            this.chkTimeCardCSmTip.AutoSize = true;
            this.chkTimeCardCSmTip.Font = new System.Drawing.Font("宋体", 12F);
            this.chkTimeCardCSmTip.ForeColor = System.Drawing.Color.Black;
            this.chkTimeCardCSmTip.Location = new System.Drawing.Point(339, 381);
            this.chkTimeCardCSmTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTimeCardCSmTip.Name = "chkTimeCardCSmTip";
            this.chkTimeCardCSmTip.Size = new System.Drawing.Size(267, 20);
            this.chkTimeCardCSmTip.TabIndex = 216;
            this.chkTimeCardCSmTip.Text = "开启会员消费次卡提醒选择导购员";
            this.chkTimeCardCSmTip.UseVisualStyleBackColor = true;
            // 
            // chkBuyShopCardSmTip
            // 
            this.chkBuyShopCardSmTip.AutoSize = true;
            this.chkBuyShopCardSmTip.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBuyShopCardSmTip.ForeColor = System.Drawing.Color.Black;
            this.chkBuyShopCardSmTip.Location = new System.Drawing.Point(20, 381);
            this.chkBuyShopCardSmTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBuyShopCardSmTip.Name = "chkBuyShopCardSmTip";
            this.chkBuyShopCardSmTip.Size = new System.Drawing.Size(283, 20);
            this.chkBuyShopCardSmTip.TabIndex = 215;
            this.chkBuyShopCardSmTip.Text = "开启会员购买购物卡提醒选择导购员";
            this.chkBuyShopCardSmTip.UseVisualStyleBackColor = true;
            // 
            // chkBuyTimeCardSmTip
            // 
            this.chkBuyTimeCardSmTip.AutoSize = true;
            this.chkBuyTimeCardSmTip.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBuyTimeCardSmTip.ForeColor = System.Drawing.Color.Black;
            this.chkBuyTimeCardSmTip.Location = new System.Drawing.Point(339, 351);
            this.chkBuyTimeCardSmTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBuyTimeCardSmTip.Name = "chkBuyTimeCardSmTip";
            this.chkBuyTimeCardSmTip.Size = new System.Drawing.Size(267, 20);
            this.chkBuyTimeCardSmTip.TabIndex = 214;
            this.chkBuyTimeCardSmTip.Text = "开启会员购买次卡提醒选择导购员";
            this.chkBuyTimeCardSmTip.UseVisualStyleBackColor = true;
            // 
            // chkRechargeSmTip
            // 
            this.chkRechargeSmTip.AutoSize = true;
            this.chkRechargeSmTip.Font = new System.Drawing.Font("宋体", 12F);
            this.chkRechargeSmTip.ForeColor = System.Drawing.Color.Black;
            this.chkRechargeSmTip.Location = new System.Drawing.Point(20, 351);
            this.chkRechargeSmTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRechargeSmTip.Name = "chkRechargeSmTip";
            this.chkRechargeSmTip.Size = new System.Drawing.Size(235, 20);
            this.chkRechargeSmTip.TabIndex = 213;
            this.chkRechargeSmTip.Text = "开启会员充值提醒选择导购员";
            this.chkRechargeSmTip.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(203, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(339, 15);
            this.label5.TabIndex = 212;
            this.label5.Text = "(勾选,充值小票会员名称和卡号隐藏，使用*代替)";
            // 
            // chkCustRechargeAnonym
            // 
            this.chkCustRechargeAnonym.AutoSize = true;
            this.chkCustRechargeAnonym.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustRechargeAnonym.ForeColor = System.Drawing.Color.Black;
            this.chkCustRechargeAnonym.Location = new System.Drawing.Point(20, 159);
            this.chkCustRechargeAnonym.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustRechargeAnonym.Name = "chkCustRechargeAnonym";
            this.chkCustRechargeAnonym.Size = new System.Drawing.Size(187, 20);
            this.chkCustRechargeAnonym.TabIndex = 211;
            this.chkCustRechargeAnonym.Text = "开启会员充值小票匿名";
            this.chkCustRechargeAnonym.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Font = new System.Drawing.Font("黑体", 9F);
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(171, 121);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 210;
            this.btnQuery.Text = "获取配置";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(812, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(166, 15);
            this.label4.TabIndex = 209;
            this.label4.Text = "(勾选:需手动点击识别)";
            // 
            // chbVIPAI
            // 
            this.chbVIPAI.AutoSize = true;
            this.chbVIPAI.Font = new System.Drawing.Font("宋体", 12F);
            this.chbVIPAI.ForeColor = System.Drawing.Color.Black;
            this.chbVIPAI.Location = new System.Drawing.Point(20, 123);
            this.chbVIPAI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbVIPAI.Name = "chbVIPAI";
            this.chbVIPAI.Size = new System.Drawing.Size(155, 20);
            this.chbVIPAI.TabIndex = 208;
            this.chbVIPAI.Text = "开启人脸会员识别";
            this.chbVIPAI.UseVisualStyleBackColor = true;
            this.chbVIPAI.Click += new System.EventHandler(this.chbVIPAI_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(234, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(316, 15);
            this.label7.TabIndex = 207;
            this.label7.Text = "(勾选后,会员消费次卡后以语音形式播报提示)";
            // 
            // chkVoiceBroadcast
            // 
            this.chkVoiceBroadcast.AutoSize = true;
            this.chkVoiceBroadcast.Font = new System.Drawing.Font("宋体", 12F);
            this.chkVoiceBroadcast.ForeColor = System.Drawing.Color.Black;
            this.chkVoiceBroadcast.Location = new System.Drawing.Point(20, 87);
            this.chkVoiceBroadcast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkVoiceBroadcast.Name = "chkVoiceBroadcast";
            this.chkVoiceBroadcast.Size = new System.Drawing.Size(219, 20);
            this.chkVoiceBroadcast.TabIndex = 206;
            this.chkVoiceBroadcast.Text = "启用会员消费次卡语音播报";
            this.chkVoiceBroadcast.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 11F);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(234, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(271, 15);
            this.label8.TabIndex = 205;
            this.label8.Text = "(勾选后,自动消费次卡需要收银员确认)";
            // 
            // chkCustTimeQuickShopConfirm
            // 
            this.chkCustTimeQuickShopConfirm.AutoSize = true;
            this.chkCustTimeQuickShopConfirm.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCustTimeQuickShopConfirm.ForeColor = System.Drawing.Color.Black;
            this.chkCustTimeQuickShopConfirm.Location = new System.Drawing.Point(20, 51);
            this.chkCustTimeQuickShopConfirm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustTimeQuickShopConfirm.Name = "chkCustTimeQuickShopConfirm";
            this.chkCustTimeQuickShopConfirm.Size = new System.Drawing.Size(219, 20);
            this.chkCustTimeQuickShopConfirm.TabIndex = 204;
            this.chkCustTimeQuickShopConfirm.Text = "自动消费次卡增加确认环节";
            this.chkCustTimeQuickShopConfirm.UseVisualStyleBackColor = true;
            // 
            // txtQty
            // 
            this.txtQty.BackColor = System.Drawing.Color.White;
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 14F);
            this.txtQty.ForeColor = System.Drawing.Color.Red;
            this.txtQty.Location = new System.Drawing.Point(214, 14);
            this.txtQty.MaxLength = 9;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(58, 22);
            this.txtQty.TabIndex = 202;
            this.txtQty.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 11F);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(282, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(468, 15);
            this.label9.TabIndex = 201;
            this.label9.Text = "(勾选后,选中会员直接消费,消费次数默认为1次,次卡仅为1张时生效)";
            // 
            // chkQuickShop
            // 
            this.chkQuickShop.AutoSize = true;
            this.chkQuickShop.Font = new System.Drawing.Font("宋体", 12F);
            this.chkQuickShop.ForeColor = System.Drawing.Color.Black;
            this.chkQuickShop.Location = new System.Drawing.Point(20, 15);
            this.chkQuickShop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQuickShop.Name = "chkQuickShop";
            this.chkQuickShop.Size = new System.Drawing.Size(187, 20);
            this.chkQuickShop.TabIndex = 200;
            this.chkQuickShop.Text = "会员刷卡快捷消费次卡";
            this.chkQuickShop.UseVisualStyleBackColor = true;
            // 
            // picCustForegift
            // 
            this.picCustForegift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.picCustForegift.Location = new System.Drawing.Point(130, 565);
            this.picCustForegift.Name = "picCustForegift";
            this.picCustForegift.Size = new System.Drawing.Size(142, 30);
            this.picCustForegift.TabIndex = 348;
            this.picCustForegift.TabStop = false;
            // 
            // picAddition
            // 
            this.picAddition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.picAddition.Location = new System.Drawing.Point(208, 10);
            this.picAddition.Name = "picAddition";
            this.picAddition.Size = new System.Drawing.Size(71, 30);
            this.picAddition.TabIndex = 203;
            this.picAddition.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.gbHidden);
            this.tabPage3.Controls.Add(this.chkPrintItemYiJiCate);
            this.tabPage3.Controls.Add(this.chkPayDetailPrintRB);
            this.tabPage3.Controls.Add(this.chkPrintItemCateTotal);
            this.tabPage3.Controls.Add(this.chkHandSalesDetail);
            this.tabPage3.Controls.Add(this.gbHandPrintSalesDetail);
            this.tabPage3.Controls.Add(this.chkPrint);
            this.tabPage3.Controls.Add(this.textHOCpys);
            this.tabPage3.Controls.Add(this.chkSalesDetail);
            this.tabPage3.Controls.Add(this.chkBaseHiddenAmount);
            this.tabPage3.Controls.Add(this.chkHandPrint);
            this.tabPage3.Location = new System.Drawing.Point(4, 31);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1018, 627);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "交班设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.chkCouponActAmt);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.chkOpenHandoverShopAmt);
            this.panel3.Controls.Add(this.cbHandOverRestart);
            this.panel3.Controls.Add(this.chkHandOpenAdvancePayInfo);
            this.panel3.Controls.Add(this.chkHandAfterBombBox);
            this.panel3.Controls.Add(this.chkPrintDayEnd);
            this.panel3.Controls.Add(this.txtPrintDayEnd);
            this.panel3.Location = new System.Drawing.Point(9, 217);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(269, 324);
            this.panel3.TabIndex = 367;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkHandEndPrintTurnOver);
            this.groupBox3.Controls.Add(this.chkHandEndPrintTotalAmt);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox3.Location = new System.Drawing.Point(5, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 92);
            this.groupBox3.TabIndex = 365;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "打印请勾选";
            // 
            // chkHandEndPrintTurnOver
            // 
            this.chkHandEndPrintTurnOver.AutoSize = true;
            this.chkHandEndPrintTurnOver.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandEndPrintTurnOver.ForeColor = System.Drawing.Color.Black;
            this.chkHandEndPrintTurnOver.Location = new System.Drawing.Point(7, 57);
            this.chkHandEndPrintTurnOver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandEndPrintTurnOver.Name = "chkHandEndPrintTurnOver";
            this.chkHandEndPrintTurnOver.Size = new System.Drawing.Size(139, 20);
            this.chkHandEndPrintTurnOver.TabIndex = 366;
            this.chkHandEndPrintTurnOver.Text = "打印日结营业额";
            this.chkHandEndPrintTurnOver.UseVisualStyleBackColor = true;
            // 
            // chkHandEndPrintTotalAmt
            // 
            this.chkHandEndPrintTotalAmt.AutoSize = true;
            this.chkHandEndPrintTotalAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandEndPrintTotalAmt.ForeColor = System.Drawing.Color.Black;
            this.chkHandEndPrintTotalAmt.Location = new System.Drawing.Point(7, 27);
            this.chkHandEndPrintTotalAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandEndPrintTotalAmt.Name = "chkHandEndPrintTotalAmt";
            this.chkHandEndPrintTotalAmt.Size = new System.Drawing.Size(139, 20);
            this.chkHandEndPrintTotalAmt.TabIndex = 365;
            this.chkHandEndPrintTotalAmt.Text = "打印日结总金额";
            this.chkHandEndPrintTotalAmt.UseVisualStyleBackColor = true;
            // 
            // chkCouponActAmt
            // 
            this.chkCouponActAmt.AutoSize = true;
            this.chkCouponActAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCouponActAmt.ForeColor = System.Drawing.Color.Black;
            this.chkCouponActAmt.Location = new System.Drawing.Point(12, 155);
            this.chkCouponActAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCouponActAmt.Name = "chkCouponActAmt";
            this.chkCouponActAmt.Size = new System.Drawing.Size(203, 20);
            this.chkCouponActAmt.TabIndex = 364;
            this.chkCouponActAmt.Text = "开启交班打印代金券实收";
            this.chkCouponActAmt.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 10F);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(2, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(266, 14);
            this.label23.TabIndex = 363;
            this.label23.Text = "备注:在线购买会员产品金额一台设备统计";
            // 
            // chkOpenHandoverShopAmt
            // 
            this.chkOpenHandoverShopAmt.AutoSize = true;
            this.chkOpenHandoverShopAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenHandoverShopAmt.ForeColor = System.Drawing.Color.Black;
            this.chkOpenHandoverShopAmt.Location = new System.Drawing.Point(12, 6);
            this.chkOpenHandoverShopAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenHandoverShopAmt.Name = "chkOpenHandoverShopAmt";
            this.chkOpenHandoverShopAmt.Size = new System.Drawing.Size(187, 20);
            this.chkOpenHandoverShopAmt.TabIndex = 359;
            this.chkOpenHandoverShopAmt.Text = "开启交班显示网店金额";
            this.chkOpenHandoverShopAmt.UseVisualStyleBackColor = true;
            // 
            // cbHandOverRestart
            // 
            this.cbHandOverRestart.AutoSize = true;
            this.cbHandOverRestart.Font = new System.Drawing.Font("宋体", 12F);
            this.cbHandOverRestart.ForeColor = System.Drawing.Color.Black;
            this.cbHandOverRestart.Location = new System.Drawing.Point(12, 57);
            this.cbHandOverRestart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHandOverRestart.Name = "cbHandOverRestart";
            this.cbHandOverRestart.Size = new System.Drawing.Size(203, 20);
            this.cbHandOverRestart.TabIndex = 360;
            this.cbHandOverRestart.Text = "交班后重启收银端(零售)";
            this.cbHandOverRestart.UseVisualStyleBackColor = true;
            // 
            // chkHandOpenAdvancePayInfo
            // 
            this.chkHandOpenAdvancePayInfo.AutoSize = true;
            this.chkHandOpenAdvancePayInfo.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandOpenAdvancePayInfo.ForeColor = System.Drawing.Color.Black;
            this.chkHandOpenAdvancePayInfo.Location = new System.Drawing.Point(12, 90);
            this.chkHandOpenAdvancePayInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandOpenAdvancePayInfo.Name = "chkHandOpenAdvancePayInfo";
            this.chkHandOpenAdvancePayInfo.Size = new System.Drawing.Size(203, 20);
            this.chkHandOpenAdvancePayInfo.TabIndex = 361;
            this.chkHandOpenAdvancePayInfo.Text = "交班开启预付款支付统计";
            this.chkHandOpenAdvancePayInfo.UseVisualStyleBackColor = true;
            // 
            // chkHandAfterBombBox
            // 
            this.chkHandAfterBombBox.AutoSize = true;
            this.chkHandAfterBombBox.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandAfterBombBox.ForeColor = System.Drawing.Color.Black;
            this.chkHandAfterBombBox.Location = new System.Drawing.Point(12, 123);
            this.chkHandAfterBombBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandAfterBombBox.Name = "chkHandAfterBombBox";
            this.chkHandAfterBombBox.Size = new System.Drawing.Size(123, 20);
            this.chkHandAfterBombBox.TabIndex = 362;
            this.chkHandAfterBombBox.Text = "交班后弹钱箱";
            this.chkHandAfterBombBox.UseVisualStyleBackColor = true;
            // 
            // chkPrintDayEnd
            // 
            this.chkPrintDayEnd.AutoSize = true;
            this.chkPrintDayEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintDayEnd.ForeColor = System.Drawing.Color.Black;
            this.chkPrintDayEnd.Location = new System.Drawing.Point(12, 188);
            this.chkPrintDayEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintDayEnd.Name = "chkPrintDayEnd";
            this.chkPrintDayEnd.Size = new System.Drawing.Size(123, 20);
            this.chkPrintDayEnd.TabIndex = 356;
            this.chkPrintDayEnd.Text = "打印日结小票";
            this.chkPrintDayEnd.UseVisualStyleBackColor = true;
            this.chkPrintDayEnd.CheckedChanged += new System.EventHandler(this.chkPrintDayEnd_CheckedChanged);
            // 
            // txtPrintDayEnd
            // 
            this.txtPrintDayEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrintDayEnd.Location = new System.Drawing.Point(136, 186);
            this.txtPrintDayEnd.Name = "txtPrintDayEnd";
            this.txtPrintDayEnd.Size = new System.Drawing.Size(50, 26);
            this.txtPrintDayEnd.TabIndex = 357;
            this.txtPrintDayEnd.Text = "1";
            this.txtPrintDayEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbHidden
            // 
            this.gbHidden.Controls.Add(this.chkInputAmt);
            this.gbHidden.Controls.Add(this.chkFXJ);
            this.gbHidden.Controls.Add(this.chkYYSS);
            this.gbHidden.Controls.Add(this.chkBYJ);
            this.gbHidden.Controls.Add(this.chkYYXJ);
            this.gbHidden.Font = new System.Drawing.Font("宋体", 12F);
            this.gbHidden.Location = new System.Drawing.Point(9, 105);
            this.gbHidden.Name = "gbHidden";
            this.gbHidden.Size = new System.Drawing.Size(269, 109);
            this.gbHidden.TabIndex = 368;
            this.gbHidden.TabStop = false;
            this.gbHidden.Text = "显示列请勾选";
            this.gbHidden.Visible = false;
            // 
            // chkInputAmt
            // 
            this.chkInputAmt.AutoSize = true;
            this.chkInputAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkInputAmt.ForeColor = System.Drawing.Color.Black;
            this.chkInputAmt.Location = new System.Drawing.Point(12, 81);
            this.chkInputAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInputAmt.Name = "chkInputAmt";
            this.chkInputAmt.Size = new System.Drawing.Size(91, 20);
            this.chkInputAmt.TabIndex = 126;
            this.chkInputAmt.Text = "盲交金额";
            this.chkInputAmt.UseVisualStyleBackColor = true;
            // 
            // chkFXJ
            // 
            this.chkFXJ.AutoSize = true;
            this.chkFXJ.Font = new System.Drawing.Font("宋体", 12F);
            this.chkFXJ.ForeColor = System.Drawing.Color.Black;
            this.chkFXJ.Location = new System.Drawing.Point(150, 53);
            this.chkFXJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFXJ.Name = "chkFXJ";
            this.chkFXJ.Size = new System.Drawing.Size(75, 20);
            this.chkFXJ.TabIndex = 125;
            this.chkFXJ.Text = "非现金";
            this.chkFXJ.UseVisualStyleBackColor = true;
            // 
            // chkYYSS
            // 
            this.chkYYSS.AutoSize = true;
            this.chkYYSS.Font = new System.Drawing.Font("宋体", 12F);
            this.chkYYSS.ForeColor = System.Drawing.Color.Black;
            this.chkYYSS.Location = new System.Drawing.Point(12, 53);
            this.chkYYSS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkYYSS.Name = "chkYYSS";
            this.chkYYSS.Size = new System.Drawing.Size(91, 20);
            this.chkYYSS.TabIndex = 124;
            this.chkYYSS.Text = "营业实收";
            this.chkYYSS.UseVisualStyleBackColor = true;
            // 
            // chkBYJ
            // 
            this.chkBYJ.AutoSize = true;
            this.chkBYJ.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBYJ.ForeColor = System.Drawing.Color.Black;
            this.chkBYJ.Location = new System.Drawing.Point(150, 24);
            this.chkBYJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBYJ.Name = "chkBYJ";
            this.chkBYJ.Size = new System.Drawing.Size(75, 20);
            this.chkBYJ.TabIndex = 123;
            this.chkBYJ.Text = "备用金";
            this.chkBYJ.UseVisualStyleBackColor = true;
            // 
            // chkYYXJ
            // 
            this.chkYYXJ.AutoSize = true;
            this.chkYYXJ.Font = new System.Drawing.Font("宋体", 12F);
            this.chkYYXJ.ForeColor = System.Drawing.Color.Black;
            this.chkYYXJ.Location = new System.Drawing.Point(12, 24);
            this.chkYYXJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkYYXJ.Name = "chkYYXJ";
            this.chkYYXJ.Size = new System.Drawing.Size(91, 20);
            this.chkYYXJ.TabIndex = 122;
            this.chkYYXJ.Text = "应有现金";
            this.chkYYXJ.UseVisualStyleBackColor = true;
            // 
            // chkPrintItemYiJiCate
            // 
            this.chkPrintItemYiJiCate.AutoSize = true;
            this.chkPrintItemYiJiCate.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintItemYiJiCate.ForeColor = System.Drawing.Color.Black;
            this.chkPrintItemYiJiCate.Location = new System.Drawing.Point(489, 47);
            this.chkPrintItemYiJiCate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintItemYiJiCate.Name = "chkPrintItemYiJiCate";
            this.chkPrintItemYiJiCate.Size = new System.Drawing.Size(187, 20);
            this.chkPrintItemYiJiCate.TabIndex = 366;
            this.chkPrintItemYiJiCate.Text = "打印商品一级分类统计";
            this.chkPrintItemYiJiCate.UseVisualStyleBackColor = true;
            this.chkPrintItemYiJiCate.Click += new System.EventHandler(this.chkPrintItemYiJiCate_Click);
            // 
            // chkPayDetailPrintRB
            // 
            this.chkPayDetailPrintRB.AutoSize = true;
            this.chkPayDetailPrintRB.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPayDetailPrintRB.ForeColor = System.Drawing.Color.Black;
            this.chkPayDetailPrintRB.Location = new System.Drawing.Point(489, 13);
            this.chkPayDetailPrintRB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPayDetailPrintRB.Name = "chkPayDetailPrintRB";
            this.chkPayDetailPrintRB.Size = new System.Drawing.Size(203, 20);
            this.chkPayDetailPrintRB.TabIndex = 364;
            this.chkPayDetailPrintRB.Text = "付款明细仅打印现金支付";
            this.chkPayDetailPrintRB.UseVisualStyleBackColor = true;
            // 
            // chkPrintItemCateTotal
            // 
            this.chkPrintItemCateTotal.AutoSize = true;
            this.chkPrintItemCateTotal.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintItemCateTotal.ForeColor = System.Drawing.Color.Black;
            this.chkPrintItemCateTotal.Location = new System.Drawing.Point(713, 47);
            this.chkPrintItemCateTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintItemCateTotal.Name = "chkPrintItemCateTotal";
            this.chkPrintItemCateTotal.Size = new System.Drawing.Size(299, 20);
            this.chkPrintItemCateTotal.TabIndex = 363;
            this.chkPrintItemCateTotal.Text = "打印商品二级以下分类统计(包含二级)";
            this.chkPrintItemCateTotal.UseVisualStyleBackColor = true;
            this.chkPrintItemCateTotal.Click += new System.EventHandler(this.chkPrintItemCateTotal_Click);
            // 
            // chkHandSalesDetail
            // 
            this.chkHandSalesDetail.AutoSize = true;
            this.chkHandSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandSalesDetail.ForeColor = System.Drawing.Color.Black;
            this.chkHandSalesDetail.Location = new System.Drawing.Point(288, 47);
            this.chkHandSalesDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandSalesDetail.Name = "chkHandSalesDetail";
            this.chkHandSalesDetail.Size = new System.Drawing.Size(171, 20);
            this.chkHandSalesDetail.TabIndex = 126;
            this.chkHandSalesDetail.Text = "打印销售明细(盲交)";
            this.chkHandSalesDetail.UseVisualStyleBackColor = true;
            this.chkHandSalesDetail.Click += new System.EventHandler(this.chkHandSalesDetail_Click);
            // 
            // gbHandPrintSalesDetail
            // 
            this.gbHandPrintSalesDetail.Controls.Add(this.lklblHandDetailCatePrint);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkReturnDetailPrint);
            this.gbHandPrintSalesDetail.Controls.Add(this.label21);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkPriceUnequalMerge);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkSalesDetailCateTatol);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkHandDetailAddItemPrice);
            this.gbHandPrintSalesDetail.Controls.Add(this.label10);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkSalesDetailCateAmt);
            this.gbHandPrintSalesDetail.Controls.Add(this.label11);
            this.gbHandPrintSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.gbHandPrintSalesDetail.Location = new System.Drawing.Point(288, 78);
            this.gbHandPrintSalesDetail.Name = "gbHandPrintSalesDetail";
            this.gbHandPrintSalesDetail.Size = new System.Drawing.Size(500, 165);
            this.gbHandPrintSalesDetail.TabIndex = 358;
            this.gbHandPrintSalesDetail.TabStop = false;
            this.gbHandPrintSalesDetail.Text = "交班打印销售明细设置";
            // 
            // lklblHandDetailCatePrint
            // 
            this.lklblHandDetailCatePrint.AutoSize = true;
            this.lklblHandDetailCatePrint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblHandDetailCatePrint.Location = new System.Drawing.Point(9, 131);
            this.lklblHandDetailCatePrint.Name = "lklblHandDetailCatePrint";
            this.lklblHandDetailCatePrint.Size = new System.Drawing.Size(144, 16);
            this.lklblHandDetailCatePrint.TabIndex = 369;
            this.lklblHandDetailCatePrint.TabStop = true;
            this.lklblHandDetailCatePrint.Text = "交班明细分类打印";
            this.lklblHandDetailCatePrint.Click += new System.EventHandler(this.lklblHandDetailCatePrint_Click);
            // 
            // chkReturnDetailPrint
            // 
            this.chkReturnDetailPrint.AutoSize = true;
            this.chkReturnDetailPrint.Enabled = false;
            this.chkReturnDetailPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkReturnDetailPrint.ForeColor = System.Drawing.Color.Black;
            this.chkReturnDetailPrint.Location = new System.Drawing.Point(12, 24);
            this.chkReturnDetailPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkReturnDetailPrint.Name = "chkReturnDetailPrint";
            this.chkReturnDetailPrint.Size = new System.Drawing.Size(155, 20);
            this.chkReturnDetailPrint.TabIndex = 364;
            this.chkReturnDetailPrint.Text = "单独打印退货明细";
            this.chkReturnDetailPrint.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Enabled = false;
            this.label21.Font = new System.Drawing.Font("宋体", 11F);
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(162, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(233, 15);
            this.label21.TabIndex = 365;
            this.label21.Text = "(交班明细单独打印退货商品信息)";
            this.label21.Visible = false;
            // 
            // chkPriceUnequalMerge
            // 
            this.chkPriceUnequalMerge.AutoSize = true;
            this.chkPriceUnequalMerge.Enabled = false;
            this.chkPriceUnequalMerge.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPriceUnequalMerge.ForeColor = System.Drawing.Color.Black;
            this.chkPriceUnequalMerge.Location = new System.Drawing.Point(237, 96);
            this.chkPriceUnequalMerge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPriceUnequalMerge.Name = "chkPriceUnequalMerge";
            this.chkPriceUnequalMerge.Size = new System.Drawing.Size(251, 20);
            this.chkPriceUnequalMerge.TabIndex = 363;
            this.chkPriceUnequalMerge.Text = "单价不相等合并商品(取平均价)";
            this.chkPriceUnequalMerge.UseVisualStyleBackColor = true;
            this.chkPriceUnequalMerge.Click += new System.EventHandler(this.chkPriceUnequalMerge_Click);
            // 
            // chkSalesDetailCateTatol
            // 
            this.chkSalesDetailCateTatol.AutoSize = true;
            this.chkSalesDetailCateTatol.Enabled = false;
            this.chkSalesDetailCateTatol.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetailCateTatol.ForeColor = System.Drawing.Color.Black;
            this.chkSalesDetailCateTatol.Location = new System.Drawing.Point(12, 49);
            this.chkSalesDetailCateTatol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetailCateTatol.Name = "chkSalesDetailCateTatol";
            this.chkSalesDetailCateTatol.Size = new System.Drawing.Size(219, 20);
            this.chkSalesDetailCateTatol.TabIndex = 117;
            this.chkSalesDetailCateTatol.Text = "统计销售明细分类商品笔数";
            this.chkSalesDetailCateTatol.UseVisualStyleBackColor = true;
            // 
            // chkHandDetailAddItemPrice
            // 
            this.chkHandDetailAddItemPrice.AutoSize = true;
            this.chkHandDetailAddItemPrice.Enabled = false;
            this.chkHandDetailAddItemPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandDetailAddItemPrice.ForeColor = System.Drawing.Color.Black;
            this.chkHandDetailAddItemPrice.Location = new System.Drawing.Point(12, 96);
            this.chkHandDetailAddItemPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandDetailAddItemPrice.Name = "chkHandDetailAddItemPrice";
            this.chkHandDetailAddItemPrice.Size = new System.Drawing.Size(219, 20);
            this.chkHandDetailAddItemPrice.TabIndex = 130;
            this.chkHandDetailAddItemPrice.Text = "交班明细增加商品单价打印";
            this.chkHandDetailAddItemPrice.UseVisualStyleBackColor = true;
            this.chkHandDetailAddItemPrice.Click += new System.EventHandler(this.chkHandDetailAddItemPrice_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.Font = new System.Drawing.Font("宋体", 11F);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(225, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(263, 15);
            this.label10.TabIndex = 118;
            this.label10.Text = "(交班打印销售明细统计分类商品笔数)";
            this.label10.Visible = false;
            // 
            // chkSalesDetailCateAmt
            // 
            this.chkSalesDetailCateAmt.AutoSize = true;
            this.chkSalesDetailCateAmt.Enabled = false;
            this.chkSalesDetailCateAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetailCateAmt.ForeColor = System.Drawing.Color.Black;
            this.chkSalesDetailCateAmt.Location = new System.Drawing.Point(12, 73);
            this.chkSalesDetailCateAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetailCateAmt.Name = "chkSalesDetailCateAmt";
            this.chkSalesDetailCateAmt.Size = new System.Drawing.Size(187, 20);
            this.chkSalesDetailCateAmt.TabIndex = 119;
            this.chkSalesDetailCateAmt.Text = "销售明细分类金额统计";
            this.chkSalesDetailCateAmt.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Enabled = false;
            this.label11.Font = new System.Drawing.Font("宋体", 11F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(196, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(263, 15);
            this.label11.TabIndex = 120;
            this.label11.Text = "(交班打印销售明细统计分类商品金额)";
            this.label11.Visible = false;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrint.ForeColor = System.Drawing.Color.Black;
            this.chkPrint.Location = new System.Drawing.Point(21, 15);
            this.chkPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(123, 20);
            this.chkPrint.TabIndex = 352;
            this.chkPrint.Text = "打印交班小票";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.Click += new System.EventHandler(this.chkPrint_Click);
            // 
            // textHOCpys
            // 
            this.textHOCpys.Font = new System.Drawing.Font("宋体", 12F);
            this.textHOCpys.Location = new System.Drawing.Point(145, 13);
            this.textHOCpys.Name = "textHOCpys";
            this.textHOCpys.Size = new System.Drawing.Size(50, 26);
            this.textHOCpys.TabIndex = 353;
            this.textHOCpys.Text = "1";
            this.textHOCpys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkSalesDetail
            // 
            this.chkSalesDetail.AutoSize = true;
            this.chkSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetail.ForeColor = System.Drawing.Color.Black;
            this.chkSalesDetail.Location = new System.Drawing.Point(288, 15);
            this.chkSalesDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetail.Name = "chkSalesDetail";
            this.chkSalesDetail.Size = new System.Drawing.Size(123, 20);
            this.chkSalesDetail.TabIndex = 121;
            this.chkSalesDetail.Text = "打印销售明细";
            this.chkSalesDetail.UseVisualStyleBackColor = true;
            this.chkSalesDetail.Click += new System.EventHandler(this.chkSalesDetail_Click);
            // 
            // chkBaseHiddenAmount
            // 
            this.chkBaseHiddenAmount.AutoSize = true;
            this.chkBaseHiddenAmount.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseHiddenAmount.ForeColor = System.Drawing.Color.Black;
            this.chkBaseHiddenAmount.Location = new System.Drawing.Point(21, 77);
            this.chkBaseHiddenAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseHiddenAmount.Name = "chkBaseHiddenAmount";
            this.chkBaseHiddenAmount.Size = new System.Drawing.Size(243, 20);
            this.chkBaseHiddenAmount.TabIndex = 355;
            this.chkBaseHiddenAmount.Text = "前台收银对账用***号替代金额";
            this.chkBaseHiddenAmount.UseVisualStyleBackColor = true;
            this.chkBaseHiddenAmount.CheckedChanged += new System.EventHandler(this.chkBaseHiddenAmount_CheckedChanged);
            // 
            // chkHandPrint
            // 
            this.chkHandPrint.AutoSize = true;
            this.chkHandPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandPrint.ForeColor = System.Drawing.Color.Black;
            this.chkHandPrint.Location = new System.Drawing.Point(21, 47);
            this.chkHandPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandPrint.Name = "chkHandPrint";
            this.chkHandPrint.Size = new System.Drawing.Size(171, 20);
            this.chkHandPrint.TabIndex = 354;
            this.chkHandPrint.Text = "打印交班小票(盲交)";
            this.chkHandPrint.UseVisualStyleBackColor = true;
            this.chkHandPrint.Click += new System.EventHandler(this.chkHandPrint_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lblCallMeal);
            this.tabPage4.Controls.Add(this.chkCallMeal);
            this.tabPage4.Controls.Add(this.chkNoCateDisCountCoverage);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.chkCateItemDisCount);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.txtItemCateDiscountList);
            this.tabPage4.Controls.Add(this.label27);
            this.tabPage4.Controls.Add(this.txtDiscountList);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.txtBaseIncomeType);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Location = new System.Drawing.Point(4, 31);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1018, 627);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "其他设置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblCallMeal
            // 
            this.lblCallMeal.AutoSize = true;
            this.lblCallMeal.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCallMeal.ForeColor = System.Drawing.Color.Red;
            this.lblCallMeal.Location = new System.Drawing.Point(144, 345);
            this.lblCallMeal.Name = "lblCallMeal";
            this.lblCallMeal.Size = new System.Drawing.Size(384, 16);
            this.lblCallMeal.TabIndex = 359;
            this.lblCallMeal.Text = "(烘焙版本生效,开启后烘焙版首页显示排队取餐按钮)";
            // 
            // chkCallMeal
            // 
            this.chkCallMeal.AutoSize = true;
            this.chkCallMeal.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCallMeal.ForeColor = System.Drawing.Color.Black;
            this.chkCallMeal.Location = new System.Drawing.Point(21, 344);
            this.chkCallMeal.Name = "chkCallMeal";
            this.chkCallMeal.Size = new System.Drawing.Size(123, 20);
            this.chkCallMeal.TabIndex = 33;
            this.chkCallMeal.Text = "开启排队取餐";
            this.chkCallMeal.UseVisualStyleBackColor = true;
            // 
            // chkNoCateDisCountCoverage
            // 
            this.chkNoCateDisCountCoverage.AutoSize = true;
            this.chkNoCateDisCountCoverage.Font = new System.Drawing.Font("宋体", 12F);
            this.chkNoCateDisCountCoverage.ForeColor = System.Drawing.Color.Black;
            this.chkNoCateDisCountCoverage.Location = new System.Drawing.Point(21, 313);
            this.chkNoCateDisCountCoverage.Name = "chkNoCateDisCountCoverage";
            this.chkNoCateDisCountCoverage.Size = new System.Drawing.Size(267, 20);
            this.chkNoCateDisCountCoverage.TabIndex = 32;
            this.chkNoCateDisCountCoverage.Text = "分类折扣已优惠商品优惠价不覆盖";
            this.chkNoCateDisCountCoverage.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 11F);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(508, 265);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(328, 15);
            this.label29.TabIndex = 31;
            this.label29.Text = "(折扣英文分号隔开,最多六个；如：80;60;70;)";
            // 
            // chkCateItemDisCount
            // 
            this.chkCateItemDisCount.AutoSize = true;
            this.chkCateItemDisCount.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCateItemDisCount.ForeColor = System.Drawing.Color.Black;
            this.chkCateItemDisCount.Location = new System.Drawing.Point(21, 262);
            this.chkCateItemDisCount.Name = "chkCateItemDisCount";
            this.chkCateItemDisCount.Size = new System.Drawing.Size(155, 20);
            this.chkCateItemDisCount.TabIndex = 30;
            this.chkCateItemDisCount.Text = "单品优惠分类折扣";
            this.chkCateItemDisCount.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 11F);
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(17, 290);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(519, 15);
            this.label28.TabIndex = 29;
            this.label28.Text = "(当前选中商品及购物车相同分类的商品(不包含下级分类)按照输入折扣优惠)";
            // 
            // txtItemCateDiscountList
            // 
            this.txtItemCateDiscountList.Font = new System.Drawing.Font("宋体", 12F);
            this.txtItemCateDiscountList.Location = new System.Drawing.Point(194, 259);
            this.txtItemCateDiscountList.Name = "txtItemCateDiscountList";
            this.txtItemCateDiscountList.Size = new System.Drawing.Size(309, 26);
            this.txtItemCateDiscountList.TabIndex = 28;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 11F);
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(508, 233);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(328, 15);
            this.label27.TabIndex = 26;
            this.label27.Text = "(折扣英文分号隔开,最多六个；如：80;60;70;)";
            // 
            // txtDiscountList
            // 
            this.txtDiscountList.Font = new System.Drawing.Font("宋体", 12F);
            this.txtDiscountList.Location = new System.Drawing.Point(194, 226);
            this.txtDiscountList.Name = "txtDiscountList";
            this.txtDiscountList.Size = new System.Drawing.Size(309, 26);
            this.txtDiscountList.TabIndex = 25;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 12F);
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(18, 232);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(176, 16);
            this.label26.TabIndex = 24;
            this.label26.Text = "单品优惠比率常用折扣:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comLabelRoundtype);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.chkItemContinuityPrint);
            this.groupBox2.Controls.Add(this.chkOpenSxPrintPrepackaging);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox2.Location = new System.Drawing.Point(21, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 132);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "预包装设置";
            // 
            // comLabelRoundtype
            // 
            this.comLabelRoundtype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comLabelRoundtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLabelRoundtype.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comLabelRoundtype.FormattingEnabled = true;
            this.comLabelRoundtype.ItemHeight = 25;
            this.comLabelRoundtype.Location = new System.Drawing.Point(173, 82);
            this.comLabelRoundtype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comLabelRoundtype.Name = "comLabelRoundtype";
            this.comLabelRoundtype.Size = new System.Drawing.Size(246, 31);
            this.comLabelRoundtype.TabIndex = 359;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(13, 88);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 16);
            this.label25.TabIndex = 360;
            this.label25.Text = "标签打印总价规则:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(361, 55);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(296, 16);
            this.label19.TabIndex = 358;
            this.label19.Text = "(设置后需要重新打开预包装界面才生效)";
            // 
            // chkItemContinuityPrint
            // 
            this.chkItemContinuityPrint.AutoSize = true;
            this.chkItemContinuityPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkItemContinuityPrint.ForeColor = System.Drawing.Color.Black;
            this.chkItemContinuityPrint.Location = new System.Drawing.Point(17, 54);
            this.chkItemContinuityPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkItemContinuityPrint.Name = "chkItemContinuityPrint";
            this.chkItemContinuityPrint.Size = new System.Drawing.Size(347, 20);
            this.chkItemContinuityPrint.TabIndex = 357;
            this.chkItemContinuityPrint.Text = "预包装界面相同商品连续称重自动打印预包装";
            this.chkItemContinuityPrint.UseVisualStyleBackColor = true;
            // 
            // chkOpenSxPrintPrepackaging
            // 
            this.chkOpenSxPrintPrepackaging.AutoSize = true;
            this.chkOpenSxPrintPrepackaging.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenSxPrintPrepackaging.ForeColor = System.Drawing.Color.Black;
            this.chkOpenSxPrintPrepackaging.Location = new System.Drawing.Point(17, 28);
            this.chkOpenSxPrintPrepackaging.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenSxPrintPrepackaging.Name = "chkOpenSxPrintPrepackaging";
            this.chkOpenSxPrintPrepackaging.Size = new System.Drawing.Size(251, 20);
            this.chkOpenSxPrintPrepackaging.TabIndex = 356;
            this.chkOpenSxPrintPrepackaging.Text = "预包装界面称重自动打印预包装";
            this.chkOpenSxPrintPrepackaging.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.ForeColor = System.Drawing.Color.OrangeRed;
            this.label12.Location = new System.Drawing.Point(123, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(452, 15);
            this.label12.TabIndex = 21;
            this.label12.Text = "现金收支选项(例:水电费;活动费),分类与分类中间用英文分号隔开";
            // 
            // txtBaseIncomeType
            // 
            this.txtBaseIncomeType.Font = new System.Drawing.Font("宋体", 12F);
            this.txtBaseIncomeType.Location = new System.Drawing.Point(21, 35);
            this.txtBaseIncomeType.Multiline = true;
            this.txtBaseIncomeType.Name = "txtBaseIncomeType";
            this.txtBaseIncomeType.Size = new System.Drawing.Size(724, 46);
            this.txtBaseIncomeType.TabIndex = 20;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 12F);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(18, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 19;
            this.label13.Text = "现金收支分类";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(482, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 24);
            this.label14.TabIndex = 291;
            this.label14.Text = "设置";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 45);
            this.panel1.TabIndex = 286;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(974, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 290;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkMdmPayPrintLabel
            // 
            this.chkMdmPayPrintLabel.AutoSize = true;
            this.chkMdmPayPrintLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.chkMdmPayPrintLabel.ForeColor = System.Drawing.Color.Black;
            this.chkMdmPayPrintLabel.Location = new System.Drawing.Point(15, 502);
            this.chkMdmPayPrintLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMdmPayPrintLabel.Name = "chkMdmPayPrintLabel";
            this.chkMdmPayPrintLabel.Size = new System.Drawing.Size(283, 20);
            this.chkMdmPayPrintLabel.TabIndex = 386;
            this.chkMdmPayPrintLabel.Text = "面对面支付订单收款打印标签和厨打";
            this.chkMdmPayPrintLabel.UseVisualStyleBackColor = true;
            // 
            // FrmSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetup";
            this.ShowInTaskbar = false;
            this.Text = "设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSetup_Load);
            this.Shown += new System.EventHandler(this.FrmTableAfterMsgBox_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConfirmMsgBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSetup_KeyDown);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.palP.ResumeLayout(false);
            this.palP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlOpenCard.ResumeLayout(false);
            this.pnlOpenCard.PerformLayout();
            this.pnlCustDueDate.ResumeLayout(false);
            this.pnlCustDueDate.PerformLayout();
            this.palCustBirthdayRemind.ResumeLayout(false);
            this.palCustBirthdayRemind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustForegift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddition)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbHidden.ResumeLayout(false);
            this.gbHidden.PerformLayout();
            this.gbHandPrintSalesDetail.ResumeLayout(false);
            this.gbHandPrintSalesDetail.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel2;
		private TControl.TButton btnOK;
		private TControl.TEscButton btnCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox btnClose;
		private System.Windows.Forms.CheckBox chkBoxIsOrderPrint;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtPickUpTime;
		private System.Windows.Forms.TextBox txtPickUpNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkOpenNoMessage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox chbTwoFace;
		private System.Windows.Forms.CheckBox chkCustRechargeNoPay;
		private System.Windows.Forms.CheckBox chkCustAddPhoneWrit;
		private System.Windows.Forms.CheckBox chkstrIsOpenCustPayNoNeedPwd;
		private System.Windows.Forms.CheckBox chkFollowSalesMaiLing;
		private System.Windows.Forms.ComboBox cmbLastSalesPrice;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox chkRechargeLargeGiveaway;
		private System.Windows.Forms.CheckBox chkTimesSelectFilterBeverdue;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.CheckBox cbxCustForegift;
		private System.Windows.Forms.PictureBox picCustForegift;
		private System.Windows.Forms.TextBox txtCustForegift;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox chkCustCash;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox chkCustAddWrit;
		private System.Windows.Forms.Panel palCustBirthdayRemind;
		private System.Windows.Forms.ComboBox cmbCustBirthdayRemindDay;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.CheckBox chkCustBirthdayRemind;
		private System.Windows.Forms.CheckBox chkShowCustSelect;
		private System.Windows.Forms.ComboBox cmbDIV;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkTimeCardCSmTip;
		private System.Windows.Forms.CheckBox chkBuyShopCardSmTip;
		private System.Windows.Forms.CheckBox chkBuyTimeCardSmTip;
		private System.Windows.Forms.CheckBox chkRechargeSmTip;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkCustRechargeAnonym;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chbVIPAI;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkVoiceBroadcast;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkCustTimeQuickShopConfirm;
		private System.Windows.Forms.TextBox txtQty;
		private System.Windows.Forms.PictureBox picAddition;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chkQuickShop;
		private System.Windows.Forms.CheckBox chkHiddenMTPhone;
		private System.Windows.Forms.CheckBox chkCancelOrderNoPrint;
		private System.Windows.Forms.CheckBox chkOpenZQNoPrint;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.CheckBox chkMakeupPrint;
		private System.Windows.Forms.ComboBox cbBoxOrderPrinter;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox chkWmNoSelectPrint;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.CheckBox chkAllowConfirmReceipt;
		private System.Windows.Forms.GroupBox groupBox7;
		private TControl.TButton btnCheckAutomaticOrder;
		private System.Windows.Forms.CheckBox chkAutomaticReceipt;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Panel palP;
		private System.Windows.Forms.CheckBox chkPrintKit;
		private System.Windows.Forms.CheckBox chkLabelPrint;
		private System.Windows.Forms.CheckBox chkCungen;
		private System.Windows.Forms.CheckBox chkKehu;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.RadioButton rdbPifa;
		private System.Windows.Forms.RadioButton rdbXiaopiao;
		private System.Windows.Forms.Label lblOpenCard;
		private System.Windows.Forms.Panel pnlOpenCard;
		private System.Windows.Forms.ComboBox cmbOpenCard;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.CheckBox chbOpenCard;
		private System.Windows.Forms.Panel pnlCustDueDate;
		private System.Windows.Forms.ComboBox cmbCustDueDate;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox chbCustDueDate;
		private System.Windows.Forms.CheckBox chkSalesman;
		private System.Windows.Forms.ComboBox cmbSalesman;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.CheckBox chbManualFace;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.CheckBox chkSalesDetail;
		private System.Windows.Forms.GroupBox gbHandPrintSalesDetail;
		private System.Windows.Forms.CheckBox chkPrint;
		private System.Windows.Forms.TextBox textHOCpys;
		private System.Windows.Forms.CheckBox chkSalesDetailCateTatol;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox chkSalesDetailCateAmt;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox chkHandSalesDetail;
		private System.Windows.Forms.CheckBox chkHandDetailAddItemPrice;
		private System.Windows.Forms.CheckBox chkBaseHiddenAmount;
		private System.Windows.Forms.CheckBox chkPriceUnequalMerge;
		private System.Windows.Forms.CheckBox chkHandPrint;
		private System.Windows.Forms.CheckBox chkPrintItemCateTotal;
		private TControl.ComboBoxEx comLabelRoundtype;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox chkItemContinuityPrint;
		private System.Windows.Forms.CheckBox chkOpenSxPrintPrepackaging;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtBaseIncomeType;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox chkCouponActAmt;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox chkOpenHandoverShopAmt;
		private System.Windows.Forms.CheckBox cbHandOverRestart;
		private System.Windows.Forms.CheckBox chkHandOpenAdvancePayInfo;
		private System.Windows.Forms.CheckBox chkHandAfterBombBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.CheckBox chkCateItemDisCount;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtItemCateDiscountList;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtDiscountList;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox chkPrintDayEnd;
		private System.Windows.Forms.TextBox txtPrintDayEnd;
		private System.Windows.Forms.CheckBox chkNoCateDisCountCoverage;
		private System.Windows.Forms.CheckBox chkHandEndPrintTurnOver;
		private System.Windows.Forms.CheckBox chkHandEndPrintTotalAmt;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox gbHidden;
		private System.Windows.Forms.CheckBox chkInputAmt;
		private System.Windows.Forms.CheckBox chkFXJ;
		private System.Windows.Forms.CheckBox chkYYSS;
		private System.Windows.Forms.CheckBox chkBYJ;
		private System.Windows.Forms.CheckBox chkYYXJ;
		private System.Windows.Forms.CheckBox chkPrintItemYiJiCate;
		private System.Windows.Forms.CheckBox chkPayDetailPrintRB;
		private System.Windows.Forms.CheckBox chkReturnDetailPrint;
		private System.Windows.Forms.LinkLabel lklblHandDetailCatePrint;
		private System.Windows.Forms.Label lblCallMeal;
		private System.Windows.Forms.CheckBox chkCallMeal;
		private System.Windows.Forms.ComboBox cmbAccurateQuery;
		private System.Windows.Forms.CheckBox chkMdmPayPrintLabel;
	}
}
