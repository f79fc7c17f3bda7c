namespace DrasaRia.StockManageUI
{
    partial class FrmSTKOutInHList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSTKOutInHList));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvStockAdjHList = new DrasaRia.TControl.TDataGridView();
            this.dgvCheBox1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutInCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutInTTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AprrovedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AprrovedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTKOutInHMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.txtOutInCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnDele = new DrasaRia.TControl.TButton();
            this.btnInsert = new DrasaRia.TControl.TButton();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outInCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outInTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outInDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outInTTLAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handlerByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeleteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isUploadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUpdateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUpdateByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedByNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockAdjHList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKOutInHMasterBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.dgvStockAdjHList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1232, 483);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 443);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1232, 40);
            this.panel3.TabIndex = 2;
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
            this.pagerControl1.Size = new System.Drawing.Size(1232, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // dgvStockAdjHList
            // 
            this.dgvStockAdjHList.AllowUserToAddRows = false;
            this.dgvStockAdjHList.AllowUserToDeleteRows = false;
            this.dgvStockAdjHList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvStockAdjHList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStockAdjHList.AutoGenerateColumns = false;
            this.dgvStockAdjHList.BackgroundColor = System.Drawing.Color.White;
            this.dgvStockAdjHList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStockAdjHList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvStockAdjHList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStockAdjHList.ColumnHeadersHeight = 35;
            this.dgvStockAdjHList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStockAdjHList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheBox1,
            this.LineNo,
            this.dgvBtnUpdate1,
            this.Id,
            this.OutInCode,
            this.OutType,
            this.OutInTTLAmt,
            this.StatusName,
            this.CreatedName,
            this.CreatedTime,
            this.AprrovedName,
            this.AprrovedTime,
            this.Remark,
            this.idDataGridViewTextBoxColumn,
            this.storeIdDataGridViewTextBoxColumn,
            this.storeCodeDataGridViewTextBoxColumn,
            this.outInCodeDataGridViewTextBoxColumn,
            this.outInTypeDataGridViewTextBoxColumn,
            this.outTypeDataGridViewTextBoxColumn,
            this.outInDateDataGridViewTextBoxColumn,
            this.outInTTLAmtDataGridViewTextBoxColumn,
            this.handlerByDataGridViewTextBoxColumn,
            this.remarkDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.statusNameDataGridViewTextBoxColumn,
            this.isDeleteDataGridViewTextBoxColumn,
            this.isUploadDataGridViewTextBoxColumn,
            this.createdTimeDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.lastUpdateTimeDataGridViewTextBoxColumn,
            this.lastUpdateByDataGridViewTextBoxColumn,
            this.aprrovedTimeDataGridViewTextBoxColumn,
            this.aprrovedByDataGridViewTextBoxColumn,
            this.define1DataGridViewTextBoxColumn,
            this.define2DataGridViewTextBoxColumn,
            this.define3DataGridViewTextBoxColumn,
            this.define4DataGridViewTextBoxColumn,
            this.createdNameDataGridViewTextBoxColumn,
            this.aprrovedNameDataGridViewTextBoxColumn,
            this.aprrovedByNameDataGridViewTextBoxColumn,
            this.objectStateDataGridViewTextBoxColumn});
            this.dgvStockAdjHList.CustomFormats = "NNNNNN2";
            this.dgvStockAdjHList.CustomGridColumns = null;
            this.dgvStockAdjHList.DataSource = this.sTKOutInHMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStockAdjHList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStockAdjHList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStockAdjHList.EnableHeadersVisualStyles = false;
            this.dgvStockAdjHList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvStockAdjHList.Location = new System.Drawing.Point(0, 0);
            this.dgvStockAdjHList.Name = "dgvStockAdjHList";
            this.dgvStockAdjHList.RowHeadersVisible = false;
            this.dgvStockAdjHList.RowTemplate.Height = 35;
            this.dgvStockAdjHList.Size = new System.Drawing.Size(1232, 483);
            this.dgvStockAdjHList.TabIndex = 0;
            this.dgvStockAdjHList.DataSourceChanged += new System.EventHandler(this.dgvStockAdjHList_DataSourceChanged);
            this.dgvStockAdjHList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStockAdjHList_CellContentClick);
            this.dgvStockAdjHList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStockAdjHList_CellFormatting);
            // 
            // dgvCheBox1
            // 
            this.dgvCheBox1.DataPropertyName = "dgvCheBox";
            this.dgvCheBox1.HeaderText = "选择";
            this.dgvCheBox1.Name = "dgvCheBox1";
            this.dgvCheBox1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheBox1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheBox1.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 60;
            // 
            // dgvBtnUpdate1
            // 
            this.dgvBtnUpdate1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.DataPropertyName = "dgvBtnUpdate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnUpdate1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBtnUpdate1.HeaderText = "编辑";
            this.dgvBtnUpdate1.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.Name = "dgvBtnUpdate1";
            this.dgvBtnUpdate1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnUpdate1.Text = "编辑";
            this.dgvBtnUpdate1.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate1.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.Width = 60;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // OutInCode
            // 
            this.OutInCode.DataPropertyName = "OutInCode";
            this.OutInCode.HeaderText = "单据号";
            this.OutInCode.Name = "OutInCode";
            this.OutInCode.ReadOnly = true;
            this.OutInCode.Width = 140;
            // 
            // OutType
            // 
            this.OutType.DataPropertyName = "OutType";
            this.OutType.HeaderText = "单据类型";
            this.OutType.Name = "OutType";
            this.OutType.ReadOnly = true;
            this.OutType.Width = 80;
            // 
            // OutInTTLAmt
            // 
            this.OutInTTLAmt.DataPropertyName = "OutInTTLAmt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.OutInTTLAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.OutInTTLAmt.HeaderText = "单据金额";
            this.OutInTTLAmt.Name = "OutInTTLAmt";
            this.OutInTTLAmt.ReadOnly = true;
            this.OutInTTLAmt.Width = 80;
            // 
            // StatusName
            // 
            this.StatusName.DataPropertyName = "StatusName";
            this.StatusName.HeaderText = "状态";
            this.StatusName.Name = "StatusName";
            this.StatusName.ReadOnly = true;
            this.StatusName.Width = 60;
            // 
            // CreatedName
            // 
            this.CreatedName.DataPropertyName = "CreatedName";
            this.CreatedName.HeaderText = "制单人";
            this.CreatedName.Name = "CreatedName";
            this.CreatedName.ReadOnly = true;
            // 
            // CreatedTime
            // 
            this.CreatedTime.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle6.Format = "yyyy-MM-dd";
            dataGridViewCellStyle6.NullValue = null;
            this.CreatedTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.CreatedTime.HeaderText = "制单日期";
            this.CreatedTime.Name = "CreatedTime";
            this.CreatedTime.ReadOnly = true;
            this.CreatedTime.Width = 120;
            // 
            // AprrovedName
            // 
            this.AprrovedName.DataPropertyName = "AprrovedName";
            this.AprrovedName.HeaderText = "审核人";
            this.AprrovedName.Name = "AprrovedName";
            this.AprrovedName.ReadOnly = true;
            // 
            // AprrovedTime
            // 
            this.AprrovedTime.DataPropertyName = "AprrovedTime";
            dataGridViewCellStyle7.Format = "yyyy-MM-dd";
            dataGridViewCellStyle7.NullValue = null;
            this.AprrovedTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.AprrovedTime.HeaderText = "审核日期";
            this.AprrovedTime.Name = "AprrovedTime";
            this.AprrovedTime.ReadOnly = true;
            this.AprrovedTime.Width = 120;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // sTKOutInHMasterBindingSource
            // 
            this.sTKOutInHMasterBindingSource.DataSource = typeof(DrasaRia.StockManage.Entity.STKOutInHMaster);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.comboType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Controls.Add(this.txtOutInCode);
            this.panel1.Controls.Add(this.btnDele);
            this.panel1.Controls.Add(this.btnInsert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1232, 44);
            this.panel1.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new System.Drawing.Point(511, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(72, 13);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "单据类型：";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDate.Location = new System.Drawing.Point(144, 16);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(72, 13);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "制单日期：";
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(716, 10);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 8;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // comboType
            // 
            this.comboType.DisplayMember = "Id";
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboType.Font = new System.Drawing.Font("宋体", 11F);
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(589, 10);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(121, 23);
            this.comboType.TabIndex = 7;
            this.comboType.ValueMember = "Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(350, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(374, 10);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(130, 24);
            this.dtpEnd.TabIndex = 5;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(221, 10);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(121, 24);
            this.dtpStart.TabIndex = 4;
            this.dtpStart.Value = new System.DateTime(2018, 1, 10, 9, 24, 15, 0);
            // 
            // txtOutInCode
            // 
            this.txtOutInCode.EmptyTextTip = null;
            this.txtOutInCode.Font = new System.Drawing.Font("宋体", 11F);
            this.txtOutInCode.Location = new System.Drawing.Point(8, 10);
            this.txtOutInCode.Name = "txtOutInCode";
            this.txtOutInCode.Size = new System.Drawing.Size(135, 24);
            this.txtOutInCode.TabIndex = 3;
            this.txtOutInCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutInCode_KeyDown);
            // 
            // btnDele
            // 
            this.btnDele.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDele.FunctionName = null;
            this.btnDele.Location = new System.Drawing.Point(844, 10);
            this.btnDele.Name = "btnDele";
            this.btnDele.Size = new System.Drawing.Size(60, 26);
            this.btnDele.TabIndex = 2;
            this.btnDele.Text = "删除";
            this.btnDele.UseVisualStyleBackColor = false;
            this.btnDele.Click += new System.EventHandler(this.btnDele_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsert.FunctionName = null;
            this.btnInsert.Location = new System.Drawing.Point(780, 10);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(60, 26);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "新增";
            this.btnInsert.UseVisualStyleBackColor = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "StoreId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "StoreId";
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            // 
            // storeCodeDataGridViewTextBoxColumn
            // 
            this.storeCodeDataGridViewTextBoxColumn.DataPropertyName = "StoreCode";
            this.storeCodeDataGridViewTextBoxColumn.HeaderText = "StoreCode";
            this.storeCodeDataGridViewTextBoxColumn.Name = "storeCodeDataGridViewTextBoxColumn";
            // 
            // outInCodeDataGridViewTextBoxColumn
            // 
            this.outInCodeDataGridViewTextBoxColumn.DataPropertyName = "OutInCode";
            this.outInCodeDataGridViewTextBoxColumn.HeaderText = "OutInCode";
            this.outInCodeDataGridViewTextBoxColumn.Name = "outInCodeDataGridViewTextBoxColumn";
            // 
            // outInTypeDataGridViewTextBoxColumn
            // 
            this.outInTypeDataGridViewTextBoxColumn.DataPropertyName = "OutInType";
            this.outInTypeDataGridViewTextBoxColumn.HeaderText = "OutInType";
            this.outInTypeDataGridViewTextBoxColumn.Name = "outInTypeDataGridViewTextBoxColumn";
            // 
            // outTypeDataGridViewTextBoxColumn
            // 
            this.outTypeDataGridViewTextBoxColumn.DataPropertyName = "OutType";
            this.outTypeDataGridViewTextBoxColumn.HeaderText = "OutType";
            this.outTypeDataGridViewTextBoxColumn.Name = "outTypeDataGridViewTextBoxColumn";
            this.outTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // outInDateDataGridViewTextBoxColumn
            // 
            this.outInDateDataGridViewTextBoxColumn.DataPropertyName = "OutInDate";
            this.outInDateDataGridViewTextBoxColumn.HeaderText = "OutInDate";
            this.outInDateDataGridViewTextBoxColumn.Name = "outInDateDataGridViewTextBoxColumn";
            // 
            // outInTTLAmtDataGridViewTextBoxColumn
            // 
            this.outInTTLAmtDataGridViewTextBoxColumn.DataPropertyName = "OutInTTLAmt";
            this.outInTTLAmtDataGridViewTextBoxColumn.HeaderText = "OutInTTLAmt";
            this.outInTTLAmtDataGridViewTextBoxColumn.Name = "outInTTLAmtDataGridViewTextBoxColumn";
            // 
            // handlerByDataGridViewTextBoxColumn
            // 
            this.handlerByDataGridViewTextBoxColumn.DataPropertyName = "handlerBy";
            this.handlerByDataGridViewTextBoxColumn.HeaderText = "handlerBy";
            this.handlerByDataGridViewTextBoxColumn.Name = "handlerByDataGridViewTextBoxColumn";
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "Remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "Remark";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            // 
            // statusNameDataGridViewTextBoxColumn
            // 
            this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "StatusName";
            this.statusNameDataGridViewTextBoxColumn.HeaderText = "StatusName";
            this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
            this.statusNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isDeleteDataGridViewTextBoxColumn
            // 
            this.isDeleteDataGridViewTextBoxColumn.DataPropertyName = "IsDelete";
            this.isDeleteDataGridViewTextBoxColumn.HeaderText = "IsDelete";
            this.isDeleteDataGridViewTextBoxColumn.Name = "isDeleteDataGridViewTextBoxColumn";
            // 
            // isUploadDataGridViewTextBoxColumn
            // 
            this.isUploadDataGridViewTextBoxColumn.DataPropertyName = "IsUpload";
            this.isUploadDataGridViewTextBoxColumn.HeaderText = "IsUpload";
            this.isUploadDataGridViewTextBoxColumn.Name = "isUploadDataGridViewTextBoxColumn";
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "CreatedTime";
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "CreatedTime";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "CreatedBy";
            this.createdByDataGridViewTextBoxColumn.HeaderText = "CreatedBy";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            // 
            // lastUpdateTimeDataGridViewTextBoxColumn
            // 
            this.lastUpdateTimeDataGridViewTextBoxColumn.DataPropertyName = "LastUpdateTime";
            this.lastUpdateTimeDataGridViewTextBoxColumn.HeaderText = "LastUpdateTime";
            this.lastUpdateTimeDataGridViewTextBoxColumn.Name = "lastUpdateTimeDataGridViewTextBoxColumn";
            // 
            // lastUpdateByDataGridViewTextBoxColumn
            // 
            this.lastUpdateByDataGridViewTextBoxColumn.DataPropertyName = "LastUpdateBy";
            this.lastUpdateByDataGridViewTextBoxColumn.HeaderText = "LastUpdateBy";
            this.lastUpdateByDataGridViewTextBoxColumn.Name = "lastUpdateByDataGridViewTextBoxColumn";
            // 
            // aprrovedTimeDataGridViewTextBoxColumn
            // 
            this.aprrovedTimeDataGridViewTextBoxColumn.DataPropertyName = "AprrovedTime";
            this.aprrovedTimeDataGridViewTextBoxColumn.HeaderText = "AprrovedTime";
            this.aprrovedTimeDataGridViewTextBoxColumn.Name = "aprrovedTimeDataGridViewTextBoxColumn";
            // 
            // aprrovedByDataGridViewTextBoxColumn
            // 
            this.aprrovedByDataGridViewTextBoxColumn.DataPropertyName = "AprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.HeaderText = "AprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.Name = "aprrovedByDataGridViewTextBoxColumn";
            // 
            // define1DataGridViewTextBoxColumn
            // 
            this.define1DataGridViewTextBoxColumn.DataPropertyName = "Define1";
            this.define1DataGridViewTextBoxColumn.HeaderText = "Define1";
            this.define1DataGridViewTextBoxColumn.Name = "define1DataGridViewTextBoxColumn";
            // 
            // define2DataGridViewTextBoxColumn
            // 
            this.define2DataGridViewTextBoxColumn.DataPropertyName = "Define2";
            this.define2DataGridViewTextBoxColumn.HeaderText = "Define2";
            this.define2DataGridViewTextBoxColumn.Name = "define2DataGridViewTextBoxColumn";
            // 
            // define3DataGridViewTextBoxColumn
            // 
            this.define3DataGridViewTextBoxColumn.DataPropertyName = "Define3";
            this.define3DataGridViewTextBoxColumn.HeaderText = "Define3";
            this.define3DataGridViewTextBoxColumn.Name = "define3DataGridViewTextBoxColumn";
            // 
            // define4DataGridViewTextBoxColumn
            // 
            this.define4DataGridViewTextBoxColumn.DataPropertyName = "Define4";
            this.define4DataGridViewTextBoxColumn.HeaderText = "Define4";
            this.define4DataGridViewTextBoxColumn.Name = "define4DataGridViewTextBoxColumn";
            // 
            // createdNameDataGridViewTextBoxColumn
            // 
            this.createdNameDataGridViewTextBoxColumn.DataPropertyName = "CreatedName";
            this.createdNameDataGridViewTextBoxColumn.HeaderText = "CreatedName";
            this.createdNameDataGridViewTextBoxColumn.Name = "createdNameDataGridViewTextBoxColumn";
            // 
            // aprrovedNameDataGridViewTextBoxColumn
            // 
            this.aprrovedNameDataGridViewTextBoxColumn.DataPropertyName = "AprrovedName";
            this.aprrovedNameDataGridViewTextBoxColumn.HeaderText = "AprrovedName";
            this.aprrovedNameDataGridViewTextBoxColumn.Name = "aprrovedNameDataGridViewTextBoxColumn";
            // 
            // aprrovedByNameDataGridViewTextBoxColumn
            // 
            this.aprrovedByNameDataGridViewTextBoxColumn.DataPropertyName = "AprrovedByName";
            this.aprrovedByNameDataGridViewTextBoxColumn.HeaderText = "AprrovedByName";
            this.aprrovedByNameDataGridViewTextBoxColumn.Name = "aprrovedByNameDataGridViewTextBoxColumn";
            // 
            // objectStateDataGridViewTextBoxColumn
            // 
            this.objectStateDataGridViewTextBoxColumn.DataPropertyName = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.HeaderText = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.Name = "objectStateDataGridViewTextBoxColumn";
            // 
            // FrmSTKOutInHList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 527);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSTKOutInHList";
            this.Text = "商品出入库";
            this.Load += new System.EventHandler(this.FrmSTKOutInHList_Load);
            this.Shown += new System.EventHandler(this.FrmSTKOutInHList_Shown);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockAdjHList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKOutInHMasterBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnDele;
        private DrasaRia.TControl.TButton btnInsert;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.ComboBox comboType;
        private DrasaRia.TControl.TButton btnCheck;
        private System.Windows.Forms.Panel panel3;
        private TextBoxWatermark.WatermarkTextBox txtOutInCode;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.BindingSource sTKOutInHMasterBindingSource;
        private DrasaRia.TControl.TDataGridView dgvStockAdjHList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutInCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutInTTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outInCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outInTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outInDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outInTTLAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn handlerByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeleteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isUploadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastUpdateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastUpdateByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedByNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
    }
}
