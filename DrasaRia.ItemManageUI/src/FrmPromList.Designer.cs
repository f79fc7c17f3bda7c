namespace DrasaRia.ItemManageUI {
    partial class FrmPromList {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPromList));
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvProm = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvCopy = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvStop = new System.Windows.Forms.DataGridViewLinkColumn();
            this.promNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.promNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.promStartDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.promEndDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PromStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PromEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AprrovedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AprrovedByAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PromRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReductItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.promHMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.btndel = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promHMasterBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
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
            this.pagerControl1.Size = new System.Drawing.Size(1020, 40);
            this.pagerControl1.TabIndex = 21;
            // 
            // dgvProm
            // 
            this.dgvProm.AllowUserToAddRows = false;
            this.dgvProm.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvProm.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProm.AutoGenerateColumns = false;
            this.dgvProm.BackgroundColor = System.Drawing.Color.White;
            this.dgvProm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProm.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvProm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProm.ColumnHeadersHeight = 35;
            this.dgvProm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.dgvCopy,
            this.dgvStop,
            this.promNoDataGridViewTextBoxColumn,
            this.promNameDataGridViewTextBoxColumn,
            this.GradeName,
            this.promStartDateDataGridViewTextBoxColumn,
            this.promEndDateDataGridViewTextBoxColumn,
            this.PromStartTime,
            this.PromEndTime,
            this.statusDataGridViewTextBoxColumn,
            this.createdTimeDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.AprrovedTime,
            this.AprrovedByAccount,
            this.PromRemark,
            this.ReductItemType});
            this.dgvProm.CustomFormats = "NNNNNNNNNNNN2";
            this.dgvProm.CustomGridColumns = null;
            this.dgvProm.DataSource = this.promHMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProm.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProm.EnableHeadersVisualStyles = false;
            this.dgvProm.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvProm.Location = new System.Drawing.Point(0, 0);
            this.dgvProm.Name = "dgvProm";
            this.dgvProm.RowHeadersVisible = false;
            this.dgvProm.RowTemplate.Height = 35;
            this.dgvProm.Size = new System.Drawing.Size(1020, 611);
            this.dgvProm.TabIndex = 0;
            this.dgvProm.DataSourceChanged += new System.EventHandler(this.dgvProm_DataSourceChanged);
            this.dgvProm.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProm_CellClick);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckBox.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 45;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.DataPropertyName = "dgvBtnUpdate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 50;
            // 
            // dgvCopy
            // 
            this.dgvCopy.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvCopy.DataPropertyName = "dgvCopy";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCopy.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvCopy.HeaderText = "操作";
            this.dgvCopy.LinkColor = System.Drawing.Color.Empty;
            this.dgvCopy.MinimumWidth = 60;
            this.dgvCopy.Name = "dgvCopy";
            this.dgvCopy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCopy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCopy.Text = "复制促销";
            this.dgvCopy.UseColumnTextForLinkValue = true;
            this.dgvCopy.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvCopy.Width = 60;
            // 
            // dgvStop
            // 
            this.dgvStop.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvStop.DataPropertyName = "dgvStop";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvStop.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvStop.HeaderText = "终止";
            this.dgvStop.LinkColor = System.Drawing.Color.Empty;
            this.dgvStop.MinimumWidth = 50;
            this.dgvStop.Name = "dgvStop";
            this.dgvStop.Text = "终止";
            this.dgvStop.UseColumnTextForLinkValue = true;
            this.dgvStop.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvStop.Width = 50;
            // 
            // promNoDataGridViewTextBoxColumn
            // 
            this.promNoDataGridViewTextBoxColumn.DataPropertyName = "PromCode";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.promNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.promNoDataGridViewTextBoxColumn.HeaderText = "促销单号";
            this.promNoDataGridViewTextBoxColumn.Name = "promNoDataGridViewTextBoxColumn";
            this.promNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.promNoDataGridViewTextBoxColumn.Width = 120;
            // 
            // promNameDataGridViewTextBoxColumn
            // 
            this.promNameDataGridViewTextBoxColumn.DataPropertyName = "PromName";
            this.promNameDataGridViewTextBoxColumn.HeaderText = "促销名称";
            this.promNameDataGridViewTextBoxColumn.MinimumWidth = 140;
            this.promNameDataGridViewTextBoxColumn.Name = "promNameDataGridViewTextBoxColumn";
            this.promNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.promNameDataGridViewTextBoxColumn.Width = 140;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.HeaderText = "会员类别";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // promStartDateDataGridViewTextBoxColumn
            // 
            this.promStartDateDataGridViewTextBoxColumn.DataPropertyName = "PromStartDate";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "yyyy-MM-dd";
            this.promStartDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.promStartDateDataGridViewTextBoxColumn.HeaderText = "开始日期";
            this.promStartDateDataGridViewTextBoxColumn.Name = "promStartDateDataGridViewTextBoxColumn";
            this.promStartDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // promEndDateDataGridViewTextBoxColumn
            // 
            this.promEndDateDataGridViewTextBoxColumn.DataPropertyName = "PromEndDate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "yyyy-MM-dd";
            dataGridViewCellStyle10.NullValue = null;
            this.promEndDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.promEndDateDataGridViewTextBoxColumn.HeaderText = "结束日期";
            this.promEndDateDataGridViewTextBoxColumn.Name = "promEndDateDataGridViewTextBoxColumn";
            this.promEndDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // PromStartTime
            // 
            this.PromStartTime.DataPropertyName = "PromStartTime";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.NullValue = null;
            this.PromStartTime.DefaultCellStyle = dataGridViewCellStyle11;
            this.PromStartTime.HeaderText = "开始时间";
            this.PromStartTime.Name = "PromStartTime";
            this.PromStartTime.ReadOnly = true;
            // 
            // PromEndTime
            // 
            this.PromEndTime.DataPropertyName = "PromEndTime";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PromEndTime.DefaultCellStyle = dataGridViewCellStyle12;
            this.PromEndTime.HeaderText = "结束时间";
            this.PromEndTime.Name = "PromEndTime";
            this.PromEndTime.ReadOnly = true;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Hstatus";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.statusDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.statusDataGridViewTextBoxColumn.HeaderText = "状态";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.Width = 80;
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle14.NullValue = null;
            this.createdTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "制单日期";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            this.createdTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdTimeDataGridViewTextBoxColumn.Width = 130;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "CreatedByAccount";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.createdByDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.createdByDataGridViewTextBoxColumn.HeaderText = "制单人";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdByDataGridViewTextBoxColumn.Width = 80;
            // 
            // AprrovedTime
            // 
            this.AprrovedTime.DataPropertyName = "AprrovedTime";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Format = "yyyy-MM-dd HH:mm:ss";
            this.AprrovedTime.DefaultCellStyle = dataGridViewCellStyle16;
            this.AprrovedTime.HeaderText = "审核日期";
            this.AprrovedTime.Name = "AprrovedTime";
            this.AprrovedTime.ReadOnly = true;
            this.AprrovedTime.Width = 130;
            // 
            // AprrovedByAccount
            // 
            this.AprrovedByAccount.DataPropertyName = "AprrovedByAccount";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AprrovedByAccount.DefaultCellStyle = dataGridViewCellStyle17;
            this.AprrovedByAccount.HeaderText = "审核人";
            this.AprrovedByAccount.Name = "AprrovedByAccount";
            this.AprrovedByAccount.ReadOnly = true;
            this.AprrovedByAccount.Width = 80;
            // 
            // PromRemark
            // 
            this.PromRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PromRemark.DataPropertyName = "PromRemark";
            this.PromRemark.HeaderText = "备注";
            this.PromRemark.MinimumWidth = 100;
            this.PromRemark.Name = "PromRemark";
            this.PromRemark.ReadOnly = true;
            // 
            // ReductItemType
            // 
            this.ReductItemType.DataPropertyName = "ReductItemType";
            this.ReductItemType.HeaderText = "ReductItemType";
            this.ReductItemType.Name = "ReductItemType";
            this.ReductItemType.Visible = false;
            // 
            // promHMasterBindingSource
            // 
            this.promHMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.PromHMaster);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.dtpStartTime);
            this.panel2.Controls.Add(this.dtpEndTime);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.txtSeach);
            this.panel2.Controls.Add(this.btndel);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1020, 43);
            this.panel2.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(206, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "促销日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(420, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "至";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(288, 8);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(126, 24);
            this.dtpStartTime.TabIndex = 2;
            this.dtpStartTime.Value = new System.DateTime(2018, 1, 10, 11, 18, 8, 0);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(441, 8);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(130, 24);
            this.dtpEndTime.TabIndex = 4;
            this.dtpEndTime.Value = new System.DateTime(2018, 1, 9, 14, 57, 53, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.FunctionName = null;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(578, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 26);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSeach
            // 
            this.txtSeach.EmptyTextTip = null;
            this.txtSeach.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeach.Location = new System.Drawing.Point(3, 7);
            this.txtSeach.MaxLength = 50;
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.Size = new System.Drawing.Size(195, 25);
            this.txtSeach.TabIndex = 0;
            this.txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyDown);
            // 
            // btndel
            // 
            this.btndel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btndel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndel.FunctionName = null;
            this.btndel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btndel.Location = new System.Drawing.Point(710, 7);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(60, 26);
            this.btndel.TabIndex = 7;
            this.btndel.Text = "删除";
            this.btndel.UseVisualStyleBackColor = false;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(644, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pagerControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 654);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1020, 40);
            this.panel1.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvProm);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 43);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1020, 611);
            this.panel3.TabIndex = 23;
            // 
            // FrmPromList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 694);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPromList";
            this.Text = "促销计划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPromList_FormClosing);
            this.Load += new System.EventHandler(this.FrmPromList_Load);
            this.Shown += new System.EventHandler(this.FrmPromList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promHMasterBindingSource)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource promHMasterBindingSource;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvProm;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnSearch;
        private TextBoxWatermark.WatermarkTextBox txtSeach;
        private DrasaRia.TControl.TButton btndel;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewLinkColumn dgvCopy;
        private System.Windows.Forms.DataGridViewLinkColumn dgvStop;
        private System.Windows.Forms.DataGridViewTextBoxColumn promNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn promNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn promStartDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn promEndDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PromStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn PromEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedByAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PromRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReductItemType;
    }
}
