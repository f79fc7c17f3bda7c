namespace DrasaRia.CustManageUI
{
    partial class FrmCustomerQuery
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.dgvCust = new System.Windows.Forms.DataGridView();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.colCustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTtlRecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTtlPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(117)))), ((int)(((byte)(182)))));
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(760, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "会员选择";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("宋体", 12F);
            this.lblInfo.Location = new System.Drawing.Point(15, 48);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(720, 24);
            this.lblInfo.TabIndex = 1;
            // 
            // dgvCust
            // 
            this.dgvCust.AllowUserToAddRows = false;
            this.dgvCust.AllowUserToDeleteRows = false;
            this.dgvCust.ReadOnly = true;
            this.dgvCust.RowHeadersVisible = false;
            this.dgvCust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCust.BackgroundColor = System.Drawing.Color.White;
            this.dgvCust.MultiSelect = false;
            this.dgvCust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustCode,
            this.colCustName,
            this.colCustMobile,
            this.colGradeName,
            this.colTtlRecharge,
            this.colTtlPoints});
            this.dgvCust.Location = new System.Drawing.Point(15, 78);
            this.dgvCust.Name = "dgvCust";
            this.dgvCust.Size = new System.Drawing.Size(730, 370);
            this.dgvCust.TabIndex = 2;
            this.dgvCust.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCust_CellDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.Location = new System.Drawing.Point(500, 465);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCancel.Location = new System.Drawing.Point(625, 465);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colCustCode
            // 
            this.colCustCode.DataPropertyName = "custCode";
            this.colCustCode.HeaderText = "卡号";
            this.colCustCode.Name = "colCustCode";
            this.colCustCode.ReadOnly = true;
            this.colCustCode.Width = 130;
            // 
            // colCustName
            // 
            this.colCustName.DataPropertyName = "custName";
            this.colCustName.HeaderText = "姓名";
            this.colCustName.Name = "colCustName";
            this.colCustName.ReadOnly = true;
            this.colCustName.Width = 120;
            // 
            // colCustMobile
            // 
            this.colCustMobile.DataPropertyName = "custMobile";
            this.colCustMobile.HeaderText = "手机";
            this.colCustMobile.Name = "colCustMobile";
            this.colCustMobile.ReadOnly = true;
            this.colCustMobile.Width = 130;
            // 
            // colGradeName
            // 
            this.colGradeName.DataPropertyName = "gradeName";
            this.colGradeName.HeaderText = "级别";
            this.colGradeName.Name = "colGradeName";
            this.colGradeName.ReadOnly = true;
            this.colGradeName.Width = 100;
            // 
            // colTtlRecharge
            // 
            this.colTtlRecharge.DataPropertyName = "ttlRecharge";
            this.colTtlRecharge.HeaderText = "余额";
            this.colTtlRecharge.Name = "colTtlRecharge";
            this.colTtlRecharge.ReadOnly = true;
            this.colTtlRecharge.Width = 100;
            // 
            // colTtlPoints
            // 
            this.colTtlPoints.DataPropertyName = "ttlPoints";
            this.colTtlPoints.HeaderText = "积分";
            this.colTtlPoints.Name = "colTtlPoints";
            this.colTtlPoints.ReadOnly = true;
            this.colTtlPoints.Width = 100;
            // 
            // FrmCustomerQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvCust);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustomerQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员选择";
            this.Load += new System.EventHandler(this.FrmCustomerQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomerQuery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView dgvCust;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTtlRecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTtlPoints;
    }
}
