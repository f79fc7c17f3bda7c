namespace DrasaRia.MainMenu
{
    partial class FrmVendor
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
            this.dgvVendor = new System.Windows.Forms.DataGridView();
            this.VendorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactTel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendor)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvVendor
            // 
            this.dgvVendor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VendorCode,
            this.VendorName,
            this.ContactMan,
            this.ContactTel,
            this.ContactTel2,
            this.ContactAddr,
            this.Remark});
            this.dgvVendor.Location = new System.Drawing.Point(23, 115);
            this.dgvVendor.Name = "dgvVendor";
            this.dgvVendor.RowTemplate.Height = 23;
            this.dgvVendor.Size = new System.Drawing.Size(963, 586);
            this.dgvVendor.TabIndex = 24;
            // 
            // VendorCode
            // 
            this.VendorCode.DataPropertyName = "VendorCode";
            this.VendorCode.HeaderText = "供应商编号";
            this.VendorCode.Name = "VendorCode";
            this.VendorCode.Width = 120;
            // 
            // VendorName
            // 
            this.VendorName.DataPropertyName = "VendorName";
            this.VendorName.HeaderText = "供应商名称";
            this.VendorName.Name = "VendorName";
            this.VendorName.Width = 160;
            // 
            // ContactMan
            // 
            this.ContactMan.DataPropertyName = "ContactMan";
            this.ContactMan.HeaderText = "联系人";
            this.ContactMan.Name = "ContactMan";
            this.ContactMan.Width = 120;
            // 
            // ContactTel
            // 
            this.ContactTel.DataPropertyName = "ContactTel";
            this.ContactTel.HeaderText = "联系电话";
            this.ContactTel.Name = "ContactTel";
            this.ContactTel.Width = 120;
            // 
            // ContactTel2
            // 
            this.ContactTel2.DataPropertyName = "ContactTel2";
            this.ContactTel2.HeaderText = "联系电话2";
            this.ContactTel2.Name = "ContactTel2";
            this.ContactTel2.Width = 120;
            // 
            // ContactAddr
            // 
            this.ContactAddr.DataPropertyName = "ContactAddr";
            this.ContactAddr.HeaderText = "联系地址";
            this.ContactAddr.Name = "ContactAddr";
            this.ContactAddr.Width = 140;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Width = 140;
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("宋体", 20F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(23, 35);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(247, 35);
            this.cmbType.TabIndex = 23;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 20F);
            this.lblCount.Location = new System.Drawing.Point(430, 38);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 27);
            this.lblCount.TabIndex = 22;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("宋体", 15F);
            this.btnExport.Location = new System.Drawing.Point(866, 29);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 50);
            this.btnExport.TabIndex = 21;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.btnSelect.Location = new System.Drawing.Point(674, 29);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 50);
            this.btnSelect.TabIndex = 20;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // FrmVendor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dgvVendor);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelect);
            this.Name = "FrmVendor";
            this.Text = "FrmVendor";
            this.Load += new System.EventHandler(this.FrmVendor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvVendor;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactTel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactTel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    }
}
