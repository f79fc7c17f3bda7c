namespace DrasaRia.StockManageUI
{
    partial class FrmCloudTakeNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStkNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStkType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSTKDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCreated = new System.Windows.Forms.TextBox();
            this.chbinstk = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.btnOpenItem = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnPlanInsert = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnStkPanDel = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dateSdate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dateEdate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTakeNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtstrText = new System.Windows.Forms.TextBox();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.btnInsert = new DrasaRia.TControl.TButton();
            this.btnDele = new DrasaRia.TControl.TButton();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvStkSheetH = new DrasaRia.TControl.TDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.chb3 = new System.Windows.Forms.CheckBox();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.btnRenovate = new DrasaRia.TControl.TButton();
            this.btnUpdate = new DrasaRia.TControl.TButton();
            this.btnCall = new DrasaRia.TControl.TButton();
            this.btnChink = new DrasaRia.TControl.TButton();
            this.btnExcel1 = new DrasaRia.TControl.TButton();
            this.btndifference = new DrasaRia.TControl.TButton();
            this.btndrain = new DrasaRia.TControl.TButton();
            this.btndrain1 = new DrasaRia.TControl.TButton();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAppStkNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAppName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAppStkTime = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.lblstkImageQty = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblstkCountQty = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblProfitQty = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblProfitAmt = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblStkAmt = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblStockAmt = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbluntaxStockAmt = new System.Windows.Forms.Label();
            this.pagerControl2 = new DrasaRia.TControl.PagerControl();
            this.dgvStkResult = new DrasaRia.TControl.TDataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.dateStkStatime = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.dateStkEndtime = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPlanSTKNo = new System.Windows.Forms.TextBox();
            this.btnStkSelect = new DrasaRia.TControl.TButton();
            this.btnStkExcel = new DrasaRia.TControl.TButton();
            this.dgvSTKTakePlantails = new DrasaRia.TControl.TDataGridView();
            this.dgvSTKTakePlan = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Sequence1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkSheetNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkStaffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkSheethStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.print = new System.Windows.Forms.DataGridViewLinkColumn();
            this.submit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.stkItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkImageQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkCountQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.liq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.untaxStkCountAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.untaxStockAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selectdetails = new System.Windows.Forms.DataGridViewLinkColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkStatusName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sorNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemCode1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkImageQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkCountQty1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkProftQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePriceShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkProftAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkSheetH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKTakePlantails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKTakePlan)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnStkPanDel);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnPlanInsert);
            this.tabPage1.Controls.Add(this.txtRemark);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.btnDelete);
            this.tabPage1.Controls.Add(this.btnOpenItem);
            this.tabPage1.Controls.Add(this.txtItem);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.chbinstk);
            this.tabPage1.Controls.Add(this.txtCreated);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtStoreName);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtSTKDate);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cmbStkType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtStkNo);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "盘点计划";
            this.tabPage1.Tag = "1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvStkSheetH);
            this.tabPage2.Controls.Add(this.pagerControl1);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "盘点单";
            this.tabPage2.Tag = "2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvStkResult);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "盘点结果";
            this.tabPage3.Tag = "3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvSTKTakePlan);
            this.tabPage4.Controls.Add(this.dgvSTKTakePlantails);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "盘点计划查询";
            this.tabPage4.Tag = "4";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Name = "label1";
            this.label1.Text = "计划单号";
            this.label1.AutoSize = true;
            // 
            // txtStkNo
            // 
            this.txtStkNo.Location = new System.Drawing.Point(110, 20);
            this.txtStkNo.Size = new System.Drawing.Size(200, 21);
            this.txtStkNo.Name = "txtStkNo";
            this.txtStkNo.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(340, 24);
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Name = "label2";
            this.label2.Text = "盘点类型";
            this.label2.AutoSize = true;
            // 
            // cmbStkType
            // 
            this.cmbStkType.Location = new System.Drawing.Point(430, 20);
            this.cmbStkType.Size = new System.Drawing.Size(200, 20);
            this.cmbStkType.Name = "cmbStkType";
            this.cmbStkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStkType.Enabled = false;
            this.cmbStkType.SelectedValueChanged += new System.EventHandler(this.cmbStkType_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 60);
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Name = "label3";
            this.label3.Text = "盘点日期";
            this.label3.AutoSize = true;
            // 
            // txtSTKDate
            // 
            this.txtSTKDate.Location = new System.Drawing.Point(110, 56);
            this.txtSTKDate.Size = new System.Drawing.Size(200, 21);
            this.txtSTKDate.Name = "txtSTKDate";
            this.txtSTKDate.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(340, 60);
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Name = "label4";
            this.label4.Text = "门店";
            this.label4.AutoSize = true;
            // 
            // txtStoreName
            // 
            this.txtStoreName.Location = new System.Drawing.Point(430, 56);
            this.txtStoreName.Size = new System.Drawing.Size(200, 21);
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 96);
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Name = "label5";
            this.label5.Text = "制单人";
            this.label5.AutoSize = true;
            // 
            // txtCreated
            // 
            this.txtCreated.Location = new System.Drawing.Point(110, 92);
            this.txtCreated.Size = new System.Drawing.Size(200, 21);
            this.txtCreated.Name = "txtCreated";
            this.txtCreated.ReadOnly = true;
            // 
            // chbinstk
            // 
            this.chbinstk.Location = new System.Drawing.Point(430, 92);
            this.chbinstk.Size = new System.Drawing.Size(200, 20);
            this.chbinstk.Name = "chbinstk";
            this.chbinstk.Text = "盘点时锁定库存";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 132);
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Name = "label6";
            this.label6.Text = "盘点内容";
            this.label6.AutoSize = true;
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(110, 128);
            this.txtItem.Size = new System.Drawing.Size(520, 60);
            this.txtItem.Name = "txtItem";
            this.txtItem.Multiline = true;
            this.txtItem.ReadOnly = true;
            // 
            // btnOpenItem
            // 
            this.btnOpenItem.Location = new System.Drawing.Point(640, 128);
            this.btnOpenItem.Size = new System.Drawing.Size(80, 30);
            this.btnOpenItem.Name = "btnOpenItem";
            this.btnOpenItem.Text = "选择";
            this.btnOpenItem.Visible = false;
            this.btnOpenItem.Click += new System.EventHandler(this.btnOpenItem_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(640, 162);
            this.btnDelete.Size = new System.Drawing.Size(80, 30);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "清空";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 204);
            this.label7.Size = new System.Drawing.Size(80, 20);
            this.label7.Name = "label7";
            this.label7.Text = "备注";
            this.label7.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(110, 200);
            this.txtRemark.Size = new System.Drawing.Size(520, 21);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Enabled = false;
            // 
            // btnPlanInsert
            // 
            this.btnPlanInsert.Location = new System.Drawing.Point(110, 240);
            this.btnPlanInsert.Size = new System.Drawing.Size(100, 36);
            this.btnPlanInsert.Name = "btnPlanInsert";
            this.btnPlanInsert.Text = "新增计划";
            this.btnPlanInsert.Click += new System.EventHandler(this.btnPlanInsert_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(220, 240);
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnStkPanDel
            // 
            this.btnStkPanDel.Location = new System.Drawing.Point(330, 240);
            this.btnStkPanDel.Size = new System.Drawing.Size(100, 36);
            this.btnStkPanDel.Name = "btnStkPanDel";
            this.btnStkPanDel.Text = "删除计划";
            this.btnStkPanDel.Visible = false;
            this.btnStkPanDel.Click += new System.EventHandler(this.btnStkPanDel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDele);
            this.panel2.Controls.Add(this.btnInsert);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.txtstrText);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtTakeNo);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.dateEdate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.dateSdate);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 14);
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.Name = "label8";
            this.label8.Text = "开始日期";
            this.label8.AutoSize = true;
            // 
            // dateSdate
            // 
            this.dateSdate.Location = new System.Drawing.Point(75, 10);
            this.dateSdate.Size = new System.Drawing.Size(120, 21);
            this.dateSdate.Name = "dateSdate";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(205, 14);
            this.label9.Size = new System.Drawing.Size(60, 20);
            this.label9.Name = "label9";
            this.label9.Text = "结束日期";
            this.label9.AutoSize = true;
            // 
            // dateEdate
            // 
            this.dateEdate.Location = new System.Drawing.Point(270, 10);
            this.dateEdate.Size = new System.Drawing.Size(120, 21);
            this.dateEdate.Name = "dateEdate";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(400, 14);
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.Name = "label10";
            this.label10.Text = "盘点单号";
            this.label10.AutoSize = true;
            // 
            // txtTakeNo
            // 
            this.txtTakeNo.Location = new System.Drawing.Point(465, 10);
            this.txtTakeNo.Size = new System.Drawing.Size(120, 21);
            this.txtTakeNo.Name = "txtTakeNo";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(595, 14);
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.Name = "label11";
            this.label11.Text = "商品";
            this.label11.AutoSize = true;
            // 
            // txtstrText
            // 
            this.txtstrText.Location = new System.Drawing.Point(635, 10);
            this.txtstrText.Size = new System.Drawing.Size(110, 21);
            this.txtstrText.Name = "txtstrText";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(755, 6);
            this.btnSelect.Size = new System.Drawing.Size(70, 30);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(830, 6);
            this.btnInsert.Size = new System.Drawing.Size(70, 30);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Text = "新增";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnDele
            // 
            this.btnDele.Location = new System.Drawing.Point(905, 6);
            this.btnDele.Size = new System.Drawing.Size(70, 30);
            this.btnDele.Name = "btnDele";
            this.btnDele.Text = "删除";
            this.btnDele.Click += new System.EventHandler(this.btnDele_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Name = "pagerControl1";
            // 
            // dgvStkSheetH
            // 
            this.dgvStkSheetH.AllowUserToAddRows = false;
            this.dgvStkSheetH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStkSheetH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.Sequence1,
            this.stkSheetNo,
            this.stkno,
            this.stkStaffName,
            this.stkSheethStatusName,
            this.stkStatusName,
            this.stkRemark,
            this.sysUpdateTime,
            this.Operation,
            this.print,
            this.submit});
            this.dgvStkSheetH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStkSheetH.Name = "dgvStkSheetH";
            this.dgvStkSheetH.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStkSheetH_CellContentClick);
            this.dgvStkSheetH.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvStkSheetH_DataBindingComplete);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtAppStkTime);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.txtAppName);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txtAppStkNo);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.btndrain1);
            this.panel3.Controls.Add(this.btndrain);
            this.panel3.Controls.Add(this.btndifference);
            this.panel3.Controls.Add(this.btnExcel1);
            this.panel3.Controls.Add(this.btnChink);
            this.panel3.Controls.Add(this.btnUpdate);
            this.panel3.Controls.Add(this.btnRenovate);
            this.panel3.Controls.Add(this.btnQury);
            this.panel3.Controls.Add(this.chb3);
            this.panel3.Controls.Add(this.txtItemCode);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 14);
            this.label12.Size = new System.Drawing.Size(60, 20);
            this.label12.Name = "label12";
            this.label12.Text = "商品";
            this.label12.AutoSize = true;
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new System.Drawing.Point(50, 10);
            this.txtItemCode.Size = new System.Drawing.Size(140, 21);
            this.txtItemCode.Name = "txtItemCode";
            // 
            // chb3
            // 
            this.chb3.Location = new System.Drawing.Point(195, 12);
            this.chb3.Size = new System.Drawing.Size(90, 20);
            this.chb3.Name = "chb3";
            this.chb3.Text = "精确查找";
            // 
            // btnQury
            // 
            this.btnQury.Location = new System.Drawing.Point(290, 6);
            this.btnQury.Size = new System.Drawing.Size(60, 30);
            this.btnQury.Name = "btnQury";
            this.btnQury.Text = "查询";
            this.btnQury.Click += new System.EventHandler(this.btnQury_Click);
            // 
            // btnRenovate
            // 
            this.btnRenovate.Location = new System.Drawing.Point(355, 6);
            this.btnRenovate.Size = new System.Drawing.Size(60, 30);
            this.btnRenovate.Name = "btnRenovate";
            this.btnRenovate.Text = "刷新";
            this.btnRenovate.Click += new System.EventHandler(this.btnRenovate_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(420, 6);
            this.btnUpdate.Size = new System.Drawing.Size(60, 30);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCall
            // 
            this.btnCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCall.Location = new System.Drawing.Point(964, 0);
            this.btnCall.Size = new System.Drawing.Size(60, 20);
            this.btnCall.Name = "btnCall";
            this.btnCall.Text = "关闭";
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnChink
            // 
            this.btnChink.Location = new System.Drawing.Point(550, 6);
            this.btnChink.Size = new System.Drawing.Size(60, 30);
            this.btnChink.Name = "btnChink";
            this.btnChink.Text = "审核";
            this.btnChink.Visible = false;
            this.btnChink.Click += new System.EventHandler(this.btnChink_Click);
            // 
            // btnExcel1
            // 
            this.btnExcel1.Location = new System.Drawing.Point(615, 6);
            this.btnExcel1.Size = new System.Drawing.Size(60, 30);
            this.btnExcel1.Name = "btnExcel1";
            this.btnExcel1.Text = "导出";
            this.btnExcel1.Visible = false;
            this.btnExcel1.Click += new System.EventHandler(this.btnExcel1_Click);
            // 
            // btndifference
            // 
            this.btndifference.Location = new System.Drawing.Point(680, 6);
            this.btndifference.Size = new System.Drawing.Size(70, 30);
            this.btndifference.Name = "btndifference";
            this.btndifference.Text = "差异";
            this.btndifference.Visible = false;
            this.btndifference.Click += new System.EventHandler(this.btndifference_Click);
            // 
            // btndrain
            // 
            this.btndrain.Location = new System.Drawing.Point(755, 6);
            this.btndrain.Size = new System.Drawing.Size(70, 30);
            this.btndrain.Name = "btndrain";
            this.btndrain.Text = "漏盘";
            this.btndrain.Visible = false;
            this.btndrain.Click += new System.EventHandler(this.btndrain_Click);
            // 
            // btndrain1
            // 
            this.btndrain1.Location = new System.Drawing.Point(830, 6);
            this.btndrain1.Size = new System.Drawing.Size(70, 30);
            this.btndrain1.Name = "btndrain1";
            this.btndrain1.Text = "清零";
            this.btndrain1.Click += new System.EventHandler(this.btndrain1_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 46);
            this.label13.Size = new System.Drawing.Size(60, 20);
            this.label13.Name = "label13";
            this.label13.Text = "审核单号";
            this.label13.AutoSize = true;
            // 
            // txtAppStkNo
            // 
            this.txtAppStkNo.Location = new System.Drawing.Point(75, 42);
            this.txtAppStkNo.Size = new System.Drawing.Size(150, 21);
            this.txtAppStkNo.Name = "txtAppStkNo";
            this.txtAppStkNo.ReadOnly = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(235, 46);
            this.label14.Size = new System.Drawing.Size(50, 20);
            this.label14.Name = "label14";
            this.label14.Text = "审核人";
            this.label14.AutoSize = true;
            // 
            // txtAppName
            // 
            this.txtAppName.Location = new System.Drawing.Point(285, 42);
            this.txtAppName.Size = new System.Drawing.Size(100, 21);
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.ReadOnly = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(395, 46);
            this.label15.Size = new System.Drawing.Size(60, 20);
            this.label15.Name = "label15";
            this.label15.Text = "审核时间";
            this.label15.AutoSize = true;
            // 
            // txtAppStkTime
            // 
            this.txtAppStkTime.Location = new System.Drawing.Point(460, 42);
            this.txtAppStkTime.Size = new System.Drawing.Size(150, 21);
            this.txtAppStkTime.Name = "txtAppStkTime";
            this.txtAppStkTime.ReadOnly = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pagerControl2);
            this.panel4.Controls.Add(this.lbluntaxStockAmt);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.lblStockAmt);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.lblStkAmt);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.lblProfitAmt);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.lblProfitQty);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.lblstkCountQty);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.lblstkImageQty);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 8);
            this.label16.Size = new System.Drawing.Size(60, 20);
            this.label16.Name = "label16";
            this.label16.Text = "账面数量";
            this.label16.AutoSize = true;
            // 
            // lblstkImageQty
            // 
            this.lblstkImageQty.Location = new System.Drawing.Point(75, 8);
            this.lblstkImageQty.Size = new System.Drawing.Size(60, 20);
            this.lblstkImageQty.Name = "lblstkImageQty";
            this.lblstkImageQty.Text = "0";
            this.lblstkImageQty.AutoSize = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(150, 8);
            this.label17.Size = new System.Drawing.Size(60, 20);
            this.label17.Name = "label17";
            this.label17.Text = "盘点数量";
            this.label17.AutoSize = true;
            // 
            // lblstkCountQty
            // 
            this.lblstkCountQty.Location = new System.Drawing.Point(215, 8);
            this.lblstkCountQty.Size = new System.Drawing.Size(60, 20);
            this.lblstkCountQty.Name = "lblstkCountQty";
            this.lblstkCountQty.Text = "0";
            this.lblstkCountQty.AutoSize = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(290, 8);
            this.label18.Size = new System.Drawing.Size(60, 20);
            this.label18.Name = "label18";
            this.label18.Text = "盈亏数量";
            this.label18.AutoSize = true;
            // 
            // lblProfitQty
            // 
            this.lblProfitQty.Location = new System.Drawing.Point(355, 8);
            this.lblProfitQty.Size = new System.Drawing.Size(60, 20);
            this.lblProfitQty.Name = "lblProfitQty";
            this.lblProfitQty.Text = "0";
            this.lblProfitQty.AutoSize = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(430, 8);
            this.label26.Size = new System.Drawing.Size(60, 20);
            this.label26.Name = "label26";
            this.label26.Text = "盈亏金额";
            this.label26.AutoSize = true;
            // 
            // lblProfitAmt
            // 
            this.lblProfitAmt.Location = new System.Drawing.Point(495, 8);
            this.lblProfitAmt.Size = new System.Drawing.Size(60, 20);
            this.lblProfitAmt.Name = "lblProfitAmt";
            this.lblProfitAmt.Text = "0";
            this.lblProfitAmt.AutoSize = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(570, 8);
            this.label27.Size = new System.Drawing.Size(60, 20);
            this.label27.Name = "label27";
            this.label27.Text = "盘点金额";
            this.label27.AutoSize = true;
            // 
            // lblStkAmt
            // 
            this.lblStkAmt.Location = new System.Drawing.Point(635, 8);
            this.lblStkAmt.Size = new System.Drawing.Size(60, 20);
            this.lblStkAmt.Name = "lblStkAmt";
            this.lblStkAmt.Text = "0";
            this.lblStkAmt.AutoSize = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(710, 8);
            this.label19.Size = new System.Drawing.Size(60, 20);
            this.label19.Name = "label19";
            this.label19.Text = "库存金额";
            this.label19.AutoSize = true;
            // 
            // lblStockAmt
            // 
            this.lblStockAmt.Location = new System.Drawing.Point(775, 8);
            this.lblStockAmt.Size = new System.Drawing.Size(60, 20);
            this.lblStockAmt.Name = "lblStockAmt";
            this.lblStockAmt.Text = "0";
            this.lblStockAmt.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(850, 8);
            this.label23.Size = new System.Drawing.Size(80, 20);
            this.label23.Name = "label23";
            this.label23.Text = "未税库存金额";
            this.label23.AutoSize = true;
            // 
            // lbluntaxStockAmt
            // 
            this.lbluntaxStockAmt.Location = new System.Drawing.Point(935, 8);
            this.lbluntaxStockAmt.Size = new System.Drawing.Size(60, 20);
            this.lbluntaxStockAmt.Name = "lbluntaxStockAmt";
            this.lbluntaxStockAmt.Text = "0";
            this.lbluntaxStockAmt.AutoSize = true;
            // 
            // pagerControl2
            // 
            this.pagerControl2.Location = new System.Drawing.Point(0, 30);
            this.pagerControl2.Size = new System.Drawing.Size(1000, 36);
            this.pagerControl2.Name = "pagerControl2";
            // 
            // dgvStkResult
            // 
            this.dgvStkResult.AllowUserToAddRows = false;
            this.dgvStkResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStkResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stkItemCode,
            this.stkItemName2,
            this.selfNum,
            this.cateName,
            this.stkImageQty,
            this.stkCountQty,
            this.liq,
            this.purchasePrice1,
            this.retailPrice,
            this.ProfitAmt,
            this.untaxStkCountAmount,
            this.untaxStockAmt,
            this.Selectdetails});
            this.dgvStkResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStkResult.Name = "dgvStkResult";
            this.dgvStkResult.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStkResult_CellContentClick);
            this.dgvStkResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStkResult_CellFormatting);
            this.dgvStkResult.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvStkResult_DataError);
            this.dgvStkResult.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStkResult_RowHeaderMouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnStkExcel);
            this.panel5.Controls.Add(this.btnStkSelect);
            this.panel5.Controls.Add(this.txtPlanSTKNo);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.dateStkEndtime);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.dateStkStatime);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 14);
            this.label20.Size = new System.Drawing.Size(60, 20);
            this.label20.Name = "label20";
            this.label20.Text = "开始日期";
            this.label20.AutoSize = true;
            // 
            // dateStkStatime
            // 
            this.dateStkStatime.Location = new System.Drawing.Point(75, 10);
            this.dateStkStatime.Size = new System.Drawing.Size(120, 21);
            this.dateStkStatime.Name = "dateStkStatime";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(205, 14);
            this.label21.Size = new System.Drawing.Size(60, 20);
            this.label21.Name = "label21";
            this.label21.Text = "结束日期";
            this.label21.AutoSize = true;
            // 
            // dateStkEndtime
            // 
            this.dateStkEndtime.Location = new System.Drawing.Point(270, 10);
            this.dateStkEndtime.Size = new System.Drawing.Size(120, 21);
            this.dateStkEndtime.Name = "dateStkEndtime";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(400, 14);
            this.label22.Size = new System.Drawing.Size(60, 20);
            this.label22.Name = "label22";
            this.label22.Text = "计划单号";
            this.label22.AutoSize = true;
            // 
            // txtPlanSTKNo
            // 
            this.txtPlanSTKNo.Location = new System.Drawing.Point(465, 10);
            this.txtPlanSTKNo.Size = new System.Drawing.Size(150, 21);
            this.txtPlanSTKNo.Name = "txtPlanSTKNo";
            // 
            // btnStkSelect
            // 
            this.btnStkSelect.Location = new System.Drawing.Point(625, 6);
            this.btnStkSelect.Size = new System.Drawing.Size(70, 30);
            this.btnStkSelect.Name = "btnStkSelect";
            this.btnStkSelect.Text = "查询";
            this.btnStkSelect.Click += new System.EventHandler(this.btnStkSelect_Click);
            // 
            // btnStkExcel
            // 
            this.btnStkExcel.Location = new System.Drawing.Point(700, 6);
            this.btnStkExcel.Size = new System.Drawing.Size(70, 30);
            this.btnStkExcel.Name = "btnStkExcel";
            this.btnStkExcel.Text = "导出";
            this.btnStkExcel.Click += new System.EventHandler(this.btnStkExcel_Click);
            // 
            // dgvSTKTakePlantails
            // 
            this.dgvSTKTakePlantails.AllowUserToAddRows = false;
            this.dgvSTKTakePlantails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSTKTakePlantails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sorNo,
            this.stkItemCode1,
            this.stkItemName1,
            this.SelfNum,
            this.stkImageQtyDataGridViewTextBoxColumn,
            this.stkCountQty1,
            this.stkProftQty,
            this.PurchasePriceShow,
            this.stkProftAmtDataGridViewTextBoxColumn});
            this.dgvSTKTakePlantails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvSTKTakePlantails.Name = "dgvSTKTakePlantails";
            this.dgvSTKTakePlantails.Height = 260;
            // 
            // dgvSTKTakePlan
            // 
            this.dgvSTKTakePlan.AllowUserToAddRows = false;
            this.dgvSTKTakePlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSTKTakePlan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.id1,
            this.stkNo1,
            this.stkDate,
            this.stkTypeName,
            this.stkStatusName1,
            this.createdByName,
            this.aprrovedByName,
            this.aprrovedTime});
            this.dgvSTKTakePlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSTKTakePlan.Name = "dgvSTKTakePlan";
            this.dgvSTKTakePlan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSTKTakePlan_CellClick);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Name = "dgvCheckBox";
            // 
            // Sequence1
            // 
            this.Sequence1.DataPropertyName = "Sequence1";
            this.Sequence1.HeaderText = "序号";
            this.Sequence1.Name = "Sequence1";
            this.Sequence1.ReadOnly = true;
            // 
            // stkSheetNo
            // 
            this.stkSheetNo.DataPropertyName = "stkSheetNo";
            this.stkSheetNo.HeaderText = "盘点单号";
            this.stkSheetNo.Name = "stkSheetNo";
            this.stkSheetNo.ReadOnly = true;
            // 
            // stkno
            // 
            this.stkno.DataPropertyName = "stkno";
            this.stkno.HeaderText = "计划单号";
            this.stkno.Name = "stkno";
            this.stkno.ReadOnly = true;
            // 
            // stkStaffName
            // 
            this.stkStaffName.DataPropertyName = "stkStaffName";
            this.stkStaffName.HeaderText = "盘点人";
            this.stkStaffName.Name = "stkStaffName";
            this.stkStaffName.ReadOnly = true;
            // 
            // stkSheethStatusName
            // 
            this.stkSheethStatusName.DataPropertyName = "stkSheethStatusName";
            this.stkSheethStatusName.HeaderText = "状态";
            this.stkSheethStatusName.Name = "stkSheethStatusName";
            this.stkSheethStatusName.ReadOnly = true;
            // 
            // stkStatusName
            // 
            this.stkStatusName.DataPropertyName = "stkStatusName";
            this.stkStatusName.HeaderText = "审核状态";
            this.stkStatusName.Name = "stkStatusName";
            this.stkStatusName.ReadOnly = true;
            // 
            // stkRemark
            // 
            this.stkRemark.DataPropertyName = "stkRemark";
            this.stkRemark.HeaderText = "备注";
            this.stkRemark.Name = "stkRemark";
            this.stkRemark.ReadOnly = true;
            // 
            // sysUpdateTime
            // 
            this.sysUpdateTime.DataPropertyName = "sysUpdateTime";
            this.sysUpdateTime.HeaderText = "更新时间";
            this.sysUpdateTime.Name = "sysUpdateTime";
            this.sysUpdateTime.ReadOnly = true;
            // 
            // Operation
            // 
            this.Operation.DataPropertyName = "Operation";
            this.Operation.HeaderText = "明细";
            this.Operation.Name = "Operation";
            this.Operation.Text = "明细";
            this.Operation.UseColumnTextForLinkValue = true;
            // 
            // print
            // 
            this.print.DataPropertyName = "print";
            this.print.HeaderText = "打印";
            this.print.Name = "print";
            this.print.Text = "打印";
            this.print.UseColumnTextForLinkValue = true;
            // 
            // submit
            // 
            this.submit.DataPropertyName = "submit";
            this.submit.HeaderText = "提交";
            this.submit.Name = "submit";
            this.submit.Text = "提交";
            this.submit.UseColumnTextForLinkValue = true;
            // 
            // stkItemCode
            // 
            this.stkItemCode.DataPropertyName = "stkItemCode";
            this.stkItemCode.HeaderText = "商品条码";
            this.stkItemCode.Name = "stkItemCode";
            this.stkItemCode.ReadOnly = true;
            // 
            // stkItemName2
            // 
            this.stkItemName2.DataPropertyName = "stkItemName";
            this.stkItemName2.HeaderText = "商品名称";
            this.stkItemName2.Name = "stkItemName2";
            this.stkItemName2.ReadOnly = true;
            // 
            // selfNum
            // 
            this.selfNum.DataPropertyName = "selfNum";
            this.selfNum.HeaderText = "货号";
            this.selfNum.Name = "selfNum";
            this.selfNum.ReadOnly = true;
            // 
            // cateName
            // 
            this.cateName.DataPropertyName = "cateName";
            this.cateName.HeaderText = "类别";
            this.cateName.Name = "cateName";
            this.cateName.ReadOnly = true;
            // 
            // stkImageQty
            // 
            this.stkImageQty.DataPropertyName = "stkImageQty";
            this.stkImageQty.HeaderText = "账面数量";
            this.stkImageQty.Name = "stkImageQty";
            this.stkImageQty.ReadOnly = true;
            // 
            // stkCountQty
            // 
            this.stkCountQty.DataPropertyName = "stkCountQty";
            this.stkCountQty.HeaderText = "盘点数量";
            this.stkCountQty.Name = "stkCountQty";
            this.stkCountQty.ReadOnly = true;
            this.stkCountQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // liq
            // 
            this.liq.DataPropertyName = "ProfitQty";
            this.liq.HeaderText = "盈亏数量";
            this.liq.Name = "liq";
            this.liq.ReadOnly = true;
            this.liq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // purchasePrice1
            // 
            this.purchasePrice1.DataPropertyName = "purchasePrice";
            this.purchasePrice1.HeaderText = "进价";
            this.purchasePrice1.Name = "purchasePrice1";
            this.purchasePrice1.ReadOnly = true;
            // 
            // retailPrice
            // 
            this.retailPrice.DataPropertyName = "retailPrice";
            this.retailPrice.HeaderText = "零售价";
            this.retailPrice.Name = "retailPrice";
            this.retailPrice.ReadOnly = true;
            // 
            // ProfitAmt
            // 
            this.ProfitAmt.DataPropertyName = "ProfitAmt";
            this.ProfitAmt.HeaderText = "盈亏金额";
            this.ProfitAmt.Name = "ProfitAmt";
            this.ProfitAmt.ReadOnly = true;
            // 
            // untaxStkCountAmount
            // 
            this.untaxStkCountAmount.DataPropertyName = "untaxStkCountAmount";
            this.untaxStkCountAmount.HeaderText = "未税盘点金额";
            this.untaxStkCountAmount.Name = "untaxStkCountAmount";
            this.untaxStkCountAmount.ReadOnly = true;
            // 
            // untaxStockAmt
            // 
            this.untaxStockAmt.DataPropertyName = "untaxStockAmt";
            this.untaxStockAmt.HeaderText = "未税库存金额";
            this.untaxStockAmt.Name = "untaxStockAmt";
            this.untaxStockAmt.ReadOnly = true;
            // 
            // Selectdetails
            // 
            this.Selectdetails.DataPropertyName = "Selectdetails";
            this.Selectdetails.HeaderText = "明细";
            this.Selectdetails.Name = "Selectdetails";
            this.Selectdetails.Text = "明细";
            this.Selectdetails.UseColumnTextForLinkValue = true;
            // 
            // number
            // 
            this.number.DataPropertyName = "number";
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            // 
            // id1
            // 
            this.id1.DataPropertyName = "id";
            this.id1.HeaderText = "id";
            this.id1.Name = "id1";
            this.id1.Visible = false;
            // 
            // stkNo1
            // 
            this.stkNo1.DataPropertyName = "stkNo";
            this.stkNo1.HeaderText = "计划单号";
            this.stkNo1.Name = "stkNo1";
            this.stkNo1.ReadOnly = true;
            // 
            // stkDate
            // 
            this.stkDate.DataPropertyName = "stkDate";
            this.stkDate.HeaderText = "盘点日期";
            this.stkDate.Name = "stkDate";
            this.stkDate.ReadOnly = true;
            // 
            // stkTypeName
            // 
            this.stkTypeName.DataPropertyName = "stkTypeName";
            this.stkTypeName.HeaderText = "盘点类型";
            this.stkTypeName.Name = "stkTypeName";
            this.stkTypeName.ReadOnly = true;
            // 
            // stkStatusName1
            // 
            this.stkStatusName1.DataPropertyName = "stkStatusName";
            this.stkStatusName1.HeaderText = "状态";
            this.stkStatusName1.Name = "stkStatusName1";
            this.stkStatusName1.ReadOnly = true;
            // 
            // createdByName
            // 
            this.createdByName.DataPropertyName = "createdByName";
            this.createdByName.HeaderText = "制单人";
            this.createdByName.Name = "createdByName";
            this.createdByName.ReadOnly = true;
            // 
            // aprrovedByName
            // 
            this.aprrovedByName.DataPropertyName = "aprrovedByName";
            this.aprrovedByName.HeaderText = "审核人";
            this.aprrovedByName.Name = "aprrovedByName";
            this.aprrovedByName.ReadOnly = true;
            // 
            // aprrovedTime
            // 
            this.aprrovedTime.DataPropertyName = "aprrovedTime";
            this.aprrovedTime.HeaderText = "审核时间";
            this.aprrovedTime.Name = "aprrovedTime";
            this.aprrovedTime.ReadOnly = true;
            // 
            // sorNo
            // 
            this.sorNo.DataPropertyName = "sorNo";
            this.sorNo.HeaderText = "序号";
            this.sorNo.Name = "sorNo";
            this.sorNo.ReadOnly = true;
            // 
            // stkItemCode1
            // 
            this.stkItemCode1.DataPropertyName = "stkItemCode";
            this.stkItemCode1.HeaderText = "商品条码";
            this.stkItemCode1.Name = "stkItemCode1";
            this.stkItemCode1.ReadOnly = true;
            // 
            // stkItemName1
            // 
            this.stkItemName1.DataPropertyName = "stkItemName";
            this.stkItemName1.HeaderText = "商品名称";
            this.stkItemName1.Name = "stkItemName1";
            this.stkItemName1.ReadOnly = true;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // stkImageQtyDataGridViewTextBoxColumn
            // 
            this.stkImageQtyDataGridViewTextBoxColumn.DataPropertyName = "stkImageQty";
            this.stkImageQtyDataGridViewTextBoxColumn.HeaderText = "账面数量";
            this.stkImageQtyDataGridViewTextBoxColumn.Name = "stkImageQtyDataGridViewTextBoxColumn";
            this.stkImageQtyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // stkCountQty1
            // 
            this.stkCountQty1.DataPropertyName = "stkCountQty";
            this.stkCountQty1.HeaderText = "盘点数量";
            this.stkCountQty1.Name = "stkCountQty1";
            this.stkCountQty1.ReadOnly = true;
            // 
            // stkProftQty
            // 
            this.stkProftQty.DataPropertyName = "stkProftQty";
            this.stkProftQty.HeaderText = "盈亏数量";
            this.stkProftQty.Name = "stkProftQty";
            this.stkProftQty.ReadOnly = true;
            // 
            // PurchasePriceShow
            // 
            this.PurchasePriceShow.DataPropertyName = "purchasePriceShow";
            this.PurchasePriceShow.HeaderText = "进价";
            this.PurchasePriceShow.Name = "PurchasePriceShow";
            this.PurchasePriceShow.ReadOnly = true;
            // 
            // stkProftAmtDataGridViewTextBoxColumn
            // 
            this.stkProftAmtDataGridViewTextBoxColumn.DataPropertyName = "stkProftAmt";
            this.stkProftAmtDataGridViewTextBoxColumn.HeaderText = "盈亏金额";
            this.stkProftAmtDataGridViewTextBoxColumn.Name = "stkProftAmtDataGridViewTextBoxColumn";
            this.stkProftAmtDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // FrmCloudTakeNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.btnCall);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmCloudTakeNew";
            this.Text = "云盘点";
            this.Shown += new System.EventHandler(this.FrmCloudTakeNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloudTakeNew_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkSheetH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKTakePlantails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKTakePlan)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStkNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStkType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSTKDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStoreName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCreated;
        private System.Windows.Forms.CheckBox chbinstk;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtItem;
        private DrasaRia.TControl.TButton btnOpenItem;
        private DrasaRia.TControl.TButton btnDelete;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnPlanInsert;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnStkPanDel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dateSdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateEdate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTakeNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtstrText;
        private DrasaRia.TControl.TButton btnSelect;
        private DrasaRia.TControl.TButton btnInsert;
        private DrasaRia.TControl.TButton btnDele;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvStkSheetH;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.CheckBox chb3;
        private DrasaRia.TControl.TButton btnQury;
        private DrasaRia.TControl.TButton btnRenovate;
        private DrasaRia.TControl.TButton btnUpdate;
        private DrasaRia.TControl.TButton btnCall;
        private DrasaRia.TControl.TButton btnChink;
        private DrasaRia.TControl.TButton btnExcel1;
        private DrasaRia.TControl.TButton btndifference;
        private DrasaRia.TControl.TButton btndrain;
        private DrasaRia.TControl.TButton btndrain1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAppStkNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAppName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAppStkTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblstkImageQty;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblstkCountQty;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblProfitQty;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblProfitAmt;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblStkAmt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblStockAmt;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbluntaxStockAmt;
        private DrasaRia.TControl.PagerControl pagerControl2;
        private DrasaRia.TControl.TDataGridView dgvStkResult;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dateStkStatime;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker dateStkEndtime;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtPlanSTKNo;
        private DrasaRia.TControl.TButton btnStkSelect;
        private DrasaRia.TControl.TButton btnStkExcel;
        private DrasaRia.TControl.TDataGridView dgvSTKTakePlantails;
        private DrasaRia.TControl.TDataGridView dgvSTKTakePlan;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sequence1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkSheetNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkno;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkStaffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkSheethStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysUpdateTime;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewLinkColumn print;
        private System.Windows.Forms.DataGridViewLinkColumn submit;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkImageQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkCountQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn liq;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn untaxStkCountAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn untaxStockAmt;
        private System.Windows.Forms.DataGridViewLinkColumn Selectdetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn id1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkNo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkStatusName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sorNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemCode1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkImageQtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkCountQty1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkProftQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePriceShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkProftAmtDataGridViewTextBoxColumn;
    }
}
