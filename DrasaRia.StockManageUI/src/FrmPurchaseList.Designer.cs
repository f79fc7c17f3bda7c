namespace DrasaRia.StockManageUI
{
    partial class FrmPurchaseList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnEdit = new DrasaRia.TControl.TButton();
            this.btnReceive = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvPurchase = new DrasaRia.TControl.TDataGridView();
            this.PurchaseCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseTTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchase)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(960, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "商品采购";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Location = new System.Drawing.Point(920, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReceive);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Name = "label1";
            this.label1.Text = "单号";
            this.label1.AutoSize = true;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(52, 12);
            this.txtCode.Size = new System.Drawing.Size(130, 21);
            this.txtCode.Name = "txtCode";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(190, 16);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "开始日期";
            this.label2.AutoSize = true;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(252, 12);
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.Name = "dtpStart";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(370, 16);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Name = "label3";
            this.label3.Text = "结束日期";
            this.label3.AutoSize = true;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(432, 12);
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.Name = "dtpEnd";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(560, 6);
            this.btnQuery.Size = new System.Drawing.Size(80, 34);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(645, 6);
            this.btnAdd.Size = new System.Drawing.Size(80, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(730, 6);
            this.btnEdit.Size = new System.Drawing.Size(80, 34);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.Location = new System.Drawing.Point(815, 6);
            this.btnReceive.Size = new System.Drawing.Size(80, 34);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Text = "收货";
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 56;
            // 
            // pagerControl1
            // 
            this.pagerControl1.Location = new System.Drawing.Point(10, 10);
            this.pagerControl1.Size = new System.Drawing.Size(560, 36);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            // 
            // dgvPurchase
            // 
            this.dgvPurchase.AllowUserToAddRows = false;
            this.dgvPurchase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPurchase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PurchaseCode,
            this.PurchaseType,
            this.VendorName,
            this.PurchaseTTLAmt,
            this.StatusName,
            this.DocTypeName,
            this.TransCode,
            this.CreatedName,
            this.CreatedTime});
            this.dgvPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPurchase.Name = "dgvPurchase";
            this.dgvPurchase.AutoGenerateColumns = false;
            this.dgvPurchase.ReadOnly = true;
            this.dgvPurchase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // PurchaseCode
            // 
            this.PurchaseCode.DataPropertyName = "PurchaseCode";
            this.PurchaseCode.HeaderText = "单据号";
            this.PurchaseCode.Name = "PurchaseCode";
            // 
            // PurchaseType
            // 
            this.PurchaseType.DataPropertyName = "PurchaseType";
            this.PurchaseType.HeaderText = "类型";
            this.PurchaseType.Name = "PurchaseType";
            // 
            // VendorName
            // 
            this.VendorName.DataPropertyName = "VendorName";
            this.VendorName.HeaderText = "供应商";
            this.VendorName.Name = "VendorName";
            // 
            // PurchaseTTLAmt
            // 
            this.PurchaseTTLAmt.DataPropertyName = "PurchaseTTLAmt";
            this.PurchaseTTLAmt.HeaderText = "总金额";
            this.PurchaseTTLAmt.Name = "PurchaseTTLAmt";
            // 
            // StatusName
            // 
            this.StatusName.DataPropertyName = "StatusName";
            this.StatusName.HeaderText = "状态";
            this.StatusName.Name = "StatusName";
            // 
            // DocTypeName
            // 
            this.DocTypeName.DataPropertyName = "DocTypeName";
            this.DocTypeName.HeaderText = "收货状态";
            this.DocTypeName.Name = "DocTypeName";
            // 
            // TransCode
            // 
            this.TransCode.DataPropertyName = "TransCode";
            this.TransCode.HeaderText = "来源订单";
            this.TransCode.Name = "TransCode";
            // 
            // CreatedName
            // 
            this.CreatedName.DataPropertyName = "CreatedName";
            this.CreatedName.HeaderText = "制单人";
            this.CreatedName.Name = "CreatedName";
            // 
            // CreatedTime
            // 
            this.CreatedTime.DataPropertyName = "CreatedTime";
            this.CreatedTime.HeaderText = "制单日期";
            this.CreatedTime.Name = "CreatedTime";
            // 
            // FrmPurchaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.dgvPurchase);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPurchaseList";
            this.Text = "商品采购";
            this.Load += new System.EventHandler(this.FrmPurchaseList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchase)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private DrasaRia.TControl.TButton btnQuery;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnEdit;
        private DrasaRia.TControl.TButton btnReceive;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvPurchase;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseTTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
    }
}
