namespace DrasaRia.CustManageUI
{
    partial class FrmLedgerBase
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
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.dgvLedger = new System.Windows.Forms.DataGridView();
            this.btnLastPage = new DrasaRia.TControl.TButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TEscButton();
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
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblCust
            // 
            this.lblCust.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCust.Location = new System.Drawing.Point(20, 52);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(260, 24);
            this.lblCust.TabIndex = 1;
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegin.Font = new System.Drawing.Font("宋体", 12F);
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(290, 48);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(190, 26);
            this.dtpBegin.TabIndex = 2;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(490, 48);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(190, 26);
            this.dtpEnd.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.btnQuery.Location = new System.Drawing.Point(690, 44);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 34);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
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
            this.dgvLedger.Location = new System.Drawing.Point(20, 86);
            this.dgvLedger.Name = "dgvLedger";
            this.dgvLedger.Size = new System.Drawing.Size(860, 404);
            this.dgvLedger.TabIndex = 5;
            // 
            // btnLastPage
            // 
            this.btnLastPage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnLastPage.Location = new System.Drawing.Point(20, 505);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(100, 40);
            this.btnLastPage.TabIndex = 6;
            this.btnLastPage.Text = "上一页";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPage.Location = new System.Drawing.Point(130, 513);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(200, 24);
            this.lblPage.TabIndex = 7;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnNextPage.Location = new System.Drawing.Point(340, 505);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(100, 40);
            this.btnNextPage.TabIndex = 8;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 11F);
            this.btnClose.Location = new System.Drawing.Point(770, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 40);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmLedgerBase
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
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.lblCust);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmLedgerBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmLedgerBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.Label lblCust;
        protected System.Windows.Forms.DateTimePicker dtpBegin;
        protected System.Windows.Forms.DateTimePicker dtpEnd;
        protected DrasaRia.TControl.TButton btnQuery;
        protected System.Windows.Forms.DataGridView dgvLedger;
        protected DrasaRia.TControl.TButton btnLastPage;
        protected System.Windows.Forms.Label lblPage;
        protected DrasaRia.TControl.TButton btnNextPage;
        protected DrasaRia.TControl.TEscButton btnClose;
    }
}
