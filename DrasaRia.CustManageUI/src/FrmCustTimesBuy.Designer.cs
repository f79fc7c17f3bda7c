namespace DrasaRia.CustManageUI
{
    partial class FrmCustTimesBuy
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
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.dgvTimes = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPayment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.colTimesCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesQtyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEfDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimesGroupTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimes)).BeginInit();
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
            this.lblTitle.Size = new System.Drawing.Size(860, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "购买次卡";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblCust
            // 
            this.lblCust.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCust.Location = new System.Drawing.Point(20, 50);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(400, 24);
            this.lblCust.TabIndex = 1;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.txtSearch.Location = new System.Drawing.Point(430, 47);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(270, 26);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSearch.Location = new System.Drawing.Point(710, 42);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(130, 36);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvTimes
            // 
            this.dgvTimes.AllowUserToAddRows = false;
            this.dgvTimes.AllowUserToDeleteRows = false;
            this.dgvTimes.ReadOnly = true;
            this.dgvTimes.RowHeadersVisible = false;
            this.dgvTimes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTimes.BackgroundColor = System.Drawing.Color.White;
            this.dgvTimes.MultiSelect = false;
            this.dgvTimes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTimesCode,
            this.colTimesName,
            this.colTimesQtyName,
            this.colTimesRetailPrice,
            this.colEfDays,
            this.colTimesGroupTypeName});
            this.dgvTimes.Location = new System.Drawing.Point(20, 85);
            this.dgvTimes.Name = "dgvTimes";
            this.dgvTimes.Size = new System.Drawing.Size(820, 330);
            this.dgvTimes.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(20, 432);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "支付方式:";
            // 
            // cmbPayment
            // 
            this.cmbPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayment.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPayment.Location = new System.Drawing.Point(105, 429);
            this.cmbPayment.Name = "cmbPayment";
            this.cmbPayment.Size = new System.Drawing.Size(200, 26);
            this.cmbPayment.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(330, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "数量:";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 12F);
            this.txtQty.Location = new System.Drawing.Point(405, 429);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(80, 26);
            this.txtQty.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(500, 432);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 24);
            this.label2.TabIndex = 9;
            this.label2.Text = "营业员:";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.lklblSalesman.Location = new System.Drawing.Point(575, 432);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(200, 24);
            this.lklblSalesman.TabIndex = 10;
            this.lklblSalesman.Text = "点击选择";
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(20, 468);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 24);
            this.label3.TabIndex = 11;
            this.label3.Text = "备注:";
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 12F);
            this.txtRemark.Location = new System.Drawing.Point(105, 465);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(500, 26);
            this.txtRemark.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.Location = new System.Drawing.Point(600, 505);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "购买";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCancel.Location = new System.Drawing.Point(725, 505);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colTimesCode
            // 
            this.colTimesCode.DataPropertyName = "timesCode";
            this.colTimesCode.HeaderText = "次卡编码";
            this.colTimesCode.Name = "colTimesCode";
            this.colTimesCode.ReadOnly = true;
            this.colTimesCode.Width = 120;
            // 
            // colTimesName
            // 
            this.colTimesName.DataPropertyName = "timesName";
            this.colTimesName.HeaderText = "次卡名称";
            this.colTimesName.Name = "colTimesName";
            this.colTimesName.ReadOnly = true;
            this.colTimesName.Width = 200;
            // 
            // colTimesQtyName
            // 
            this.colTimesQtyName.DataPropertyName = "timesQtyName";
            this.colTimesQtyName.HeaderText = "次数";
            this.colTimesQtyName.Name = "colTimesQtyName";
            this.colTimesQtyName.ReadOnly = true;
            this.colTimesQtyName.Width = 90;
            // 
            // colTimesRetailPrice
            // 
            this.colTimesRetailPrice.DataPropertyName = "timesRetailPrice";
            this.colTimesRetailPrice.HeaderText = "售价";
            this.colTimesRetailPrice.Name = "colTimesRetailPrice";
            this.colTimesRetailPrice.ReadOnly = true;
            this.colTimesRetailPrice.Width = 100;
            // 
            // colEfDays
            // 
            this.colEfDays.DataPropertyName = "efDays";
            this.colEfDays.HeaderText = "有效天数";
            this.colEfDays.Name = "colEfDays";
            this.colEfDays.ReadOnly = true;
            this.colEfDays.Width = 100;
            // 
            // colTimesGroupTypeName
            // 
            this.colTimesGroupTypeName.DataPropertyName = "timesGroupTypeName";
            this.colTimesGroupTypeName.HeaderText = "类型";
            this.colTimesGroupTypeName.Name = "colTimesGroupTypeName";
            this.colTimesGroupTypeName.ReadOnly = true;
            this.colTimesGroupTypeName.Width = 120;
            // 
            // FrmCustTimesBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lklblSalesman);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPayment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvTimes);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblCust);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustTimesBuy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "购买次卡";
            this.Load += new System.EventHandler(this.FrmCustTimesBuy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.TextBox txtSearch;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.DataGridView dgvTimes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPayment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesQtyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEfDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimesGroupTypeName;
    }
}
