namespace DrasaRia.CustManageUI
{
    partial class FrmMaiLingPickList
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
            this.colDepositTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepositTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepositQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemainQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.lblTitle.Text = "寄存记录";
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
            this.colDepositTime,
            this.colDepositTypeName,
            this.colItemCode,
            this.colItemName,
            this.colDepositQty,
            this.colRemainQty,
            this.colEndDate,
            this.colRemark});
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
            // colDepositTime
            // 
            this.colDepositTime.DataPropertyName = "depositTime";
            this.colDepositTime.HeaderText = "时间";
            this.colDepositTime.Name = "colDepositTime";
            this.colDepositTime.ReadOnly = true;
            this.colDepositTime.Width = 150;
            // 
            // colDepositTypeName
            // 
            this.colDepositTypeName.DataPropertyName = "depositTypeName";
            this.colDepositTypeName.HeaderText = "类型";
            this.colDepositTypeName.Name = "colDepositTypeName";
            this.colDepositTypeName.ReadOnly = true;
            this.colDepositTypeName.Width = 70;
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "itemCode";
            this.colItemCode.HeaderText = "商品编码";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 110;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemName";
            this.colItemName.HeaderText = "商品名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 150;
            // 
            // colDepositQty
            // 
            this.colDepositQty.DataPropertyName = "depositQty";
            this.colDepositQty.HeaderText = "数量";
            this.colDepositQty.Name = "colDepositQty";
            this.colDepositQty.ReadOnly = true;
            this.colDepositQty.Width = 70;
            // 
            // colRemainQty
            // 
            this.colRemainQty.DataPropertyName = "remainQty";
            this.colRemainQty.HeaderText = "剩余";
            this.colRemainQty.Name = "colRemainQty";
            this.colRemainQty.ReadOnly = true;
            this.colRemainQty.Width = 70;
            // 
            // colEndDate
            // 
            this.colEndDate.DataPropertyName = "endDate";
            this.colEndDate.HeaderText = "截止日期";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 100;
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.Width = 120;
            // 
            // FrmMaiLingPickList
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
            this.Name = "FrmMaiLingPickList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "寄存记录";
            this.Load += new System.EventHandler(this.FrmMaiLingPickList_Load);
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepositTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepositTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepositQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemainQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
    }
}
