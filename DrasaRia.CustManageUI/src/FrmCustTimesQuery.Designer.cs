namespace DrasaRia.CustManageUI
{
    partial class FrmCustTimesQuery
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
            this.lblCust = new System.Windows.Forms.Label();
            this.dgvLedger = new System.Windows.Forms.DataGridView();
            this.btnLastPage = new DrasaRia.TControl.TButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TEscButton();
            this.colCreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemTimesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBeforeTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUseTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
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
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "次卡记录";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblCust
            // 
            this.lblCust.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCust.Location = new System.Drawing.Point(20, 50);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(600, 24);
            this.lblCust.TabIndex = 1;
            // 
            // dgvLedger
            // 
            this.dgvLedger.AllowUserToAddRows = false;
            this.dgvLedger.AllowUserToDeleteRows = false;
            this.dgvLedger.ReadOnly = true;
            this.dgvLedger.RowHeadersVisible = false;
            this.dgvLedger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLedger.BackgroundColor = System.Drawing.Color.White;
            this.dgvLedger.MultiSelect = false;
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCreatedTime,
            this.colItemTimesName,
            this.colTimesTypeName,
            this.colBeforeTimesQty,
            this.colUseTimesQty,
            this.colPayName,
            this.colPayAmt,
            this.colStoreName});
            this.dgvLedger.Location = new System.Drawing.Point(20, 80);
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.Size = new System.Drawing.Size(860, 410);
            this.dgvLedger.TabIndex = 2;
            // 
            // btnLastPage
            // 
            this.btnLastPage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnLastPage.Location = new System.Drawing.Point(20, 505);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(100, 40);
            this.btnLastPage.TabIndex = 3;
            this.btnLastPage.Text = "上一页";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPage.Location = new System.Drawing.Point(130, 513);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(200, 24);
            this.lblPage.TabIndex = 4;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnNextPage.Location = new System.Drawing.Point(340, 505);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(100, 40);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 11F);
            this.btnClose.Location = new System.Drawing.Point(770, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 40);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // colCreatedTime
            // 
            this.colCreatedTime.DataPropertyName = "createdTime";
            this.colCreatedTime.HeaderText = "时间";
            this.colCreatedTime.Name = "colCreatedTime";
            this.colCreatedTime.ReadOnly = true;
            this.colCreatedTime.Width = 150;
            // 
            // colItemTimesName
            // 
            this.colItemTimesName.DataPropertyName = "itemTimesName";
            this.colItemTimesName.HeaderText = "次卡";
            this.colItemTimesName.Name = "colItemTimesName";
            this.colItemTimesName.ReadOnly = true;
            this.colItemTimesName.Width = 150;
            // 
            // colTimesTypeName
            // 
            this.colTimesTypeName.DataPropertyName = "timesTypeName";
            this.colTimesTypeName.HeaderText = "类型";
            this.colTimesTypeName.Name = "colTimesTypeName";
            this.colTimesTypeName.ReadOnly = true;
            this.colTimesTypeName.Width = 90;
            // 
            // colBeforeTimesQty
            // 
            this.colBeforeTimesQty.DataPropertyName = "beforeTimesQty";
            this.colBeforeTimesQty.HeaderText = "原次数";
            this.colBeforeTimesQty.Name = "colBeforeTimesQty";
            this.colBeforeTimesQty.ReadOnly = true;
            this.colBeforeTimesQty.Width = 80;
            // 
            // colUseTimesQty
            // 
            this.colUseTimesQty.DataPropertyName = "useTimesQty";
            this.colUseTimesQty.HeaderText = "次数";
            this.colUseTimesQty.Name = "colUseTimesQty";
            this.colUseTimesQty.ReadOnly = true;
            this.colUseTimesQty.Width = 80;
            // 
            // colPayName
            // 
            this.colPayName.DataPropertyName = "payName";
            this.colPayName.HeaderText = "支付方式";
            this.colPayName.Name = "colPayName";
            this.colPayName.ReadOnly = true;
            this.colPayName.Width = 100;
            // 
            // colPayAmt
            // 
            this.colPayAmt.DataPropertyName = "payAmt";
            this.colPayAmt.HeaderText = "金额";
            this.colPayAmt.Name = "colPayAmt";
            this.colPayAmt.ReadOnly = true;
            this.colPayAmt.Width = 90;
            // 
            // colStoreName
            // 
            this.colStoreName.DataPropertyName = "storeName";
            this.colStoreName.HeaderText = "门店";
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.ReadOnly = true;
            this.colStoreName.Width = 110;
            // 
            // FrmCustTimesQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnLastPage);
            this.Controls.Add(this.dgvLedger);
            this.Controls.Add(this.lblCust);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustTimesQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "次卡记录";
            this.Load += new System.EventHandler(this.FrmCustTimesQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.DataGridView dgvLedger;
        private DrasaRia.TControl.TButton btnLastPage;
        private System.Windows.Forms.Label lblPage;
        private DrasaRia.TControl.TButton btnNextPage;
        private DrasaRia.TControl.TEscButton btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemTimesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBeforeTimesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUseTimesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStoreName;
    }
}
