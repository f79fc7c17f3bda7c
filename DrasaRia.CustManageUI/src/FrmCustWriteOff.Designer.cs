namespace DrasaRia.CustManageUI
{
    partial class FrmCustWriteOff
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
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrgQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsableQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurUseQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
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
            this.lblTitle.Text = "兑换核销";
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
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.MultiSelect = false;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemCode,
            this.colItemName,
            this.colOrgQty,
            this.colUsedQty,
            this.colUsableQty,
            this.colEndDate,
            this.colStatusName,
            this.colCurUseQty});
            this.dgvItem.Location = new System.Drawing.Point(20, 80);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.Size = new System.Drawing.Size(860, 390);
            this.dgvItem.TabIndex = 2;
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.Location = new System.Drawing.Point(640, 485);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "核销";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCancel.Location = new System.Drawing.Point(765, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "itemCode";
            this.colItemCode.HeaderText = "商品编码";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 120;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemName";
            this.colItemName.HeaderText = "商品名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 180;
            // 
            // colOrgQty
            // 
            this.colOrgQty.DataPropertyName = "orgQty";
            this.colOrgQty.HeaderText = "总数量";
            this.colOrgQty.Name = "colOrgQty";
            this.colOrgQty.ReadOnly = true;
            this.colOrgQty.Width = 80;
            // 
            // colUsedQty
            // 
            this.colUsedQty.DataPropertyName = "usedQty";
            this.colUsedQty.HeaderText = "已使用";
            this.colUsedQty.Name = "colUsedQty";
            this.colUsedQty.ReadOnly = true;
            this.colUsedQty.Width = 80;
            // 
            // colUsableQty
            // 
            this.colUsableQty.DataPropertyName = "usableQty";
            this.colUsableQty.HeaderText = "可用";
            this.colUsableQty.Name = "colUsableQty";
            this.colUsableQty.ReadOnly = true;
            this.colUsableQty.Width = 80;
            // 
            // colEndDate
            // 
            this.colEndDate.DataPropertyName = "endDate";
            this.colEndDate.HeaderText = "截止日期";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 110;
            // 
            // colStatusName
            // 
            this.colStatusName.DataPropertyName = "statusName";
            this.colStatusName.HeaderText = "状态";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.ReadOnly = true;
            this.colStatusName.Width = 80;
            // 
            // colCurUseQty
            // 
            this.colCurUseQty.DataPropertyName = "CurUseQty";
            this.colCurUseQty.HeaderText = "本次使用";
            this.colCurUseQty.Name = "colCurUseQty";
            this.colCurUseQty.Width = 100;
            // 
            // FrmCustWriteOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.lblCust);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustWriteOff";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "兑换核销";
            this.Load += new System.EventHandler(this.FrmCustWriteOff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.DataGridView dgvItem;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrgQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsedQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsableQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurUseQty;
    }
}
