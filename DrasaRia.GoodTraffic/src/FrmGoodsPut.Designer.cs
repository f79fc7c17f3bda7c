namespace DrasaRia.GoodTraffic
{
    partial class FrmGoodsPut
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvPut = new DrasaRia.TControl.TDataGridView();
            this.expressCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPut)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Height = 50;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "取单";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(660, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 56;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(420, 8);
            this.btnDelete.Size = new System.Drawing.Size(120, 40);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(560, 8);
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "取单";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvPut
            // 
            this.dgvPut.AllowUserToAddRows = false;
            this.dgvPut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.expressCompany,
            this.ttlQty,
            this.ttlAmt,
            this.remark});
            this.dgvPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPut.Name = "dgvPut";
            this.dgvPut.AutoGenerateColumns = false;
            this.dgvPut.ReadOnly = true;
            this.dgvPut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPut.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPut_CellDoubleClick);
            // 
            // expressCompany
            // 
            this.expressCompany.DataPropertyName = "expressCompany";
            this.expressCompany.HeaderText = "挂单时间";
            this.expressCompany.Name = "expressCompany";
            // 
            // ttlQty
            // 
            this.ttlQty.DataPropertyName = "ttlQty";
            this.ttlQty.HeaderText = "数量";
            this.ttlQty.Name = "ttlQty";
            // 
            // ttlAmt
            // 
            this.ttlAmt.DataPropertyName = "ttlAmt";
            this.ttlAmt.HeaderText = "金额";
            this.ttlAmt.Name = "ttlAmt";
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            // 
            // FrmGoodsPut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.dgvPut);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGoodsPut";
            this.Text = "取单";
            this.Load += new System.EventHandler(this.FrmGoodsPut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPut)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvPut;
        private System.Windows.Forms.DataGridViewTextBoxColumn expressCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
    }
}
