namespace DrasaRia.ReportUI
{
    partial class FrmSaleHList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.lblPosId = new System.Windows.Forms.Label();
            this.txtPosId = new TextBoxWatermark.WatermarkTextBox();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.txtCustCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.btnExportPage = new DrasaRia.TControl.TButton();
            this.btnExportAll = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.comboSalesType = new System.Windows.Forms.ComboBox();
            this.txtSalesNo = new TextBoxWatermark.WatermarkTextBox();
            this.comSalesMan = new System.Windows.Forms.ComboBox();
            this.comboStaff = new System.Windows.Forms.ComboBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvSaleH = new DrasaRia.TControl.TDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pOSIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POSType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesmanName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVIPDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vIPDiscAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tTLDiscAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoundAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SingleTTLDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullOrderTTLDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.returnSalesNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voidSalesNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesHMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesHMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbDB);
            this.panel1.Controls.Add(this.lblPosId);
            this.panel1.Controls.Add(this.txtPosId);
            this.panel1.Controls.Add(this.lblCustCode);
            this.panel1.Controls.Add(this.txtCustCode);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.btnExportPage);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.comboSalesType);
            this.panel1.Controls.Add(this.txtSalesNo);
            this.panel1.Controls.Add(this.comSalesMan);
            this.panel1.Controls.Add(this.comboStaff);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1880, 80);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(527, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "数据访问源：";
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDB.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Location = new System.Drawing.Point(605, 46);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(138, 21);
            this.cmbDB.TabIndex = 21;
            // 
            // lblPosId
            // 
            this.lblPosId.AutoSize = true;
            this.lblPosId.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPosId.Location = new System.Drawing.Point(214, 51);
            this.lblPosId.Name = "lblPosId";
            this.lblPosId.Size = new System.Drawing.Size(77, 12);
            this.lblPosId.TabIndex = 20;
            this.lblPosId.Text = "收银机编号：";
            // 
            // txtPosId
            // 
            this.txtPosId.EmptyTextTip = null;
            this.txtPosId.Font = new System.Drawing.Font("宋体", 10F);
            this.txtPosId.Location = new System.Drawing.Point(295, 45);
            this.txtPosId.Name = "txtPosId";
            this.txtPosId.Size = new System.Drawing.Size(80, 23);
            this.txtPosId.TabIndex = 19;
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCustCode.Location = new System.Drawing.Point(10, 50);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(65, 12);
            this.lblCustCode.TabIndex = 18;
            this.lblCustCode.Text = "会员卡号：";
            // 
            // txtCustCode
            // 
            this.txtCustCode.EmptyTextTip = null;
            this.txtCustCode.Font = new System.Drawing.Font("宋体", 10F);
            this.txtCustCode.Location = new System.Drawing.Point(79, 45);
            this.txtCustCode.Name = "txtCustCode";
            this.txtCustCode.Size = new System.Drawing.Size(125, 23);
            this.txtCustCode.TabIndex = 17;
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new System.Drawing.Point(1065, 8);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(60, 26);
            this.btnOther.TabIndex = 16;
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnExportPage
            // 
            this.btnExportPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportPage.FunctionName = null;
            this.btnExportPage.Location = new System.Drawing.Point(899, 8);
            this.btnExportPage.Name = "btnExportPage";
            this.btnExportPage.Size = new System.Drawing.Size(80, 26);
            this.btnExportPage.TabIndex = 8;
            this.btnExportPage.Text = "导出当前页";
            this.btnExportPage.UseVisualStyleBackColor = true;
            this.btnExportPage.Click += new System.EventHandler(this.btnExportPage_Click_1);
            // 
            // btnExportAll
            // 
            this.btnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new System.Drawing.Point(982, 8);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 26);
            this.btnExportAll.TabIndex = 7;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(638, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 10F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(661, 10);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(166, 23);
            this.dtpEndTime.TabIndex = 5;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 10F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(466, 10);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(166, 23);
            this.dtpStartTime.TabIndex = 4;
            // 
            // comboSalesType
            // 
            this.comboSalesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSalesType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboSalesType.Font = new System.Drawing.Font("宋体", 10F);
            this.comboSalesType.FormattingEnabled = true;
            this.comboSalesType.Location = new System.Drawing.Point(321, 11);
            this.comboSalesType.Name = "comboSalesType";
            this.comboSalesType.Size = new System.Drawing.Size(138, 21);
            this.comboSalesType.TabIndex = 3;
            // 
            // txtSalesNo
            // 
            this.txtSalesNo.EmptyTextTip = null;
            this.txtSalesNo.Font = new System.Drawing.Font("宋体", 10F);
            this.txtSalesNo.Location = new System.Drawing.Point(12, 10);
            this.txtSalesNo.Name = "txtSalesNo";
            this.txtSalesNo.Size = new System.Drawing.Size(158, 23);
            this.txtSalesNo.TabIndex = 2;
            this.txtSalesNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalesNo_KeyDown);
            // 
            // comSalesMan
            // 
            this.comSalesMan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSalesMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comSalesMan.Font = new System.Drawing.Font("宋体", 10F);
            this.comSalesMan.FormattingEnabled = true;
            this.comSalesMan.Location = new System.Drawing.Point(381, 46);
            this.comSalesMan.Name = "comSalesMan";
            this.comSalesMan.Size = new System.Drawing.Size(138, 21);
            this.comSalesMan.TabIndex = 1;
            // 
            // comboStaff
            // 
            this.comboStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboStaff.Font = new System.Drawing.Font("宋体", 10F);
            this.comboStaff.FormattingEnabled = true;
            this.comboStaff.Location = new System.Drawing.Point(176, 11);
            this.comboStaff.Name = "comboStaff";
            this.comboStaff.Size = new System.Drawing.Size(138, 21);
            this.comboStaff.TabIndex = 1;
            // 
            // tButton1
            // 
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(833, 8);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(60, 26);
            this.tButton1.TabIndex = 0;
            this.tButton1.Text = "查询";
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 698);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1880, 40);
            this.panel2.TabIndex = 1;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1880, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvSaleH);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1880, 618);
            this.panel3.TabIndex = 2;
            // 
            // dgvSaleH
            // 
            this.dgvSaleH.AllowUserToAddRows = false;
            this.dgvSaleH.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSaleH.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSaleH.AutoGenerateColumns = false;
            this.dgvSaleH.BackgroundColor = System.Drawing.Color.White;
            this.dgvSaleH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSaleH.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSaleH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSaleH.ColumnHeadersHeight = 30;
            this.dgvSaleH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.dgvLineNo,
            this.salesNoDataGridViewTextBoxColumn,
            this.pOSIdDataGridViewTextBoxColumn,
            this.POSType,
            this.cashierNameDataGridViewTextBoxColumn,
            this.cashierCodeDataGridViewTextBoxColumn,
            this.SalesDate,
            this.salesTimeDataGridViewTextBoxColumn,
            this.SalesmanName1,
            this.retailAmtDataGridViewTextBoxColumn,
            this.salesAmtDataGridViewTextBoxColumn,
            this.discountAmtDataGridViewTextBoxColumn,
            this.dgvVIPDiscAmt,
            this.vIPDiscAmtDataGridViewTextBoxColumn,
            this.tTLDiscAmtDataGridViewTextBoxColumn,
            this.RoundAmt,
            this.payAmtDataGridViewTextBoxColumn,
            this.changeAmtDataGridViewTextBoxColumn,
            this.SingleTTLDiscAmt,
            this.FullOrderTTLDiscAmt,
            this.custCodeDataGridViewTextBoxColumn,
            this.dgvPayInfo,
            this.SerialNum,
            this.returnSalesNoDataGridViewTextBoxColumn,
            this.voidSalesNoDataGridViewTextBoxColumn,
            this.remarkDataGridViewTextBoxColumn});
            this.dgvSaleH.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvSaleH.CustomGridColumns = null;
            this.dgvSaleH.DataSource = this.salesHMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSaleH.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSaleH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSaleH.EnableHeadersVisualStyles = false;
            this.dgvSaleH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSaleH.Location = new System.Drawing.Point(0, 0);
            this.dgvSaleH.Name = "dgvSaleH";
            this.dgvSaleH.RowHeadersVisible = false;
            this.dgvSaleH.RowTemplate.Height = 30;
            this.dgvSaleH.RowTemplate.ReadOnly = true;
            this.dgvSaleH.Size = new System.Drawing.Size(1880, 618);
            this.dgvSaleH.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 150;
            // 
            // dgvLineNo
            // 
            this.dgvLineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvLineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLineNo.HeaderText = "序号";
            this.dgvLineNo.Name = "dgvLineNo";
            this.dgvLineNo.Width = 50;
            // 
            // salesNoDataGridViewTextBoxColumn
            // 
            this.salesNoDataGridViewTextBoxColumn.DataPropertyName = "SalesNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.salesNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.salesNoDataGridViewTextBoxColumn.HeaderText = "销售单号";
            this.salesNoDataGridViewTextBoxColumn.Name = "salesNoDataGridViewTextBoxColumn";
            this.salesNoDataGridViewTextBoxColumn.Width = 150;
            // 
            // pOSIdDataGridViewTextBoxColumn
            // 
            this.pOSIdDataGridViewTextBoxColumn.DataPropertyName = "POSId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pOSIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.pOSIdDataGridViewTextBoxColumn.HeaderText = "收银机编号";
            this.pOSIdDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.pOSIdDataGridViewTextBoxColumn.Name = "pOSIdDataGridViewTextBoxColumn";
            this.pOSIdDataGridViewTextBoxColumn.Width = 80;
            // 
            // POSType
            // 
            this.POSType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.POSType.DataPropertyName = "POSType";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.POSType.DefaultCellStyle = dataGridViewCellStyle7;
            this.POSType.HeaderText = "收银类型";
            this.POSType.Name = "POSType";
            this.POSType.Width = 80;
            // 
            // cashierNameDataGridViewTextBoxColumn
            // 
            this.cashierNameDataGridViewTextBoxColumn.DataPropertyName = "CashierName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cashierNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.cashierNameDataGridViewTextBoxColumn.HeaderText = "收银员姓名";
            this.cashierNameDataGridViewTextBoxColumn.Name = "cashierNameDataGridViewTextBoxColumn";
            this.cashierNameDataGridViewTextBoxColumn.Width = 85;
            // 
            // cashierCodeDataGridViewTextBoxColumn
            // 
            this.cashierCodeDataGridViewTextBoxColumn.DataPropertyName = "CashierCode";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cashierCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.cashierCodeDataGridViewTextBoxColumn.HeaderText = "收银员编号";
            this.cashierCodeDataGridViewTextBoxColumn.Name = "cashierCodeDataGridViewTextBoxColumn";
            this.cashierCodeDataGridViewTextBoxColumn.Width = 85;
            // 
            // SalesDate
            // 
            this.SalesDate.DataPropertyName = "SalesDate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "yyyy-MM-dd";
            this.SalesDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.SalesDate.HeaderText = "销售日期";
            this.SalesDate.MinimumWidth = 100;
            this.SalesDate.Name = "SalesDate";
            // 
            // salesTimeDataGridViewTextBoxColumn
            // 
            this.salesTimeDataGridViewTextBoxColumn.DataPropertyName = "SalesTime";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.salesTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.salesTimeDataGridViewTextBoxColumn.HeaderText = "销售时间";
            this.salesTimeDataGridViewTextBoxColumn.Name = "salesTimeDataGridViewTextBoxColumn";
            this.salesTimeDataGridViewTextBoxColumn.Width = 85;
            // 
            // SalesmanName1
            // 
            this.SalesmanName1.DataPropertyName = "SalesmanName1";
            this.SalesmanName1.HeaderText = "导购员";
            this.SalesmanName1.Name = "SalesmanName1";
            this.SalesmanName1.ReadOnly = true;
            // 
            // retailAmtDataGridViewTextBoxColumn
            // 
            this.retailAmtDataGridViewTextBoxColumn.DataPropertyName = "RetailAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.retailAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.retailAmtDataGridViewTextBoxColumn.HeaderText = "零售总价";
            this.retailAmtDataGridViewTextBoxColumn.Name = "retailAmtDataGridViewTextBoxColumn";
            this.retailAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // salesAmtDataGridViewTextBoxColumn
            // 
            this.salesAmtDataGridViewTextBoxColumn.DataPropertyName = "SalesAmt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.salesAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.salesAmtDataGridViewTextBoxColumn.HeaderText = "销售总价";
            this.salesAmtDataGridViewTextBoxColumn.Name = "salesAmtDataGridViewTextBoxColumn";
            this.salesAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // discountAmtDataGridViewTextBoxColumn
            // 
            this.discountAmtDataGridViewTextBoxColumn.DataPropertyName = "DiscountAmt";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.discountAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.discountAmtDataGridViewTextBoxColumn.HeaderText = "促销金额";
            this.discountAmtDataGridViewTextBoxColumn.Name = "discountAmtDataGridViewTextBoxColumn";
            this.discountAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // dgvVIPDiscAmt
            // 
            this.dgvVIPDiscAmt.DataPropertyName = "VIPDiscAmt";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.dgvVIPDiscAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvVIPDiscAmt.HeaderText = "会员折扣";
            this.dgvVIPDiscAmt.Name = "dgvVIPDiscAmt";
            this.dgvVIPDiscAmt.Width = 80;
            // 
            // vIPDiscAmtDataGridViewTextBoxColumn
            // 
            this.vIPDiscAmtDataGridViewTextBoxColumn.DataPropertyName = "FullMarkdownAmt";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.vIPDiscAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.vIPDiscAmtDataGridViewTextBoxColumn.HeaderText = "满减金额";
            this.vIPDiscAmtDataGridViewTextBoxColumn.Name = "vIPDiscAmtDataGridViewTextBoxColumn";
            this.vIPDiscAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // tTLDiscAmtDataGridViewTextBoxColumn
            // 
            this.tTLDiscAmtDataGridViewTextBoxColumn.DataPropertyName = "TTLDiscAmt";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.tTLDiscAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.tTLDiscAmtDataGridViewTextBoxColumn.HeaderText = "整单折扣";
            this.tTLDiscAmtDataGridViewTextBoxColumn.Name = "tTLDiscAmtDataGridViewTextBoxColumn";
            // 
            // RoundAmt
            // 
            this.RoundAmt.DataPropertyName = "RoundAmt";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.RoundAmt.DefaultCellStyle = dataGridViewCellStyle18;
            this.RoundAmt.HeaderText = "抹零金额";
            this.RoundAmt.Name = "RoundAmt";
            this.RoundAmt.ReadOnly = true;
            this.RoundAmt.Width = 80;
            // 
            // payAmtDataGridViewTextBoxColumn
            // 
            this.payAmtDataGridViewTextBoxColumn.DataPropertyName = "PayAmt";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            this.payAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.payAmtDataGridViewTextBoxColumn.HeaderText = "实付金额";
            this.payAmtDataGridViewTextBoxColumn.Name = "payAmtDataGridViewTextBoxColumn";
            this.payAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // changeAmtDataGridViewTextBoxColumn
            // 
            this.changeAmtDataGridViewTextBoxColumn.DataPropertyName = "ChangeAmt";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.changeAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.changeAmtDataGridViewTextBoxColumn.HeaderText = "找零金额";
            this.changeAmtDataGridViewTextBoxColumn.Name = "changeAmtDataGridViewTextBoxColumn";
            this.changeAmtDataGridViewTextBoxColumn.Width = 80;
            // 
            // SingleTTLDiscAmt
            // 
            this.SingleTTLDiscAmt.DataPropertyName = "SingleTTLDiscAmt";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            this.SingleTTLDiscAmt.DefaultCellStyle = dataGridViewCellStyle21;
            this.SingleTTLDiscAmt.HeaderText = "单品优惠";
            this.SingleTTLDiscAmt.Name = "SingleTTLDiscAmt";
            this.SingleTTLDiscAmt.ReadOnly = true;
            // 
            // FullOrderTTLDiscAmt
            // 
            this.FullOrderTTLDiscAmt.DataPropertyName = "FullOrderTTLDiscAmt";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.FullOrderTTLDiscAmt.DefaultCellStyle = dataGridViewCellStyle22;
            this.FullOrderTTLDiscAmt.HeaderText = "全场优惠";
            this.FullOrderTTLDiscAmt.Name = "FullOrderTTLDiscAmt";
            this.FullOrderTTLDiscAmt.ReadOnly = true;
            // 
            // custCodeDataGridViewTextBoxColumn
            // 
            this.custCodeDataGridViewTextBoxColumn.DataPropertyName = "CustCode";
            this.custCodeDataGridViewTextBoxColumn.HeaderText = "会员卡号";
            this.custCodeDataGridViewTextBoxColumn.Name = "custCodeDataGridViewTextBoxColumn";
            // 
            // dgvPayInfo
            // 
            this.dgvPayInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dgvPayInfo.DataPropertyName = "PayInfo";
            this.dgvPayInfo.HeaderText = "支付信息";
            this.dgvPayInfo.Name = "dgvPayInfo";
            this.dgvPayInfo.Width = 80;
            // 
            // SerialNum
            // 
            this.SerialNum.DataPropertyName = "SerialNum";
            this.SerialNum.HeaderText = "流水号";
            this.SerialNum.Name = "SerialNum";
            // 
            // returnSalesNoDataGridViewTextBoxColumn
            // 
            this.returnSalesNoDataGridViewTextBoxColumn.DataPropertyName = "ReturnSalesNo";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.returnSalesNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.returnSalesNoDataGridViewTextBoxColumn.HeaderText = "退货单号";
            this.returnSalesNoDataGridViewTextBoxColumn.Name = "returnSalesNoDataGridViewTextBoxColumn";
            this.returnSalesNoDataGridViewTextBoxColumn.Width = 150;
            // 
            // voidSalesNoDataGridViewTextBoxColumn
            // 
            this.voidSalesNoDataGridViewTextBoxColumn.DataPropertyName = "VoidSalesNo";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.voidSalesNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle24;
            this.voidSalesNoDataGridViewTextBoxColumn.HeaderText = "取消单单号";
            this.voidSalesNoDataGridViewTextBoxColumn.Name = "voidSalesNoDataGridViewTextBoxColumn";
            this.voidSalesNoDataGridViewTextBoxColumn.Width = 150;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "Remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "备注";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            // 
            // salesHMasterBindingSource
            // 
            this.salesHMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesHMaster);
            // 
            // FrmSaleHList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1880, 738);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSaleHList";
            this.Text = "销售列表";
            this.Load += new System.EventHandler(this.FrmSaleHList_Load);
            this.Shown += new System.EventHandler(this.FrmSaleHList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesHMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.ComboBox comboSalesType;
        private TextBoxWatermark.WatermarkTextBox txtSalesNo;
        private System.Windows.Forms.ComboBox comboStaff;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TDataGridView dgvSaleH;
        private System.Windows.Forms.BindingSource salesHMasterBindingSource;
        private DrasaRia.TControl.TButton btnExportPage;
        private DrasaRia.TControl.TButton btnExportAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesTypeDataGridViewTextBoxColumn;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.Label lblPosId;
        private TextBoxWatermark.WatermarkTextBox txtPosId;
        private System.Windows.Forms.Label lblCustCode;
        private TextBoxWatermark.WatermarkTextBox txtCustCode;
        private System.Windows.Forms.ComboBox comSalesMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pOSIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn POSType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesmanName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVIPDiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn vIPDiscAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tTLDiscAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoundAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn changeAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SingleTTLDiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn FullOrderTTLDiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn returnSalesNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn voidSalesNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDB;
    }
}
