namespace DrasaRia.ItemManageUI
{
    partial class FrmPaymentList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPaymentList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddPay = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.txtcheck = new TextBoxWatermark.WatermarkTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewPayment = new DrasaRia.TControl.TDataGridView();
            this.payBS = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvPaymenId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvPayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disabledDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isSysDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowReturnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsHiddenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowRechargeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.businessIncome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payBS)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAddPay);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.txtcheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1050, 45);
            this.panel1.TabIndex = 0;
            // 
            // btnAddPay
            // 
            this.btnAddPay.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAddPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPay.FunctionName = null;
            this.btnAddPay.Location = new System.Drawing.Point(404, 9);
            this.btnAddPay.Name = "btnAddPay";
            this.btnAddPay.Size = new System.Drawing.Size(67, 26);
            this.btnAddPay.TabIndex = 4;
            this.btnAddPay.Text = "常用支付";
            this.btnAddPay.UseVisualStyleBackColor = false;
            this.btnAddPay.Visible = false;
            this.btnAddPay.Click += new System.EventHandler(this.btnAddPay_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(339, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(275, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(212, 9);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtcheck
            // 
            this.txtcheck.EmptyTextTip = null;
            this.txtcheck.Font = new System.Drawing.Font("宋体", 11F);
            this.txtcheck.Location = new System.Drawing.Point(12, 10);
            this.txtcheck.Name = "txtcheck";
            this.txtcheck.Size = new System.Drawing.Size(194, 24);
            this.txtcheck.TabIndex = 0;
            this.txtcheck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcheck_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridViewPayment);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1050, 616);
            this.panel2.TabIndex = 1;
            // 
            // dataGridViewPayment
            // 
            this.dataGridViewPayment.AllowUserToAddRows = false;
            this.dataGridViewPayment.AllowUserToDeleteRows = false;
            this.dataGridViewPayment.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewPayment.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPayment.AutoGenerateColumns = false;
            this.dataGridViewPayment.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPayment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPayment.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewPayment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPayment.ColumnHeadersHeight = 35;
            this.dataGridViewPayment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewPayment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvPaymenId,
            this.dgvCheckbox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.dgvPayCode,
            this.payNameDataGridViewTextBoxColumn,
            this.disabledDataGridViewTextBoxColumn,
            this.sortNoDataGridViewTextBoxColumn,
            this.isSysDataGridViewTextBoxColumn,
            this.AllowReturnName,
            this.AllowPointName,
            this.IsHiddenName,
            this.allowRechargeName,
            this.businessIncome,
            this.Column1});
            this.dataGridViewPayment.CustomFormats = "NNNNNNNNNNNNNNN2";
            this.dataGridViewPayment.CustomGridColumns = null;
            this.dataGridViewPayment.DataSource = this.payBS;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPayment.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPayment.EnableHeadersVisualStyles = false;
            this.dataGridViewPayment.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridViewPayment.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPayment.Name = "dataGridViewPayment";
            this.dataGridViewPayment.RowHeadersVisible = false;
            this.dataGridViewPayment.RowTemplate.Height = 35;
            this.dataGridViewPayment.Size = new System.Drawing.Size(1050, 616);
            this.dataGridViewPayment.TabIndex = 0;
            this.dataGridViewPayment.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.payBS.DataSource = typeof(DrasaRia.ItemManage.Entity.PaymentMaster);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 621);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1050, 40);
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
            this.pagerControl1.Size = new System.Drawing.Size(1050, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // dgvPaymenId
            // 
            this.dgvPaymenId.DataPropertyName = "Id";
            this.dgvPaymenId.HeaderText = "Id";
            this.dgvPaymenId.Name = "dgvPaymenId";
            this.dgvPaymenId.Visible = false;
            // 
            // dgvCheckbox
            // 
            this.dgvCheckbox.HeaderText = "";
            this.dgvCheckbox.Name = "dgvCheckbox";
            this.dgvCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckbox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckbox.Width = 60;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 60;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 60;
            // 
            // dgvPayCode
            // 
            this.dgvPayCode.DataPropertyName = "PayCode";
            this.dgvPayCode.HeaderText = "编号";
            this.dgvPayCode.MinimumWidth = 100;
            this.dgvPayCode.Name = "dgvPayCode";
            this.dgvPayCode.ReadOnly = true;
            // 
            // payNameDataGridViewTextBoxColumn
            // 
            this.payNameDataGridViewTextBoxColumn.DataPropertyName = "PayName";
            this.payNameDataGridViewTextBoxColumn.HeaderText = "名称";
            this.payNameDataGridViewTextBoxColumn.Name = "payNameDataGridViewTextBoxColumn";
            this.payNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.payNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // disabledDataGridViewTextBoxColumn
            // 
            this.disabledDataGridViewTextBoxColumn.DataPropertyName = "DisabledName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.disabledDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.disabledDataGridViewTextBoxColumn.HeaderText = "允许销售";
            this.disabledDataGridViewTextBoxColumn.Name = "disabledDataGridViewTextBoxColumn";
            this.disabledDataGridViewTextBoxColumn.ReadOnly = true;
            this.disabledDataGridViewTextBoxColumn.Width = 60;
            // 
            // sortNoDataGridViewTextBoxColumn
            // 
            this.sortNoDataGridViewTextBoxColumn.DataPropertyName = "SortNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            this.sortNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.sortNoDataGridViewTextBoxColumn.HeaderText = "排序号";
            this.sortNoDataGridViewTextBoxColumn.Name = "sortNoDataGridViewTextBoxColumn";
            this.sortNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sortNoDataGridViewTextBoxColumn.Width = 80;
            // 
            // isSysDataGridViewTextBoxColumn
            // 
            this.isSysDataGridViewTextBoxColumn.DataPropertyName = "IsSysName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isSysDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.isSysDataGridViewTextBoxColumn.HeaderText = "类型";
            this.isSysDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.isSysDataGridViewTextBoxColumn.Name = "isSysDataGridViewTextBoxColumn";
            this.isSysDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AllowReturnName
            // 
            this.AllowReturnName.DataPropertyName = "AllowReturnName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllowReturnName.DefaultCellStyle = dataGridViewCellStyle8;
            this.AllowReturnName.HeaderText = "允许退货";
            this.AllowReturnName.Name = "AllowReturnName";
            this.AllowReturnName.Width = 90;
            // 
            // AllowPointName
            // 
            this.AllowPointName.DataPropertyName = "AllowPointName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllowPointName.DefaultCellStyle = dataGridViewCellStyle9;
            this.AllowPointName.HeaderText = "允许积分";
            this.AllowPointName.Name = "AllowPointName";
            this.AllowPointName.ReadOnly = true;
            // 
            // IsHiddenName
            // 
            this.IsHiddenName.DataPropertyName = "IsHiddenName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IsHiddenName.DefaultCellStyle = dataGridViewCellStyle10;
            this.IsHiddenName.HeaderText = "是否显示";
            this.IsHiddenName.Name = "IsHiddenName";
            this.IsHiddenName.ReadOnly = true;
            this.IsHiddenName.Visible = false;
            // 
            // allowRechargeName
            // 
            this.allowRechargeName.DataPropertyName = "allowRechargeName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.allowRechargeName.DefaultCellStyle = dataGridViewCellStyle11;
            this.allowRechargeName.HeaderText = "允许充值";
            this.allowRechargeName.Name = "allowRechargeName";
            this.allowRechargeName.ReadOnly = true;
            this.allowRechargeName.Width = 80;
            // 
            // businessIncome
            // 
            this.businessIncome.DataPropertyName = "businessIncomeName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.businessIncome.DefaultCellStyle = dataGridViewCellStyle12;
            this.businessIncome.HeaderText = "营业实收";
            this.businessIncome.Name = "businessIncome";
            this.businessIncome.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // FrmPaymentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 661);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPaymentList";
            this.Text = "支付方式列表";
            this.Load += new System.EventHandler(this.FrmPaymentList_Load);
            this.Shown += new System.EventHandler(this.FrmPaymentList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payBS)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnCheck;
        private TextBoxWatermark.WatermarkTextBox txtcheck;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TDataGridView dataGridViewPayment;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource payBS;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnAddPay;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPaymenId;
        private System.Windows.Forms.DataGridViewTextBoxColumn payNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn disabledDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isSysDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowReturnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsHiddenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn allowRechargeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn businessIncome;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckbox;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
    }
}
