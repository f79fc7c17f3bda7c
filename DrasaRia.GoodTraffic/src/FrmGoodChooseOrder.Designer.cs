namespace DrasaRia.GoodTraffic
{
    partial class FrmGoodChooseOrder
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
            this.dateSdate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateEdate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvOrder = new DrasaRia.TControl.TDataGridView();
            this.orderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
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
            this.pnlTitle.Height = 50;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "选择进货单";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(820, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.txtOrderNo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateEdate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateSdate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Name = "label1";
            this.label1.Text = "开始日期";
            this.label1.AutoSize = true;
            // 
            // dateSdate
            // 
            this.dateSdate.Location = new System.Drawing.Point(75, 12);
            this.dateSdate.Size = new System.Drawing.Size(120, 21);
            this.dateSdate.Name = "dateSdate";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(205, 16);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "结束日期";
            this.label2.AutoSize = true;
            // 
            // dateEdate
            // 
            this.dateEdate.Location = new System.Drawing.Point(270, 12);
            this.dateEdate.Size = new System.Drawing.Size(120, 21);
            this.dateEdate.Name = "dateEdate";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(400, 16);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Name = "label3";
            this.label3.Text = "单号";
            this.label3.AutoSize = true;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(440, 12);
            this.txtOrderNo.Size = new System.Drawing.Size(180, 21);
            this.txtOrderNo.Name = "txtOrderNo";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(630, 6);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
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
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(720, 8);
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNo,
            this.vendorName,
            this.ttlQty,
            this.ttlAmt,
            this.createdByTime,
            this.remark});
            this.dgvOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.AutoGenerateColumns = false;
            this.dgvOrder.ReadOnly = true;
            this.dgvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrder_CellDoubleClick);
            // 
            // orderNo
            // 
            this.orderNo.DataPropertyName = "orderNo";
            this.orderNo.HeaderText = "单号";
            this.orderNo.Name = "orderNo";
            // 
            // vendorName
            // 
            this.vendorName.DataPropertyName = "vendorName";
            this.vendorName.HeaderText = "供应商";
            this.vendorName.Name = "vendorName";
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
            // createdByTime
            // 
            this.createdByTime.DataPropertyName = "createdByTime";
            this.createdByTime.HeaderText = "日期";
            this.createdByTime.Name = "createdByTime";
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            // 
            // FrmGoodChooseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 520);
            this.Controls.Add(this.dgvOrder);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGoodChooseOrder";
            this.Text = "选择进货单";
            this.Load += new System.EventHandler(this.FrmGoodChooseOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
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
        private System.Windows.Forms.DateTimePicker dateSdate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateEdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOrderNo;
        private DrasaRia.TControl.TButton btnQuery;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
    }
}
