namespace DrasaRia.CustManageUI
{
    partial class FrmSYLANIXCustQuery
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
            this.dgvCust = new System.Windows.Forms.DataGridView();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.colCustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTtlrecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTtlpoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colTtlrecharge,
            this.colTtlpoints,
            this.colStoreName});
            this.dgvCust.Location = new System.Drawing.Point(15, 50);
            this.dgvCust.Name = "dgvCust";
            this.dgvCust.Size = new System.Drawing.Size(730, 360);
            this.dgvCust.TabIndex = 1;
            this.dgvCust.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCust_CellDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.Location = new System.Drawing.Point(500, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCancel.Location = new System.Drawing.Point(625, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 3;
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
            this.colCustName.Width = 110;
            // 
            // colCustMobile
            // 
            this.colCustMobile.DataPropertyName = "custMobile";
            this.colCustMobile.HeaderText = "手机";
            this.colCustMobile.Name = "colCustMobile";
            this.colCustMobile.ReadOnly = true;
            this.colCustMobile.Width = 120;
            // 
            // colGradeName
            // 
            this.colGradeName.DataPropertyName = "gradeName";
            this.colGradeName.HeaderText = "级别";
            this.colGradeName.Name = "colGradeName";
            this.colGradeName.ReadOnly = true;
            this.colGradeName.Width = 100;
            // 
            // colTtlrecharge
            // 
            this.colTtlrecharge.DataPropertyName = "ttlrecharge";
            this.colTtlrecharge.HeaderText = "余额";
            this.colTtlrecharge.Name = "colTtlrecharge";
            this.colTtlrecharge.ReadOnly = true;
            this.colTtlrecharge.Width = 100;
            // 
            // colTtlpoints
            // 
            this.colTtlpoints.DataPropertyName = "ttlpoints";
            this.colTtlpoints.HeaderText = "积分";
            this.colTtlpoints.Name = "colTtlpoints";
            this.colTtlpoints.ReadOnly = true;
            this.colTtlpoints.Width = 80;
            // 
            // colStoreName
            // 
            this.colStoreName.DataPropertyName = "storeName";
            this.colStoreName.HeaderText = "门店";
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.ReadOnly = true;
            this.colStoreName.Width = 80;
            // 
            // FrmSYLANIXCustQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvCust);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmSYLANIXCustQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员选择";
            this.Load += new System.EventHandler(this.FrmSYLANIXCustQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvCust;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTtlrecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTtlpoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStoreName;
    }
}
