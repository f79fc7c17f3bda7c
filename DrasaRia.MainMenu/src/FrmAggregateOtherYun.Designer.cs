namespace DrasaRia.MainMenu
{
    partial class FrmAggregateOtherYun
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblToDay = new DrasaRia.TControl.TButton();
            this.lblThreeDay = new DrasaRia.TControl.TButton();
            this.lblSevenDay = new DrasaRia.TControl.TButton();
            this.lblOneMonty = new DrasaRia.TControl.TButton();
            this.btnConfigure = new DrasaRia.TControl.TButton();
            this.chkSalesDetail = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnRefresh = new DrasaRia.TControl.TButton();
            this.btnItemSelect = new DrasaRia.TControl.TButton();
            this.palSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.LbEtStore = new System.Windows.Forms.Label();
            this.btnRePrint = new DrasaRia.TControl.TButton();
            this.btnVoidSales = new DrasaRia.TControl.TButton();
            this.btnReturn = new DrasaRia.TControl.TButton();
            this.btnReturnAll = new DrasaRia.TControl.TButton();
            this.btnChangeItem = new DrasaRia.TControl.TButton();
            this.BtnEtStorePostSales = new DrasaRia.TControl.TButton();
            this.btnRefundYJ = new DrasaRia.TControl.TButton();
            this.btnPrintInvoice = new DrasaRia.TControl.TButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.SalesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posIdcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cancelStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saleStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POSType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvH = new System.Windows.Forms.DataGridView();
            this.pagerControl4 = new DrasaRia.TControl.PagerControl();
            this.palBottom = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lineNoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesDetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.DeductType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shoppeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shoppeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shoppeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define2Sv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define3Sv = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblHorizontal1 = new System.Windows.Forms.Label();
            this.lblHorizontal2 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblVertical = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlOrderAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlCustCardFeeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlPrecardAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHandover = new DrasaRia.TControl.TDataGridView();
            this.pagerControl5 = new DrasaRia.TControl.PagerControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POSIdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RechargeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RechargeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RechargeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreBalanceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLRecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreePoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreIdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRecharge = new DrasaRia.TControl.TDataGridView();
            this.pagerControl2 = new DrasaRia.TControl.PagerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTimesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beforeTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustTimes = new DrasaRia.TControl.TDataGridView();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pagerControl3 = new DrasaRia.TControl.PagerControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAbnormalH = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesQtyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmtDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAbnormalDeils = new System.Windows.Forms.DataGridView();
            this.lblnumber1 = new System.Windows.Forms.Label();
            this.lblCountAmt = new System.Windows.Forms.Label();
            this.lblPayCode = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbpAbnormal = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldSalesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOrderSheet = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOrderSheetDetail = new System.Windows.Forms.DataGridView();
            this.pcOrderSheet = new DrasaRia.TControl.PagerControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superSalesH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPromoterRecord = new System.Windows.Forms.DataGridView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvDayEndH = new DrasaRia.TControl.TDataGridView();
            this.pagerControl6 = new DrasaRia.TControl.PagerControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.timesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesDocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustTimeAnomaly = new System.Windows.Forms.DataGridView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.salesCommonMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tbpAbnormal.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel14.SuspendLayout();
            this.palBottom.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palSearch.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderSheetDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromoterRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEndH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimeAnomaly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesCommonMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTitle.Text = "所有单据";
            this.lblTitle.Location = new System.Drawing.Point(800, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(220, 24);
            this.lblTitle.TabIndex = 1;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(7, 1);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(140, 28);
            this.dtpStartTime.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.Text = "至";
            this.label8.Location = new System.Drawing.Point(150, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 24);
            this.label8.TabIndex = 3;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(172, 1);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(140, 28);
            this.dtpEndTime.TabIndex = 4;
            // 
            // lblToDay
            // 
            this.lblToDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblToDay.FlatAppearance.BorderSize = 0;
            this.lblToDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblToDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblToDay.Text = "今天";
            this.lblToDay.UseVisualStyleBackColor = false;
            this.lblToDay.Click += new System.EventHandler(this.lblToDay_Click);
            this.lblToDay.Location = new System.Drawing.Point(322, 0);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new System.Drawing.Size(62, 30);
            this.lblToDay.TabIndex = 5;
            // 
            // lblThreeDay
            // 
            this.lblThreeDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThreeDay.FlatAppearance.BorderSize = 0;
            this.lblThreeDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblThreeDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblThreeDay.Text = "三天";
            this.lblThreeDay.UseVisualStyleBackColor = false;
            this.lblThreeDay.Click += new System.EventHandler(this.lblThreeDay_Click);
            this.lblThreeDay.Location = new System.Drawing.Point(388, 0);
            this.lblThreeDay.Name = "lblThreeDay";
            this.lblThreeDay.Size = new System.Drawing.Size(62, 30);
            this.lblThreeDay.TabIndex = 6;
            // 
            // lblSevenDay
            // 
            this.lblSevenDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSevenDay.FlatAppearance.BorderSize = 0;
            this.lblSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSevenDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSevenDay.Text = "七天";
            this.lblSevenDay.UseVisualStyleBackColor = false;
            this.lblSevenDay.Click += new System.EventHandler(this.lblSevenDay_Click);
            this.lblSevenDay.Location = new System.Drawing.Point(454, 0);
            this.lblSevenDay.Name = "lblSevenDay";
            this.lblSevenDay.Size = new System.Drawing.Size(62, 30);
            this.lblSevenDay.TabIndex = 7;
            // 
            // lblOneMonty
            // 
            this.lblOneMonty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOneMonty.FlatAppearance.BorderSize = 0;
            this.lblOneMonty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOneMonty.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblOneMonty.Text = "一个月";
            this.lblOneMonty.UseVisualStyleBackColor = false;
            this.lblOneMonty.Click += new System.EventHandler(this.lblOneMonty_Click);
            this.lblOneMonty.Location = new System.Drawing.Point(520, 0);
            this.lblOneMonty.Name = "lblOneMonty";
            this.lblOneMonty.Size = new System.Drawing.Size(62, 30);
            this.lblOneMonty.TabIndex = 8;
            // 
            // btnConfigure
            // 
            this.btnConfigure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnConfigure.ForeColor = System.Drawing.Color.White;
            this.btnConfigure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigure.FlatAppearance.BorderSize = 0;
            this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigure.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnConfigure.Text = "列设置";
            this.btnConfigure.UseVisualStyleBackColor = false;
            this.btnConfigure.Location = new System.Drawing.Point(600, 0);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(80, 30);
            this.btnConfigure.TabIndex = 9;
            this.btnConfigure.Visible = false;
            // 
            // chkSalesDetail
            // 
            this.chkSalesDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSalesDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.chkSalesDetail.Click += new System.EventHandler(this.chkSalesDetail_Click);
            this.chkSalesDetail.Location = new System.Drawing.Point(4, 4);
            this.chkSalesDetail.Name = "chkSalesDetail";
            this.chkSalesDetail.Size = new System.Drawing.Size(20, 20);
            this.chkSalesDetail.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Text = "打印销售明细";
            this.label5.Location = new System.Drawing.Point(28, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 22);
            this.label5.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.chkSalesDetail);
            this.panel3.Location = new System.Drawing.Point(7, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(172, 28);
            this.panel3.TabIndex = 12;
            this.panel3.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblVersion.Text = "";
            this.lblVersion.Location = new System.Drawing.Point(7, 32);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(170, 24);
            this.lblVersion.TabIndex = 13;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtKeyword.Location = new System.Drawing.Point(360, 34);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(200, 28);
            this.txtKeyword.TabIndex = 14;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Location = new System.Drawing.Point(566, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 32);
            this.btnSearch.TabIndex = 15;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Location = new System.Drawing.Point(640, 32);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 32);
            this.btnRefresh.TabIndex = 16;
            // 
            // btnItemSelect
            // 
            this.btnItemSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnItemSelect.ForeColor = System.Drawing.Color.White;
            this.btnItemSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItemSelect.FlatAppearance.BorderSize = 0;
            this.btnItemSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnItemSelect.Text = "商品查单";
            this.btnItemSelect.UseVisualStyleBackColor = false;
            this.btnItemSelect.Click += new System.EventHandler(this.btnItemSelect_Click);
            this.btnItemSelect.Location = new System.Drawing.Point(714, 32);
            this.btnItemSelect.Name = "btnItemSelect";
            this.btnItemSelect.Size = new System.Drawing.Size(90, 32);
            this.btnItemSelect.TabIndex = 17;
            // 
            // palSearch
            // 
            this.palSearch.BackColor = System.Drawing.Color.Transparent;
            this.palSearch.Controls.Add(this.btnItemSelect);
            this.palSearch.Controls.Add(this.btnRefresh);
            this.palSearch.Controls.Add(this.btnSearch);
            this.palSearch.Controls.Add(this.txtKeyword);
            this.palSearch.Controls.Add(this.lblVersion);
            this.palSearch.Controls.Add(this.panel3);
            this.palSearch.Controls.Add(this.btnConfigure);
            this.palSearch.Controls.Add(this.lblOneMonty);
            this.palSearch.Controls.Add(this.lblSevenDay);
            this.palSearch.Controls.Add(this.lblThreeDay);
            this.palSearch.Controls.Add(this.lblToDay);
            this.palSearch.Controls.Add(this.dtpEndTime);
            this.palSearch.Controls.Add(this.label8);
            this.palSearch.Controls.Add(this.dtpStartTime);
            this.palSearch.Location = new System.Drawing.Point(7, 6);
            this.palSearch.Name = "palSearch";
            this.palSearch.Size = new System.Drawing.Size(810, 68);
            this.palSearch.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1024, 1);
            this.label1.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panel1.Controls.Add(this.palSearch);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 80);
            this.panel1.TabIndex = 20;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblState.Text = "";
            this.lblState.Location = new System.Drawing.Point(10, 24);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(200, 24);
            this.lblState.TabIndex = 21;
            // 
            // LbEtStore
            // 
            this.LbEtStore.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.LbEtStore.Text = "";
            this.LbEtStore.Location = new System.Drawing.Point(214, 24);
            this.LbEtStore.Name = "LbEtStore";
            this.LbEtStore.Size = new System.Drawing.Size(100, 24);
            this.LbEtStore.TabIndex = 22;
            // 
            // btnRePrint
            // 
            this.btnRePrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnRePrint.ForeColor = System.Drawing.Color.White;
            this.btnRePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrint.FlatAppearance.BorderSize = 0;
            this.btnRePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRePrint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnRePrint.Text = "重印F2";
            this.btnRePrint.UseVisualStyleBackColor = false;
            this.btnRePrint.Click += new System.EventHandler(this.btnRePrint_Click);
            this.btnRePrint.Location = new System.Drawing.Point(904, 15);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(110, 40);
            this.btnRePrint.TabIndex = 23;
            // 
            // btnVoidSales
            // 
            this.btnVoidSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnVoidSales.ForeColor = System.Drawing.Color.White;
            this.btnVoidSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoidSales.FlatAppearance.BorderSize = 0;
            this.btnVoidSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoidSales.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnVoidSales.Text = "取消单据F8";
            this.btnVoidSales.UseVisualStyleBackColor = false;
            this.btnVoidSales.Click += new System.EventHandler(this.btnVoidSales_Click);
            this.btnVoidSales.Location = new System.Drawing.Point(788, 15);
            this.btnVoidSales.Name = "btnVoidSales";
            this.btnVoidSales.Size = new System.Drawing.Size(110, 40);
            this.btnVoidSales.TabIndex = 24;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnReturn.Text = "退货F3";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            this.btnReturn.Location = new System.Drawing.Point(672, 15);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(110, 40);
            this.btnReturn.TabIndex = 25;
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnReturnAll.ForeColor = System.Drawing.Color.White;
            this.btnReturnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnAll.FlatAppearance.BorderSize = 0;
            this.btnReturnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturnAll.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnReturnAll.Text = "全部退货F4";
            this.btnReturnAll.UseVisualStyleBackColor = false;
            this.btnReturnAll.Click += new System.EventHandler(this.btnReturnAll_Click);
            this.btnReturnAll.Location = new System.Drawing.Point(556, 15);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(110, 40);
            this.btnReturnAll.TabIndex = 26;
            // 
            // btnChangeItem
            // 
            this.btnChangeItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnChangeItem.ForeColor = System.Drawing.Color.White;
            this.btnChangeItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeItem.FlatAppearance.BorderSize = 0;
            this.btnChangeItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeItem.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnChangeItem.Text = "换货";
            this.btnChangeItem.UseVisualStyleBackColor = false;
            this.btnChangeItem.Click += new System.EventHandler(this.btnChangeItem_Click);
            this.btnChangeItem.Location = new System.Drawing.Point(440, 15);
            this.btnChangeItem.Name = "btnChangeItem";
            this.btnChangeItem.Size = new System.Drawing.Size(110, 40);
            this.btnChangeItem.TabIndex = 27;
            // 
            // BtnEtStorePostSales
            // 
            this.BtnEtStorePostSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnEtStorePostSales.ForeColor = System.Drawing.Color.White;
            this.BtnEtStorePostSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEtStorePostSales.FlatAppearance.BorderSize = 0;
            this.BtnEtStorePostSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnEtStorePostSales.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.BtnEtStorePostSales.Text = "第三方上传";
            this.BtnEtStorePostSales.UseVisualStyleBackColor = false;
            this.BtnEtStorePostSales.Click += new System.EventHandler(this.BtnEtStorePostSales_Click);
            this.BtnEtStorePostSales.Location = new System.Drawing.Point(324, 15);
            this.BtnEtStorePostSales.Name = "BtnEtStorePostSales";
            this.BtnEtStorePostSales.Size = new System.Drawing.Size(110, 40);
            this.BtnEtStorePostSales.TabIndex = 28;
            this.BtnEtStorePostSales.Visible = false;
            // 
            // btnRefundYJ
            // 
            this.btnRefundYJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnRefundYJ.ForeColor = System.Drawing.Color.White;
            this.btnRefundYJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefundYJ.FlatAppearance.BorderSize = 0;
            this.btnRefundYJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundYJ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnRefundYJ.Text = "退档口";
            this.btnRefundYJ.UseVisualStyleBackColor = false;
            this.btnRefundYJ.Location = new System.Drawing.Point(324, 15);
            this.btnRefundYJ.Name = "btnRefundYJ";
            this.btnRefundYJ.Size = new System.Drawing.Size(110, 40);
            this.btnRefundYJ.TabIndex = 29;
            this.btnRefundYJ.Visible = false;
            // 
            // btnPrintInvoice
            // 
            this.btnPrintInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnPrintInvoice.ForeColor = System.Drawing.Color.White;
            this.btnPrintInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintInvoice.FlatAppearance.BorderSize = 0;
            this.btnPrintInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintInvoice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnPrintInvoice.Text = "打印发票";
            this.btnPrintInvoice.UseVisualStyleBackColor = false;
            this.btnPrintInvoice.Click += new System.EventHandler(this.btnPrintInvoice_Click);
            this.btnPrintInvoice.Location = new System.Drawing.Point(208, 15);
            this.btnPrintInvoice.Name = "btnPrintInvoice";
            this.btnPrintInvoice.Size = new System.Drawing.Size(110, 40);
            this.btnPrintInvoice.TabIndex = 30;
            this.btnPrintInvoice.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.btnPrintInvoice);
            this.panel8.Controls.Add(this.btnRefundYJ);
            this.panel8.Controls.Add(this.BtnEtStorePostSales);
            this.panel8.Controls.Add(this.btnChangeItem);
            this.panel8.Controls.Add(this.btnReturnAll);
            this.panel8.Controls.Add(this.btnReturn);
            this.panel8.Controls.Add(this.btnVoidSales);
            this.panel8.Controls.Add(this.btnRePrint);
            this.panel8.Controls.Add(this.LbEtStore);
            this.panel8.Controls.Add(this.lblState);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1024, 70);
            this.panel8.TabIndex = 31;
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // SalesId
            // 
            this.SalesId.DataPropertyName = "id";
            this.SalesId.HeaderText = "ID";
            this.SalesId.Name = "SalesId";
            this.SalesId.ReadOnly = true;
            this.SalesId.Visible = false;
            this.SalesId.Width = 60;
            // 
            // salesN
            // 
            this.salesN.DataPropertyName = "salesNo";
            this.salesN.HeaderText = "单号";
            this.salesN.Name = "salesN";
            this.salesN.ReadOnly = true;
            this.salesN.Width = 150;
            // 
            // SalesTypeName
            // 
            this.SalesTypeName.DataPropertyName = "salesTypeName";
            this.SalesTypeName.HeaderText = "类型";
            this.SalesTypeName.Name = "SalesTypeName";
            this.SalesTypeName.ReadOnly = true;
            this.SalesTypeName.Width = 70;
            // 
            // posIdcolumn
            // 
            this.posIdcolumn.DataPropertyName = "pOSId";
            this.posIdcolumn.HeaderText = "收银机";
            this.posIdcolumn.Name = "posIdcolumn";
            this.posIdcolumn.ReadOnly = true;
            this.posIdcolumn.Width = 70;
            // 
            // salesAmt
            // 
            this.salesAmt.DataPropertyName = "salesAmt";
            this.salesAmt.HeaderText = "金额";
            this.salesAmt.Name = "salesAmt";
            this.salesAmt.ReadOnly = true;
            this.salesAmt.Width = 80;
            // 
            // orderChannel
            // 
            this.orderChannel.DataPropertyName = "orderChannel";
            this.orderChannel.HeaderText = "渠道";
            this.orderChannel.Name = "orderChannel";
            this.orderChannel.ReadOnly = true;
            this.orderChannel.Width = 70;
            // 
            // tableName
            // 
            this.tableName.DataPropertyName = "tableName";
            this.tableName.HeaderText = "桌台";
            this.tableName.Name = "tableName";
            this.tableName.ReadOnly = true;
            this.tableName.Width = 80;
            // 
            // personNum
            // 
            this.personNum.DataPropertyName = "personNum";
            this.personNum.HeaderText = "人数";
            this.personNum.Name = "personNum";
            this.personNum.ReadOnly = true;
            this.personNum.Width = 60;
            // 
            // remarkN
            // 
            this.remarkN.DataPropertyName = "remark";
            this.remarkN.HeaderText = "备注";
            this.remarkN.Name = "remarkN";
            this.remarkN.ReadOnly = true;
            this.remarkN.Width = 120;
            // 
            // cancelStatus
            // 
            this.cancelStatus.DataPropertyName = "cancelStatus";
            this.cancelStatus.HeaderText = "状态";
            this.cancelStatus.Name = "cancelStatus";
            this.cancelStatus.ReadOnly = true;
            this.cancelStatus.Visible = false;
            this.cancelStatus.Width = 60;
            // 
            // SalesType
            // 
            this.SalesType.DataPropertyName = "salesType";
            this.SalesType.HeaderText = "类型编码";
            this.SalesType.Name = "SalesType";
            this.SalesType.ReadOnly = true;
            this.SalesType.Visible = false;
            this.SalesType.Width = 60;
            // 
            // saleStatus
            // 
            this.saleStatus.DataPropertyName = "saleStatus";
            this.saleStatus.HeaderText = "单据状态";
            this.saleStatus.Name = "saleStatus";
            this.saleStatus.ReadOnly = true;
            this.saleStatus.Visible = false;
            this.saleStatus.Width = 60;
            // 
            // POSType
            // 
            this.POSType.DataPropertyName = "pOSType";
            this.POSType.HeaderText = "收银类型";
            this.POSType.Name = "POSType";
            this.POSType.ReadOnly = true;
            this.POSType.Visible = false;
            this.POSType.Width = 60;
            // 
            // dgvH
            // 
            this.dgvH.AllowUserToAddRows = false;
            this.dgvH.AllowUserToDeleteRows = false;
            this.dgvH.AllowUserToResizeRows = false;
            this.dgvH.AutoGenerateColumns = false;
            this.dgvH.BackgroundColor = System.Drawing.Color.White;
            this.dgvH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvH.ColumnHeadersHeight = 36;
            this.dgvH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SalesId,
            this.salesN,
            this.SalesTypeName,
            this.posIdcolumn,
            this.salesAmt,
            this.orderChannel,
            this.tableName,
            this.personNum,
            this.remarkN,
            this.cancelStatus,
            this.SalesType,
            this.saleStatus,
            this.POSType});
            this.dgvH.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvH.ReadOnly = true;
            this.dgvH.RowHeadersVisible = false;
            this.dgvH.RowTemplate.Height = 36;
            this.dgvH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvH_CellClick);
            this.dgvH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvH_KeyDown);
            this.dgvH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvH.Name = "dgvH";
            this.dgvH.TabIndex = 32;
            // 
            // pagerControl4
            // 
            this.pagerControl4.BackColor = System.Drawing.Color.White;
            this.pagerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl4.Name = "pagerControl4";
            this.pagerControl4.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl4.TabIndex = 33;
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.pagerControl4);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Name = "palBottom";
            this.palBottom.Size = new System.Drawing.Size(400, 40);
            this.palBottom.TabIndex = 34;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.dgvH);
            this.panel14.Controls.Add(this.palBottom);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 35;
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
            // salesDetailId
            // 
            this.salesDetailId.DataPropertyName = "id";
            this.salesDetailId.HeaderText = "ID";
            this.salesDetailId.Name = "salesDetailId";
            this.salesDetailId.ReadOnly = true;
            this.salesDetailId.Visible = false;
            this.salesDetailId.Width = 60;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "条码";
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
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 160;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "原价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 80;
            // 
            // salesPriceDataGridViewTextBoxColumn
            // 
            this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
            this.salesPriceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
            this.salesPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // salesQtyDataGridViewTextBoxColumn
            // 
            this.salesQtyDataGridViewTextBoxColumn.DataPropertyName = "SalesQty";
            this.salesQtyDataGridViewTextBoxColumn.HeaderText = "数量";
            this.salesQtyDataGridViewTextBoxColumn.Name = "salesQtyDataGridViewTextBoxColumn";
            this.salesQtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesQtyDataGridViewTextBoxColumn.Width = 70;
            // 
            // salesAmtDataGridViewTextBoxColumn
            // 
            this.salesAmtDataGridViewTextBoxColumn.DataPropertyName = "SalesAmt";
            this.salesAmtDataGridViewTextBoxColumn.HeaderText = "金额";
            this.salesAmtDataGridViewTextBoxColumn.Name = "salesAmtDataGridViewTextBoxColumn";
            this.salesAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesAmtDataGridViewTextBoxColumn.Width = 90;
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
            this.Define5.HeaderText = "描述";
            this.Define5.Name = "Define5";
            this.Define5.ReadOnly = true;
            this.Define5.Width = 90;
            // 
            // returnReason
            // 
            this.returnReason.DataPropertyName = "returnReason";
            this.returnReason.HeaderText = "批次号";
            this.returnReason.Name = "returnReason";
            this.returnReason.ReadOnly = true;
            this.returnReason.Width = 120;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 90;
            // 
            // SalespersonName
            // 
            this.SalespersonName.DataPropertyName = "SalespersonName";
            this.SalespersonName.HeaderText = "导购员";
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
            // DeductType
            // 
            this.DeductType.DataPropertyName = "DeductType";
            this.DeductType.HeaderText = "DeductType";
            this.DeductType.Name = "DeductType";
            this.DeductType.ReadOnly = true;
            this.DeductType.Visible = false;
            this.DeductType.Width = 60;
            // 
            // ItemType
            // 
            this.ItemType.DataPropertyName = "ItemType";
            this.ItemType.HeaderText = "ItemType";
            this.ItemType.Name = "ItemType";
            this.ItemType.ReadOnly = true;
            this.ItemType.Visible = false;
            this.ItemType.Width = 60;
            // 
            // shoppeId
            // 
            this.shoppeId.DataPropertyName = "shoppeId";
            this.shoppeId.HeaderText = "shoppeId";
            this.shoppeId.Name = "shoppeId";
            this.shoppeId.ReadOnly = true;
            this.shoppeId.Visible = false;
            this.shoppeId.Width = 60;
            // 
            // shoppeNo
            // 
            this.shoppeNo.DataPropertyName = "shoppeNo";
            this.shoppeNo.HeaderText = "专柜编号";
            this.shoppeNo.Name = "shoppeNo";
            this.shoppeNo.ReadOnly = true;
            this.shoppeNo.Visible = false;
            this.shoppeNo.Width = 80;
            // 
            // shoppeName
            // 
            this.shoppeName.DataPropertyName = "shoppeName";
            this.shoppeName.HeaderText = "专柜";
            this.shoppeName.Name = "shoppeName";
            this.shoppeName.ReadOnly = true;
            this.shoppeName.Visible = false;
            this.shoppeName.Width = 90;
            // 
            // lyRate
            // 
            this.lyRate.DataPropertyName = "lyRate";
            this.lyRate.HeaderText = "联营扣率";
            this.lyRate.Name = "lyRate";
            this.lyRate.ReadOnly = true;
            this.lyRate.Visible = false;
            this.lyRate.Width = 80;
            // 
            // define2Sv
            // 
            this.define2Sv.DataPropertyName = "Define2";
            this.define2Sv.HeaderText = "自定义2";
            this.define2Sv.Name = "define2Sv";
            this.define2Sv.ReadOnly = true;
            this.define2Sv.Visible = false;
            this.define2Sv.Width = 90;
            // 
            // define3Sv
            // 
            this.define3Sv.DataPropertyName = "Define3";
            this.define3Sv.HeaderText = "自定义3";
            this.define3Sv.Name = "define3Sv";
            this.define3Sv.ReadOnly = true;
            this.define3Sv.Visible = false;
            this.define3Sv.Width = 90;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToResizeRows = false;
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetail.ColumnHeadersHeight = 36;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.lineNoDataGridViewTextBoxColumn1,
            this.salesDetailId,
            this.itemCodeDataGridViewTextBoxColumn,
            this.spuCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.RetailPrice,
            this.salesPriceDataGridViewTextBoxColumn,
            this.salesQtyDataGridViewTextBoxColumn,
            this.salesAmtDataGridViewTextBoxColumn,
            this.allReturnQty,
            this.AllowReturnQty,
            this.ReturnQty,
            this.thqtyEdit,
            this.Define5,
            this.returnReason,
            this.SelfNum,
            this.SalespersonName,
            this.remarkDefine3,
            this.ReturnRemark,
            this.DeductType,
            this.ItemType,
            this.shoppeId,
            this.shoppeNo,
            this.shoppeName,
            this.lyRate,
            this.define2Sv,
            this.define3Sv});
            // The link text is set once the column is in the grid (Mono's setter reaches the grid).
            this.thqtyEdit.Text = "编辑";
            this.thqtyEdit.UseColumnTextForLinkValue = true;
            this.dgvDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowTemplate.Height = 36;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick);
            this.dgvDetail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValidated);
            this.dgvDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDetail_CellValidating);
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.TabIndex = 36;
            // 
            // lblSalesTime
            // 
            this.lblSalesTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSalesTime.Text = "时间:";
            this.lblSalesTime.Location = new System.Drawing.Point(10, 6);
            this.lblSalesTime.Name = "lblSalesTime";
            this.lblSalesTime.Size = new System.Drawing.Size(290, 24);
            this.lblSalesTime.TabIndex = 37;
            // 
            // lblCustCode
            // 
            this.lblCustCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCustCode.Text = "会员:";
            this.lblCustCode.Location = new System.Drawing.Point(310, 6);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(290, 24);
            this.lblCustCode.TabIndex = 38;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPhone.Text = "电话:";
            this.lblPhone.Location = new System.Drawing.Point(10, 34);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(290, 24);
            this.lblPhone.TabIndex = 39;
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblNumber.Text = "件数:";
            this.lblNumber.Location = new System.Drawing.Point(310, 34);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(290, 24);
            this.lblNumber.TabIndex = 40;
            // 
            // lblAmt
            // 
            this.lblAmt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblAmt.Text = "金额:";
            this.lblAmt.Location = new System.Drawing.Point(10, 62);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(290, 24);
            this.lblAmt.TabIndex = 41;
            // 
            // lblSalesmanName2
            // 
            this.lblSalesmanName2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblSalesmanName2.Text = "营业员:";
            this.lblSalesmanName2.Location = new System.Drawing.Point(310, 62);
            this.lblSalesmanName2.Name = "lblSalesmanName2";
            this.lblSalesmanName2.Size = new System.Drawing.Size(290, 24);
            this.lblSalesmanName2.TabIndex = 42;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblAddress.Text = "地址:";
            this.lblAddress.Location = new System.Drawing.Point(10, 90);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(290, 24);
            this.lblAddress.TabIndex = 43;
            // 
            // lblRemark
            // 
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblRemark.Text = "备注:";
            this.lblRemark.Location = new System.Drawing.Point(310, 90);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(290, 24);
            this.lblRemark.TabIndex = 44;
            // 
            // chkChoice
            // 
            this.chkChoice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.chkChoice.Text = "全选";
            this.chkChoice.CheckedChanged += new System.EventHandler(this.chkChoice_CheckedChanged);
            this.chkChoice.Location = new System.Drawing.Point(10, 116);
            this.chkChoice.Name = "chkChoice";
            this.chkChoice.Size = new System.Drawing.Size(80, 24);
            this.chkChoice.TabIndex = 45;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.chkChoice);
            this.panel11.Controls.Add(this.lblSalesTime);
            this.panel11.Controls.Add(this.lblCustCode);
            this.panel11.Controls.Add(this.lblPhone);
            this.panel11.Controls.Add(this.lblNumber);
            this.panel11.Controls.Add(this.lblAmt);
            this.panel11.Controls.Add(this.lblSalesmanName2);
            this.panel11.Controls.Add(this.lblAddress);
            this.panel11.Controls.Add(this.lblRemark);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(600, 142);
            this.panel11.TabIndex = 46;
            // 
            // lblHorizontal1
            // 
            this.lblHorizontal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.lblHorizontal1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHorizontal1.Name = "lblHorizontal1";
            this.lblHorizontal1.Size = new System.Drawing.Size(600, 1);
            this.lblHorizontal1.TabIndex = 47;
            // 
            // lblHorizontal2
            // 
            this.lblHorizontal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.lblHorizontal2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHorizontal2.Name = "lblHorizontal2";
            this.lblHorizontal2.Size = new System.Drawing.Size(600, 1);
            this.lblHorizontal2.TabIndex = 48;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.dgvDetail);
            this.panel12.Controls.Add(this.lblHorizontal1);
            this.panel12.Controls.Add(this.panel11);
            this.panel12.Controls.Add(this.lblHorizontal2);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 49;
            // 
            // lblVertical
            // 
            this.lblVertical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.lblVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.TabIndex = 50;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.Controls.Add(this.panel14, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblVertical, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel12, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 51;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1016, 584);
            this.tabPage1.TabIndex = 52;
            this.tabPage1.Text = "销售数据";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "lineNo";
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // HandId
            // 
            this.HandId.DataPropertyName = "id";
            this.HandId.HeaderText = "ID";
            this.HandId.Name = "HandId";
            this.HandId.ReadOnly = true;
            this.HandId.Visible = false;
            this.HandId.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "handoverCode";
            this.dataGridViewTextBoxColumn3.HeaderText = "交班编号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 160;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "staffName";
            this.dataGridViewTextBoxColumn4.HeaderText = "员工";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 90;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "startTime";
            this.dataGridViewTextBoxColumn5.HeaderText = "开始时间";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "endTime";
            this.dataGridViewTextBoxColumn6.HeaderText = "结束时间";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "ttlsalesAmt";
            this.dataGridViewTextBoxColumn7.HeaderText = "销售金额";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 90;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ttlreturntAmt";
            this.dataGridViewTextBoxColumn8.HeaderText = "退货金额";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 90;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "ttlvoidAmt";
            this.dataGridViewTextBoxColumn9.HeaderText = "取消金额";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 90;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "ttlrechargeAmt";
            this.dataGridViewTextBoxColumn10.HeaderText = "充值金额";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 90;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "ttlfreeAmt";
            this.dataGridViewTextBoxColumn11.HeaderText = "赠送金额";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 90;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "ttltimesAmt";
            this.dataGridViewTextBoxColumn12.HeaderText = "次卡金额";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 90;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "pettyCash";
            this.dataGridViewTextBoxColumn13.HeaderText = "备用金";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 80;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "ttlamt";
            this.dataGridViewTextBoxColumn14.HeaderText = "合计金额";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 90;
            // 
            // ttlOrderAmt
            // 
            this.ttlOrderAmt.DataPropertyName = "ttlOrderAmt";
            this.ttlOrderAmt.HeaderText = "订金";
            this.ttlOrderAmt.Name = "ttlOrderAmt";
            this.ttlOrderAmt.ReadOnly = true;
            this.ttlOrderAmt.Width = 90;
            // 
            // ttlCustCardFeeAmt
            // 
            this.ttlCustCardFeeAmt.DataPropertyName = "ttlCustCardFeeAmt";
            this.ttlCustCardFeeAmt.HeaderText = "工本费";
            this.ttlCustCardFeeAmt.Name = "ttlCustCardFeeAmt";
            this.ttlCustCardFeeAmt.ReadOnly = true;
            this.ttlCustCardFeeAmt.Width = 90;
            // 
            // ttlPrecardAmt
            // 
            this.ttlPrecardAmt.DataPropertyName = "ttlPrecardAmt";
            this.ttlPrecardAmt.HeaderText = "预付卡金额";
            this.ttlPrecardAmt.Name = "ttlPrecardAmt";
            this.ttlPrecardAmt.ReadOnly = true;
            this.ttlPrecardAmt.Width = 100;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "postingStaffName";
            this.Column6.HeaderText = "交班人";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // dgvHandover
            // 
            this.dgvHandover.AllowUserToAddRows = false;
            this.dgvHandover.AllowUserToDeleteRows = false;
            this.dgvHandover.AllowUserToResizeRows = false;
            this.dgvHandover.AutoGenerateColumns = false;
            this.dgvHandover.BackgroundColor = System.Drawing.Color.White;
            this.dgvHandover.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHandover.ColumnHeadersHeight = 36;
            this.dgvHandover.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHandover.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.HandId,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.ttlOrderAmt,
            this.ttlCustCardFeeAmt,
            this.ttlPrecardAmt,
            this.Column6});
            this.dgvHandover.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvHandover.ReadOnly = true;
            this.dgvHandover.RowHeadersVisible = false;
            this.dgvHandover.RowTemplate.Height = 36;
            this.dgvHandover.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHandover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHandover.Name = "dgvHandover";
            this.dgvHandover.TabIndex = 53;
            // 
            // pagerControl5
            // 
            this.pagerControl5.BackColor = System.Drawing.Color.White;
            this.pagerControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl5.Name = "pagerControl5";
            this.pagerControl5.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl5.TabIndex = 54;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pagerControl5);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1010, 40);
            this.panel6.TabIndex = 55;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvHandover);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1016, 584);
            this.tabPage2.TabIndex = 56;
            this.tabPage2.Text = "交班数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LineNo";
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // CustCode
            // 
            this.CustCode.DataPropertyName = "custCode";
            this.CustCode.HeaderText = "会员卡号";
            this.CustCode.Name = "CustCode";
            this.CustCode.ReadOnly = true;
            this.CustCode.Width = 110;
            // 
            // CustName
            // 
            this.CustName.DataPropertyName = "custName";
            this.CustName.HeaderText = "会员姓名";
            this.CustName.Name = "CustName";
            this.CustName.ReadOnly = true;
            this.CustName.Width = 90;
            // 
            // POSIdName
            // 
            this.POSIdName.DataPropertyName = "POSIdName";
            this.POSIdName.HeaderText = "收银机";
            this.POSIdName.Name = "POSIdName";
            this.POSIdName.ReadOnly = true;
            this.POSIdName.Width = 80;
            // 
            // RechargeNo
            // 
            this.RechargeNo.DataPropertyName = "rechargeNo";
            this.RechargeNo.HeaderText = "充值单号";
            this.RechargeNo.Name = "RechargeNo";
            this.RechargeNo.ReadOnly = true;
            this.RechargeNo.Width = 160;
            // 
            // PayId
            // 
            this.PayId.DataPropertyName = "payId";
            this.PayId.HeaderText = "支付方式";
            this.PayId.Name = "PayId";
            this.PayId.ReadOnly = true;
            this.PayId.Width = 90;
            // 
            // RechargeDate
            // 
            this.RechargeDate.DataPropertyName = "rechargeDate";
            this.RechargeDate.HeaderText = "充值时间";
            this.RechargeDate.Name = "RechargeDate";
            this.RechargeDate.ReadOnly = true;
            this.RechargeDate.Width = 150;
            // 
            // RechargeAmt
            // 
            this.RechargeAmt.DataPropertyName = "rechargeAmt";
            this.RechargeAmt.HeaderText = "充值金额";
            this.RechargeAmt.Name = "RechargeAmt";
            this.RechargeAmt.ReadOnly = true;
            this.RechargeAmt.Width = 90;
            // 
            // FreeAmt
            // 
            this.FreeAmt.DataPropertyName = "freeAmt";
            this.FreeAmt.HeaderText = "赠送金额";
            this.FreeAmt.Name = "FreeAmt";
            this.FreeAmt.ReadOnly = true;
            this.FreeAmt.Width = 90;
            // 
            // PreBalanceAmt
            // 
            this.PreBalanceAmt.DataPropertyName = "preBalanceAmt";
            this.PreBalanceAmt.HeaderText = "充值前余额";
            this.PreBalanceAmt.Name = "PreBalanceAmt";
            this.PreBalanceAmt.ReadOnly = true;
            this.PreBalanceAmt.Width = 100;
            // 
            // TTLRecharge
            // 
            this.TTLRecharge.DataPropertyName = "ttlRecharge";
            this.TTLRecharge.HeaderText = "充值后余额";
            this.TTLRecharge.Name = "TTLRecharge";
            this.TTLRecharge.ReadOnly = true;
            this.TTLRecharge.Width = 100;
            // 
            // FreePoint
            // 
            this.FreePoint.DataPropertyName = "freePoint";
            this.FreePoint.HeaderText = "赠送积分";
            this.FreePoint.Name = "FreePoint";
            this.FreePoint.ReadOnly = true;
            this.FreePoint.Width = 80;
            // 
            // StoreName
            // 
            this.StoreName.DataPropertyName = "storeName";
            this.StoreName.HeaderText = "门店";
            this.StoreName.Name = "StoreName";
            this.StoreName.ReadOnly = true;
            this.StoreName.Width = 120;
            // 
            // CustId
            // 
            this.CustId.DataPropertyName = "custId";
            this.CustId.HeaderText = "CustId";
            this.CustId.Name = "CustId";
            this.CustId.ReadOnly = true;
            this.CustId.Visible = false;
            this.CustId.Width = 60;
            // 
            // StoreIdName
            // 
            this.StoreIdName.DataPropertyName = "StoreIdName";
            this.StoreIdName.HeaderText = "充值门店";
            this.StoreIdName.Name = "StoreIdName";
            this.StoreIdName.ReadOnly = true;
            this.StoreIdName.Width = 120;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 120;
            // 
            // dgvRecharge
            // 
            this.dgvRecharge.AllowUserToAddRows = false;
            this.dgvRecharge.AllowUserToDeleteRows = false;
            this.dgvRecharge.AllowUserToResizeRows = false;
            this.dgvRecharge.AutoGenerateColumns = false;
            this.dgvRecharge.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRecharge.ColumnHeadersHeight = 36;
            this.dgvRecharge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecharge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.CustCode,
            this.CustName,
            this.POSIdName,
            this.RechargeNo,
            this.PayId,
            this.RechargeDate,
            this.RechargeAmt,
            this.FreeAmt,
            this.PreBalanceAmt,
            this.TTLRecharge,
            this.FreePoint,
            this.StoreName,
            this.CustId,
            this.StoreIdName,
            this.Remark});
            this.dgvRecharge.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvRecharge.ReadOnly = true;
            this.dgvRecharge.RowHeadersVisible = false;
            this.dgvRecharge.RowTemplate.Height = 36;
            this.dgvRecharge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecharge.Name = "dgvRecharge";
            this.dgvRecharge.TabIndex = 57;
            // 
            // pagerControl2
            // 
            this.pagerControl2.BackColor = System.Drawing.Color.White;
            this.pagerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl2.Name = "pagerControl2";
            this.pagerControl2.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl2.TabIndex = 58;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvRecharge, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pagerControl2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 59;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 30);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1016, 584);
            this.tabPage3.TabIndex = 60;
            this.tabPage3.Text = "充值数据";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 60;
            // 
            // orderNo
            // 
            this.orderNo.DataPropertyName = "orderNo";
            this.orderNo.HeaderText = "流水单号";
            this.orderNo.Name = "orderNo";
            this.orderNo.ReadOnly = true;
            this.orderNo.Width = 160;
            // 
            // itemTimesName
            // 
            this.itemTimesName.DataPropertyName = "itemTimesName";
            this.itemTimesName.HeaderText = "次卡名称";
            this.itemTimesName.Name = "itemTimesName";
            this.itemTimesName.ReadOnly = true;
            this.itemTimesName.Width = 120;
            // 
            // posId1
            // 
            this.posId1.DataPropertyName = "posId";
            this.posId1.HeaderText = "收银机";
            this.posId1.Name = "posId1";
            this.posId1.ReadOnly = true;
            this.posId1.Width = 80;
            // 
            // custName1
            // 
            this.custName1.DataPropertyName = "custName";
            this.custName1.HeaderText = "会员姓名";
            this.custName1.Name = "custName1";
            this.custName1.ReadOnly = true;
            this.custName1.Width = 90;
            // 
            // timesTypeName
            // 
            this.timesTypeName.DataPropertyName = "timesType";
            this.timesTypeName.HeaderText = "次卡类型";
            this.timesTypeName.Name = "timesTypeName";
            this.timesTypeName.ReadOnly = true;
            this.timesTypeName.Width = 90;
            // 
            // usedDate
            // 
            this.usedDate.DataPropertyName = "createdTime";
            this.usedDate.HeaderText = "购买时间";
            this.usedDate.Name = "usedDate";
            this.usedDate.ReadOnly = true;
            this.usedDate.Width = 150;
            // 
            // beforeTimesQty
            // 
            this.beforeTimesQty.DataPropertyName = "beforeTimesQty";
            this.beforeTimesQty.HeaderText = "购买前次数";
            this.beforeTimesQty.Name = "beforeTimesQty";
            this.beforeTimesQty.ReadOnly = true;
            this.beforeTimesQty.Width = 90;
            // 
            // useTimesQty
            // 
            this.useTimesQty.DataPropertyName = "useTimesQty";
            this.useTimesQty.HeaderText = "次数";
            this.useTimesQty.Name = "useTimesQty";
            this.useTimesQty.ReadOnly = true;
            this.useTimesQty.Width = 70;
            // 
            // payAmt
            // 
            this.payAmt.DataPropertyName = "payAmt";
            this.payAmt.HeaderText = "支付金额";
            this.payAmt.Name = "payAmt";
            this.payAmt.ReadOnly = true;
            this.payAmt.Width = 90;
            // 
            // payName1
            // 
            this.payName1.DataPropertyName = "payName";
            this.payName1.HeaderText = "支付方式";
            this.payName1.Name = "payName1";
            this.payName1.ReadOnly = true;
            this.payName1.Width = 90;
            // 
            // dgvCustTimes
            // 
            this.dgvCustTimes.AllowUserToAddRows = false;
            this.dgvCustTimes.AllowUserToDeleteRows = false;
            this.dgvCustTimes.AllowUserToResizeRows = false;
            this.dgvCustTimes.AutoGenerateColumns = false;
            this.dgvCustTimes.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustTimes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustTimes.ColumnHeadersHeight = 36;
            this.dgvCustTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustTimes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.orderNo,
            this.itemTimesName,
            this.posId1,
            this.custName1,
            this.timesTypeName,
            this.usedDate,
            this.beforeTimesQty,
            this.useTimesQty,
            this.payAmt,
            this.payName1});
            this.dgvCustTimes.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvCustTimes.ReadOnly = true;
            this.dgvCustTimes.RowHeadersVisible = false;
            this.dgvCustTimes.RowTemplate.Height = 36;
            this.dgvCustTimes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustTimes.Name = "dgvCustTimes";
            this.dgvCustTimes.TabIndex = 61;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvCustTimes);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 62;
            // 
            // pagerControl3
            // 
            this.pagerControl3.BackColor = System.Drawing.Color.White;
            this.pagerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl3.Name = "pagerControl3";
            this.pagerControl3.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl3.TabIndex = 63;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel13, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pagerControl3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 64;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel2);
            this.tabPage4.Location = new System.Drawing.Point(4, 30);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1016, 584);
            this.tabPage4.TabIndex = 65;
            this.tabPage4.Text = "次卡数据";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "DocNo";
            this.dataGridViewTextBoxColumn35.HeaderText = "单号";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            this.dataGridViewTextBoxColumn35.Width = 160;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "PayAmt";
            this.dataGridViewTextBoxColumn16.HeaderText = "金额";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 80;
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "CreatedTime";
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "时间";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            this.createdTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdTimeDataGridViewTextBoxColumn.Width = 150;
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "文件名";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileNameDataGridViewTextBoxColumn.Visible = false;
            this.fileNameDataGridViewTextBoxColumn.Width = 200;
            // 
            // dgvAbnormalH
            // 
            this.dgvAbnormalH.AllowUserToAddRows = false;
            this.dgvAbnormalH.AllowUserToDeleteRows = false;
            this.dgvAbnormalH.AllowUserToResizeRows = false;
            this.dgvAbnormalH.AutoGenerateColumns = false;
            this.dgvAbnormalH.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAbnormalH.ColumnHeadersHeight = 36;
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineNoDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn16,
            this.createdTimeDataGridViewTextBoxColumn,
            this.fileNameDataGridViewTextBoxColumn});
            this.dgvAbnormalH.DataSource = this.salesCommonMasterBindingSource;
            this.dgvAbnormalH.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvAbnormalH.ReadOnly = true;
            this.dgvAbnormalH.RowHeadersVisible = false;
            this.dgvAbnormalH.RowTemplate.Height = 36;
            this.dgvAbnormalH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbnormalH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAbnormalH_CellClick);
            this.dgvAbnormalH.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAbnormalH_CellContentClick);
            this.dgvAbnormalH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbnormalH.Name = "dgvAbnormalH";
            this.dgvAbnormalH.TabIndex = 66;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "ID";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 60;
            // 
            // lineNoDataGridViewTextBoxColumn2
            // 
            this.lineNoDataGridViewTextBoxColumn2.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn2.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn2.Name = "lineNoDataGridViewTextBoxColumn2";
            this.lineNoDataGridViewTextBoxColumn2.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn2.Width = 50;
            // 
            // itemCodeDataGridViewTextBoxColumn1
            // 
            this.itemCodeDataGridViewTextBoxColumn1.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn1.HeaderText = "条码";
            this.itemCodeDataGridViewTextBoxColumn1.Name = "itemCodeDataGridViewTextBoxColumn1";
            this.itemCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn1.Width = 120;
            // 
            // itemNameDataGridViewTextBoxColumn1
            // 
            this.itemNameDataGridViewTextBoxColumn1.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn1.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn1.Name = "itemNameDataGridViewTextBoxColumn1";
            this.itemNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn1.Width = 160;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 60;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // salesQtyDataGridViewTextBoxColumn1
            // 
            this.salesQtyDataGridViewTextBoxColumn1.DataPropertyName = "SalesQty";
            this.salesQtyDataGridViewTextBoxColumn1.HeaderText = "数量";
            this.salesQtyDataGridViewTextBoxColumn1.Name = "salesQtyDataGridViewTextBoxColumn1";
            this.salesQtyDataGridViewTextBoxColumn1.ReadOnly = true;
            this.salesQtyDataGridViewTextBoxColumn1.Width = 70;
            // 
            // salesAmtDataGridViewTextBoxColumn1
            // 
            this.salesAmtDataGridViewTextBoxColumn1.DataPropertyName = "SalesAmt";
            this.salesAmtDataGridViewTextBoxColumn1.HeaderText = "金额";
            this.salesAmtDataGridViewTextBoxColumn1.Name = "salesAmtDataGridViewTextBoxColumn1";
            this.salesAmtDataGridViewTextBoxColumn1.ReadOnly = true;
            this.salesAmtDataGridViewTextBoxColumn1.Width = 90;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            this.itemIdDataGridViewTextBoxColumn.Width = 60;
            // 
            // dgvAbnormalDeils
            // 
            this.dgvAbnormalDeils.AllowUserToAddRows = false;
            this.dgvAbnormalDeils.AllowUserToDeleteRows = false;
            this.dgvAbnormalDeils.AllowUserToResizeRows = false;
            this.dgvAbnormalDeils.AutoGenerateColumns = false;
            this.dgvAbnormalDeils.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalDeils.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAbnormalDeils.ColumnHeadersHeight = 36;
            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalDeils.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn2,
            this.itemCodeDataGridViewTextBoxColumn1,
            this.itemNameDataGridViewTextBoxColumn1,
            this.unitNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.salesQtyDataGridViewTextBoxColumn1,
            this.salesAmtDataGridViewTextBoxColumn1,
            this.itemIdDataGridViewTextBoxColumn});
            this.dgvAbnormalDeils.DataSource = this.salesDetailMasterBindingSource;
            this.dgvAbnormalDeils.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvAbnormalDeils.ReadOnly = true;
            this.dgvAbnormalDeils.RowHeadersVisible = false;
            this.dgvAbnormalDeils.RowTemplate.Height = 36;
            this.dgvAbnormalDeils.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbnormalDeils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbnormalDeils.Name = "dgvAbnormalDeils";
            this.dgvAbnormalDeils.TabIndex = 67;
            // 
            // lblnumber1
            // 
            this.lblnumber1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblnumber1.Text = "件数:";
            this.lblnumber1.Location = new System.Drawing.Point(10, 8);
            this.lblnumber1.Name = "lblnumber1";
            this.lblnumber1.Size = new System.Drawing.Size(200, 24);
            this.lblnumber1.TabIndex = 68;
            // 
            // lblCountAmt
            // 
            this.lblCountAmt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCountAmt.Text = "总金额:";
            this.lblCountAmt.Location = new System.Drawing.Point(200, 8);
            this.lblCountAmt.Name = "lblCountAmt";
            this.lblCountAmt.Size = new System.Drawing.Size(200, 24);
            this.lblCountAmt.TabIndex = 69;
            // 
            // lblPayCode
            // 
            this.lblPayCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPayCode.Text = "支付方式:";
            this.lblPayCode.Location = new System.Drawing.Point(420, 8);
            this.lblPayCode.Name = "lblPayCode";
            this.lblPayCode.Size = new System.Drawing.Size(560, 24);
            this.lblPayCode.TabIndex = 70;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblPayCode);
            this.panel4.Controls.Add(this.lblCountAmt);
            this.panel4.Controls.Add(this.lblnumber1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 71;
            // 
            // tbpAbnormal
            // 
            this.tbpAbnormal.ColumnCount = 2;
            this.tbpAbnormal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tbpAbnormal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tbpAbnormal.Controls.Add(this.dgvAbnormalH, 0, 0);
            this.tbpAbnormal.Controls.Add(this.dgvAbnormalDeils, 1, 0);
            this.tbpAbnormal.Controls.Add(this.panel4, 0, 1);
            this.tbpAbnormal.SetColumnSpan(this.panel4, 2);
            this.tbpAbnormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpAbnormal.Name = "tbpAbnormal";
            this.tbpAbnormal.TabIndex = 72;
            this.tbpAbnormal.RowCount = 2;
            this.tbpAbnormal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpAbnormal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tbpAbnormal);
            this.tabPage5.Location = new System.Drawing.Point(4, 30);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1016, 584);
            this.tabPage5.TabIndex = 73;
            this.tabPage5.Text = "异常单据";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Id";
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // salesNR
            // 
            this.salesNR.DataPropertyName = "SalesNo";
            this.salesNR.HeaderText = "单号";
            this.salesNR.Name = "salesNR";
            this.salesNR.ReadOnly = true;
            this.salesNR.Width = 160;
            // 
            // oldSalesNo
            // 
            this.oldSalesNo.DataPropertyName = "ReturnSalesNo";
            this.oldSalesNo.HeaderText = "原单号";
            this.oldSalesNo.Name = "oldSalesNo";
            this.oldSalesNo.ReadOnly = true;
            this.oldSalesNo.Width = 160;
            // 
            // SalesDate
            // 
            this.SalesDate.DataPropertyName = "SalesDate";
            this.SalesDate.HeaderText = "日期";
            this.SalesDate.Name = "SalesDate";
            this.SalesDate.ReadOnly = true;
            this.SalesDate.Width = 100;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "SalesTime";
            this.dataGridViewTextBoxColumn15.HeaderText = "时间";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "SalesTypeName";
            this.dataGridViewTextBoxColumn17.HeaderText = "类型";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 70;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "SalesQty";
            this.dataGridViewTextBoxColumn18.HeaderText = "数量";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 70;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "SalesAmt";
            this.dataGridViewTextBoxColumn19.HeaderText = "金额";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 90;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "CashierName";
            this.dataGridViewTextBoxColumn20.HeaderText = "收银员";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 90;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "CustCode";
            this.dataGridViewTextBoxColumn21.HeaderText = "会员卡号";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 110;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "CustName";
            this.dataGridViewTextBoxColumn22.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Width = 90;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "Remark";
            this.dataGridViewTextBoxColumn23.HeaderText = "备注";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 120;
            // 
            // dgvOrderSheet
            // 
            this.dgvOrderSheet.AllowUserToAddRows = false;
            this.dgvOrderSheet.AllowUserToDeleteRows = false;
            this.dgvOrderSheet.AllowUserToResizeRows = false;
            this.dgvOrderSheet.AutoGenerateColumns = false;
            this.dgvOrderSheet.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderSheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrderSheet.ColumnHeadersHeight = 36;
            this.dgvOrderSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderSheet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.salesNR,
            this.oldSalesNo,
            this.SalesDate,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23});
            this.dgvOrderSheet.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvOrderSheet.ReadOnly = true;
            this.dgvOrderSheet.RowHeadersVisible = false;
            this.dgvOrderSheet.RowTemplate.Height = 36;
            this.dgvOrderSheet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderSheet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderSheet_CellClick);
            this.dgvOrderSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderSheet.Name = "dgvOrderSheet";
            this.dgvOrderSheet.TabIndex = 74;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "LineNo";
            this.dataGridViewTextBoxColumn30.HeaderText = "序号";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Width = 50;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "ItemCode";
            this.dataGridViewTextBoxColumn32.HeaderText = "条码";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.Width = 120;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "ItemName";
            this.dataGridViewTextBoxColumn33.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.Width = 160;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "SalesPrice";
            this.dataGridViewTextBoxColumn25.HeaderText = "单价";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 80;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "SalesQty";
            this.dataGridViewTextBoxColumn34.HeaderText = "数量";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.Width = 70;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "SalesAmt";
            this.dataGridViewTextBoxColumn26.HeaderText = "金额";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 90;
            // 
            // dgvOrderSheetDetail
            // 
            this.dgvOrderSheetDetail.AllowUserToAddRows = false;
            this.dgvOrderSheetDetail.AllowUserToDeleteRows = false;
            this.dgvOrderSheetDetail.AllowUserToResizeRows = false;
            this.dgvOrderSheetDetail.AutoGenerateColumns = false;
            this.dgvOrderSheetDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderSheetDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOrderSheetDetail.ColumnHeadersHeight = 36;
            this.dgvOrderSheetDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderSheetDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn26});
            this.dgvOrderSheetDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvOrderSheetDetail.ReadOnly = true;
            this.dgvOrderSheetDetail.RowHeadersVisible = false;
            this.dgvOrderSheetDetail.RowTemplate.Height = 36;
            this.dgvOrderSheetDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderSheetDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderSheetDetail.Name = "dgvOrderSheetDetail";
            this.dgvOrderSheetDetail.TabIndex = 75;
            // 
            // pcOrderSheet
            // 
            this.pcOrderSheet.BackColor = System.Drawing.Color.White;
            this.pcOrderSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcOrderSheet.Name = "pcOrderSheet";
            this.pcOrderSheet.Size = new System.Drawing.Size(1000, 40);
            this.pcOrderSheet.TabIndex = 76;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.dgvOrderSheet, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dgvOrderSheetDetail, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.pcOrderSheet, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.TabIndex = 77;
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel4);
            this.tabPage6.Location = new System.Drawing.Point(4, 30);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1016, 584);
            this.tabPage6.TabIndex = 78;
            this.tabPage6.Text = "调单数据";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn31.HeaderText = "ID";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            this.dataGridViewTextBoxColumn31.Visible = false;
            this.dataGridViewTextBoxColumn31.Width = 60;
            // 
            // superLineNo
            // 
            this.superLineNo.DataPropertyName = "superLineNo";
            this.superLineNo.HeaderText = "序号";
            this.superLineNo.Name = "superLineNo";
            this.superLineNo.ReadOnly = true;
            this.superLineNo.Width = 50;
            // 
            // superSalesH
            // 
            this.superSalesH.DataPropertyName = "salesH";
            this.superSalesH.HeaderText = "登记内容";
            this.superSalesH.Name = "superSalesH";
            this.superSalesH.ReadOnly = true;
            this.superSalesH.Width = 500;
            // 
            // createdTime
            // 
            this.createdTime.DataPropertyName = "createdTime";
            this.createdTime.HeaderText = "登记时间";
            this.createdTime.Name = "createdTime";
            this.createdTime.ReadOnly = true;
            this.createdTime.Width = 160;
            // 
            // dgvPromoterRecord
            // 
            this.dgvPromoterRecord.AllowUserToAddRows = false;
            this.dgvPromoterRecord.AllowUserToDeleteRows = false;
            this.dgvPromoterRecord.AllowUserToResizeRows = false;
            this.dgvPromoterRecord.AutoGenerateColumns = false;
            this.dgvPromoterRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvPromoterRecord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPromoterRecord.ColumnHeadersHeight = 36;
            this.dgvPromoterRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPromoterRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn31,
            this.superLineNo,
            this.superSalesH,
            this.createdTime});
            this.dgvPromoterRecord.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvPromoterRecord.ReadOnly = true;
            this.dgvPromoterRecord.RowHeadersVisible = false;
            this.dgvPromoterRecord.RowTemplate.Height = 36;
            this.dgvPromoterRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPromoterRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPromoterRecord.Name = "dgvPromoterRecord";
            this.dgvPromoterRecord.TabIndex = 79;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgvPromoterRecord);
            this.tabPage7.Location = new System.Drawing.Point(4, 30);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1016, 584);
            this.tabPage7.TabIndex = 80;
            this.tabPage7.Text = "分销员";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgvDayEndH
            // 
            this.dgvDayEndH.AllowUserToAddRows = false;
            this.dgvDayEndH.AllowUserToDeleteRows = false;
            this.dgvDayEndH.AllowUserToResizeRows = false;
            this.dgvDayEndH.BackgroundColor = System.Drawing.Color.White;
            this.dgvDayEndH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDayEndH.ColumnHeadersHeight = 36;
            this.dgvDayEndH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDayEndH.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvDayEndH.ReadOnly = true;
            this.dgvDayEndH.RowHeadersVisible = false;
            this.dgvDayEndH.RowTemplate.Height = 36;
            this.dgvDayEndH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDayEndH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDayEndH_CellClick);
            this.dgvDayEndH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDayEndH.Name = "dgvDayEndH";
            this.dgvDayEndH.TabIndex = 81;
            // 
            // pagerControl6
            // 
            this.pagerControl6.BackColor = System.Drawing.Color.White;
            this.pagerControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl6.Name = "pagerControl6";
            this.pagerControl6.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl6.TabIndex = 82;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.dgvDayEndH, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.pagerControl6, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.TabIndex = 83;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.tableLayoutPanel5);
            this.tabPage8.Location = new System.Drawing.Point(4, 30);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1016, 584);
            this.tabPage8.TabIndex = 84;
            this.tabPage8.Text = "日结数据";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // timesId
            // 
            this.timesId.DataPropertyName = "timesId";
            this.timesId.HeaderText = "ID";
            this.timesId.Name = "timesId";
            this.timesId.ReadOnly = true;
            this.timesId.Visible = false;
            this.timesId.Width = 60;
            // 
            // timesLineNo
            // 
            this.timesLineNo.DataPropertyName = "timesLineNo";
            this.timesLineNo.HeaderText = "序号";
            this.timesLineNo.Name = "timesLineNo";
            this.timesLineNo.ReadOnly = true;
            this.timesLineNo.Width = 50;
            // 
            // timesDocNo
            // 
            this.timesDocNo.DataPropertyName = "timesDocNo";
            this.timesDocNo.HeaderText = "单号";
            this.timesDocNo.Name = "timesDocNo";
            this.timesDocNo.ReadOnly = true;
            this.timesDocNo.Width = 200;
            // 
            // timesCreateTime
            // 
            this.timesCreateTime.DataPropertyName = "timesCreateTime";
            this.timesCreateTime.HeaderText = "时间";
            this.timesCreateTime.Name = "timesCreateTime";
            this.timesCreateTime.ReadOnly = true;
            this.timesCreateTime.Width = 160;
            // 
            // dgvCustTimeAnomaly
            // 
            this.dgvCustTimeAnomaly.AllowUserToAddRows = false;
            this.dgvCustTimeAnomaly.AllowUserToDeleteRows = false;
            this.dgvCustTimeAnomaly.AllowUserToResizeRows = false;
            this.dgvCustTimeAnomaly.AutoGenerateColumns = false;
            this.dgvCustTimeAnomaly.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustTimeAnomaly.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustTimeAnomaly.ColumnHeadersHeight = 36;
            this.dgvCustTimeAnomaly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustTimeAnomaly.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timesId,
            this.timesLineNo,
            this.timesDocNo,
            this.timesCreateTime});
            this.dgvCustTimeAnomaly.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dgvCustTimeAnomaly.ReadOnly = true;
            this.dgvCustTimeAnomaly.RowHeadersVisible = false;
            this.dgvCustTimeAnomaly.RowTemplate.Height = 36;
            this.dgvCustTimeAnomaly.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustTimeAnomaly.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustTimeAnomaly_CellClick);
            this.dgvCustTimeAnomaly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustTimeAnomaly.Name = "dgvCustTimeAnomaly";
            this.dgvCustTimeAnomaly.TabIndex = 85;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dgvCustTimeAnomaly);
            this.tabPage9.Location = new System.Drawing.Point(4, 30);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1016, 584);
            this.tabPage9.TabIndex = 86;
            this.tabPage9.Text = "次卡异常";
            this.tabPage9.UseVisualStyleBackColor = true;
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
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 87;
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // salesCommonMasterBindingSource
            // 
            this.salesCommonMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesCommonMaster);
            // 
            // salesDetailMasterBindingSource
            // 
            this.salesDetailMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesDetailMaster);
            // 
            // FrmAggregateOtherYun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAggregateOtherYun";
            this.Text = "所有单据";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAggregateOther_KeyDown);
            this.Load += new System.EventHandler(this.FrmAggregateOther_Load);
            this.Shown += new System.EventHandler(this.FrmAggregateOther_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderSheetDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromoterRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEndH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustTimeAnomaly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesCommonMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailMasterBindingSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.palSearch.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.palBottom.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tbpAbnormal.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn spuCode;
    }
}
