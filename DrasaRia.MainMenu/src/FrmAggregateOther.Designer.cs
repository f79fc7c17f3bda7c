namespace DrasaRia.MainMenu
{
    partial class FrmAggregateOther
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CbbSelectDB = new System.Windows.Forms.ComboBox();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.lblToDay = new System.Windows.Forms.Button();
            this.lblThreeDay = new System.Windows.Forms.Button();
            this.lblSevenDay = new System.Windows.Forms.Button();
            this.lblOneMonty = new System.Windows.Forms.Button();
            this.chkSalesDetail = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.btnRefresh = new DrasaRia.TControl.UCButton();
            this.btnItemSelect = new DrasaRia.TControl.UCButton();
            this.ckbEtStoreFailed = new System.Windows.Forms.CheckBox();
            this.chKRefund = new System.Windows.Forms.CheckBox();
            this.btnConfigure = new DrasaRia.TControl.UCButton();
            this.palSearch = new System.Windows.Forms.Panel();
            this.btnRePrint = new DrasaRia.TControl.UCButton();
            this.btnVoidSales = new DrasaRia.TControl.UCButton();
            this.btnReturn = new DrasaRia.TControl.UCButton();
            this.btnReturnAll = new DrasaRia.TControl.UCButton();
            this.btnChangeItem = new DrasaRia.TControl.UCButton();
            this.btnReuseItem = new DrasaRia.TControl.UCButton();
            this.BtnEtStorePostSales = new DrasaRia.TControl.UCButton();
            this.btnReturnYJ = new DrasaRia.TControl.UCButton();
            this.btnExcel = new DrasaRia.TControl.UCButton();
            this.btnPrintInvoice = new DrasaRia.TControl.UCButton();
            this.lblState = new System.Windows.Forms.Label();
            this.LbEtStore = new System.Windows.Forms.Label();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lineNoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetailSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allReturnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowReturnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thqtyEdit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Define5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.returnReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalespersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDefine3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblSalesTime = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblSalesmanName2 = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.chkChoice = new System.Windows.Forms.CheckBox();
            this.palSalesInfo = new System.Windows.Forms.Panel();
            this.colSalesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cancelStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemarkH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvH = new System.Windows.Forms.DataGridView();
            this.pagerControl4 = new DrasaRia.TControl.PagerControl();
            this.palSalesH = new System.Windows.Forms.Panel();
            this.palSalesDetail = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandoverId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStaffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTTLSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colttlOrderAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHandover = new DrasaRia.TControl.TDataGridView();
            this.pagerControl5 = new DrasaRia.TControl.PagerControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.colRechargeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeSalesman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRecharge = new DrasaRia.TControl.TDataGridView();
            this.pagerControl2 = new DrasaRia.TControl.PagerControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustTimes = new DrasaRia.TControl.TDataGridView();
            this.pagerControl3 = new DrasaRia.TControl.PagerControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvAbnormalH = new System.Windows.Forms.DataGridView();
            this.dgvAbnormalDeils = new System.Windows.Forms.DataGridView();
            this.lblnumber1 = new System.Windows.Forms.Label();
            this.lblCountAmt = new System.Windows.Forms.Label();
            this.lblPayCode = new System.Windows.Forms.Label();
            this.palAbnormalInfo = new System.Windows.Forms.Panel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvPromoterRecord = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.colDayLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayTotalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayCreatedByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDayCreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDayEndH = new DrasaRia.TControl.TDataGridView();
            this.pagerControl6 = new DrasaRia.TControl.PagerControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvCustTimeAnomaly = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgvRefundH = new System.Windows.Forms.DataGridView();
            this.dgvRefundList = new System.Windows.Forms.DataGridView();
            this.lblnumber55 = new System.Windows.Forms.Label();
            this.lblCountAmt1 = new System.Windows.Forms.Label();
            this.lblPayCode1 = new System.Windows.Forms.Label();
            this.palRefundInfo = new System.Windows.Forms.Panel();
            this.txtCouponCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnCouoSelect = new DrasaRia.TControl.UCButton();
            this.btnCall = new DrasaRia.TControl.UCButton();
            this.palCouponSelect = new System.Windows.Forms.Panel();
            this.dgvCoupon = new System.Windows.Forms.DataGridView();
            this.tbpCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintSalesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintSalesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbtPrint = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvPrintItems = new DrasaRia.TControl.TDataGridView();
            this.pagetPrintItem = new DrasaRia.TControl.PagerControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dtgSalesItem = new System.Windows.Forms.DataGridView();
            this.pagerControl7 = new DrasaRia.TControl.PagerControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dgvExtItem = new System.Windows.Forms.DataGridView();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.palSearch.SuspendLayout();
            this.panel8.SuspendLayout();
            this.palSalesInfo.SuspendLayout();
            this.palSalesH.SuspendLayout();
            this.palSalesDetail.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.palAbnormalInfo.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.palRefundInfo.SuspendLayout();
            this.palCouponSelect.SuspendLayout();
            this.tbpCoupon.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromoterRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEndH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimeAnomaly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrintItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSalesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTitle.Text = "所有单据";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(20, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 24);
            this.lblTitle.TabIndex = 1;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            this.picClose.Location = new System.Drawing.Point(970, 10);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(40, 40);
            this.picClose.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(1024, 60);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 3;
            // 
            // CbbSelectDB
            // 
            this.CbbSelectDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbSelectDB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.CbbSelectDB.Visible = false;
            this.CbbSelectDB.Location = new System.Drawing.Point(7, 8);
            this.CbbSelectDB.Name = "CbbSelectDB";
            this.CbbSelectDB.Size = new System.Drawing.Size(140, 28);
            this.CbbSelectDB.TabIndex = 4;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(160, 8);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(140, 28);
            this.dtpStartTime.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.label1.Location = new System.Drawing.Point(305, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 1);
            this.label1.TabIndex = 6;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(320, 8);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(140, 28);
            this.dtpEndTime.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Text = "快捷查询:";
            this.label2.Location = new System.Drawing.Point(397, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 24);
            this.label2.TabIndex = 8;
            // 
            // lblToDay
            // 
            this.lblToDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblToDay.FlatAppearance.BorderSize = 0;
            this.lblToDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblToDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblToDay.Text = "今天";
            this.lblToDay.Click += new System.EventHandler(this.lblToDay_Click);
            this.lblToDay.Location = new System.Drawing.Point(640, 6);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new System.Drawing.Size(62, 30);
            this.lblToDay.TabIndex = 9;
            // 
            // lblThreeDay
            // 
            this.lblThreeDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThreeDay.FlatAppearance.BorderSize = 0;
            this.lblThreeDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblThreeDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblThreeDay.Text = "三天";
            this.lblThreeDay.Click += new System.EventHandler(this.lblThreeDay_Click);
            this.lblThreeDay.Location = new System.Drawing.Point(706, 6);
            this.lblThreeDay.Name = "lblThreeDay";
            this.lblThreeDay.Size = new System.Drawing.Size(62, 30);
            this.lblThreeDay.TabIndex = 10;
            // 
            // lblSevenDay
            // 
            this.lblSevenDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSevenDay.FlatAppearance.BorderSize = 0;
            this.lblSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSevenDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSevenDay.Text = "七天";
            this.lblSevenDay.Click += new System.EventHandler(this.lblSevenDay_Click);
            this.lblSevenDay.Location = new System.Drawing.Point(772, 6);
            this.lblSevenDay.Name = "lblSevenDay";
            this.lblSevenDay.Size = new System.Drawing.Size(62, 30);
            this.lblSevenDay.TabIndex = 11;
            // 
            // lblOneMonty
            // 
            this.lblOneMonty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOneMonty.FlatAppearance.BorderSize = 0;
            this.lblOneMonty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOneMonty.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblOneMonty.Text = "一个月";
            this.lblOneMonty.Click += new System.EventHandler(this.lblOneMonty_Click);
            this.lblOneMonty.Location = new System.Drawing.Point(838, 6);
            this.lblOneMonty.Name = "lblOneMonty";
            this.lblOneMonty.Size = new System.Drawing.Size(62, 30);
            this.lblOneMonty.TabIndex = 12;
            // 
            // chkSalesDetail
            // 
            this.chkSalesDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSalesDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.chkSalesDetail.Click += new System.EventHandler(this.chkSalesDetail_Click);
            this.chkSalesDetail.Location = new System.Drawing.Point(4, 4);
            this.chkSalesDetail.Name = "chkSalesDetail";
            this.chkSalesDetail.Size = new System.Drawing.Size(20, 20);
            this.chkSalesDetail.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Text = "打印销售明细";
            this.label5.Location = new System.Drawing.Point(28, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 22);
            this.label5.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(7, 32);
            this.panel3.Size = new System.Drawing.Size(172, 28);
            this.panel3.Visible = false;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.chkSalesDetail);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 15;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblVersion.Text = "";
            this.lblVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblVersion.Location = new System.Drawing.Point(7, 32);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(170, 24);
            this.lblVersion.TabIndex = 16;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtKeyword.Location = new System.Drawing.Point(400, 40);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(220, 28);
            this.txtKeyword.TabIndex = 17;
            // 
            // btnSearch
            // 
            this.btnSearch.BtnText = "查询";
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Location = new System.Drawing.Point(630, 38);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 32);
            this.btnSearch.TabIndex = 18;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BtnText = "刷新";
            this.btnRefresh.BtnForeColor = System.Drawing.Color.White;
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.BtnClick += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Location = new System.Drawing.Point(716, 38);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 32);
            this.btnRefresh.TabIndex = 19;
            // 
            // btnItemSelect
            // 
            this.btnItemSelect.BtnText = "商品查单";
            this.btnItemSelect.BtnForeColor = System.Drawing.Color.White;
            this.btnItemSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnItemSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItemSelect.BtnClick += new System.EventHandler(this.btnItemSelect_Click);
            this.btnItemSelect.Location = new System.Drawing.Point(802, 38);
            this.btnItemSelect.Name = "btnItemSelect";
            this.btnItemSelect.Size = new System.Drawing.Size(90, 32);
            this.btnItemSelect.TabIndex = 20;
            // 
            // ckbEtStoreFailed
            // 
            this.ckbEtStoreFailed.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ckbEtStoreFailed.Text = "第三方上传失败单据";
            this.ckbEtStoreFailed.Visible = false;
            this.ckbEtStoreFailed.Location = new System.Drawing.Point(186, 40);
            this.ckbEtStoreFailed.Name = "ckbEtStoreFailed";
            this.ckbEtStoreFailed.Size = new System.Drawing.Size(200, 24);
            this.ckbEtStoreFailed.TabIndex = 21;
            // 
            // chKRefund
            // 
            this.chKRefund.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chKRefund.Text = "待审核退货单(F11)";
            this.chKRefund.Visible = false;
            this.chKRefund.CheckedChanged += new System.EventHandler(this.chKRefund_CheckedChanged);
            this.chKRefund.Location = new System.Drawing.Point(186, 40);
            this.chKRefund.Name = "chKRefund";
            this.chKRefund.Size = new System.Drawing.Size(200, 24);
            this.chKRefund.TabIndex = 22;
            // 
            // btnConfigure
            // 
            this.btnConfigure.BtnText = "列设置";
            this.btnConfigure.BtnForeColor = System.Drawing.Color.White;
            this.btnConfigure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnConfigure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigure.BtnClick += new System.EventHandler(this.btnConfigure_BtnClick);
            this.btnConfigure.Location = new System.Drawing.Point(924, 38);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(90, 32);
            this.btnConfigure.TabIndex = 23;
            // 
            // palSearch
            // 
            this.palSearch.BackColor = System.Drawing.Color.White;
            this.palSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.palSearch.Size = new System.Drawing.Size(1024, 76);
            this.palSearch.Controls.Add(this.btnConfigure);
            this.palSearch.Controls.Add(this.chKRefund);
            this.palSearch.Controls.Add(this.ckbEtStoreFailed);
            this.palSearch.Controls.Add(this.btnItemSelect);
            this.palSearch.Controls.Add(this.btnRefresh);
            this.palSearch.Controls.Add(this.btnSearch);
            this.palSearch.Controls.Add(this.txtKeyword);
            this.palSearch.Controls.Add(this.lblVersion);
            this.palSearch.Controls.Add(this.panel3);
            this.palSearch.Controls.Add(this.lblOneMonty);
            this.palSearch.Controls.Add(this.lblSevenDay);
            this.palSearch.Controls.Add(this.lblThreeDay);
            this.palSearch.Controls.Add(this.lblToDay);
            this.palSearch.Controls.Add(this.label2);
            this.palSearch.Controls.Add(this.dtpEndTime);
            this.palSearch.Controls.Add(this.label1);
            this.palSearch.Controls.Add(this.dtpStartTime);
            this.palSearch.Controls.Add(this.CbbSelectDB);
            this.palSearch.Name = "palSearch";
            this.palSearch.TabIndex = 24;
            // 
            // btnRePrint
            // 
            this.btnRePrint.BtnText = "重印F2";
            this.btnRePrint.BtnForeColor = System.Drawing.Color.White;
            this.btnRePrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnRePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrint.BtnClick += new System.EventHandler(this.btnRePrint_Click);
            this.btnRePrint.Location = new System.Drawing.Point(10, 8);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(110, 44);
            this.btnRePrint.TabIndex = 25;
            // 
            // btnVoidSales
            // 
            this.btnVoidSales.BtnText = "取消单据F8";
            this.btnVoidSales.BtnForeColor = System.Drawing.Color.White;
            this.btnVoidSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnVoidSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoidSales.BtnClick += new System.EventHandler(this.btnVoidSales_Click);
            this.btnVoidSales.Location = new System.Drawing.Point(126, 8);
            this.btnVoidSales.Name = "btnVoidSales";
            this.btnVoidSales.Size = new System.Drawing.Size(110, 44);
            this.btnVoidSales.TabIndex = 26;
            // 
            // btnReturn
            // 
            this.btnReturn.BtnText = "退货F7";
            this.btnReturn.BtnForeColor = System.Drawing.Color.White;
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.BtnClick += new System.EventHandler(this.btnReturn_Click);
            this.btnReturn.Location = new System.Drawing.Point(242, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(110, 44);
            this.btnReturn.TabIndex = 27;
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.BtnText = "全部退货F6";
            this.btnReturnAll.BtnForeColor = System.Drawing.Color.White;
            this.btnReturnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReturnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnAll.BtnClick += new System.EventHandler(this.btnReturnAll_Click);
            this.btnReturnAll.Location = new System.Drawing.Point(358, 8);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(110, 44);
            this.btnReturnAll.TabIndex = 28;
            // 
            // btnChangeItem
            // 
            this.btnChangeItem.BtnText = "换货F5";
            this.btnChangeItem.BtnForeColor = System.Drawing.Color.White;
            this.btnChangeItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnChangeItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeItem.BtnClick += new System.EventHandler(this.btnChangeItem_Click);
            this.btnChangeItem.Location = new System.Drawing.Point(474, 8);
            this.btnChangeItem.Name = "btnChangeItem";
            this.btnChangeItem.Size = new System.Drawing.Size(110, 44);
            this.btnChangeItem.TabIndex = 29;
            // 
            // btnReuseItem
            // 
            this.btnReuseItem.BtnText = "取消并复用";
            this.btnReuseItem.BtnForeColor = System.Drawing.Color.White;
            this.btnReuseItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReuseItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReuseItem.BtnClick += new System.EventHandler(this.btnReuseItem_BtnClick);
            this.btnReuseItem.Location = new System.Drawing.Point(590, 8);
            this.btnReuseItem.Name = "btnReuseItem";
            this.btnReuseItem.Size = new System.Drawing.Size(110, 44);
            this.btnReuseItem.TabIndex = 30;
            // 
            // BtnEtStorePostSales
            // 
            this.BtnEtStorePostSales.BtnText = "第三方上传";
            this.BtnEtStorePostSales.BtnForeColor = System.Drawing.Color.White;
            this.BtnEtStorePostSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnEtStorePostSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEtStorePostSales.BtnClick += new System.EventHandler(this.BtnEtStorePostSales_Click);
            this.BtnEtStorePostSales.Location = new System.Drawing.Point(706, 8);
            this.BtnEtStorePostSales.Name = "BtnEtStorePostSales";
            this.BtnEtStorePostSales.Size = new System.Drawing.Size(110, 44);
            this.BtnEtStorePostSales.TabIndex = 31;
            // 
            // btnReturnYJ
            // 
            this.btnReturnYJ.BtnText = "物料退还";
            this.btnReturnYJ.BtnForeColor = System.Drawing.Color.White;
            this.btnReturnYJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReturnYJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnYJ.BtnClick += new System.EventHandler(this.btnReturnYJ_BtnClick);
            this.btnReturnYJ.Location = new System.Drawing.Point(822, 8);
            this.btnReturnYJ.Name = "btnReturnYJ";
            this.btnReturnYJ.Size = new System.Drawing.Size(110, 44);
            this.btnReturnYJ.TabIndex = 32;
            // 
            // btnExcel
            // 
            this.btnExcel.BtnText = "导出";
            this.btnExcel.BtnForeColor = System.Drawing.Color.White;
            this.btnExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcel.BtnClick += new System.EventHandler(this.btnExcel_BtnClick);
            this.btnExcel.Location = new System.Drawing.Point(938, 8);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(110, 44);
            this.btnExcel.TabIndex = 33;
            // 
            // btnPrintInvoice
            // 
            this.btnPrintInvoice.BtnText = "打印发票";
            this.btnPrintInvoice.BtnForeColor = System.Drawing.Color.White;
            this.btnPrintInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnPrintInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintInvoice.Location = new System.Drawing.Point(1054, 8);
            this.btnPrintInvoice.Name = "btnPrintInvoice";
            this.btnPrintInvoice.Size = new System.Drawing.Size(110, 44);
            this.btnPrintInvoice.TabIndex = 34;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblState.Text = "";
            this.lblState.ForeColor = System.Drawing.Color.Red;
            this.lblState.Location = new System.Drawing.Point(10, 54);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(300, 20);
            this.lblState.TabIndex = 35;
            // 
            // LbEtStore
            // 
            this.LbEtStore.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.LbEtStore.Text = "";
            this.LbEtStore.Visible = false;
            this.LbEtStore.Location = new System.Drawing.Point(320, 54);
            this.LbEtStore.Name = "LbEtStore";
            this.LbEtStore.Size = new System.Drawing.Size(300, 20);
            this.LbEtStore.TabIndex = 36;
            // 
            // btnCancel
            // 
            this.btnCancel.BtnText = "返回Esc";
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Location = new System.Drawing.Point(904, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 44);
            this.btnCancel.TabIndex = 37;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Size = new System.Drawing.Size(1024, 76);
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            this.panel8.Controls.Add(this.btnCancel);
            this.panel8.Controls.Add(this.btnPrintInvoice);
            this.panel8.Controls.Add(this.LbEtStore);
            this.panel8.Controls.Add(this.lblState);
            this.panel8.Controls.Add(this.btnRePrint);
            this.panel8.Controls.Add(this.btnVoidSales);
            this.panel8.Controls.Add(this.btnReturn);
            this.panel8.Controls.Add(this.btnReturnAll);
            this.panel8.Controls.Add(this.btnChangeItem);
            this.panel8.Controls.Add(this.btnReuseItem);
            this.panel8.Controls.Add(this.BtnEtStorePostSales);
            this.panel8.Controls.Add(this.btnReturnYJ);
            this.panel8.Controls.Add(this.btnExcel);
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 38;
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Width = 50;
            // 
            // lineNoDataGridViewTextBoxColumn1
            // 
            this.lineNoDataGridViewTextBoxColumn1.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn1.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn1.Name = "lineNoDataGridViewTextBoxColumn1";
            this.lineNoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn1.Width = 50;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品编码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 120;
            // 
            // spuCode
            // 
            this.spuCode.DataPropertyName = "spuCode";
            this.spuCode.HeaderText = "款号";
            this.spuCode.Name = "spuCode";
            this.spuCode.ReadOnly = true;
            this.spuCode.Width = 100;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "ItemName";
            this.colItemName.HeaderText = "商品名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 160;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "单价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 80;
            // 
            // colSalesQty
            // 
            this.colSalesQty.DataPropertyName = "SalesQty";
            this.colSalesQty.HeaderText = "数量";
            this.colSalesQty.Name = "salesQtyDataGridViewTextBoxColumn";
            this.colSalesQty.ReadOnly = true;
            this.colSalesQty.Width = 70;
            // 
            // colDetailSalesAmt
            // 
            this.colDetailSalesAmt.DataPropertyName = "SalesAmt";
            this.colDetailSalesAmt.HeaderText = "金额";
            this.colDetailSalesAmt.Name = "colDetailSalesAmt";
            this.colDetailSalesAmt.ReadOnly = true;
            this.colDetailSalesAmt.Width = 90;
            // 
            // allReturnQty
            // 
            this.allReturnQty.DataPropertyName = "allReturnQty";
            this.allReturnQty.HeaderText = "已退数量";
            this.allReturnQty.Name = "allReturnQty";
            this.allReturnQty.ReadOnly = true;
            this.allReturnQty.Width = 80;
            // 
            // AllowReturnQty
            // 
            this.AllowReturnQty.DataPropertyName = "AllowReturnQty";
            this.AllowReturnQty.HeaderText = "可退数量";
            this.AllowReturnQty.Name = "AllowReturnQty";
            this.AllowReturnQty.ReadOnly = true;
            this.AllowReturnQty.Width = 80;
            // 
            // ReturnQty
            // 
            this.ReturnQty.DataPropertyName = "ReturnQty";
            this.ReturnQty.HeaderText = "退货数量";
            this.ReturnQty.Name = "ReturnQty";
            this.ReturnQty.Width = 80;
            // 
            // thqtyEdit
            // 
            this.thqtyEdit.DataPropertyName = "thqtyEdit";
            this.thqtyEdit.HeaderText = "编辑";
            this.thqtyEdit.Name = "thqtyEdit";
            this.thqtyEdit.ReadOnly = true;
            this.thqtyEdit.Width = 60;
            // 
            // Define5
            // 
            this.Define5.DataPropertyName = "Define5";
            this.Define5.HeaderText = "批次";
            this.Define5.Name = "Define5";
            this.Define5.ReadOnly = true;
            this.Define5.Width = 90;
            // 
            // returnReason
            // 
            this.returnReason.DataPropertyName = "returnReason";
            this.returnReason.HeaderText = "退货原因";
            this.returnReason.Name = "returnReason";
            this.returnReason.ReadOnly = true;
            this.returnReason.Width = 120;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "自编码";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 90;
            // 
            // SalespersonName
            // 
            this.SalespersonName.DataPropertyName = "SalespersonName";
            this.SalespersonName.HeaderText = "营业员";
            this.SalespersonName.Name = "SalespersonName";
            this.SalespersonName.ReadOnly = true;
            this.SalespersonName.Width = 90;
            // 
            // remarkDefine3
            // 
            this.remarkDefine3.DataPropertyName = "remarkDefine3";
            this.remarkDefine3.HeaderText = "备注";
            this.remarkDefine3.Name = "remarkDefine3";
            this.remarkDefine3.ReadOnly = true;
            this.remarkDefine3.Width = 120;
            // 
            // ReturnRemark
            // 
            this.ReturnRemark.DataPropertyName = "ReturnRemark";
            this.ReturnRemark.HeaderText = "退货备注";
            this.ReturnRemark.Name = "ReturnRemark";
            this.ReturnRemark.Width = 120;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetail.ColumnHeadersHeight = 36;
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.lineNoDataGridViewTextBoxColumn1,
            this.itemCodeDataGridViewTextBoxColumn,
            this.spuCode,
            this.colItemName,
            this.RetailPrice,
            this.colSalesQty,
            this.colDetailSalesAmt,
            this.allReturnQty,
            this.AllowReturnQty,
            this.ReturnQty,
            this.thqtyEdit,
            this.Define5,
            this.returnReason,
            this.SelfNum,
            this.SalespersonName,
            this.remarkDefine3,
            this.ReturnRemark});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowTemplate.Height = 36;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.TabIndex = 39;
            this.dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick);
            this.dgvDetail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValidated);
            this.dgvDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDetail_CellValidating);
            // 
            // lblSalesTime
            // 
            this.lblSalesTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSalesTime.Text = "时间:";
            this.lblSalesTime.Location = new System.Drawing.Point(10, 6);
            this.lblSalesTime.Name = "lblSalesTime";
            this.lblSalesTime.Size = new System.Drawing.Size(145, 24);
            this.lblSalesTime.TabIndex = 40;
            // 
            // lblCustCode
            // 
            this.lblCustCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCustCode.Text = "会员:";
            this.lblCustCode.Location = new System.Drawing.Point(160, 6);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(145, 24);
            this.lblCustCode.TabIndex = 41;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPhone.Text = "电话:";
            this.lblPhone.Location = new System.Drawing.Point(310, 6);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(145, 24);
            this.lblPhone.TabIndex = 42;
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblNumber.Text = "件数:";
            this.lblNumber.Location = new System.Drawing.Point(460, 6);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(145, 24);
            this.lblNumber.TabIndex = 43;
            // 
            // lblAmt
            // 
            this.lblAmt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblAmt.Text = "金额:";
            this.lblAmt.Location = new System.Drawing.Point(10, 34);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(145, 24);
            this.lblAmt.TabIndex = 44;
            // 
            // lblSalesmanName2
            // 
            this.lblSalesmanName2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSalesmanName2.Text = "营业员:";
            this.lblSalesmanName2.Location = new System.Drawing.Point(160, 34);
            this.lblSalesmanName2.Name = "lblSalesmanName2";
            this.lblSalesmanName2.Size = new System.Drawing.Size(145, 24);
            this.lblSalesmanName2.TabIndex = 45;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblAddress.Text = "地址:";
            this.lblAddress.Location = new System.Drawing.Point(310, 34);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(290, 24);
            this.lblAddress.TabIndex = 46;
            // 
            // lblRemark
            // 
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblRemark.Text = "备注:";
            this.lblRemark.Location = new System.Drawing.Point(460, 34);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(290, 24);
            this.lblRemark.TabIndex = 47;
            // 
            // chkChoice
            // 
            this.chkChoice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkChoice.Text = "全选";
            this.chkChoice.CheckedChanged += new System.EventHandler(this.chkChoice_CheckedChanged);
            this.chkChoice.Location = new System.Drawing.Point(10, 62);
            this.chkChoice.Name = "chkChoice";
            this.chkChoice.Size = new System.Drawing.Size(80, 24);
            this.chkChoice.TabIndex = 48;
            // 
            // palSalesInfo
            // 
            this.palSalesInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.palSalesInfo.Size = new System.Drawing.Size(600, 90);
            this.palSalesInfo.Controls.Add(this.chkChoice);
            this.palSalesInfo.Controls.Add(this.lblRemark);
            this.palSalesInfo.Controls.Add(this.lblAddress);
            this.palSalesInfo.Controls.Add(this.lblSalesmanName2);
            this.palSalesInfo.Controls.Add(this.lblAmt);
            this.palSalesInfo.Controls.Add(this.lblNumber);
            this.palSalesInfo.Controls.Add(this.lblPhone);
            this.palSalesInfo.Controls.Add(this.lblCustCode);
            this.palSalesInfo.Controls.Add(this.lblSalesTime);
            this.palSalesInfo.Name = "palSalesInfo";
            this.palSalesInfo.TabIndex = 49;
            // 
            // colSalesId
            // 
            this.colSalesId.DataPropertyName = "Id";
            this.colSalesId.HeaderText = "ID";
            this.colSalesId.Name = "SalesId";
            this.colSalesId.ReadOnly = true;
            this.colSalesId.Width = 60;
            this.colSalesId.Visible = false;
            // 
            // SalesNo
            // 
            this.SalesNo.DataPropertyName = "SalesNo";
            this.SalesNo.HeaderText = "单号";
            this.SalesNo.Name = "SalesNo";
            this.SalesNo.ReadOnly = true;
            this.SalesNo.Width = 150;
            // 
            // colSalesTypeName
            // 
            this.colSalesTypeName.DataPropertyName = "SalesTypeName";
            this.colSalesTypeName.HeaderText = "类型";
            this.colSalesTypeName.Name = "SalesTypeName";
            this.colSalesTypeName.ReadOnly = true;
            this.colSalesTypeName.Width = 70;
            // 
            // colSalesTime
            // 
            this.colSalesTime.DataPropertyName = "SalesTime";
            this.colSalesTime.HeaderText = "时间";
            this.colSalesTime.Name = "SalesTime";
            this.colSalesTime.ReadOnly = true;
            this.colSalesTime.Width = 150;
            // 
            // colSalesAmt
            // 
            this.colSalesAmt.DataPropertyName = "SalesAmt";
            this.colSalesAmt.HeaderText = "金额";
            this.colSalesAmt.Name = "SalesAmt";
            this.colSalesAmt.ReadOnly = true;
            this.colSalesAmt.Width = 80;
            // 
            // tableName
            // 
            this.tableName.DataPropertyName = "tableCode";
            this.tableName.HeaderText = "桌台";
            this.tableName.Name = "tableName";
            this.tableName.ReadOnly = true;
            this.tableName.Width = 80;
            // 
            // tableCode
            // 
            this.tableCode.DataPropertyName = "tableCode";
            this.tableCode.HeaderText = "桌台编号";
            this.tableCode.Name = "tableCode";
            this.tableCode.ReadOnly = true;
            this.tableCode.Width = 80;
            this.tableCode.Visible = false;
            // 
            // cancelStatus
            // 
            this.cancelStatus.DataPropertyName = "cancelStatus";
            this.cancelStatus.HeaderText = "状态";
            this.cancelStatus.Name = "cancelStatus";
            this.cancelStatus.ReadOnly = true;
            this.cancelStatus.Width = 70;
            this.cancelStatus.Visible = false;
            // 
            // colRemarkH
            // 
            this.colRemarkH.DataPropertyName = "Remark";
            this.colRemarkH.HeaderText = "备注";
            this.colRemarkH.Name = "RemarkH";
            this.colRemarkH.ReadOnly = true;
            this.colRemarkH.Width = 100;
            // 
            // dgvH
            // 
            this.dgvH.AllowUserToAddRows = false;
            this.dgvH.AllowUserToDeleteRows = false;
            this.dgvH.BackgroundColor = System.Drawing.Color.White;
            this.dgvH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvH.ColumnHeadersHeight = 36;
            this.dgvH.AutoGenerateColumns = false;
            this.dgvH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSalesId,
            this.SalesNo,
            this.colSalesTypeName,
            this.colSalesTime,
            this.colSalesAmt,
            this.tableName,
            this.tableCode,
            this.cancelStatus,
            this.colRemarkH});
            this.dgvH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvH.Name = "dgvH";
            this.dgvH.RowHeadersVisible = false;
            this.dgvH.RowTemplate.Height = 36;
            this.dgvH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvH.TabIndex = 50;
            this.dgvH.MultiSelect = false;
            this.dgvH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvH_CellClick);
            this.dgvH.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvH_CellPainting);
            this.dgvH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvH_KeyDown);
            // 
            // pagerControl4
            // 
            this.pagerControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl4.Height = 40;
            this.pagerControl4.OnPageChanged += new System.EventHandler(this.pagerControl4_changePage);
            this.pagerControl4.Name = "pagerControl4";
            this.pagerControl4.TabIndex = 51;
            // 
            // palSalesH
            // 
            this.palSalesH.Dock = System.Windows.Forms.DockStyle.Left;
            this.palSalesH.Size = new System.Drawing.Size(430, 500);
            this.palSalesH.Controls.Add(this.dgvH);
            this.palSalesH.Controls.Add(this.pagerControl4);
            this.palSalesH.Name = "palSalesH";
            this.palSalesH.TabIndex = 52;
            // 
            // palSalesDetail
            // 
            this.palSalesDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSalesDetail.Controls.Add(this.dgvDetail);
            this.palSalesDetail.Controls.Add(this.palSalesInfo);
            this.palSalesDetail.Name = "palSalesDetail";
            this.palSalesDetail.TabIndex = 53;
            // 
            // tabPage1
            // 
            this.tabPage1.Tag = "0";
            this.tabPage1.Text = "销售数据";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.palSalesDetail);
            this.tabPage1.Controls.Add(this.palSalesH);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 54;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 50;
            // 
            // HandId
            // 
            this.HandId.DataPropertyName = "Id";
            this.HandId.HeaderText = "ID";
            this.HandId.Name = "HandId";
            this.HandId.ReadOnly = true;
            this.HandId.Width = 60;
            this.HandId.Visible = false;
            // 
            // HandoverId
            // 
            this.HandoverId.DataPropertyName = "HandoverCode";
            this.HandoverId.HeaderText = "交班编号";
            this.HandoverId.Name = "HandoverId";
            this.HandoverId.ReadOnly = true;
            this.HandoverId.Width = 160;
            // 
            // colStaffName
            // 
            this.colStaffName.DataPropertyName = "StaffName";
            this.colStaffName.HeaderText = "员工";
            this.colStaffName.Name = "colStaffName";
            this.colStaffName.ReadOnly = true;
            this.colStaffName.Width = 90;
            // 
            // colStartTime
            // 
            this.colStartTime.DataPropertyName = "StartTime";
            this.colStartTime.HeaderText = "开始时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.Width = 150;
            // 
            // colEndTime
            // 
            this.colEndTime.DataPropertyName = "EndTime";
            this.colEndTime.HeaderText = "结束时间";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.Width = 150;
            // 
            // colTTLSalesAmt
            // 
            this.colTTLSalesAmt.DataPropertyName = "TTLSalesAmt";
            this.colTTLSalesAmt.HeaderText = "销售金额";
            this.colTTLSalesAmt.Name = "colTTLSalesAmt";
            this.colTTLSalesAmt.ReadOnly = true;
            this.colTTLSalesAmt.Width = 90;
            // 
            // colTTLAmt
            // 
            this.colTTLAmt.DataPropertyName = "TTLAmt";
            this.colTTLAmt.HeaderText = "合计金额";
            this.colTTLAmt.Name = "colTTLAmt";
            this.colTTLAmt.ReadOnly = true;
            this.colTTLAmt.Width = 90;
            // 
            // colttlOrderAmt
            // 
            this.colttlOrderAmt.DataPropertyName = "ttlOrderAmt";
            this.colttlOrderAmt.HeaderText = "订金";
            this.colttlOrderAmt.Name = "ttlOrderAmt";
            this.colttlOrderAmt.ReadOnly = true;
            this.colttlOrderAmt.Width = 90;
            // 
            // dgvHandover
            // 
            this.dgvHandover.AllowUserToAddRows = false;
            this.dgvHandover.AllowUserToDeleteRows = false;
            this.dgvHandover.BackgroundColor = System.Drawing.Color.White;
            this.dgvHandover.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHandover.ColumnHeadersHeight = 36;
            this.dgvHandover.AutoGenerateColumns = false;
            this.dgvHandover.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.HandId,
            this.HandoverId,
            this.colStaffName,
            this.colStartTime,
            this.colEndTime,
            this.colTTLSalesAmt,
            this.colTTLAmt,
            this.colttlOrderAmt});
            this.dgvHandover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHandover.Name = "dgvHandover";
            this.dgvHandover.RowHeadersVisible = false;
            this.dgvHandover.RowTemplate.Height = 36;
            this.dgvHandover.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHandover.TabIndex = 55;
            this.dgvHandover.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHandover_CellClick);
            // 
            // pagerControl5
            // 
            this.pagerControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl5.Height = 40;
            this.pagerControl5.OnPageChanged += new System.EventHandler(this.pagerControl5_changePage);
            this.pagerControl5.Name = "pagerControl5";
            this.pagerControl5.TabIndex = 56;
            // 
            // tabPage2
            // 
            this.tabPage2.Tag = "1";
            this.tabPage2.Text = "交班数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.dgvHandover);
            this.tabPage2.Controls.Add(this.pagerControl5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 57;
            // 
            // colRechargeNo
            // 
            this.colRechargeNo.DataPropertyName = "rechargeNo";
            this.colRechargeNo.HeaderText = "充值单号";
            this.colRechargeNo.Name = "RechargeNo";
            this.colRechargeNo.ReadOnly = true;
            this.colRechargeNo.Width = 160;
            // 
            // colRechargeAmt
            // 
            this.colRechargeAmt.DataPropertyName = "rechargeAmt";
            this.colRechargeAmt.HeaderText = "充值金额";
            this.colRechargeAmt.Name = "colRechargeAmt";
            this.colRechargeAmt.ReadOnly = true;
            this.colRechargeAmt.Width = 90;
            // 
            // colFreeAmt
            // 
            this.colFreeAmt.DataPropertyName = "freeAmt";
            this.colFreeAmt.HeaderText = "赠送金额";
            this.colFreeAmt.Name = "colFreeAmt";
            this.colFreeAmt.ReadOnly = true;
            this.colFreeAmt.Width = 90;
            // 
            // colRechargeDate
            // 
            this.colRechargeDate.DataPropertyName = "rechargeDate";
            this.colRechargeDate.HeaderText = "充值时间";
            this.colRechargeDate.Name = "colRechargeDate";
            this.colRechargeDate.ReadOnly = true;
            this.colRechargeDate.Width = 150;
            // 
            // colRechargeSalesman
            // 
            this.colRechargeSalesman.DataPropertyName = "salesmanName";
            this.colRechargeSalesman.HeaderText = "营业员";
            this.colRechargeSalesman.Name = "colRechargeSalesman";
            this.colRechargeSalesman.ReadOnly = true;
            this.colRechargeSalesman.Width = 90;
            // 
            // dgvRecharge
            // 
            this.dgvRecharge.AllowUserToAddRows = false;
            this.dgvRecharge.AllowUserToDeleteRows = false;
            this.dgvRecharge.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecharge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecharge.ColumnHeadersHeight = 36;
            this.dgvRecharge.AutoGenerateColumns = false;
            this.dgvRecharge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRechargeNo,
            this.colRechargeAmt,
            this.colFreeAmt,
            this.colRechargeDate,
            this.colRechargeSalesman});
            this.dgvRecharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecharge.Name = "dgvRecharge";
            this.dgvRecharge.RowHeadersVisible = false;
            this.dgvRecharge.RowTemplate.Height = 36;
            this.dgvRecharge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecharge.TabIndex = 58;
            // 
            // pagerControl2
            // 
            this.pagerControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl2.Height = 40;
            this.pagerControl2.OnPageChanged += new System.EventHandler(this.pagerControl2_changePage);
            this.pagerControl2.Name = "pagerControl2";
            this.pagerControl2.TabIndex = 59;
            // 
            // tabPage3
            // 
            this.tabPage3.Tag = "2";
            this.tabPage3.Text = "充值数据";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.Add(this.dgvRecharge);
            this.tabPage3.Controls.Add(this.pagerControl2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.TabIndex = 60;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 60;
            this.id.Visible = false;
            // 
            // colTimesTypeName
            // 
            this.colTimesTypeName.DataPropertyName = "timesType";
            this.colTimesTypeName.HeaderText = "次卡类型";
            this.colTimesTypeName.Name = "timesTypeName";
            this.colTimesTypeName.ReadOnly = true;
            this.colTimesTypeName.Width = 90;
            // 
            // colOrderNo
            // 
            this.colOrderNo.DataPropertyName = "orderNo";
            this.colOrderNo.HeaderText = "流水单号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 160;
            // 
            // colCustCode
            // 
            this.colCustCode.DataPropertyName = "custCode";
            this.colCustCode.HeaderText = "会员卡号";
            this.colCustCode.Name = "colCustCode";
            this.colCustCode.ReadOnly = true;
            this.colCustCode.Width = 110;
            // 
            // PayName
            // 
            this.PayName.DataPropertyName = "payName";
            this.PayName.HeaderText = "支付方式";
            this.PayName.Name = "PayName";
            this.PayName.ReadOnly = true;
            this.PayName.Width = 90;
            // 
            // colPayAmt
            // 
            this.colPayAmt.DataPropertyName = "payAmt";
            this.colPayAmt.HeaderText = "支付金额";
            this.colPayAmt.Name = "colPayAmt";
            this.colPayAmt.ReadOnly = true;
            this.colPayAmt.Width = 90;
            // 
            // StoreName
            // 
            this.StoreName.DataPropertyName = "storeName";
            this.StoreName.HeaderText = "门店";
            this.StoreName.Name = "StoreName";
            this.StoreName.ReadOnly = true;
            this.StoreName.Width = 120;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 120;
            // 
            // dgvCustTimes
            // 
            this.dgvCustTimes.AllowUserToAddRows = false;
            this.dgvCustTimes.AllowUserToDeleteRows = false;
            this.dgvCustTimes.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustTimes.ColumnHeadersHeight = 36;
            this.dgvCustTimes.AutoGenerateColumns = false;
            this.dgvCustTimes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.colTimesTypeName,
            this.colOrderNo,
            this.colCustCode,
            this.PayName,
            this.colPayAmt,
            this.StoreName,
            this.Remark});
            this.dgvCustTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustTimes.Name = "dgvCustTimes";
            this.dgvCustTimes.RowHeadersVisible = false;
            this.dgvCustTimes.RowTemplate.Height = 36;
            this.dgvCustTimes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustTimes.TabIndex = 61;
            // 
            // pagerControl3
            // 
            this.pagerControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl3.Height = 40;
            this.pagerControl3.OnPageChanged += new System.EventHandler(this.pagerControl3_changePage);
            this.pagerControl3.Name = "pagerControl3";
            this.pagerControl3.TabIndex = 62;
            // 
            // tabPage4
            // 
            this.tabPage4.Tag = "3";
            this.tabPage4.Text = "次卡数据";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Controls.Add(this.dgvCustTimes);
            this.tabPage4.Controls.Add(this.pagerControl3);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.TabIndex = 63;
            // 
            // dgvAbnormalH
            // 
            this.dgvAbnormalH.AllowUserToAddRows = false;
            this.dgvAbnormalH.AllowUserToDeleteRows = false;
            this.dgvAbnormalH.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalH.ColumnHeadersHeight = 36;
            this.dgvAbnormalH.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvAbnormalH.Name = "dgvAbnormalH";
            this.dgvAbnormalH.RowHeadersVisible = false;
            this.dgvAbnormalH.RowTemplate.Height = 36;
            this.dgvAbnormalH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbnormalH.Size = new System.Drawing.Size(430, 300);
            this.dgvAbnormalH.TabIndex = 64;
            this.dgvAbnormalH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAbnormalH_CellClick);
            this.dgvAbnormalH.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAbnormalH_CellContentClick);
            // 
            // dgvAbnormalDeils
            // 
            this.dgvAbnormalDeils.AllowUserToAddRows = false;
            this.dgvAbnormalDeils.AllowUserToDeleteRows = false;
            this.dgvAbnormalDeils.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalDeils.ColumnHeadersHeight = 36;
            this.dgvAbnormalDeils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbnormalDeils.Name = "dgvAbnormalDeils";
            this.dgvAbnormalDeils.RowHeadersVisible = false;
            this.dgvAbnormalDeils.RowTemplate.Height = 36;
            this.dgvAbnormalDeils.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbnormalDeils.TabIndex = 65;
            // 
            // lblnumber1
            // 
            this.lblnumber1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblnumber1.Text = "件数:";
            this.lblnumber1.Location = new System.Drawing.Point(10, 8);
            this.lblnumber1.Name = "lblnumber1";
            this.lblnumber1.Size = new System.Drawing.Size(150, 24);
            this.lblnumber1.TabIndex = 66;
            // 
            // lblCountAmt
            // 
            this.lblCountAmt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCountAmt.Text = "总金额:";
            this.lblCountAmt.Location = new System.Drawing.Point(170, 8);
            this.lblCountAmt.Name = "lblCountAmt";
            this.lblCountAmt.Size = new System.Drawing.Size(170, 24);
            this.lblCountAmt.TabIndex = 67;
            // 
            // lblPayCode
            // 
            this.lblPayCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPayCode.Text = "支付方式:";
            this.lblPayCode.Location = new System.Drawing.Point(350, 8);
            this.lblPayCode.Name = "lblPayCode";
            this.lblPayCode.Size = new System.Drawing.Size(300, 24);
            this.lblPayCode.TabIndex = 68;
            // 
            // palAbnormalInfo
            // 
            this.palAbnormalInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.palAbnormalInfo.Size = new System.Drawing.Size(600, 40);
            this.palAbnormalInfo.Controls.Add(this.lblPayCode);
            this.palAbnormalInfo.Controls.Add(this.lblCountAmt);
            this.palAbnormalInfo.Controls.Add(this.lblnumber1);
            this.palAbnormalInfo.Name = "palAbnormalInfo";
            this.palAbnormalInfo.TabIndex = 69;
            // 
            // tabPage5
            // 
            this.tabPage5.Tag = "4";
            this.tabPage5.Text = "异常单据";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Controls.Add(this.dgvAbnormalDeils);
            this.tabPage5.Controls.Add(this.palAbnormalInfo);
            this.tabPage5.Controls.Add(this.dgvAbnormalH);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.TabIndex = 70;
            // 
            // dgvPromoterRecord
            // 
            this.dgvPromoterRecord.AllowUserToAddRows = false;
            this.dgvPromoterRecord.AllowUserToDeleteRows = false;
            this.dgvPromoterRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvPromoterRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPromoterRecord.ColumnHeadersHeight = 36;
            this.dgvPromoterRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPromoterRecord.Name = "dgvPromoterRecord";
            this.dgvPromoterRecord.RowHeadersVisible = false;
            this.dgvPromoterRecord.RowTemplate.Height = 36;
            this.dgvPromoterRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPromoterRecord.TabIndex = 71;
            this.dgvPromoterRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPromoterRecord_CellClick);
            // 
            // tabPage6
            // 
            this.tabPage6.Tag = "5";
            this.tabPage6.Text = "分销员";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Controls.Add(this.dgvPromoterRecord);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.TabIndex = 72;
            // 
            // colDayLineNo
            // 
            this.colDayLineNo.DataPropertyName = "lineNo";
            this.colDayLineNo.HeaderText = "序号";
            this.colDayLineNo.Name = "lineNo";
            this.colDayLineNo.ReadOnly = true;
            this.colDayLineNo.Width = 50;
            // 
            // colDayStartDate
            // 
            this.colDayStartDate.DataPropertyName = "startDate";
            this.colDayStartDate.HeaderText = "开始日期";
            this.colDayStartDate.Name = "startDate";
            this.colDayStartDate.ReadOnly = true;
            this.colDayStartDate.Width = 150;
            // 
            // colDayEndDate
            // 
            this.colDayEndDate.DataPropertyName = "endDate";
            this.colDayEndDate.HeaderText = "结束日期";
            this.colDayEndDate.Name = "endDate";
            this.colDayEndDate.ReadOnly = true;
            this.colDayEndDate.Width = 150;
            // 
            // colDayTotalAmt
            // 
            this.colDayTotalAmt.DataPropertyName = "totalAmt";
            this.colDayTotalAmt.HeaderText = "合计金额";
            this.colDayTotalAmt.Name = "totalAmt";
            this.colDayTotalAmt.ReadOnly = true;
            this.colDayTotalAmt.Width = 100;
            // 
            // colDayCreatedByName
            // 
            this.colDayCreatedByName.DataPropertyName = "createdByName";
            this.colDayCreatedByName.HeaderText = "操作员";
            this.colDayCreatedByName.Name = "createdByName";
            this.colDayCreatedByName.ReadOnly = true;
            this.colDayCreatedByName.Width = 100;
            // 
            // colDayCreatedTime
            // 
            this.colDayCreatedTime.DataPropertyName = "createdTime";
            this.colDayCreatedTime.HeaderText = "日结时间";
            this.colDayCreatedTime.Name = "createdTime";
            this.colDayCreatedTime.ReadOnly = true;
            this.colDayCreatedTime.Width = 150;
            // 
            // dgvDayEndH
            // 
            this.dgvDayEndH.AllowUserToAddRows = false;
            this.dgvDayEndH.AllowUserToDeleteRows = false;
            this.dgvDayEndH.BackgroundColor = System.Drawing.Color.White;
            this.dgvDayEndH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDayEndH.ColumnHeadersHeight = 36;
            this.dgvDayEndH.AutoGenerateColumns = false;
            this.dgvDayEndH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDayLineNo,
            this.colDayStartDate,
            this.colDayEndDate,
            this.colDayTotalAmt,
            this.colDayCreatedByName,
            this.colDayCreatedTime});
            this.dgvDayEndH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDayEndH.Name = "dgvDayEndH";
            this.dgvDayEndH.RowHeadersVisible = false;
            this.dgvDayEndH.RowTemplate.Height = 36;
            this.dgvDayEndH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDayEndH.TabIndex = 73;
            this.dgvDayEndH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDayEndH_CellClick);
            // 
            // pagerControl6
            // 
            this.pagerControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl6.Height = 40;
            this.pagerControl6.OnPageChanged += new System.EventHandler(this.pagerControl6_changePage);
            this.pagerControl6.Name = "pagerControl6";
            this.pagerControl6.TabIndex = 74;
            // 
            // tabPage7
            // 
            this.tabPage7.Tag = "6";
            this.tabPage7.Text = "日结数据";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Controls.Add(this.dgvDayEndH);
            this.tabPage7.Controls.Add(this.pagerControl6);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.TabIndex = 75;
            // 
            // dgvCustTimeAnomaly
            // 
            this.dgvCustTimeAnomaly.AllowUserToAddRows = false;
            this.dgvCustTimeAnomaly.AllowUserToDeleteRows = false;
            this.dgvCustTimeAnomaly.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustTimeAnomaly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustTimeAnomaly.ColumnHeadersHeight = 36;
            this.dgvCustTimeAnomaly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustTimeAnomaly.Name = "dgvCustTimeAnomaly";
            this.dgvCustTimeAnomaly.RowHeadersVisible = false;
            this.dgvCustTimeAnomaly.RowTemplate.Height = 36;
            this.dgvCustTimeAnomaly.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustTimeAnomaly.TabIndex = 76;
            this.dgvCustTimeAnomaly.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustTimeAnomaly_CellClick);
            // 
            // tabPage8
            // 
            this.tabPage8.Tag = "7";
            this.tabPage8.Text = "次卡异常";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Controls.Add(this.dgvCustTimeAnomaly);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.TabIndex = 77;
            // 
            // dgvRefundH
            // 
            this.dgvRefundH.AllowUserToAddRows = false;
            this.dgvRefundH.AllowUserToDeleteRows = false;
            this.dgvRefundH.BackgroundColor = System.Drawing.Color.White;
            this.dgvRefundH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefundH.ColumnHeadersHeight = 36;
            this.dgvRefundH.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvRefundH.Name = "dgvRefundH";
            this.dgvRefundH.RowHeadersVisible = false;
            this.dgvRefundH.RowTemplate.Height = 36;
            this.dgvRefundH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefundH.Size = new System.Drawing.Size(430, 300);
            this.dgvRefundH.TabIndex = 78;
            this.dgvRefundH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRefundH_CellClick);
            this.dgvRefundH.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRefundH_CellContentClick);
            // 
            // dgvRefundList
            // 
            this.dgvRefundList.AllowUserToAddRows = false;
            this.dgvRefundList.AllowUserToDeleteRows = false;
            this.dgvRefundList.BackgroundColor = System.Drawing.Color.White;
            this.dgvRefundList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefundList.ColumnHeadersHeight = 36;
            this.dgvRefundList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRefundList.Name = "dgvRefundList";
            this.dgvRefundList.RowHeadersVisible = false;
            this.dgvRefundList.RowTemplate.Height = 36;
            this.dgvRefundList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefundList.TabIndex = 79;
            // 
            // lblnumber55
            // 
            this.lblnumber55.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblnumber55.Text = "件数:";
            this.lblnumber55.Location = new System.Drawing.Point(10, 8);
            this.lblnumber55.Name = "lblnumber55";
            this.lblnumber55.Size = new System.Drawing.Size(150, 24);
            this.lblnumber55.TabIndex = 80;
            // 
            // lblCountAmt1
            // 
            this.lblCountAmt1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCountAmt1.Text = "总金额:";
            this.lblCountAmt1.Location = new System.Drawing.Point(170, 8);
            this.lblCountAmt1.Name = "lblCountAmt1";
            this.lblCountAmt1.Size = new System.Drawing.Size(170, 24);
            this.lblCountAmt1.TabIndex = 81;
            // 
            // lblPayCode1
            // 
            this.lblPayCode1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPayCode1.Text = "支付方式:";
            this.lblPayCode1.Location = new System.Drawing.Point(350, 8);
            this.lblPayCode1.Name = "lblPayCode1";
            this.lblPayCode1.Size = new System.Drawing.Size(300, 24);
            this.lblPayCode1.TabIndex = 82;
            // 
            // palRefundInfo
            // 
            this.palRefundInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.palRefundInfo.Size = new System.Drawing.Size(600, 40);
            this.palRefundInfo.Controls.Add(this.lblPayCode1);
            this.palRefundInfo.Controls.Add(this.lblCountAmt1);
            this.palRefundInfo.Controls.Add(this.lblnumber55);
            this.palRefundInfo.Name = "palRefundInfo";
            this.palRefundInfo.TabIndex = 83;
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtCouponCode.Location = new System.Drawing.Point(3, 8);
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.Size = new System.Drawing.Size(150, 28);
            this.txtCouponCode.TabIndex = 84;
            // 
            // btnCouoSelect
            // 
            this.btnCouoSelect.BtnText = "查询";
            this.btnCouoSelect.BtnForeColor = System.Drawing.Color.White;
            this.btnCouoSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnCouoSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCouoSelect.BtnClick += new System.EventHandler(this.btnCouoSelect_Click);
            this.btnCouoSelect.Location = new System.Drawing.Point(158, 6);
            this.btnCouoSelect.Name = "btnCouoSelect";
            this.btnCouoSelect.Size = new System.Drawing.Size(70, 32);
            this.btnCouoSelect.TabIndex = 85;
            // 
            // btnCall
            // 
            this.btnCall.BtnText = "核销";
            this.btnCall.BtnForeColor = System.Drawing.Color.White;
            this.btnCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCall.BtnClick += new System.EventHandler(this.btnCall_Click);
            this.btnCall.Location = new System.Drawing.Point(232, 6);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(70, 32);
            this.btnCall.TabIndex = 86;
            // 
            // palCouponSelect
            // 
            this.palCouponSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palCouponSelect.Controls.Add(this.btnCall);
            this.palCouponSelect.Controls.Add(this.btnCouoSelect);
            this.palCouponSelect.Controls.Add(this.txtCouponCode);
            this.palCouponSelect.Name = "palCouponSelect";
            this.palCouponSelect.TabIndex = 87;
            // 
            // dgvCoupon
            // 
            this.dgvCoupon.AllowUserToAddRows = false;
            this.dgvCoupon.AllowUserToDeleteRows = false;
            this.dgvCoupon.BackgroundColor = System.Drawing.Color.White;
            this.dgvCoupon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon.ColumnHeadersHeight = 36;
            this.dgvCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCoupon.Name = "dgvCoupon";
            this.dgvCoupon.RowHeadersVisible = false;
            this.dgvCoupon.RowTemplate.Height = 36;
            this.dgvCoupon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCoupon.TabIndex = 88;
            // 
            // tbpCoupon
            // 
            this.tbpCoupon.ColumnCount = 1;
            this.tbpCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCoupon.Controls.Add(this.palCouponSelect, 0, 0);
            this.tbpCoupon.Controls.Add(this.dgvCoupon, 0, 1);
            this.tbpCoupon.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbpCoupon.Name = "tbpCoupon";
            this.tbpCoupon.RowCount = 2;
            this.tbpCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tbpCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCoupon.Size = new System.Drawing.Size(310, 500);
            // 
            // tabPage9
            // 
            this.tabPage9.Tag = "8";
            this.tabPage9.Text = "异常退货单据";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Controls.Add(this.dgvRefundList);
            this.tabPage9.Controls.Add(this.palRefundInfo);
            this.tabPage9.Controls.Add(this.dgvRefundH);
            this.tabPage9.Controls.Add(this.tbpCoupon);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.TabIndex = 89;
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            this.seq.HeaderText = "序号";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Width = 50;
            // 
            // hSeq
            // 
            this.hSeq.DataPropertyName = "hSeq";
            this.hSeq.HeaderText = "流水号";
            this.hSeq.Name = "hSeq";
            this.hSeq.ReadOnly = true;
            this.hSeq.Width = 80;
            // 
            // colPrintSalesNo
            // 
            this.colPrintSalesNo.DataPropertyName = "SalesNo";
            this.colPrintSalesNo.HeaderText = "单号";
            this.colPrintSalesNo.Name = "colPrintSalesNo";
            this.colPrintSalesNo.ReadOnly = true;
            this.colPrintSalesNo.Width = 160;
            // 
            // colPrintSalesTime
            // 
            this.colPrintSalesTime.DataPropertyName = "SalesTime";
            this.colPrintSalesTime.HeaderText = "时间";
            this.colPrintSalesTime.Name = "colPrintSalesTime";
            this.colPrintSalesTime.ReadOnly = true;
            this.colPrintSalesTime.Width = 150;
            // 
            // dbtPrint
            // 
            this.dbtPrint.HeaderText = "打印";
            this.dbtPrint.Name = "dbtPrint";
            this.dbtPrint.ReadOnly = true;
            this.dbtPrint.Width = 70;
            this.dbtPrint.Text = "打印";
            this.dbtPrint.UseColumnTextForButtonValue = true;
            // 
            // dgvPrintItems
            // 
            this.dgvPrintItems.AllowUserToAddRows = false;
            this.dgvPrintItems.AllowUserToDeleteRows = false;
            this.dgvPrintItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrintItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrintItems.ColumnHeadersHeight = 36;
            this.dgvPrintItems.AutoGenerateColumns = false;
            this.dgvPrintItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seq,
            this.hSeq,
            this.colPrintSalesNo,
            this.colPrintSalesTime,
            this.dbtPrint});
            this.dgvPrintItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrintItems.Name = "dgvPrintItems";
            this.dgvPrintItems.RowHeadersVisible = false;
            this.dgvPrintItems.RowTemplate.Height = 36;
            this.dgvPrintItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrintItems.TabIndex = 90;
            this.dgvPrintItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrintItems_CellClick);
            // 
            // pagetPrintItem
            // 
            this.pagetPrintItem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagetPrintItem.Height = 40;
            this.pagetPrintItem.OnPageChanged += new System.EventHandler(this.pagetPrintItem_changePage);
            this.pagetPrintItem.Name = "pagetPrintItem";
            this.pagetPrintItem.TabIndex = 91;
            // 
            // tabPage10
            // 
            this.tabPage10.Tag = "10";
            this.tabPage10.Text = "打印次卡规则";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Controls.Add(this.dgvPrintItems);
            this.tabPage10.Controls.Add(this.pagetPrintItem);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.TabIndex = 92;
            // 
            // dtgSalesItem
            // 
            this.dtgSalesItem.AllowUserToAddRows = false;
            this.dtgSalesItem.AllowUserToDeleteRows = false;
            this.dtgSalesItem.BackgroundColor = System.Drawing.Color.White;
            this.dtgSalesItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgSalesItem.ColumnHeadersHeight = 36;
            this.dtgSalesItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgSalesItem.Name = "dtgSalesItem";
            this.dtgSalesItem.RowHeadersVisible = false;
            this.dtgSalesItem.RowTemplate.Height = 36;
            this.dtgSalesItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSalesItem.TabIndex = 93;
            // 
            // pagerControl7
            // 
            this.pagerControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl7.Height = 40;
            this.pagerControl7.OnPageChanged += new System.EventHandler(this.pagerControl7_changePage);
            this.pagerControl7.Name = "pagerControl7";
            this.pagerControl7.TabIndex = 94;
            // 
            // tabPage12
            // 
            this.tabPage12.Tag = "12";
            this.tabPage12.Text = "商品销售";
            this.tabPage12.UseVisualStyleBackColor = true;
            this.tabPage12.Controls.Add(this.dtgSalesItem);
            this.tabPage12.Controls.Add(this.pagerControl7);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.TabIndex = 95;
            // 
            // dgvExtItem
            // 
            this.dgvExtItem.AllowUserToAddRows = false;
            this.dgvExtItem.AllowUserToDeleteRows = false;
            this.dgvExtItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvExtItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvExtItem.ColumnHeadersHeight = 36;
            this.dgvExtItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExtItem.Name = "dgvExtItem";
            this.dgvExtItem.RowHeadersVisible = false;
            this.dgvExtItem.RowTemplate.Height = 36;
            this.dgvExtItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExtItem.TabIndex = 96;
            // 
            // tabPage13
            // 
            this.tabPage13.Tag = "13";
            this.tabPage13.Text = "积分兑换";
            this.tabPage13.UseVisualStyleBackColor = true;
            this.tabPage13.Controls.Add(this.dgvExtItem);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.TabIndex = 97;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.tabPage7);
            this.tabControl.Controls.Add(this.tabPage8);
            this.tabControl.Controls.Add(this.tabPage9);
            this.tabControl.Controls.Add(this.tabPage10);
            this.tabControl.Controls.Add(this.tabPage12);
            this.tabControl.Controls.Add(this.tabPage13);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // FrmAggregateOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.palSearch);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAggregateOther";
            this.Text = "所有单据";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAggregateOther_KeyDown);
            this.Shown += new System.EventHandler(this.FrmAggregateOther_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromoterRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEndH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimeAnomaly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrintItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSalesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtItem)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tbpCoupon.ResumeLayout(false);
            this.palCouponSelect.ResumeLayout(false);
            this.palRefundInfo.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.palAbnormalInfo.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.palSalesDetail.ResumeLayout(false);
            this.palSalesH.ResumeLayout(false);
            this.palSalesInfo.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.palSearch.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region 窗体变量定义
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private DrasaRia.TControl.TDataGridView dgvHandover;

        #endregion

        #region 窗体所有变量
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandId;
        private System.Windows.Forms.DataGridViewTextBoxColumn tableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesNo;
        private DrasaRia.TControl.TDataGridView dgvPrintItems;
        private DrasaRia.TControl.PagerControl pagetPrintItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn hSeq;
        private System.Windows.Forms.DataGridViewButtonColumn dbtPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define5;
        private System.Windows.Forms.DataGridViewTextBoxColumn returnReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalespersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDefine3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnRemark;
        private System.Windows.Forms.DataGridView dgvRefundH;
        private System.Windows.Forms.DataGridView dgvRefundList;
        private System.Windows.Forms.Label lblPayCode1;
        private System.Windows.Forms.Label lblCountAmt1;
        private System.Windows.Forms.Label lblnumber55;
        private System.Windows.Forms.DataGridView dtgSalesItem;
        private System.Windows.Forms.DataGridView dgvExtItem;
        private System.Windows.Forms.DataGridView dgvCoupon;
        private System.Windows.Forms.TableLayoutPanel tbpCoupon;
        private TextBoxWatermark.WatermarkTextBox txtCouponCode;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private DrasaRia.TControl.PagerControl pagerControl7;
        private DrasaRia.TControl.UCButton btnReturnYJ;
        private DrasaRia.TControl.UCButton btnExcel;
        private System.Windows.Forms.CheckBox chKRefund;
        private System.Windows.Forms.CheckBox ckbEtStoreFailed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.UCButton btnRePrint;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControl;
        private DrasaRia.TControl.PagerControl pagerControl2;
        private DrasaRia.TControl.PagerControl pagerControl3;
        private DrasaRia.TControl.TDataGridView dgvCustTimes;
        private DrasaRia.TControl.PagerControl pagerControl4;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DrasaRia.TControl.TDataGridView dgvRecharge;
        private DrasaRia.TControl.PagerControl pagerControl5;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblSalesTime;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox chkSalesDetail;
        private System.Windows.Forms.DataGridView dgvAbnormalH;
        private System.Windows.Forms.DataGridView dgvAbnormalDeils;
        private System.Windows.Forms.Label lblnumber1;
        private System.Windows.Forms.Label lblPayCode;
        private System.Windows.Forms.Label lblCountAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkChoice;
        private System.Windows.Forms.DataGridView dgvPromoterRecord;
        private DrasaRia.TControl.TDataGridView dgvDayEndH;
        private DrasaRia.TControl.PagerControl pagerControl6;
        private System.Windows.Forms.DataGridView dgvCustTimeAnomaly;
        private System.Windows.Forms.Label lblSalesmanName2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Button lblToDay;
        private System.Windows.Forms.Button lblThreeDay;
        private System.Windows.Forms.Button lblSevenDay;
        private System.Windows.Forms.Button lblOneMonty;
        private DrasaRia.TControl.UCButton btnSearch;
        private DrasaRia.TControl.UCButton btnRefresh;
        private DrasaRia.TControl.UCButton btnItemSelect;
        private DrasaRia.TControl.UCButton btnConfigure;
        private System.Windows.Forms.Panel palSearch;
        private DrasaRia.TControl.UCButton btnCancel;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailSalesAmt;
        private System.Windows.Forms.Panel palSalesInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemarkH;
        private System.Windows.Forms.Panel palSalesH;
        private System.Windows.Forms.Panel palSalesDetail;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStaffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTTLSalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colttlOrderAmt;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeSalesman;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayAmt;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel palAbnormalInfo;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayTotalAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayCreatedByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayCreatedTime;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Panel palRefundInfo;
        private DrasaRia.TControl.UCButton btnCouoSelect;
        private DrasaRia.TControl.UCButton btnCall;
        private System.Windows.Forms.Panel palCouponSelect;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintSalesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintSalesTime;
        private System.Windows.Forms.TabPage tabPage10;
        #endregion
    }
}
