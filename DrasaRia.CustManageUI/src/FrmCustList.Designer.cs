namespace DrasaRia.CustManageUI
{
    partial class FrmCustList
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnImport = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.txtCheck = new TextBoxWatermark.WatermarkTextBox();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.dgvCustList = new DrasaRia.TControl.TDataGridView();
            this.GradeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.TTLRecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueStoreIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custMobileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gradeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChargeAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberStartDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberEndDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gradeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.joinDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birthDayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeleteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isUploadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUpdateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUpdateByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlPointsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlRechargeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qqDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shardingDBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysUpdateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custMasterBindingSource)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnImport);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.txtCheck);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1255, 40);
            this.panel1.TabIndex = 0;
            // 
            // BtnImport
            // 
            this.BtnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnImport.FunctionName = null;
            this.BtnImport.Location = new System.Drawing.Point(397, 6);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(60, 26);
            this.BtnImport.TabIndex = 4;
            this.BtnImport.Text = "导入";
            this.BtnImport.UseVisualStyleBackColor = true;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(331, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(265, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtCheck
            // 
            this.txtCheck.EmptyTextTip = null;
            this.txtCheck.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCheck.Location = new System.Drawing.Point(12, 6);
            this.txtCheck.Name = "txtCheck";
            this.txtCheck.Size = new System.Drawing.Size(181, 24);
            this.txtCheck.TabIndex = 1;
            this.txtCheck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheck_KeyPress);
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(199, 6);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // dgvCustList
            // 
            this.dgvCustList.AllowUserToAddRows = false;
            this.dgvCustList.AllowUserToDeleteRows = false;
            this.dgvCustList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCustList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustList.AutoGenerateColumns = false;
            this.dgvCustList.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCustList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCustList.ColumnHeadersHeight = 35;
            this.dgvCustList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GradeId,
            this.dgvCheckbox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.TTLRecharge,
            this.TTLPoints,
            this.idDataGridViewTextBoxColumn,
            this.storeIdDataGridViewTextBoxColumn,
            this.issueStoreIdDataGridViewTextBoxColumn,
            this.custCodeDataGridViewTextBoxColumn,
            this.custNameDataGridViewTextBoxColumn,
            this.sexNameDataGridViewTextBoxColumn,
            this.custMobileDataGridViewTextBoxColumn,
            this.gradeNameDataGridViewTextBoxColumn,
            this.ChargeAccountName,
            this.statusNameDataGridViewTextBoxColumn,
            this.memberStartDateDataGridViewTextBoxColumn,
            this.memberEndDateDataGridViewTextBoxColumn,
            this.addrDataGridViewTextBoxColumn,
            this.remarkDataGridViewTextBoxColumn,
            this.gradeIdDataGridViewTextBoxColumn,
            this.sexDataGridViewTextBoxColumn,
            this.joinDateDataGridViewTextBoxColumn,
            this.birthDayDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.isDeleteDataGridViewTextBoxColumn,
            this.isUploadDataGridViewTextBoxColumn,
            this.createdTimeDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.lastUpdateTimeDataGridViewTextBoxColumn,
            this.lastUpdateByDataGridViewTextBoxColumn,
            this.passwordDataGridViewTextBoxColumn,
            this.discountTypeDataGridViewTextBoxColumn,
            this.isPointDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.discountRateDataGridViewTextBoxColumn,
            this.ttlPointsDataGridViewTextBoxColumn,
            this.ttlRechargeDataGridViewTextBoxColumn,
            this.objectStateDataGridViewTextBoxColumn,
            this.qqDataGridViewTextBoxColumn,
            this.shardingDBDataGridViewTextBoxColumn,
            this.sysUpdateTimeDataGridViewTextBoxColumn,
            this.aprrovedByDataGridViewTextBoxColumn});
            this.dgvCustList.CustomFormats = "NNNNNN2";
            this.dgvCustList.CustomGridColumns = null;
            this.dgvCustList.DataSource = this.custMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCustList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCustList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustList.EnableHeadersVisualStyles = false;
            this.dgvCustList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCustList.Location = new System.Drawing.Point(0, 0);
            this.dgvCustList.Name = "dgvCustList";
            this.dgvCustList.RowHeadersVisible = false;
            this.dgvCustList.RowTemplate.Height = 35;
            this.dgvCustList.Size = new System.Drawing.Size(1255, 472);
            this.dgvCustList.TabIndex = 0;
            this.dgvCustList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustList_CellClick);
            this.dgvCustList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCustList_CellFormatting);
            // 
            // GradeId
            // 
            this.GradeId.DataPropertyName = "GradeId";
            this.GradeId.HeaderText = "GradeId";
            this.GradeId.Name = "GradeId";
            this.GradeId.Visible = false;
            // 
            // dgvCheckbox
            // 
            this.dgvCheckbox.HeaderText = "";
            this.dgvCheckbox.Name = "dgvCheckbox";
            this.dgvCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckbox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckbox.Width = 50;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 80;
            // 
            // TTLRecharge
            // 
            this.TTLRecharge.DataPropertyName = "TTLRecharge";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.TTLRecharge.DefaultCellStyle = dataGridViewCellStyle6;
            this.TTLRecharge.HeaderText = "会员余额";
            this.TTLRecharge.Name = "TTLRecharge";
            this.TTLRecharge.ReadOnly = true;
            this.TTLRecharge.Visible = false;
            // 
            // TTLPoints
            // 
            this.TTLPoints.DataPropertyName = "TTLPoints";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TTLPoints.DefaultCellStyle = dataGridViewCellStyle7;
            this.TTLPoints.HeaderText = "会员积分";
            this.TTLPoints.Name = "TTLPoints";
            this.TTLPoints.ReadOnly = true;
            this.TTLPoints.Visible = false;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "storeId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "storeId";
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            this.storeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // issueStoreIdDataGridViewTextBoxColumn
            // 
            this.issueStoreIdDataGridViewTextBoxColumn.DataPropertyName = "issueStoreId";
            this.issueStoreIdDataGridViewTextBoxColumn.HeaderText = "issueStoreId";
            this.issueStoreIdDataGridViewTextBoxColumn.Name = "issueStoreIdDataGridViewTextBoxColumn";
            this.issueStoreIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // custCodeDataGridViewTextBoxColumn
            // 
            this.custCodeDataGridViewTextBoxColumn.DataPropertyName = "custCode";
            this.custCodeDataGridViewTextBoxColumn.HeaderText = "会员卡号";
            this.custCodeDataGridViewTextBoxColumn.Name = "custCodeDataGridViewTextBoxColumn";
            this.custCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // custNameDataGridViewTextBoxColumn
            // 
            this.custNameDataGridViewTextBoxColumn.DataPropertyName = "custName";
            this.custNameDataGridViewTextBoxColumn.HeaderText = "会员名称";
            this.custNameDataGridViewTextBoxColumn.Name = "custNameDataGridViewTextBoxColumn";
            this.custNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sexNameDataGridViewTextBoxColumn
            // 
            this.sexNameDataGridViewTextBoxColumn.DataPropertyName = "sexName";
            this.sexNameDataGridViewTextBoxColumn.HeaderText = "性别";
            this.sexNameDataGridViewTextBoxColumn.Name = "sexNameDataGridViewTextBoxColumn";
            this.sexNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // custMobileDataGridViewTextBoxColumn
            // 
            this.custMobileDataGridViewTextBoxColumn.DataPropertyName = "custMobile";
            this.custMobileDataGridViewTextBoxColumn.HeaderText = "手机号码";
            this.custMobileDataGridViewTextBoxColumn.Name = "custMobileDataGridViewTextBoxColumn";
            this.custMobileDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gradeNameDataGridViewTextBoxColumn
            // 
            this.gradeNameDataGridViewTextBoxColumn.DataPropertyName = "gradeName";
            this.gradeNameDataGridViewTextBoxColumn.HeaderText = "等级名称";
            this.gradeNameDataGridViewTextBoxColumn.Name = "gradeNameDataGridViewTextBoxColumn";
            this.gradeNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ChargeAccountName
            // 
            this.ChargeAccountName.DataPropertyName = "ChargeAccountName";
            this.ChargeAccountName.HeaderText = "允许赊账";
            this.ChargeAccountName.Name = "ChargeAccountName";
            this.ChargeAccountName.ReadOnly = true;
            // 
            // statusNameDataGridViewTextBoxColumn
            // 
            this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "statusName";
            this.statusNameDataGridViewTextBoxColumn.HeaderText = "状态";
            this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
            this.statusNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // memberStartDateDataGridViewTextBoxColumn
            // 
            this.memberStartDateDataGridViewTextBoxColumn.DataPropertyName = "memberStartDate";
            this.memberStartDateDataGridViewTextBoxColumn.HeaderText = "开卡日期";
            this.memberStartDateDataGridViewTextBoxColumn.Name = "memberStartDateDataGridViewTextBoxColumn";
            // 
            // memberEndDateDataGridViewTextBoxColumn
            // 
            this.memberEndDateDataGridViewTextBoxColumn.DataPropertyName = "memberEndDate";
            this.memberEndDateDataGridViewTextBoxColumn.HeaderText = "到期日期";
            this.memberEndDateDataGridViewTextBoxColumn.Name = "memberEndDateDataGridViewTextBoxColumn";
            // 
            // addrDataGridViewTextBoxColumn
            // 
            this.addrDataGridViewTextBoxColumn.DataPropertyName = "addr";
            this.addrDataGridViewTextBoxColumn.HeaderText = "地址";
            this.addrDataGridViewTextBoxColumn.Name = "addrDataGridViewTextBoxColumn";
            this.addrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "备注";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            this.remarkDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gradeIdDataGridViewTextBoxColumn
            // 
            this.gradeIdDataGridViewTextBoxColumn.DataPropertyName = "gradeId";
            this.gradeIdDataGridViewTextBoxColumn.HeaderText = "gradeId";
            this.gradeIdDataGridViewTextBoxColumn.Name = "gradeIdDataGridViewTextBoxColumn";
            this.gradeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // sexDataGridViewTextBoxColumn
            // 
            this.sexDataGridViewTextBoxColumn.DataPropertyName = "sex";
            this.sexDataGridViewTextBoxColumn.HeaderText = "sex";
            this.sexDataGridViewTextBoxColumn.Name = "sexDataGridViewTextBoxColumn";
            this.sexDataGridViewTextBoxColumn.Visible = false;
            // 
            // joinDateDataGridViewTextBoxColumn
            // 
            this.joinDateDataGridViewTextBoxColumn.DataPropertyName = "joinDate";
            this.joinDateDataGridViewTextBoxColumn.HeaderText = "joinDate";
            this.joinDateDataGridViewTextBoxColumn.Name = "joinDateDataGridViewTextBoxColumn";
            this.joinDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // birthDayDataGridViewTextBoxColumn
            // 
            this.birthDayDataGridViewTextBoxColumn.DataPropertyName = "birthDay";
            this.birthDayDataGridViewTextBoxColumn.HeaderText = "birthDay";
            this.birthDayDataGridViewTextBoxColumn.Name = "birthDayDataGridViewTextBoxColumn";
            this.birthDayDataGridViewTextBoxColumn.Visible = false;
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "email";
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.Visible = false;
            // 
            // isDeleteDataGridViewTextBoxColumn
            // 
            this.isDeleteDataGridViewTextBoxColumn.DataPropertyName = "isDelete";
            this.isDeleteDataGridViewTextBoxColumn.HeaderText = "isDelete";
            this.isDeleteDataGridViewTextBoxColumn.Name = "isDeleteDataGridViewTextBoxColumn";
            this.isDeleteDataGridViewTextBoxColumn.Visible = false;
            // 
            // isUploadDataGridViewTextBoxColumn
            // 
            this.isUploadDataGridViewTextBoxColumn.DataPropertyName = "isUpload";
            this.isUploadDataGridViewTextBoxColumn.HeaderText = "isUpload";
            this.isUploadDataGridViewTextBoxColumn.Name = "isUploadDataGridViewTextBoxColumn";
            this.isUploadDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "createdTime";
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "createdTime";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            this.createdTimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "createdBy";
            this.createdByDataGridViewTextBoxColumn.HeaderText = "createdBy";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.Visible = false;
            // 
            // lastUpdateTimeDataGridViewTextBoxColumn
            // 
            this.lastUpdateTimeDataGridViewTextBoxColumn.DataPropertyName = "lastUpdateTime";
            this.lastUpdateTimeDataGridViewTextBoxColumn.HeaderText = "lastUpdateTime";
            this.lastUpdateTimeDataGridViewTextBoxColumn.Name = "lastUpdateTimeDataGridViewTextBoxColumn";
            this.lastUpdateTimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // lastUpdateByDataGridViewTextBoxColumn
            // 
            this.lastUpdateByDataGridViewTextBoxColumn.DataPropertyName = "lastUpdateBy";
            this.lastUpdateByDataGridViewTextBoxColumn.HeaderText = "lastUpdateBy";
            this.lastUpdateByDataGridViewTextBoxColumn.Name = "lastUpdateByDataGridViewTextBoxColumn";
            this.lastUpdateByDataGridViewTextBoxColumn.Visible = false;
            // 
            // passwordDataGridViewTextBoxColumn
            // 
            this.passwordDataGridViewTextBoxColumn.DataPropertyName = "password";
            this.passwordDataGridViewTextBoxColumn.HeaderText = "password";
            this.passwordDataGridViewTextBoxColumn.Name = "passwordDataGridViewTextBoxColumn";
            this.passwordDataGridViewTextBoxColumn.Visible = false;
            // 
            // discountTypeDataGridViewTextBoxColumn
            // 
            this.discountTypeDataGridViewTextBoxColumn.DataPropertyName = "discountType";
            this.discountTypeDataGridViewTextBoxColumn.HeaderText = "discountType";
            this.discountTypeDataGridViewTextBoxColumn.Name = "discountTypeDataGridViewTextBoxColumn";
            this.discountTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // isPointDataGridViewTextBoxColumn
            // 
            this.isPointDataGridViewTextBoxColumn.DataPropertyName = "isPoint";
            this.isPointDataGridViewTextBoxColumn.HeaderText = "isPoint";
            this.isPointDataGridViewTextBoxColumn.Name = "isPointDataGridViewTextBoxColumn";
            this.isPointDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "lineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "lineNo";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // discountRateDataGridViewTextBoxColumn
            // 
            this.discountRateDataGridViewTextBoxColumn.DataPropertyName = "discountRate";
            this.discountRateDataGridViewTextBoxColumn.HeaderText = "discountRate";
            this.discountRateDataGridViewTextBoxColumn.Name = "discountRateDataGridViewTextBoxColumn";
            this.discountRateDataGridViewTextBoxColumn.Visible = false;
            // 
            // ttlPointsDataGridViewTextBoxColumn
            // 
            this.ttlPointsDataGridViewTextBoxColumn.DataPropertyName = "ttlPoints";
            this.ttlPointsDataGridViewTextBoxColumn.HeaderText = "ttlPoints";
            this.ttlPointsDataGridViewTextBoxColumn.Name = "ttlPointsDataGridViewTextBoxColumn";
            this.ttlPointsDataGridViewTextBoxColumn.Visible = false;
            // 
            // ttlRechargeDataGridViewTextBoxColumn
            // 
            this.ttlRechargeDataGridViewTextBoxColumn.DataPropertyName = "ttlUseRecharge";
            this.ttlRechargeDataGridViewTextBoxColumn.HeaderText = "ttlUseRecharge";
            this.ttlRechargeDataGridViewTextBoxColumn.Name = "ttlRechargeDataGridViewTextBoxColumn";
            this.ttlRechargeDataGridViewTextBoxColumn.ReadOnly = true;
            this.ttlRechargeDataGridViewTextBoxColumn.Visible = false;
            // 
            // objectStateDataGridViewTextBoxColumn
            // 
            this.objectStateDataGridViewTextBoxColumn.DataPropertyName = "objectState";
            this.objectStateDataGridViewTextBoxColumn.HeaderText = "objectState";
            this.objectStateDataGridViewTextBoxColumn.Name = "objectStateDataGridViewTextBoxColumn";
            this.objectStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // qqDataGridViewTextBoxColumn
            // 
            this.qqDataGridViewTextBoxColumn.DataPropertyName = "qq";
            this.qqDataGridViewTextBoxColumn.HeaderText = "qq";
            this.qqDataGridViewTextBoxColumn.Name = "qqDataGridViewTextBoxColumn";
            this.qqDataGridViewTextBoxColumn.Visible = false;
            // 
            // shardingDBDataGridViewTextBoxColumn
            // 
            this.shardingDBDataGridViewTextBoxColumn.DataPropertyName = "shardingDB";
            this.shardingDBDataGridViewTextBoxColumn.HeaderText = "shardingDB";
            this.shardingDBDataGridViewTextBoxColumn.Name = "shardingDBDataGridViewTextBoxColumn";
            this.shardingDBDataGridViewTextBoxColumn.Visible = false;
            // 
            // sysUpdateTimeDataGridViewTextBoxColumn
            // 
            this.sysUpdateTimeDataGridViewTextBoxColumn.DataPropertyName = "sysUpdateTime";
            this.sysUpdateTimeDataGridViewTextBoxColumn.HeaderText = "sysUpdateTime";
            this.sysUpdateTimeDataGridViewTextBoxColumn.Name = "sysUpdateTimeDataGridViewTextBoxColumn";
            this.sysUpdateTimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // aprrovedByDataGridViewTextBoxColumn
            // 
            this.aprrovedByDataGridViewTextBoxColumn.DataPropertyName = "aprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.HeaderText = "aprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.Name = "aprrovedByDataGridViewTextBoxColumn";
            this.aprrovedByDataGridViewTextBoxColumn.Visible = false;
            // 
            // custMasterBindingSource
            // 
            this.custMasterBindingSource.DataSource = typeof(DrasaRia.CustManage.Entity.CustMaster);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 512);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1255, 40);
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
            this.pagerControl1.Size = new System.Drawing.Size(1255, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgvCustList);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1255, 472);
            this.panel4.TabIndex = 3;
            // 
            // FrmCustList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 552);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustList";
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FrmCustList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custMasterBindingSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private TextBoxWatermark.WatermarkTextBox txtCheck;
        private DrasaRia.TControl.TButton btnCheck;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TDataGridView dgvCustList;
        private System.Windows.Forms.BindingSource custMasterBindingSource;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn issueStoreCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvJoinDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCustMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAdrr;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountTypeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLRecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn issueStoreIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custMobileDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gradeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChargeAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberStartDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberEndDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gradeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn joinDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn birthDayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeleteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isUploadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastUpdateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastUpdateByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isPointDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlPointsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlRechargeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qqDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shardingDBDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysUpdateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedByDataGridViewTextBoxColumn;
        private DrasaRia.TControl.TButton BtnImport;
    }
}
