namespace DrasaRia.MainMenu
{
    partial class FrmPay
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPay));
            this.lblCustBalance = new System.Windows.Forms.Label();
            this.lblCustPoint = new System.Windows.Forms.Label();
            this.lblCustCodeName = new System.Windows.Forms.Label();
            this.lblCustomerInfo = new System.Windows.Forms.Label();
            this.lblTTLSalesAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblYinShou = new System.Windows.Forms.Label();
            this.lblHasPayValue3 = new System.Windows.Forms.Label();
            this.lblHasPayName3 = new System.Windows.Forms.Label();
            this.lblHasPayValue2 = new System.Windows.Forms.Label();
            this.lblHasPayName2 = new System.Windows.Forms.Label();
            this.lblHasPayValue1 = new System.Windows.Forms.Label();
            this.lblHasPayName1 = new System.Windows.Forms.Label();
            this.lblHavePay = new System.Windows.Forms.Label();
            this.lblYiShou = new System.Windows.Forms.Label();
            this.lblWaitPayName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.lblF5 = new System.Windows.Forms.Label();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.lblShowPayName = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.btnSalesman = new System.Windows.Forms.Button();
            this.lblSalesmanName = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.panelRemark = new System.Windows.Forms.Panel();
            this.btnRemerkOK = new DrasaRia.TControl.TButton();
            this.lblRemark = new System.Windows.Forms.Label();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.ckbPointCash = new System.Windows.Forms.CheckBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.btnTransferAmtTips = new DrasaRia.TControl.TButton();
            this.lblVer = new System.Windows.Forms.Label();
            this.txtMealNo = new System.Windows.Forms.TextBox();
            this.palMealNo = new DrasaRia.TControl.TButton();
            this.btnSetup = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.btnFacePay = new System.Windows.Forms.PictureBox();
            this.BtnRecharge = new System.Windows.Forms.Button();
            this.btnMealNo = new DrasaRia.TControl.TButton();
            this.lklFace = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnOpenPc = new DrasaRia.TControl.TButton();
            this.BtnChargeTrans = new DrasaRia.TControl.TButton();
            this.tPanel1 = new DrasaRia.TControl.TPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTTLDiscount = new System.Windows.Forms.Label();
            this.lblCtDisAmt = new System.Windows.Forms.Label();
            this.lblCtDisAmtTitle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblSingleDisCountAmt = new System.Windows.Forms.Label();
            this.lblRoundAmtTitle = new System.Windows.Forms.Label();
            this.lblRoundAmt = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.lblPayableAmt = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblHasPayName4 = new System.Windows.Forms.Label();
            this.lblHasPayValue4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblWaitPay = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.palSetup = new System.Windows.Forms.Panel();
            this.BtnDownVoice = new DrasaRia.TControl.TButton();
            this.lblCouponTip = new System.Windows.Forms.Label();
            this.PicCouponTip = new System.Windows.Forms.PictureBox();
            this.lblAutoCoupon = new System.Windows.Forms.Label();
            this.PicAutoCoupon = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.PicPlayTipVoice = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbinputDevices = new DrasaRia.TControl.ComboBoxEx();
            this.label17 = new System.Windows.Forms.Label();
            this.btnZW = new DrasaRia.TControl.TButton();
            this.picShowWxZfbPayCode = new System.Windows.Forms.PictureBox();
            this.cmbWinVoiceSelectType = new DrasaRia.TControl.ComboBoxEx();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.TxtPlayingTime = new System.Windows.Forms.TextBox();
            this.lblVoiceTips = new System.Windows.Forms.Label();
            this.txtPayPalyVoiceTime = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.picPYType = new System.Windows.Forms.PictureBox();
            this.picIsCloseLoadPayAmt = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblxj = new System.Windows.Forms.Label();
            this.picShowXJPayVoiceAmt = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CbbRound = new DrasaRia.TControl.ComboBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.lal123 = new System.Windows.Forms.Label();
            this.picCloseCustPayTip = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.picDisorderSalesNo = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMaxMealno = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPrefixMealno = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnNS = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.picIsMealNo = new System.Windows.Forms.PictureBox();
            this.txtDetaultMealno = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.picIsInputMealNo = new System.Windows.Forms.PictureBox();
            this.lblyd = new System.Windows.Forms.Label();
            this.picPayOpenVoice = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblPointCash = new System.Windows.Forms.Label();
            this.btnNum20 = new DrasaRia.TControl.TButton();
            this.btnNum50 = new DrasaRia.TControl.TButton();
            this.btnRemark = new DrasaRia.TControl.TButton();
            this.btnNum100 = new DrasaRia.TControl.TButton();
            this.btnNum10 = new DrasaRia.TControl.TButton();
            this.btnCoupon = new DrasaRia.TControl.TButton();
            this.btnDiscount = new DrasaRia.TControl.TButton();
            this.btnNumDot = new DrasaRia.TControl.TButton();
            this.btnNum1 = new DrasaRia.TControl.TButton();
            this.btnNum4 = new DrasaRia.TControl.TButton();
            this.btnNum7 = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnDel = new DrasaRia.TControl.TButton();
            this.btnCustomer = new DrasaRia.TControl.TButton();
            this.btnNum0 = new DrasaRia.TControl.TButton();
            this.btnNum2 = new DrasaRia.TControl.TButton();
            this.btnNum5 = new DrasaRia.TControl.TButton();
            this.btnNum8 = new DrasaRia.TControl.TButton();
            this.btnNum00 = new DrasaRia.TControl.TButton();
            this.btnNum3 = new DrasaRia.TControl.TButton();
            this.btnNum6 = new DrasaRia.TControl.TButton();
            this.btnNum9 = new DrasaRia.TControl.TButton();
            this.BtnRoundJiao = new DrasaRia.TControl.TButton();
            this.BtnRoundFiftyCents = new DrasaRia.TControl.TButton();
            this.BtnRoundYuan = new DrasaRia.TControl.TButton();
            this.BtnPayAll = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelRemark.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFacePay)).BeginInit();
            this.panel3.SuspendLayout();
            this.tPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.palSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCouponTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicAutoCoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicPlayTipVoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowWxZfbPayCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPYType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsCloseLoadPayAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowXJPayVoiceAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseCustPayTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisorderSalesNo)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIsMealNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsInputMealNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPayOpenVoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustBalance
            // 
            this.lblCustBalance.AutoSize = true;
            this.lblCustBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblCustBalance.Location = new System.Drawing.Point(222, 223);
            this.lblCustBalance.Name = "lblCustBalance";
            this.lblCustBalance.Size = new System.Drawing.Size(29, 12);
            this.lblCustBalance.TabIndex = 1;
            this.lblCustBalance.Text = "余额";
            // 
            // lblCustPoint
            // 
            this.lblCustPoint.AutoSize = true;
            this.lblCustPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblCustPoint.Location = new System.Drawing.Point(222, 197);
            this.lblCustPoint.Name = "lblCustPoint";
            this.lblCustPoint.Size = new System.Drawing.Size(29, 12);
            this.lblCustPoint.TabIndex = 1;
            this.lblCustPoint.Text = "积分";
            // 
            // lblCustCodeName
            // 
            this.lblCustCodeName.AutoSize = true;
            this.lblCustCodeName.BackColor = System.Drawing.Color.Transparent;
            this.lblCustCodeName.Location = new System.Drawing.Point(19, 197);
            this.lblCustCodeName.Name = "lblCustCodeName";
            this.lblCustCodeName.Size = new System.Drawing.Size(29, 12);
            this.lblCustCodeName.TabIndex = 1;
            this.lblCustCodeName.Text = "卡号";
            // 
            // lblCustomerInfo
            // 
            this.lblCustomerInfo.AutoSize = true;
            this.lblCustomerInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerInfo.Location = new System.Drawing.Point(19, 177);
            this.lblCustomerInfo.Name = "lblCustomerInfo";
            this.lblCustomerInfo.Size = new System.Drawing.Size(29, 12);
            this.lblCustomerInfo.TabIndex = 1;
            this.lblCustomerInfo.Text = "姓名";
            // 
            // lblTTLSalesAmt
            // 
            this.lblTTLSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblTTLSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTTLSalesAmt.Location = new System.Drawing.Point(122, 13);
            this.lblTTLSalesAmt.Name = "lblTTLSalesAmt";
            this.lblTTLSalesAmt.Size = new System.Drawing.Size(179, 25);
            this.lblTTLSalesAmt.TabIndex = 1;
            this.lblTTLSalesAmt.Text = "0.00";
            this.lblTTLSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(19, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "总金额";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYinShou
            // 
            this.lblYinShou.AutoSize = true;
            this.lblYinShou.BackColor = System.Drawing.Color.Transparent;
            this.lblYinShou.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYinShou.Location = new System.Drawing.Point(16, 91);
            this.lblYinShou.Name = "lblYinShou";
            this.lblYinShou.Size = new System.Drawing.Size(68, 27);
            this.lblYinShou.TabIndex = 0;
            this.lblYinShou.Text = "应收";
            // 
            // lblHasPayValue3
            // 
            this.lblHasPayValue3.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayValue3.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayValue3.Location = new System.Drawing.Point(221, 76);
            this.lblHasPayValue3.Name = "lblHasPayValue3";
            this.lblHasPayValue3.Size = new System.Drawing.Size(83, 21);
            this.lblHasPayValue3.TabIndex = 1;
            this.lblHasPayValue3.Text = "0.00";
            this.lblHasPayValue3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHasPayName3
            // 
            this.lblHasPayName3.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayName3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayName3.Location = new System.Drawing.Point(21, 74);
            this.lblHasPayName3.Name = "lblHasPayName3";
            this.lblHasPayName3.Size = new System.Drawing.Size(133, 21);
            this.lblHasPayName3.TabIndex = 1;
            this.lblHasPayName3.Text = "现金";
            this.lblHasPayName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHasPayValue2
            // 
            this.lblHasPayValue2.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayValue2.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayValue2.Location = new System.Drawing.Point(221, 55);
            this.lblHasPayValue2.Name = "lblHasPayValue2";
            this.lblHasPayValue2.Size = new System.Drawing.Size(83, 21);
            this.lblHasPayValue2.TabIndex = 1;
            this.lblHasPayValue2.Text = "0.00";
            this.lblHasPayValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHasPayName2
            // 
            this.lblHasPayName2.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayName2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayName2.Location = new System.Drawing.Point(21, 54);
            this.lblHasPayName2.Name = "lblHasPayName2";
            this.lblHasPayName2.Size = new System.Drawing.Size(133, 21);
            this.lblHasPayName2.TabIndex = 1;
            this.lblHasPayName2.Text = "现金";
            this.lblHasPayName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHasPayValue1
            // 
            this.lblHasPayValue1.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayValue1.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayValue1.Location = new System.Drawing.Point(221, 36);
            this.lblHasPayValue1.Name = "lblHasPayValue1";
            this.lblHasPayValue1.Size = new System.Drawing.Size(83, 21);
            this.lblHasPayValue1.TabIndex = 1;
            this.lblHasPayValue1.Text = "0.00";
            this.lblHasPayValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHasPayName1
            // 
            this.lblHasPayName1.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayName1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayName1.Location = new System.Drawing.Point(21, 32);
            this.lblHasPayName1.Name = "lblHasPayName1";
            this.lblHasPayName1.Size = new System.Drawing.Size(133, 21);
            this.lblHasPayName1.TabIndex = 1;
            this.lblHasPayName1.Text = "现金";
            this.lblHasPayName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHavePay
            // 
            this.lblHavePay.BackColor = System.Drawing.Color.Transparent;
            this.lblHavePay.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHavePay.ForeColor = System.Drawing.Color.Red;
            this.lblHavePay.Location = new System.Drawing.Point(166, 2);
            this.lblHavePay.Name = "lblHavePay";
            this.lblHavePay.Size = new System.Drawing.Size(143, 27);
            this.lblHavePay.TabIndex = 0;
            this.lblHavePay.Text = "0.00";
            this.lblHavePay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYiShou
            // 
            this.lblYiShou.AutoSize = true;
            this.lblYiShou.BackColor = System.Drawing.Color.Transparent;
            this.lblYiShou.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYiShou.Location = new System.Drawing.Point(14, 1);
            this.lblYiShou.Name = "lblYiShou";
            this.lblYiShou.Size = new System.Drawing.Size(68, 27);
            this.lblYiShou.TabIndex = 0;
            this.lblYiShou.Text = "已收";
            // 
            // lblWaitPayName
            // 
            this.lblWaitPayName.AutoSize = true;
            this.lblWaitPayName.BackColor = System.Drawing.Color.Transparent;
            this.lblWaitPayName.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblWaitPayName.ForeColor = System.Drawing.Color.Red;
            this.lblWaitPayName.Location = new System.Drawing.Point(15, 9);
            this.lblWaitPayName.Name = "lblWaitPayName";
            this.lblWaitPayName.Size = new System.Drawing.Size(68, 27);
            this.lblWaitPayName.TabIndex = 0;
            this.lblWaitPayName.Text = "待收";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnOther, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(350, 69);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(553, 98);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnOther
            // 
            this.btnOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.FunctionName = null;
            this.btnOther.KeyCode = System.Windows.Forms.Keys.F5;
            this.btnOther.Location = new System.Drawing.Point(443, 3);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(107, 92);
            this.btnOther.TabIndex = 7;
            this.btnOther.Tag = "";
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOtherClick);
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.Transparent;
            this.lblF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF5.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF5.Location = new System.Drawing.Point(831, 63);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(21, 16);
            this.lblF5.TabIndex = 17;
            this.lblF5.Text = "F5";
            // 
            // txtPayValue
            // 
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("Microsoft JhengHei", 24F);
            this.txtPayValue.Location = new System.Drawing.Point(151, 10);
            this.txtPayValue.MaxLength = 10;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(385, 43);
            this.txtPayValue.TabIndex = 3;
            this.txtPayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayValue.TextChanged += new System.EventHandler(this.txtPayValue_TextChanged);
            this.txtPayValue.Enter += new System.EventHandler(this.txtPayValue_Enter);
            this.txtPayValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayValue_KeyDown);
            this.txtPayValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayValue_KeyPress);
            this.txtPayValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtPayValue_Validating);
            // 
            // lblShowPayName
            // 
            this.lblShowPayName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(245)))));
            this.lblShowPayName.Font = new System.Drawing.Font("Microsoft JhengHei", 17F);
            this.lblShowPayName.ForeColor = System.Drawing.Color.Black;
            this.lblShowPayName.Location = new System.Drawing.Point(1, 1);
            this.lblShowPayName.Name = "lblShowPayName";
            this.lblShowPayName.Size = new System.Drawing.Size(110, 59);
            this.lblShowPayName.TabIndex = 0;
            this.lblShowPayName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFormTitle.Font = new System.Drawing.Font("宋体", 22F);
            this.lblFormTitle.ForeColor = System.Drawing.Color.White;
            this.lblFormTitle.Location = new System.Drawing.Point(434, 10);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(73, 30);
            this.lblFormTitle.TabIndex = 6;
            this.lblFormTitle.Text = "收款";
            // 
            // btnSalesman
            // 
            this.btnSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalesman.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSalesman.ForeColor = System.Drawing.Color.White;
            this.btnSalesman.Location = new System.Drawing.Point(268, 7);
            this.btnSalesman.Name = "btnSalesman";
            this.btnSalesman.Size = new System.Drawing.Size(85, 40);
            this.btnSalesman.TabIndex = 9;
            this.btnSalesman.Text = "导购员 F6";
            this.btnSalesman.UseVisualStyleBackColor = true;
            this.btnSalesman.Click += new System.EventHandler(this.btnSalesman_Click);
            // 
            // lblSalesmanName
            // 
            this.lblSalesmanName.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesmanName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesmanName.ForeColor = System.Drawing.Color.Black;
            this.lblSalesmanName.Location = new System.Drawing.Point(20, 131);
            this.lblSalesmanName.Name = "lblSalesmanName";
            this.lblSalesmanName.Size = new System.Drawing.Size(278, 41);
            this.lblSalesmanName.TabIndex = 10;
            this.lblSalesmanName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(384, 63);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 11;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(495, 63);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 12;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(609, 63);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 13;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF4.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(720, 63);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(21, 16);
            this.lblF4.TabIndex = 14;
            this.lblF4.Text = "F4";
            this.lblF4.Visible = false;
            // 
            // panelRemark
            // 
            this.panelRemark.Controls.Add(this.btnRemerkOK);
            this.panelRemark.Controls.Add(this.lblRemark);
            this.panelRemark.Controls.Add(this.ucSplitVLine1);
            this.panelRemark.Controls.Add(this.ucSplitHLine1);
            this.panelRemark.Controls.Add(this.ckbPointCash);
            this.panelRemark.Controls.Add(this.txtRemark);
            this.panelRemark.Location = new System.Drawing.Point(10, 463);
            this.panelRemark.Name = "panelRemark";
            this.panelRemark.Size = new System.Drawing.Size(327, 118);
            this.panelRemark.TabIndex = 16;
            this.panelRemark.Visible = false;
            // 
            // btnRemerkOK
            // 
            this.btnRemerkOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemerkOK.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnRemerkOK.FunctionName = null;
            this.btnRemerkOK.Location = new System.Drawing.Point(248, 5);
            this.btnRemerkOK.Name = "btnRemerkOK";
            this.btnRemerkOK.Size = new System.Drawing.Size(70, 30);
            this.btnRemerkOK.TabIndex = 1;
            this.btnRemerkOK.Text = "确认";
            this.btnRemerkOK.UseVisualStyleBackColor = true;
            this.btnRemerkOK.Click += new System.EventHandler(this.btnRemerkOK_Click);
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRemark.Location = new System.Drawing.Point(2, 9);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(40, 13);
            this.lblRemark.TabIndex = 2;
            this.lblRemark.Text = "备注:";
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine1.Location = new System.Drawing.Point(326, 1);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 57);
            this.ucSplitVLine1.TabIndex = 4;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(327, 1);
            this.ucSplitHLine1.TabIndex = 3;
            this.ucSplitHLine1.TabStop = false;
            // 
            // ckbPointCash
            // 
            this.ckbPointCash.AutoSize = true;
            this.ckbPointCash.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_txt;
            this.ckbPointCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbPointCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbPointCash.Font = new System.Drawing.Font("宋体", 17F);
            this.ckbPointCash.Location = new System.Drawing.Point(48, 18);
            this.ckbPointCash.Name = "ckbPointCash";
            this.ckbPointCash.Size = new System.Drawing.Size(193, 27);
            this.ckbPointCash.TabIndex = 26;
            this.ckbPointCash.Text = "1000积分抵扣10";
            this.ckbPointCash.UseVisualStyleBackColor = true;
            this.ckbPointCash.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtRemark.Location = new System.Drawing.Point(0, 58);
            this.txtRemark.MaxLength = 45;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(327, 60);
            this.txtRemark.TabIndex = 0;
            this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyDown);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.Gray;
            this.panelTitle.Controls.Add(this.btnTransferAmtTips);
            this.panelTitle.Controls.Add(this.lblVer);
            this.panelTitle.Controls.Add(this.txtMealNo);
            this.panelTitle.Controls.Add(this.palMealNo);
            this.panelTitle.Controls.Add(this.btnSetup);
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Controls.Add(this.btnFacePay);
            this.panelTitle.Controls.Add(this.BtnRecharge);
            this.panelTitle.Controls.Add(this.lblFormTitle);
            this.panelTitle.Controls.Add(this.btnSalesman);
            this.panelTitle.Controls.Add(this.btnMealNo);
            this.panelTitle.ForeColor = System.Drawing.Color.Black;
            this.panelTitle.Location = new System.Drawing.Point(-1, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(907, 52);
            this.panelTitle.TabIndex = 21;
            // 
            // btnTransferAmtTips
            // 
            this.btnTransferAmtTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferAmtTips.Font = new System.Drawing.Font("宋体", 10F);
            this.btnTransferAmtTips.ForeColor = System.Drawing.Color.White;
            this.btnTransferAmtTips.FunctionName = null;
            this.btnTransferAmtTips.KeyCode = System.Windows.Forms.Keys.L;
            this.btnTransferAmtTips.Location = new System.Drawing.Point(176, 7);
            this.btnTransferAmtTips.Name = "btnTransferAmtTips";
            this.btnTransferAmtTips.Size = new System.Drawing.Size(89, 40);
            this.btnTransferAmtTips.TabIndex = 336;
            this.btnTransferAmtTips.Text = "零钱转存 L";
            this.btnTransferAmtTips.UseVisualStyleBackColor = true;
            this.btnTransferAmtTips.Click += new System.EventHandler(this.btnTransferAmtTips_Click);
            // 
            // lblVer
            // 
            this.lblVer.AutoSize = true;
            this.lblVer.Font = new System.Drawing.Font("宋体", 10F);
            this.lblVer.ForeColor = System.Drawing.Color.White;
            this.lblVer.Location = new System.Drawing.Point(592, 29);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(35, 14);
            this.lblVer.TabIndex = 335;
            this.lblVer.Text = "V1.0";
            this.lblVer.Visible = false;
            // 
            // txtMealNo
            // 
            this.txtMealNo.BackColor = System.Drawing.Color.White;
            this.txtMealNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMealNo.Font = new System.Drawing.Font("宋体", 20F);
            this.txtMealNo.Location = new System.Drawing.Point(757, 11);
            this.txtMealNo.MaxLength = 4;
            this.txtMealNo.Name = "txtMealNo";
            this.txtMealNo.Size = new System.Drawing.Size(82, 31);
            this.txtMealNo.TabIndex = 332;
            this.txtMealNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMealNo.Enter += new System.EventHandler(this.txtMealNo_Enter);
            this.txtMealNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMealNo_KeyDown);
            this.txtMealNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMealNo_KeyPress);
            this.txtMealNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtMealNo_Validating);
            // 
            // palMealNo
            // 
            this.palMealNo.BackColor = System.Drawing.Color.White;
            this.palMealNo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.palMealNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.palMealNo.Font = new System.Drawing.Font("宋体", 11F);
            this.palMealNo.FunctionName = null;
            this.palMealNo.Location = new System.Drawing.Point(753, 7);
            this.palMealNo.Name = "palMealNo";
            this.palMealNo.Size = new System.Drawing.Size(90, 40);
            this.palMealNo.TabIndex = 334;
            this.palMealNo.UseVisualStyleBackColor = false;
            // 
            // btnSetup
            // 
            this.btnSetup.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.setup;
            this.btnSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSetup.Location = new System.Drawing.Point(849, 0);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(60, 52);
            this.btnSetup.TabIndex = 331;
            this.btnSetup.TabStop = false;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(1, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 52);
            this.btnClose.TabIndex = 330;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFacePay
            // 
            this.btnFacePay.BackColor = System.Drawing.Color.Transparent;
            this.btnFacePay.Location = new System.Drawing.Point(595, 7);
            this.btnFacePay.Name = "btnFacePay";
            this.btnFacePay.Size = new System.Drawing.Size(80, 40);
            this.btnFacePay.TabIndex = 22;
            this.btnFacePay.TabStop = false;
            this.btnFacePay.Visible = false;
            this.btnFacePay.Click += new System.EventHandler(this.btnFacePay_Click);
            // 
            // BtnRecharge
            // 
            this.BtnRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRecharge.Font = new System.Drawing.Font("宋体", 10F);
            this.BtnRecharge.ForeColor = System.Drawing.Color.White;
            this.BtnRecharge.Location = new System.Drawing.Point(63, 7);
            this.BtnRecharge.Name = "BtnRecharge";
            this.BtnRecharge.Size = new System.Drawing.Size(109, 40);
            this.BtnRecharge.TabIndex = 21;
            this.BtnRecharge.Text = "会员充值 F11";
            this.BtnRecharge.UseVisualStyleBackColor = true;
            this.BtnRecharge.Click += new System.EventHandler(this.BtnRechargeClick);
            // 
            // btnMealNo
            // 
            this.btnMealNo.BackColor = System.Drawing.Color.Transparent;
            this.btnMealNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMealNo.Font = new System.Drawing.Font("宋体", 15F);
            this.btnMealNo.ForeColor = System.Drawing.Color.White;
            this.btnMealNo.FunctionName = null;
            this.btnMealNo.Location = new System.Drawing.Point(682, 7);
            this.btnMealNo.Name = "btnMealNo";
            this.btnMealNo.Size = new System.Drawing.Size(78, 40);
            this.btnMealNo.TabIndex = 333;
            this.btnMealNo.Text = "牌号:";
            this.btnMealNo.UseVisualStyleBackColor = false;
            this.btnMealNo.Click += new System.EventHandler(this.btnMealNo_Click);
            this.btnMealNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMealNo_MouseMove);
            // 
            // lklFace
            // 
            this.lklFace.AutoSize = true;
            this.lklFace.Font = new System.Drawing.Font("宋体", 16F);
            this.lklFace.Location = new System.Drawing.Point(6, 35);
            this.lklFace.Name = "lklFace";
            this.lklFace.Size = new System.Drawing.Size(98, 22);
            this.lklFace.TabIndex = 23;
            this.lklFace.TabStop = true;
            this.lklFace.Text = "刷脸设置";
            this.lklFace.Visible = false;
            this.lklFace.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklFace_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BtnOpenPc);
            this.panel3.Controls.Add(this.BtnChargeTrans);
            this.panel3.Controls.Add(this.tPanel1);
            this.panel3.Controls.Add(this.lblYinShou);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.lblTTLSalesAmt);
            this.panel3.Controls.Add(this.lblIdentity);
            this.panel3.Controls.Add(this.lblCustomerInfo);
            this.panel3.Controls.Add(this.lblCustCodeName);
            this.panel3.Controls.Add(this.lblSalesmanName);
            this.panel3.Controls.Add(this.lblCustPoint);
            this.panel3.Controls.Add(this.lblCustBalance);
            this.panel3.Controls.Add(this.lblPayableAmt);
            this.panel3.Location = new System.Drawing.Point(10, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(328, 248);
            this.panel3.TabIndex = 22;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // BtnOpenPc
            // 
            this.BtnOpenPc.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.btnCharge;
            this.BtnOpenPc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnOpenPc.FlatAppearance.BorderSize = 0;
            this.BtnOpenPc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOpenPc.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnOpenPc.FunctionName = null;
            this.BtnOpenPc.KeyCode = System.Windows.Forms.Keys.Insert;
            this.BtnOpenPc.Location = new System.Drawing.Point(115, 213);
            this.BtnOpenPc.Name = "BtnOpenPc";
            this.BtnOpenPc.Size = new System.Drawing.Size(101, 30);
            this.BtnOpenPc.TabIndex = 29;
            this.BtnOpenPc.Text = "开启积分抵现";
            this.BtnOpenPc.UseVisualStyleBackColor = true;
            this.BtnOpenPc.Visible = false;
            this.BtnOpenPc.Click += new System.EventHandler(this.BtnOpenPcClick);
            // 
            // BtnChargeTrans
            // 
            this.BtnChargeTrans.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.btnCharge;
            this.BtnChargeTrans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnChargeTrans.FlatAppearance.BorderSize = 0;
            this.BtnChargeTrans.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnChargeTrans.Font = new System.Drawing.Font("宋体", 8F);
            this.BtnChargeTrans.FunctionName = null;
            this.BtnChargeTrans.KeyCode = System.Windows.Forms.Keys.Insert;
            this.BtnChargeTrans.Location = new System.Drawing.Point(3, 213);
            this.BtnChargeTrans.Name = "BtnChargeTrans";
            this.BtnChargeTrans.Size = new System.Drawing.Size(110, 30);
            this.BtnChargeTrans.TabIndex = 28;
            this.BtnChargeTrans.Text = "多会员卡 Insert";
            this.BtnChargeTrans.UseVisualStyleBackColor = true;
            this.BtnChargeTrans.Click += new System.EventHandler(this.BtnChargeTransClick);
            // 
            // tPanel1
            // 
            this.tPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tPanel1.Collapse = true;
            this.tPanel1.Controls.Add(this.label3);
            this.tPanel1.Controls.Add(this.lblTTLDiscount);
            this.tPanel1.Controls.Add(this.lblCtDisAmt);
            this.tPanel1.Controls.Add(this.lblCtDisAmtTitle);
            this.tPanel1.Controls.Add(this.label9);
            this.tPanel1.Controls.Add(this.lblSingleDisCountAmt);
            this.tPanel1.Controls.Add(this.lblRoundAmtTitle);
            this.tPanel1.Controls.Add(this.lblRoundAmt);
            this.tPanel1.HeaderFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.tPanel1.HeaderText = "整单优惠                         0.00";
            this.tPanel1.HeaderTextColor = System.Drawing.Color.Black;
            this.tPanel1.Location = new System.Drawing.Point(7, 46);
            this.tPanel1.Name = "tPanel1";
            this.tPanel1.ShowHeaderSeparator = false;
            this.tPanel1.Size = new System.Drawing.Size(313, 31);
            this.tPanel1.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(13, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 25);
            this.label3.TabIndex = 1;
            this.label3.Text = "全场优惠";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTTLDiscount
            // 
            this.lblTTLDiscount.BackColor = System.Drawing.Color.Transparent;
            this.lblTTLDiscount.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTTLDiscount.Location = new System.Drawing.Point(118, 64);
            this.lblTTLDiscount.Name = "lblTTLDiscount";
            this.lblTTLDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTTLDiscount.Size = new System.Drawing.Size(179, 25);
            this.lblTTLDiscount.TabIndex = 1;
            this.lblTTLDiscount.Text = "0.00";
            this.lblTTLDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCtDisAmt
            // 
            this.lblCtDisAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblCtDisAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCtDisAmt.Location = new System.Drawing.Point(158, 123);
            this.lblCtDisAmt.Name = "lblCtDisAmt";
            this.lblCtDisAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCtDisAmt.Size = new System.Drawing.Size(139, 25);
            this.lblCtDisAmt.TabIndex = 18;
            this.lblCtDisAmt.Text = "0.00";
            this.lblCtDisAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCtDisAmtTitle
            // 
            this.lblCtDisAmtTitle.AutoSize = true;
            this.lblCtDisAmtTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCtDisAmtTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.lblCtDisAmtTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCtDisAmtTitle.Location = new System.Drawing.Point(13, 125);
            this.lblCtDisAmtTitle.Name = "lblCtDisAmtTitle";
            this.lblCtDisAmtTitle.Size = new System.Drawing.Size(73, 20);
            this.lblCtDisAmtTitle.TabIndex = 17;
            this.lblCtDisAmtTitle.Text = "次卡抵扣";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 20);
            this.label9.TabIndex = 16;
            this.label9.Text = "单品优惠";
            // 
            // lblSingleDisCountAmt
            // 
            this.lblSingleDisCountAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSingleDisCountAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSingleDisCountAmt.Location = new System.Drawing.Point(118, 34);
            this.lblSingleDisCountAmt.Name = "lblSingleDisCountAmt";
            this.lblSingleDisCountAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSingleDisCountAmt.Size = new System.Drawing.Size(179, 25);
            this.lblSingleDisCountAmt.TabIndex = 15;
            this.lblSingleDisCountAmt.Text = "0.00";
            this.lblSingleDisCountAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoundAmtTitle
            // 
            this.lblRoundAmtTitle.AutoSize = true;
            this.lblRoundAmtTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblRoundAmtTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.lblRoundAmtTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRoundAmtTitle.Location = new System.Drawing.Point(13, 97);
            this.lblRoundAmtTitle.Name = "lblRoundAmtTitle";
            this.lblRoundAmtTitle.Size = new System.Drawing.Size(73, 20);
            this.lblRoundAmtTitle.TabIndex = 8;
            this.lblRoundAmtTitle.Text = "抹零金额";
            // 
            // lblRoundAmt
            // 
            this.lblRoundAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblRoundAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRoundAmt.Location = new System.Drawing.Point(118, 95);
            this.lblRoundAmt.Name = "lblRoundAmt";
            this.lblRoundAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRoundAmt.Size = new System.Drawing.Size(179, 25);
            this.lblRoundAmt.TabIndex = 1;
            this.lblRoundAmt.Text = "0.00";
            this.lblRoundAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIdentity
            // 
            this.lblIdentity.AutoSize = true;
            this.lblIdentity.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentity.Location = new System.Drawing.Point(19, 157);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.Size = new System.Drawing.Size(0, 12);
            this.lblIdentity.TabIndex = 1;
            // 
            // lblPayableAmt
            // 
            this.lblPayableAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblPayableAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 30F, System.Drawing.FontStyle.Bold);
            this.lblPayableAmt.ForeColor = System.Drawing.Color.Red;
            this.lblPayableAmt.Location = new System.Drawing.Point(84, 79);
            this.lblPayableAmt.Name = "lblPayableAmt";
            this.lblPayableAmt.Size = new System.Drawing.Size(228, 43);
            this.lblPayableAmt.TabIndex = 0;
            this.lblPayableAmt.Text = "0.55";
            this.lblPayableAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblHasPayName4);
            this.panel4.Controls.Add(this.lblHasPayValue4);
            this.panel4.Controls.Add(this.lblYiShou);
            this.panel4.Controls.Add(this.lblHavePay);
            this.panel4.Controls.Add(this.lblHasPayName1);
            this.panel4.Controls.Add(this.lblHasPayValue1);
            this.panel4.Controls.Add(this.lblHasPayName2);
            this.panel4.Controls.Add(this.lblHasPayValue2);
            this.panel4.Controls.Add(this.lblHasPayName3);
            this.panel4.Controls.Add(this.lblHasPayValue3);
            this.panel4.Location = new System.Drawing.Point(10, 316);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(328, 98);
            this.panel4.TabIndex = 23;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // lblHasPayName4
            // 
            this.lblHasPayName4.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayName4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayName4.Location = new System.Drawing.Point(21, 74);
            this.lblHasPayName4.Name = "lblHasPayName4";
            this.lblHasPayName4.Size = new System.Drawing.Size(133, 21);
            this.lblHasPayName4.TabIndex = 2;
            this.lblHasPayName4.Text = "现金";
            this.lblHasPayName4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHasPayName4.Visible = false;
            // 
            // lblHasPayValue4
            // 
            this.lblHasPayValue4.BackColor = System.Drawing.Color.Transparent;
            this.lblHasPayValue4.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHasPayValue4.Location = new System.Drawing.Point(221, 74);
            this.lblHasPayValue4.Name = "lblHasPayValue4";
            this.lblHasPayValue4.Size = new System.Drawing.Size(83, 21);
            this.lblHasPayValue4.TabIndex = 3;
            this.lblHasPayValue4.Text = "0.00";
            this.lblHasPayValue4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHasPayValue4.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblWaitPay);
            this.panel5.Controls.Add(this.lblWaitPayName);
            this.panel5.Location = new System.Drawing.Point(10, 419);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(328, 42);
            this.panel5.TabIndex = 24;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // lblWaitPay
            // 
            this.lblWaitPay.BackColor = System.Drawing.Color.Transparent;
            this.lblWaitPay.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold);
            this.lblWaitPay.ForeColor = System.Drawing.Color.Red;
            this.lblWaitPay.Location = new System.Drawing.Point(94, 6);
            this.lblWaitPay.Name = "lblWaitPay";
            this.lblWaitPay.Size = new System.Drawing.Size(217, 33);
            this.lblWaitPay.TabIndex = 0;
            this.lblWaitPay.Text = "0.00";
            this.lblWaitPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.txtPayValue);
            this.panel6.Controls.Add(this.lblShowPayName);
            this.panel6.Location = new System.Drawing.Point(354, 180);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(541, 62);
            this.panel6.TabIndex = 25;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // palSetup
            // 
            this.palSetup.BackColor = System.Drawing.Color.White;
            this.palSetup.Controls.Add(this.BtnDownVoice);
            this.palSetup.Controls.Add(this.lblCouponTip);
            this.palSetup.Controls.Add(this.PicCouponTip);
            this.palSetup.Controls.Add(this.lblAutoCoupon);
            this.palSetup.Controls.Add(this.PicAutoCoupon);
            this.palSetup.Controls.Add(this.label22);
            this.palSetup.Controls.Add(this.PicPlayTipVoice);
            this.palSetup.Controls.Add(this.label21);
            this.palSetup.Controls.Add(this.cmbinputDevices);
            this.palSetup.Controls.Add(this.label17);
            this.palSetup.Controls.Add(this.btnZW);
            this.palSetup.Controls.Add(this.picShowWxZfbPayCode);
            this.palSetup.Controls.Add(this.cmbWinVoiceSelectType);
            this.palSetup.Controls.Add(this.label16);
            this.palSetup.Controls.Add(this.label20);
            this.palSetup.Controls.Add(this.TxtPlayingTime);
            this.palSetup.Controls.Add(this.lblVoiceTips);
            this.palSetup.Controls.Add(this.txtPayPalyVoiceTime);
            this.palSetup.Controls.Add(this.label15);
            this.palSetup.Controls.Add(this.picPYType);
            this.palSetup.Controls.Add(this.picIsCloseLoadPayAmt);
            this.palSetup.Controls.Add(this.label14);
            this.palSetup.Controls.Add(this.lblxj);
            this.palSetup.Controls.Add(this.picShowXJPayVoiceAmt);
            this.palSetup.Controls.Add(this.label12);
            this.palSetup.Controls.Add(this.CbbRound);
            this.palSetup.Controls.Add(this.label11);
            this.palSetup.Controls.Add(this.lal123);
            this.palSetup.Controls.Add(this.picCloseCustPayTip);
            this.palSetup.Controls.Add(this.label8);
            this.palSetup.Controls.Add(this.picDisorderSalesNo);
            this.palSetup.Controls.Add(this.groupBox1);
            this.palSetup.Controls.Add(this.lblyd);
            this.palSetup.Controls.Add(this.picPayOpenVoice);
            this.palSetup.Controls.Add(this.label5);
            this.palSetup.Controls.Add(this.picClose);
            this.palSetup.Controls.Add(this.lklFace);
            this.palSetup.Dock = System.Windows.Forms.DockStyle.Right;
            this.palSetup.Location = new System.Drawing.Point(343, 0);
            this.palSetup.Name = "palSetup";
            this.palSetup.Size = new System.Drawing.Size(563, 592);
            this.palSetup.TabIndex = 29;
            this.palSetup.Visible = false;
            this.palSetup.Paint += new System.Windows.Forms.PaintEventHandler(this.palSetup_Paint);
            // 
            // BtnDownVoice
            // 
            this.BtnDownVoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDownVoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.BtnDownVoice.FunctionName = null;
            this.BtnDownVoice.Location = new System.Drawing.Point(320, 329);
            this.BtnDownVoice.Name = "BtnDownVoice";
            this.BtnDownVoice.Size = new System.Drawing.Size(206, 35);
            this.BtnDownVoice.TabIndex = 365;
            this.BtnDownVoice.Text = "语音库下载";
            this.BtnDownVoice.UseVisualStyleBackColor = true;
            this.BtnDownVoice.Click += new System.EventHandler(this.BtnDownVoiceClick);
            // 
            // lblCouponTip
            // 
            this.lblCouponTip.AutoSize = true;
            this.lblCouponTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblCouponTip.ForeColor = System.Drawing.Color.Black;
            this.lblCouponTip.Location = new System.Drawing.Point(238, 541);
            this.lblCouponTip.Name = "lblCouponTip";
            this.lblCouponTip.Size = new System.Drawing.Size(144, 25);
            this.lblCouponTip.TabIndex = 364;
            this.lblCouponTip.Text = "自动核券提示";
            this.lblCouponTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponTip.Click += new System.EventHandler(this.PicCouponTipClick);
            // 
            // PicCouponTip
            // 
            this.PicCouponTip.BackColor = System.Drawing.Color.Transparent;
            this.PicCouponTip.Location = new System.Drawing.Point(215, 544);
            this.PicCouponTip.Name = "PicCouponTip";
            this.PicCouponTip.Size = new System.Drawing.Size(20, 20);
            this.PicCouponTip.TabIndex = 363;
            this.PicCouponTip.TabStop = false;
            this.PicCouponTip.Click += new System.EventHandler(this.PicCouponTipClick);
            // 
            // lblAutoCoupon
            // 
            this.lblAutoCoupon.AutoSize = true;
            this.lblAutoCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblAutoCoupon.ForeColor = System.Drawing.Color.Black;
            this.lblAutoCoupon.Location = new System.Drawing.Point(42, 542);
            this.lblAutoCoupon.Name = "lblAutoCoupon";
            this.lblAutoCoupon.Size = new System.Drawing.Size(166, 25);
            this.lblAutoCoupon.TabIndex = 362;
            this.lblAutoCoupon.Text = "优惠券自动核券";
            this.lblAutoCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoCoupon.Click += new System.EventHandler(this.PicAutoCouponClick);
            // 
            // PicAutoCoupon
            // 
            this.PicAutoCoupon.BackColor = System.Drawing.Color.Transparent;
            this.PicAutoCoupon.Location = new System.Drawing.Point(19, 544);
            this.PicAutoCoupon.Name = "PicAutoCoupon";
            this.PicAutoCoupon.Size = new System.Drawing.Size(20, 20);
            this.PicAutoCoupon.TabIndex = 361;
            this.PicAutoCoupon.TabStop = false;
            this.PicAutoCoupon.Click += new System.EventHandler(this.PicAutoCouponClick);
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(32, 102);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(265, 61);
            this.label22.TabIndex = 360;
            this.label22.Text = "收款后语音仅提示:成功/失败(不播报金额)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Click += new System.EventHandler(this.PicPlayTipVoiceClick);
            // 
            // PicPlayTipVoice
            // 
            this.PicPlayTipVoice.BackColor = System.Drawing.Color.Transparent;
            this.PicPlayTipVoice.Location = new System.Drawing.Point(10, 121);
            this.PicPlayTipVoice.Name = "PicPlayTipVoice";
            this.PicPlayTipVoice.Size = new System.Drawing.Size(20, 20);
            this.PicPlayTipVoice.TabIndex = 359;
            this.PicPlayTipVoice.TabStop = false;
            this.PicPlayTipVoice.Click += new System.EventHandler(this.PicPlayTipVoiceClick);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(7, 245);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 21);
            this.label21.TabIndex = 358;
            this.label21.Text = "音量语速:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbinputDevices
            // 
            this.cmbinputDevices.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbinputDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbinputDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbinputDevices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbinputDevices.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbinputDevices.FormattingEnabled = true;
            this.cmbinputDevices.ItemHeight = 28;
            this.cmbinputDevices.Location = new System.Drawing.Point(110, 326);
            this.cmbinputDevices.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbinputDevices.Name = "cmbinputDevices";
            this.cmbinputDevices.Size = new System.Drawing.Size(177, 34);
            this.cmbinputDevices.TabIndex = 356;
            this.cmbinputDevices.SelectedIndexChanged += new System.EventHandler(this.cmbinputDevices_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(9, 334);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 21);
            this.label17.TabIndex = 357;
            this.label17.Text = "语音设备:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnZW
            // 
            this.btnZW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZW.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnZW.FunctionName = null;
            this.btnZW.Location = new System.Drawing.Point(320, 282);
            this.btnZW.Name = "btnZW";
            this.btnZW.Size = new System.Drawing.Size(206, 37);
            this.btnZW.TabIndex = 4;
            this.btnZW.Text = "开通支付通道";
            this.btnZW.UseVisualStyleBackColor = true;
            this.btnZW.Click += new System.EventHandler(this.btnZW_Click);
            // 
            // picShowWxZfbPayCode
            // 
            this.picShowWxZfbPayCode.BackColor = System.Drawing.Color.Transparent;
            this.picShowWxZfbPayCode.Location = new System.Drawing.Point(10, 72);
            this.picShowWxZfbPayCode.Name = "picShowWxZfbPayCode";
            this.picShowWxZfbPayCode.Size = new System.Drawing.Size(20, 20);
            this.picShowWxZfbPayCode.TabIndex = 338;
            this.picShowWxZfbPayCode.TabStop = false;
            this.picShowWxZfbPayCode.Click += new System.EventHandler(this.picShowWxZfbPayCode_Click);
            // 
            // cmbWinVoiceSelectType
            // 
            this.cmbWinVoiceSelectType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbWinVoiceSelectType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbWinVoiceSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWinVoiceSelectType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbWinVoiceSelectType.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbWinVoiceSelectType.FormattingEnabled = true;
            this.cmbWinVoiceSelectType.ItemHeight = 28;
            this.cmbWinVoiceSelectType.Location = new System.Drawing.Point(109, 279);
            this.cmbWinVoiceSelectType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbWinVoiceSelectType.Name = "cmbWinVoiceSelectType";
            this.cmbWinVoiceSelectType.Size = new System.Drawing.Size(178, 34);
            this.cmbWinVoiceSelectType.TabIndex = 354;
            this.cmbWinVoiceSelectType.SelectedIndexChanged += new System.EventHandler(this.cmbWinVoiceSelectType_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(8, 287);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 21);
            this.label16.TabIndex = 355;
            this.label16.Text = "语音列表:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(262, 250);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 353;
            this.label20.Text = "语速";
            // 
            // TxtPlayingTime
            // 
            this.TxtPlayingTime.Location = new System.Drawing.Point(206, 247);
            this.TxtPlayingTime.Name = "TxtPlayingTime";
            this.TxtPlayingTime.Size = new System.Drawing.Size(52, 21);
            this.TxtPlayingTime.TabIndex = 352;
            this.TxtPlayingTime.Text = "2";
            // 
            // lblVoiceTips
            // 
            this.lblVoiceTips.AutoSize = true;
            this.lblVoiceTips.Location = new System.Drawing.Point(174, 251);
            this.lblVoiceTips.Name = "lblVoiceTips";
            this.lblVoiceTips.Size = new System.Drawing.Size(29, 12);
            this.lblVoiceTips.TabIndex = 353;
            this.lblVoiceTips.Text = "音量";
            // 
            // txtPayPalyVoiceTime
            // 
            this.txtPayPalyVoiceTime.Location = new System.Drawing.Point(118, 247);
            this.txtPayPalyVoiceTime.Name = "txtPayPalyVoiceTime";
            this.txtPayPalyVoiceTime.Size = new System.Drawing.Size(53, 21);
            this.txtPayPalyVoiceTime.TabIndex = 352;
            this.txtPayPalyVoiceTime.Text = "10";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(326, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(226, 26);
            this.label15.TabIndex = 345;
            this.label15.Text = "配运方式(堂食/外带)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Click += new System.EventHandler(this.picPYType_Click);
            // 
            // picPYType
            // 
            this.picPYType.BackColor = System.Drawing.Color.Transparent;
            this.picPYType.Location = new System.Drawing.Point(303, 168);
            this.picPYType.Name = "picPYType";
            this.picPYType.Size = new System.Drawing.Size(20, 20);
            this.picPYType.TabIndex = 344;
            this.picPYType.TabStop = false;
            this.picPYType.Click += new System.EventHandler(this.picPYType_Click);
            // 
            // picIsCloseLoadPayAmt
            // 
            this.picIsCloseLoadPayAmt.BackColor = System.Drawing.Color.Transparent;
            this.picIsCloseLoadPayAmt.Location = new System.Drawing.Point(303, 123);
            this.picIsCloseLoadPayAmt.Name = "picIsCloseLoadPayAmt";
            this.picIsCloseLoadPayAmt.Size = new System.Drawing.Size(20, 20);
            this.picIsCloseLoadPayAmt.TabIndex = 343;
            this.picIsCloseLoadPayAmt.TabStop = false;
            this.picIsCloseLoadPayAmt.Click += new System.EventHandler(this.picIsCloseLoadPayAmt_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(326, 121);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(226, 23);
            this.label14.TabIndex = 342;
            this.label14.Text = "关闭初始化默认金额";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Click += new System.EventHandler(this.picIsCloseLoadPayAmt_Click);
            // 
            // lblxj
            // 
            this.lblxj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblxj.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblxj.ForeColor = System.Drawing.Color.Black;
            this.lblxj.Location = new System.Drawing.Point(32, 168);
            this.lblxj.Name = "lblxj";
            this.lblxj.Size = new System.Drawing.Size(265, 23);
            this.lblxj.TabIndex = 341;
            this.lblxj.Text = "现金收款语音提示";
            this.lblxj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblxj.Click += new System.EventHandler(this.picShowXJPayVoiceAmt_Click);
            // 
            // picShowXJPayVoiceAmt
            // 
            this.picShowXJPayVoiceAmt.BackColor = System.Drawing.Color.Transparent;
            this.picShowXJPayVoiceAmt.Location = new System.Drawing.Point(10, 169);
            this.picShowXJPayVoiceAmt.Name = "picShowXJPayVoiceAmt";
            this.picShowXJPayVoiceAmt.Size = new System.Drawing.Size(20, 20);
            this.picShowXJPayVoiceAmt.TabIndex = 340;
            this.picShowXJPayVoiceAmt.TabStop = false;
            this.picShowXJPayVoiceAmt.Click += new System.EventHandler(this.picShowXJPayVoiceAmt_Click);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(32, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(259, 24);
            this.label12.TabIndex = 339;
            this.label12.Text = "收款前语音引导(请支付)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Click += new System.EventHandler(this.picShowWxZfbPayCode_Click);
            // 
            // CbbRound
            // 
            this.CbbRound.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CbbRound.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CbbRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbRound.DropDownWidth = 155;
            this.CbbRound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbbRound.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbbRound.FormattingEnabled = true;
            this.CbbRound.ItemHeight = 28;
            this.CbbRound.Location = new System.Drawing.Point(368, 240);
            this.CbbRound.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CbbRound.Name = "CbbRound";
            this.CbbRound.Size = new System.Drawing.Size(158, 34);
            this.CbbRound.TabIndex = 337;
            this.CbbRound.SelectedIndexChanged += new System.EventHandler(this.CbbRoundChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(310, 245);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 21);
            this.label11.TabIndex = 336;
            this.label11.Text = "抹零:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lal123
            // 
            this.lal123.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lal123.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lal123.ForeColor = System.Drawing.Color.Black;
            this.lal123.Location = new System.Drawing.Point(326, 70);
            this.lal123.Name = "lal123";
            this.lal123.Size = new System.Drawing.Size(226, 23);
            this.lal123.TabIndex = 144;
            this.lal123.Text = "关闭储值卡支付提醒";
            this.lal123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lal123.Click += new System.EventHandler(this.picCloseCustPayTip_Click);
            // 
            // picCloseCustPayTip
            // 
            this.picCloseCustPayTip.BackColor = System.Drawing.Color.Transparent;
            this.picCloseCustPayTip.Location = new System.Drawing.Point(303, 73);
            this.picCloseCustPayTip.Name = "picCloseCustPayTip";
            this.picCloseCustPayTip.Size = new System.Drawing.Size(20, 20);
            this.picCloseCustPayTip.TabIndex = 143;
            this.picCloseCustPayTip.TabStop = false;
            this.picCloseCustPayTip.Click += new System.EventHandler(this.picCloseCustPayTip_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(326, 205);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(226, 26);
            this.label8.TabIndex = 142;
            this.label8.Text = "开启无序销售流水号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.picDisorderSalesNo_Click);
            // 
            // picDisorderSalesNo
            // 
            this.picDisorderSalesNo.BackColor = System.Drawing.Color.Transparent;
            this.picDisorderSalesNo.Location = new System.Drawing.Point(303, 208);
            this.picDisorderSalesNo.Name = "picDisorderSalesNo";
            this.picDisorderSalesNo.Size = new System.Drawing.Size(20, 20);
            this.picDisorderSalesNo.TabIndex = 141;
            this.picDisorderSalesNo.TabStop = false;
            this.picDisorderSalesNo.Click += new System.EventHandler(this.picDisorderSalesNo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMaxMealno);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txtPrefixMealno);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.btnNS);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.picIsMealNo);
            this.groupBox1.Controls.Add(this.txtDetaultMealno);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.picIsInputMealNo);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(7, 370);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 147);
            this.groupBox1.TabIndex = 140;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "牌号";
            // 
            // txtMaxMealno
            // 
            this.txtMaxMealno.BackColor = System.Drawing.Color.White;
            this.txtMaxMealno.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.txtMaxMealno.Location = new System.Drawing.Point(424, 106);
            this.txtMaxMealno.MaxLength = 4;
            this.txtMaxMealno.Name = "txtMaxMealno";
            this.txtMaxMealno.Size = new System.Drawing.Size(76, 26);
            this.txtMaxMealno.TabIndex = 337;
            this.txtMaxMealno.Text = "9999";
            this.txtMaxMealno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxMealno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxMealno_KeyPress);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 12F);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(323, 112);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 16);
            this.label19.TabIndex = 336;
            this.label19.Text = "牌号最大值:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrefixMealno
            // 
            this.txtPrefixMealno.BackColor = System.Drawing.Color.White;
            this.txtPrefixMealno.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.txtPrefixMealno.Location = new System.Drawing.Point(136, 69);
            this.txtPrefixMealno.MaxLength = 2;
            this.txtPrefixMealno.Name = "txtPrefixMealno";
            this.txtPrefixMealno.Size = new System.Drawing.Size(76, 26);
            this.txtPrefixMealno.TabIndex = 335;
            this.txtPrefixMealno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrefixMealno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrefixMealno_KeyPress);
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 12F);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(51, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 16);
            this.label18.TabIndex = 334;
            this.label18.Text = "牌号前缀:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("黑体", 11F);
            this.linkLabel1.Location = new System.Drawing.Point(6, 194);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(199, 15);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "重新设置安徽农商支付终端";
            this.linkLabel1.Visible = false;
            // 
            // btnNS
            // 
            this.btnNS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNS.Font = new System.Drawing.Font("黑体", 11F);
            this.btnNS.FunctionName = null;
            this.btnNS.Location = new System.Drawing.Point(6, 150);
            this.btnNS.Name = "btnNS";
            this.btnNS.Size = new System.Drawing.Size(145, 40);
            this.btnNS.TabIndex = 7;
            this.btnNS.Text = "开通安徽农商银行";
            this.btnNS.UseVisualStyleBackColor = true;
            this.btnNS.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(47, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 26);
            this.label1.TabIndex = 132;
            this.label1.Text = "开启系统牌号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picIsMealNo
            // 
            this.picIsMealNo.BackColor = System.Drawing.Color.Transparent;
            this.picIsMealNo.Location = new System.Drawing.Point(24, 34);
            this.picIsMealNo.Name = "picIsMealNo";
            this.picIsMealNo.Size = new System.Drawing.Size(20, 20);
            this.picIsMealNo.TabIndex = 131;
            this.picIsMealNo.TabStop = false;
            this.picIsMealNo.Click += new System.EventHandler(this.picIsMealNo_Click);
            // 
            // txtDetaultMealno
            // 
            this.txtDetaultMealno.BackColor = System.Drawing.Color.White;
            this.txtDetaultMealno.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.txtDetaultMealno.Location = new System.Drawing.Point(135, 109);
            this.txtDetaultMealno.MaxLength = 4;
            this.txtDetaultMealno.Name = "txtDetaultMealno";
            this.txtDetaultMealno.Size = new System.Drawing.Size(76, 26);
            this.txtDetaultMealno.TabIndex = 333;
            this.txtDetaultMealno.Text = "0001";
            this.txtDetaultMealno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDetaultMealno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetaultMealno_KeyPress);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(35, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 16);
            this.label10.TabIndex = 145;
            this.label10.Text = "牌号初始值:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(260, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(270, 26);
            this.label4.TabIndex = 335;
            this.label4.Text = "开启聚焦手动输入牌号";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picIsInputMealNo
            // 
            this.picIsInputMealNo.BackColor = System.Drawing.Color.Transparent;
            this.picIsInputMealNo.Location = new System.Drawing.Point(235, 35);
            this.picIsInputMealNo.Name = "picIsInputMealNo";
            this.picIsInputMealNo.Size = new System.Drawing.Size(20, 20);
            this.picIsInputMealNo.TabIndex = 334;
            this.picIsInputMealNo.TabStop = false;
            this.picIsInputMealNo.Click += new System.EventHandler(this.picIsFocusMealNo_Click);
            // 
            // lblyd
            // 
            this.lblyd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblyd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblyd.ForeColor = System.Drawing.Color.Black;
            this.lblyd.Location = new System.Drawing.Point(32, 204);
            this.lblyd.Name = "lblyd";
            this.lblyd.Size = new System.Drawing.Size(259, 26);
            this.lblyd.TabIndex = 139;
            this.lblyd.Text = "移动支付收款语音提示";
            this.lblyd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblyd.Click += new System.EventHandler(this.picPayOpenVoice_Click);
            // 
            // picPayOpenVoice
            // 
            this.picPayOpenVoice.BackColor = System.Drawing.Color.Transparent;
            this.picPayOpenVoice.Location = new System.Drawing.Point(10, 208);
            this.picPayOpenVoice.Name = "picPayOpenVoice";
            this.picPayOpenVoice.Size = new System.Drawing.Size(20, 20);
            this.picPayOpenVoice.TabIndex = 138;
            this.picPayOpenVoice.TabStop = false;
            this.picPayOpenVoice.Click += new System.EventHandler(this.picPayOpenVoice_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(6, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(488, 16);
            this.label5.TabIndex = 135;
            this.label5.Text = "设置后重新打开收银界面即可生效,系统和手动牌号都开启,手动优先";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Silver;
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(530, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.TabIndex = 21;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblPointCash
            // 
            this.lblPointCash.AutoSize = true;
            this.lblPointCash.BackColor = System.Drawing.Color.Transparent;
            this.lblPointCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPointCash.Font = new System.Drawing.Font("宋体", 17F);
            this.lblPointCash.Location = new System.Drawing.Point(354, 252);
            this.lblPointCash.Name = "lblPointCash";
            this.lblPointCash.Size = new System.Drawing.Size(174, 23);
            this.lblPointCash.TabIndex = 33;
            this.lblPointCash.Text = "1000积分抵扣10";
            // 
            // btnNum20
            // 
            this.btnNum20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(245)))));
            this.btnNum20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum20.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum20.FunctionName = null;
            this.btnNum20.Location = new System.Drawing.Point(489, 289);
            this.btnNum20.Name = "btnNum20";
            this.btnNum20.Size = new System.Drawing.Size(136, 60);
            this.btnNum20.TabIndex = 4;
            this.btnNum20.Tag = "20";
            this.btnNum20.Text = "20";
            this.btnNum20.UseVisualStyleBackColor = false;
            // 
            // btnNum50
            // 
            this.btnNum50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(245)))));
            this.btnNum50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum50.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum50.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum50.FunctionName = null;
            this.btnNum50.Location = new System.Drawing.Point(624, 289);
            this.btnNum50.Name = "btnNum50";
            this.btnNum50.Size = new System.Drawing.Size(136, 60);
            this.btnNum50.TabIndex = 4;
            this.btnNum50.Tag = "50";
            this.btnNum50.Text = "50";
            this.btnNum50.UseVisualStyleBackColor = false;
            // 
            // btnRemark
            // 
            this.btnRemark.BackColor = System.Drawing.Color.Transparent;
            this.btnRemark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.btnRemark.FunctionName = null;
            this.btnRemark.KeyCode = System.Windows.Forms.Keys.F8;
            this.btnRemark.Location = new System.Drawing.Point(259, 525);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(79, 58);
            this.btnRemark.TabIndex = 15;
            this.btnRemark.Text = "备注\r\nF8";
            this.btnRemark.UseVisualStyleBackColor = false;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // btnNum100
            // 
            this.btnNum100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(245)))));
            this.btnNum100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum100.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum100.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum100.FunctionName = null;
            this.btnNum100.Location = new System.Drawing.Point(759, 289);
            this.btnNum100.Name = "btnNum100";
            this.btnNum100.Size = new System.Drawing.Size(136, 60);
            this.btnNum100.TabIndex = 4;
            this.btnNum100.Tag = "100";
            this.btnNum100.Text = "100";
            this.btnNum100.UseVisualStyleBackColor = false;
            // 
            // btnNum10
            // 
            this.btnNum10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(245)))));
            this.btnNum10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum10.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum10.FunctionName = null;
            this.btnNum10.Location = new System.Drawing.Point(354, 289);
            this.btnNum10.Name = "btnNum10";
            this.btnNum10.Size = new System.Drawing.Size(136, 60);
            this.btnNum10.TabIndex = 5;
            this.btnNum10.Tag = "10";
            this.btnNum10.Text = "10";
            this.btnNum10.UseVisualStyleBackColor = false;
            // 
            // btnCoupon
            // 
            this.btnCoupon.BackColor = System.Drawing.Color.Transparent;
            this.btnCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCoupon.Enabled = false;
            this.btnCoupon.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoupon.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.btnCoupon.FunctionName = null;
            this.btnCoupon.KeyCode = System.Windows.Forms.Keys.F7;
            this.btnCoupon.Location = new System.Drawing.Point(10, 525);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.Size = new System.Drawing.Size(79, 58);
            this.btnCoupon.TabIndex = 5;
            this.btnCoupon.Text = "优惠券\r\nF7";
            this.btnCoupon.UseVisualStyleBackColor = false;
            this.btnCoupon.Click += new System.EventHandler(this.BtnCouponClick);
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscount.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.btnDiscount.FunctionName = null;
            this.btnDiscount.KeyCode = System.Windows.Forms.Keys.F9;
            this.btnDiscount.Location = new System.Drawing.Point(176, 525);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(79, 58);
            this.btnDiscount.TabIndex = 4;
            this.btnDiscount.Text = "整单打折\r\nF9";
            this.btnDiscount.UseVisualStyleBackColor = false;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // btnNumDot
            // 
            this.btnNumDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNumDot.FunctionName = null;
            this.btnNumDot.Location = new System.Drawing.Point(624, 525);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(136, 58);
            this.btnNumDot.TabIndex = 4;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.Text = ".";
            this.btnNumDot.UseVisualStyleBackColor = true;
            // 
            // btnNum1
            // 
            this.btnNum1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum1.FunctionName = null;
            this.btnNum1.Location = new System.Drawing.Point(354, 466);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(136, 60);
            this.btnNum1.TabIndex = 4;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // btnNum4
            // 
            this.btnNum4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.FunctionName = null;
            this.btnNum4.Location = new System.Drawing.Point(354, 407);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(136, 60);
            this.btnNum4.TabIndex = 4;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnNum7
            // 
            this.btnNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.FunctionName = null;
            this.btnNum7.Location = new System.Drawing.Point(354, 348);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(136, 60);
            this.btnNum7.TabIndex = 4;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(116)))), ((int)(((byte)(29)))));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(759, 407);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(136, 176);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确认\r\nEnter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(132)))), ((int)(((byte)(154)))));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnDel.FunctionName = null;
            this.btnDel.Location = new System.Drawing.Point(759, 348);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(136, 60);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackColor = System.Drawing.Color.Transparent;
            this.btnCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustomer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomer.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.btnCustomer.FunctionName = null;
            this.btnCustomer.KeyCode = System.Windows.Forms.Keys.F10;
            this.btnCustomer.Location = new System.Drawing.Point(93, 525);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(79, 58);
            this.btnCustomer.TabIndex = 4;
            this.btnCustomer.Text = "会员\r\nF10";
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.FunctionName = null;
            this.btnNum0.Location = new System.Drawing.Point(354, 523);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(136, 60);
            this.btnNum0.TabIndex = 4;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            // 
            // btnNum2
            // 
            this.btnNum2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.FunctionName = null;
            this.btnNum2.Location = new System.Drawing.Point(489, 466);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(136, 60);
            this.btnNum2.TabIndex = 4;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            // 
            // btnNum5
            // 
            this.btnNum5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.FunctionName = null;
            this.btnNum5.Location = new System.Drawing.Point(489, 407);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(136, 60);
            this.btnNum5.TabIndex = 4;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            // 
            // btnNum8
            // 
            this.btnNum8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.FunctionName = null;
            this.btnNum8.Location = new System.Drawing.Point(489, 348);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(136, 60);
            this.btnNum8.TabIndex = 4;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            // 
            // btnNum00
            // 
            this.btnNum00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum00.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum00.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum00.FunctionName = null;
            this.btnNum00.Location = new System.Drawing.Point(489, 523);
            this.btnNum00.Name = "btnNum00";
            this.btnNum00.Size = new System.Drawing.Size(136, 60);
            this.btnNum00.TabIndex = 4;
            this.btnNum00.Tag = "00";
            this.btnNum00.Text = "00";
            this.btnNum00.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.FunctionName = null;
            this.btnNum3.Location = new System.Drawing.Point(624, 466);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(136, 60);
            this.btnNum3.TabIndex = 4;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            // 
            // btnNum6
            // 
            this.btnNum6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.FunctionName = null;
            this.btnNum6.Location = new System.Drawing.Point(624, 407);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(136, 60);
            this.btnNum6.TabIndex = 4;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            // 
            // btnNum9
            // 
            this.btnNum9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.FunctionName = null;
            this.btnNum9.Location = new System.Drawing.Point(624, 348);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(136, 60);
            this.btnNum9.TabIndex = 4;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            // 
            // BtnRoundJiao
            // 
            this.BtnRoundJiao.BackColor = System.Drawing.Color.Transparent;
            this.BtnRoundJiao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRoundJiao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.BtnRoundJiao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRoundJiao.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.BtnRoundJiao.FunctionName = null;
            this.BtnRoundJiao.Location = new System.Drawing.Point(121, 465);
            this.BtnRoundJiao.Name = "BtnRoundJiao";
            this.BtnRoundJiao.Size = new System.Drawing.Size(106, 58);
            this.BtnRoundJiao.TabIndex = 32;
            this.BtnRoundJiao.Text = "抹零到角\r\nCtrl+J";
            this.BtnRoundJiao.UseVisualStyleBackColor = false;
            this.BtnRoundJiao.Visible = false;
            this.BtnRoundJiao.Click += new System.EventHandler(this.BtnRoundJiaoClick);
            // 
            // BtnRoundFiftyCents
            // 
            this.BtnRoundFiftyCents.BackColor = System.Drawing.Color.Transparent;
            this.BtnRoundFiftyCents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRoundFiftyCents.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.BtnRoundFiftyCents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRoundFiftyCents.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.BtnRoundFiftyCents.FunctionName = null;
            this.BtnRoundFiftyCents.Location = new System.Drawing.Point(232, 465);
            this.BtnRoundFiftyCents.Name = "BtnRoundFiftyCents";
            this.BtnRoundFiftyCents.Size = new System.Drawing.Size(106, 58);
            this.BtnRoundFiftyCents.TabIndex = 31;
            this.BtnRoundFiftyCents.Text = "抹零至5角\r\nCtrl+F";
            this.BtnRoundFiftyCents.UseVisualStyleBackColor = false;
            this.BtnRoundFiftyCents.Visible = false;
            this.BtnRoundFiftyCents.Click += new System.EventHandler(this.BtnRoundFiftyCentsClick);
            // 
            // BtnRoundYuan
            // 
            this.BtnRoundYuan.BackColor = System.Drawing.Color.Transparent;
            this.BtnRoundYuan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRoundYuan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.BtnRoundYuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRoundYuan.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.BtnRoundYuan.FunctionName = null;
            this.BtnRoundYuan.Location = new System.Drawing.Point(10, 465);
            this.BtnRoundYuan.Name = "BtnRoundYuan";
            this.BtnRoundYuan.Size = new System.Drawing.Size(106, 58);
            this.BtnRoundYuan.TabIndex = 30;
            this.BtnRoundYuan.Text = "抹零到元\r\nCtrl+Y";
            this.BtnRoundYuan.UseVisualStyleBackColor = false;
            this.BtnRoundYuan.Visible = false;
            this.BtnRoundYuan.Click += new System.EventHandler(this.BtnRoundYuanClick);
            // 
            // BtnPayAll
            // 
            this.BtnPayAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnPayAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnPayAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.BtnPayAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPayAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.BtnPayAll.ForeColor = System.Drawing.SystemColors.Control;
            this.BtnPayAll.FunctionName = null;
            this.BtnPayAll.KeyCode = System.Windows.Forms.Keys.A;
            this.BtnPayAll.Location = new System.Drawing.Point(759, 289);
            this.BtnPayAll.Name = "BtnPayAll";
            this.BtnPayAll.Size = new System.Drawing.Size(136, 60);
            this.BtnPayAll.TabIndex = 4;
            this.BtnPayAll.Tag = "";
            this.BtnPayAll.Text = "全余额支付\r\n(A)";
            this.BtnPayAll.UseVisualStyleBackColor = false;
            this.BtnPayAll.Visible = false;
            this.BtnPayAll.Click += new System.EventHandler(this.BtnPayAllClick);
            // 
            // FrmPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(906, 592);
            this.Controls.Add(this.palSetup);
            this.Controls.Add(this.lblPointCash);
            this.Controls.Add(this.panelRemark);
            this.Controls.Add(this.lblF5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.btnNum20);
            this.Controls.Add(this.btnNum50);
            this.Controls.Add(this.btnRemark);
            this.Controls.Add(this.BtnPayAll);
            this.Controls.Add(this.btnNum100);
            this.Controls.Add(this.lblF4);
            this.Controls.Add(this.btnNum10);
            this.Controls.Add(this.lblF3);
            this.Controls.Add(this.lblF2);
            this.Controls.Add(this.lblF1);
            this.Controls.Add(this.btnCoupon);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnDiscount);
            this.Controls.Add(this.btnNumDot);
            this.Controls.Add(this.btnNum1);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnCustomer);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum00);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnNum6);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.BtnRoundJiao);
            this.Controls.Add(this.BtnRoundFiftyCents);
            this.Controls.Add(this.BtnRoundYuan);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPay";
            this.ShowInTaskbar = false;
            this.Text = "支付界面";
            this.Load += new System.EventHandler(this.FrmPayLoad);
            this.Shown += new System.EventHandler(this.FrmPayShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayKeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelRemark.ResumeLayout(false);
            this.panelRemark.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFacePay)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tPanel1.ResumeLayout(false);
            this.tPanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.palSetup.ResumeLayout(false);
            this.palSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCouponTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicAutoCoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicPlayTipVoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowWxZfbPayCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPYType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsCloseLoadPayAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowXJPayVoiceAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseCustPayTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisorderSalesNo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIsMealNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsInputMealNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPayOpenVoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCustBalance;
        private System.Windows.Forms.Label lblCustPoint;
        private System.Windows.Forms.Label lblCustCodeName;
        private System.Windows.Forms.Label lblCustomerInfo;
        private System.Windows.Forms.Label lblTTLSalesAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblYinShou;
        private System.Windows.Forms.Label lblHasPayValue3;
        private System.Windows.Forms.Label lblHasPayName3;
        private System.Windows.Forms.Label lblHasPayValue2;
        private System.Windows.Forms.Label lblHasPayName2;
        private System.Windows.Forms.Label lblHasPayValue1;
        private System.Windows.Forms.Label lblHasPayName1;
        private System.Windows.Forms.Label lblHavePay;
        private System.Windows.Forms.Label lblYiShou;
        private System.Windows.Forms.Label lblWaitPayName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TControl.TButton btnOther;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label lblShowPayName;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Button btnSalesman;
        private System.Windows.Forms.Label lblSalesmanName;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Panel panelRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblPayableAmt;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblWaitPay;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button BtnRecharge;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox btnFacePay;
        private System.Windows.Forms.PictureBox btnSetup;
        /// <summary>
        /// 设置视图
        /// </summary>
        private System.Windows.Forms.Panel palSetup;
        private System.Windows.Forms.Label lblyd;
        private System.Windows.Forms.PictureBox picPayOpenVoice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picClose;
        private TControl.TButton BtnPayAll;
        private TControl.TButton btnRemerkOK;
        private System.Windows.Forms.Label lblRemark;
        private TControl.TButton btnMealNo;
        private System.Windows.Forms.TextBox txtMealNo;
        private TControl.TButton palMealNo;
        private System.Windows.Forms.Label lblVer;
        private TControl.TButton btnTransferAmtTips;
        private TControl.TButton btnZW;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDetaultMealno;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picIsInputMealNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picIsMealNo;
        private TControl.TButton btnNS;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel lklFace;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox picDisorderSalesNo;
        private System.Windows.Forms.Label lal123;
        private System.Windows.Forms.PictureBox picCloseCustPayTip;
        private TControl.ComboBoxEx CbbRound;
        private System.Windows.Forms.Label label11;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label lblPointCash;
        private TControl.TButton btnCustomer;
        private DrasaRia.TControl.TButton btnNum20;
        private DrasaRia.TControl.TButton btnNum50;
        private DrasaRia.TControl.TButton btnRemark;
        private DrasaRia.TControl.TButton btnNum100;
        private DrasaRia.TControl.TButton btnNum10;
        private DrasaRia.TControl.TButton btnCoupon;
        private DrasaRia.TControl.TButton btnDiscount;
        private DrasaRia.TControl.TButton btnNumDot;
        private DrasaRia.TControl.TButton btnNum1;
        private DrasaRia.TControl.TButton btnNum4;
        private DrasaRia.TControl.TButton btnNum7;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnDel;
        private DrasaRia.TControl.TButton btnNum0;
        private DrasaRia.TControl.TButton btnNum2;
        private DrasaRia.TControl.TButton btnNum5;
        private DrasaRia.TControl.TButton btnNum8;
        private DrasaRia.TControl.TButton btnNum00;
        private DrasaRia.TControl.TButton btnNum3;
        private DrasaRia.TControl.TButton btnNum6;
        private DrasaRia.TControl.TButton btnNum9;
        private DrasaRia.TControl.TButton BtnRoundJiao;
        private DrasaRia.TControl.TButton BtnRoundFiftyCents;
        private DrasaRia.TControl.TButton BtnRoundYuan;
        private DrasaRia.TControl.TPanel tPanel1;
        private System.Windows.Forms.Label lblRoundAmtTitle;
        private System.Windows.Forms.Label lblRoundAmt;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblTTLDiscount;
        private System.Windows.Forms.Label lblCtDisAmt;
        private System.Windows.Forms.Label lblCtDisAmtTitle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblSingleDisCountAmt;
        private DrasaRia.TControl.ComboBoxEx cmbWinVoiceSelectType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox picPYType;
        private System.Windows.Forms.PictureBox picIsCloseLoadPayAmt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblxj;
        private System.Windows.Forms.PictureBox picShowXJPayVoiceAmt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox picShowWxZfbPayCode;
        private System.Windows.Forms.TextBox txtMaxMealno;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtPrefixMealno;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TxtPlayingTime;
        private System.Windows.Forms.Label lblVoiceTips;
        private System.Windows.Forms.TextBox txtPayPalyVoiceTime;
        private System.Windows.Forms.Label label20;
        private DrasaRia.TControl.ComboBoxEx cmbinputDevices;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox PicPlayTipVoice;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblAutoCoupon;
        private System.Windows.Forms.PictureBox PicAutoCoupon;
        private System.Windows.Forms.Label lblCouponTip;
        private System.Windows.Forms.PictureBox PicCouponTip;
        private TControl.TButton BtnDownVoice;
        private TControl.TButton BtnChargeTrans;
        private TControl.TButton BtnOpenPc;
        private System.Windows.Forms.CheckBox ckbPointCash;
        private System.Windows.Forms.Label lblIdentity;
        public System.Windows.Forms.Label lblHasPayName4;
        public System.Windows.Forms.Label lblHasPayValue4;
    }
}
