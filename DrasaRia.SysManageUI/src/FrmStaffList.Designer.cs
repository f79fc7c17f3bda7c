namespace DrasaRia.SysManageUI
{
    partial class FrmStaffList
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStaffList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.txtCheck = new TextBoxWatermark.WatermarkTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tDgvStaff = new DrasaRia.TControl.TDataGridView();
            this.dgvId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTBCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.password = new System.Windows.Forms.DataGridViewLinkColumn();
            this.icPass = new System.Windows.Forms.DataGridViewLinkColumn();
            this.qxPass = new System.Windows.Forms.DataGridViewLinkColumn();
            this.storeCodeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telNoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierCommissionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disabledDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minDiscountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinDiscountValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isSysDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openIcPass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsStaff = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDgvStaff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStaff)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.txtCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1219, 40);
            this.panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCheck);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Controls.Add(this.btnDelete);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(205, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(207, 37);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(3, 3);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(69, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.tButton2_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(135, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtCheck
            // 
            this.txtCheck.EmptyTextTip = null;
            this.txtCheck.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCheck.Location = new System.Drawing.Point(25, 8);
            this.txtCheck.Name = "txtCheck";
            this.txtCheck.Size = new System.Drawing.Size(173, 24);
            this.txtCheck.TabIndex = 4;
            this.txtCheck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheck_KeyPress);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tDgvStaff);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1219, 558);
            this.panel2.TabIndex = 1;
            // 
            // tDgvStaff
            // 
            this.tDgvStaff.AllowUserToAddRows = false;
            this.tDgvStaff.AllowUserToDeleteRows = false;
            this.tDgvStaff.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.tDgvStaff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.tDgvStaff.AutoGenerateColumns = false;
            this.tDgvStaff.BackgroundColor = System.Drawing.Color.White;
            this.tDgvStaff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tDgvStaff.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tDgvStaff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tDgvStaff.ColumnHeadersHeight = 35;
            this.tDgvStaff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tDgvStaff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvId,
            this.dgvTBCheck,
            this.LineNo,
            this.dgvBtnUpdate,
            this.password,
            this.icPass,
            this.qxPass,
            this.storeCodeDataGridViewTextBoxColumn1,
            this.staffCodeDataGridViewTextBoxColumn,
            this.staffNameDataGridViewTextBoxColumn1,
            this.StaffType,
            this.telNoDataGridViewTextBoxColumn1,
            this.cashierCommissionDataGridViewTextBoxColumn1,
            this.disabledDataGridViewTextBoxColumn1,
            this.Disabled,
            this.minDiscountDataGridViewTextBoxColumn1,
            this.MinDiscountValue,
            this.isSysDataGridViewTextBoxColumn,
            this.openIcPass,
            this.dataGridViewTextBoxColumn1,
            this.none});
            this.tDgvStaff.CustomFormats = "NNNNNNNNNNNNN2";
            this.tDgvStaff.CustomGridColumns = null;
            this.tDgvStaff.DataSource = this.bsStaff;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tDgvStaff.DefaultCellStyle = dataGridViewCellStyle3;
            this.tDgvStaff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tDgvStaff.EnableHeadersVisualStyles = false;
            this.tDgvStaff.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tDgvStaff.Location = new System.Drawing.Point(0, 0);
            this.tDgvStaff.Name = "tDgvStaff";
            this.tDgvStaff.RowHeadersVisible = false;
            this.tDgvStaff.RowTemplate.Height = 35;
            this.tDgvStaff.Size = new System.Drawing.Size(1219, 558);
            this.tDgvStaff.TabIndex = 1;
            this.tDgvStaff.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tDgvStaff_CellClick);
            // 
            // dgvId
            // 
            this.dgvId.DataPropertyName = "Id";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvId.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvId.HeaderText = "Id";
            this.dgvId.Name = "dgvId";
            this.dgvId.Visible = false;
            // 
            // dgvTBCheck
            // 
            this.dgvTBCheck.HeaderText = "";
            this.dgvTBCheck.Name = "dgvTBCheck";
            this.dgvTBCheck.Width = 50;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 80;
            // 
            // password
            // 
            this.password.ActiveLinkColor = System.Drawing.Color.Empty;
            this.password.DataPropertyName = "eEditPassword";
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.password.DefaultCellStyle = dataGridViewCellStyle7;
            this.password.HeaderText = "修改密码";
            this.password.LinkColor = System.Drawing.Color.Empty;
            this.password.Name = "password";
            this.password.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.password.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.password.Text = "修改密码";
            this.password.UseColumnTextForLinkValue = true;
            this.password.VisitedLinkColor = System.Drawing.Color.Empty;
            this.password.Width = 80;
            // 
            // icPass
            // 
            this.icPass.ActiveLinkColor = System.Drawing.Color.Empty;
            this.icPass.DataPropertyName = "icPass";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.icPass.DefaultCellStyle = dataGridViewCellStyle8;
            this.icPass.HeaderText = "修改卡号";
            this.icPass.LinkColor = System.Drawing.Color.Empty;
            this.icPass.Name = "icPass";
            this.icPass.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.icPass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.icPass.Text = "修改卡号";
            this.icPass.UseColumnTextForLinkValue = true;
            this.icPass.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // qxPass
            // 
            this.qxPass.ActiveLinkColor = System.Drawing.Color.Empty;
            this.qxPass.DataPropertyName = "qxPass";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.qxPass.DefaultCellStyle = dataGridViewCellStyle9;
            this.qxPass.HeaderText = "钱箱密码";
            this.qxPass.LinkColor = System.Drawing.Color.Empty;
            this.qxPass.Name = "qxPass";
            this.qxPass.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.qxPass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.qxPass.Text = "钱箱密码";
            this.qxPass.UseColumnTextForLinkValue = true;
            this.qxPass.VisitedLinkColor = System.Drawing.Color.Empty;
            this.qxPass.Width = 80;
            // 
            // storeCodeDataGridViewTextBoxColumn1
            // 
            this.storeCodeDataGridViewTextBoxColumn1.DataPropertyName = "StoreCode";
            this.storeCodeDataGridViewTextBoxColumn1.HeaderText = "门店";
            this.storeCodeDataGridViewTextBoxColumn1.Name = "storeCodeDataGridViewTextBoxColumn1";
            this.storeCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.storeCodeDataGridViewTextBoxColumn1.Visible = false;
            // 
            // staffCodeDataGridViewTextBoxColumn
            // 
            this.staffCodeDataGridViewTextBoxColumn.DataPropertyName = "StaffCode";
            this.staffCodeDataGridViewTextBoxColumn.HeaderText = "员工编号";
            this.staffCodeDataGridViewTextBoxColumn.Name = "staffCodeDataGridViewTextBoxColumn";
            this.staffCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // staffNameDataGridViewTextBoxColumn1
            // 
            this.staffNameDataGridViewTextBoxColumn1.DataPropertyName = "StaffName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.staffNameDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.staffNameDataGridViewTextBoxColumn1.HeaderText = "员工姓名";
            this.staffNameDataGridViewTextBoxColumn1.Name = "staffNameDataGridViewTextBoxColumn1";
            this.staffNameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // StaffType
            // 
            this.StaffType.DataPropertyName = "StaffType";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StaffType.DefaultCellStyle = dataGridViewCellStyle11;
            this.StaffType.HeaderText = "员工类型";
            this.StaffType.Name = "StaffType";
            this.StaffType.ReadOnly = true;
            // 
            // telNoDataGridViewTextBoxColumn1
            // 
            this.telNoDataGridViewTextBoxColumn1.DataPropertyName = "TelNo";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.telNoDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle12;
            this.telNoDataGridViewTextBoxColumn1.HeaderText = "电话";
            this.telNoDataGridViewTextBoxColumn1.Name = "telNoDataGridViewTextBoxColumn1";
            this.telNoDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // cashierCommissionDataGridViewTextBoxColumn1
            // 
            this.cashierCommissionDataGridViewTextBoxColumn1.DataPropertyName = "CashierCommission";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cashierCommissionDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
            this.cashierCommissionDataGridViewTextBoxColumn1.HeaderText = "收银权限";
            this.cashierCommissionDataGridViewTextBoxColumn1.Name = "cashierCommissionDataGridViewTextBoxColumn1";
            this.cashierCommissionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.cashierCommissionDataGridViewTextBoxColumn1.Visible = false;
            // 
            // disabledDataGridViewTextBoxColumn1
            // 
            this.disabledDataGridViewTextBoxColumn1.DataPropertyName = "DisabledString";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.disabledDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
            this.disabledDataGridViewTextBoxColumn1.HeaderText = "状态";
            this.disabledDataGridViewTextBoxColumn1.Name = "disabledDataGridViewTextBoxColumn1";
            this.disabledDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Disabled
            // 
            this.Disabled.DataPropertyName = "Disabled";
            this.Disabled.HeaderText = "Disabled";
            this.Disabled.Name = "Disabled";
            this.Disabled.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Disabled.Visible = false;
            // 
            // minDiscountDataGridViewTextBoxColumn1
            // 
            this.minDiscountDataGridViewTextBoxColumn1.DataPropertyName = "MinDiscount";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            this.minDiscountDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle15;
            this.minDiscountDataGridViewTextBoxColumn1.HeaderText = "最低折扣率";
            this.minDiscountDataGridViewTextBoxColumn1.Name = "minDiscountDataGridViewTextBoxColumn1";
            this.minDiscountDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // MinDiscountValue
            // 
            this.MinDiscountValue.DataPropertyName = "MinDiscountValue";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MinDiscountValue.DefaultCellStyle = dataGridViewCellStyle16;
            this.MinDiscountValue.HeaderText = "折让限额";
            this.MinDiscountValue.Name = "MinDiscountValue";
            this.MinDiscountValue.ReadOnly = true;
            // 
            // isSysDataGridViewTextBoxColumn
            // 
            this.isSysDataGridViewTextBoxColumn.DataPropertyName = "IsSysName";
            this.isSysDataGridViewTextBoxColumn.HeaderText = "帐户类型";
            this.isSysDataGridViewTextBoxColumn.Name = "isSysDataGridViewTextBoxColumn";
            this.isSysDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // openIcPass
            // 
            this.openIcPass.DataPropertyName = "openIcPass";
            this.openIcPass.HeaderText = "开启刷卡卡号";
            this.openIcPass.Name = "openIcPass";
            this.openIcPass.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "icPass";
            this.dataGridViewTextBoxColumn1.HeaderText = "刷卡卡号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // none
            // 
            this.none.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.none.HeaderText = "";
            this.none.Name = "none";
            // 
            // bsStaff
            // 
            this.bsStaff.DataSource = typeof(DrasaRia.SysManage.Entity.StaffMaster);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 558);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1219, 40);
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
            this.pagerControl1.Size = new System.Drawing.Size(1219, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // FrmStaffList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 598);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStaffList";
            this.Text = "员工管理";
            this.Shown += new System.EventHandler(this.FrmStaffList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tDgvStaff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStaff)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnCheck;
        private TextBoxWatermark.WatermarkTextBox txtCheck;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource bsStaff;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView tDgvStaff;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvTBCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewLinkColumn password;
        private System.Windows.Forms.DataGridViewLinkColumn icPass;
        private System.Windows.Forms.DataGridViewLinkColumn qxPass;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaffType;
        private System.Windows.Forms.DataGridViewTextBoxColumn telNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierCommissionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn disabledDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn minDiscountDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinDiscountValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn isSysDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn openIcPass;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn none;
    }
}
