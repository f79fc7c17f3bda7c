namespace DrasaRia.ItemManageUI
{
    partial class FrmPayCommonList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayCommonList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.txtcheck = new TextBoxWatermark.WatermarkTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewPayment = new DrasaRia.TControl.TDataGridView();
            this.dgvPaymenId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disabledDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowReturnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowRechargeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payBS = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payBS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.txtcheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(702, 45);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FunctionName = null;
            this.btnClose.Location = new System.Drawing.Point(344, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(278, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(212, 10);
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
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridViewPayment);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(702, 552);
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
            this.dgvPayCode,
            this.payNameDataGridViewTextBoxColumn,
            this.disabledDataGridViewTextBoxColumn,
            this.AllowReturnName,
            this.AllowPointName,
            this.allowRechargeName});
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
            this.dataGridViewPayment.Size = new System.Drawing.Size(702, 552);
            this.dataGridViewPayment.TabIndex = 0;
            this.dataGridViewPayment.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPayment_CellContentClick);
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
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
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
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.disabledDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.disabledDataGridViewTextBoxColumn.HeaderText = "允许销售";
            this.disabledDataGridViewTextBoxColumn.Name = "disabledDataGridViewTextBoxColumn";
            this.disabledDataGridViewTextBoxColumn.ReadOnly = true;
            this.disabledDataGridViewTextBoxColumn.Width = 60;
            // 
            // AllowReturnName
            // 
            this.AllowReturnName.DataPropertyName = "AllowReturnName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllowReturnName.DefaultCellStyle = dataGridViewCellStyle5;
            this.AllowReturnName.HeaderText = "允许退货";
            this.AllowReturnName.Name = "AllowReturnName";
            this.AllowReturnName.Width = 90;
            // 
            // AllowPointName
            // 
            this.AllowPointName.DataPropertyName = "AllowPointName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllowPointName.DefaultCellStyle = dataGridViewCellStyle6;
            this.AllowPointName.HeaderText = "允许积分";
            this.AllowPointName.Name = "AllowPointName";
            this.AllowPointName.ReadOnly = true;
            // 
            // allowRechargeName
            // 
            this.allowRechargeName.DataPropertyName = "allowRechargeName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.allowRechargeName.DefaultCellStyle = dataGridViewCellStyle7;
            this.allowRechargeName.HeaderText = "允许充值";
            this.allowRechargeName.Name = "allowRechargeName";
            this.allowRechargeName.ReadOnly = true;
            this.allowRechargeName.Width = 80;
            // 
            // payBS
            // 
            this.payBS.DataSource = typeof(DrasaRia.ItemManage.Entity.PaymentMaster);
            // 
            // FrmPayCommonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 597);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPayCommonList";
            this.Text = "支付方式列表";
            this.Load += new System.EventHandler(this.FrmPayCommonList_Load);
            this.Shown += new System.EventHandler(this.FrmPayCommonList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnCheck;
        private TextBoxWatermark.WatermarkTextBox txtcheck;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TDataGridView dataGridViewPayment;
        private System.Windows.Forms.BindingSource payBS;
        private DrasaRia.TControl.TButton btnClose;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPaymenId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn payNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn disabledDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowReturnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn allowRechargeName;
    }
}
