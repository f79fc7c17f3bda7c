namespace DrasaRia.GoodTraffic
{
    partial class FrmGoodsDispose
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
            this.btnRefresh = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvOrder = new DrasaRia.TControl.TDataGridView();
            this.orderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outStoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outByTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetail = new DrasaRia.TControl.TDataGridView();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realTransQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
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
            this.pnlTitle.Size = new System.Drawing.Size(900, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "货流通知";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Location = new System.Drawing.Point(860, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 6);
            this.btnRefresh.Size = new System.Drawing.Size(90, 34);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(115, 16);
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Name = "label1";
            this.label1.Text = "备注";
            this.label1.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(155, 12);
            this.txtRemark.Size = new System.Drawing.Size(240, 21);
            this.txtRemark.Name = "txtRemark";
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
            this.btnOK.Location = new System.Drawing.Point(740, 6);
            this.btnOK.Size = new System.Drawing.Size(120, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确认入库";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNo,
            this.outStoreName,
            this.ttlQty,
            this.ttlAmt,
            this.outByTime,
            this.remark});
            this.dgvOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.AutoGenerateColumns = false;
            this.dgvOrder.ReadOnly = true;
            this.dgvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrder.SelectionChanged += new System.EventHandler(this.dgvOrder_SelectionChanged);
            // 
            // orderNo
            // 
            this.orderNo.DataPropertyName = "orderNo";
            this.orderNo.HeaderText = "单号";
            this.orderNo.Name = "orderNo";
            // 
            // outStoreName
            // 
            this.outStoreName.DataPropertyName = "outStoreName";
            this.outStoreName.HeaderText = "调出门店";
            this.outStoreName.Name = "outStoreName";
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
            // outByTime
            // 
            this.outByTime.DataPropertyName = "outByTime";
            this.outByTime.HeaderText = "发货时间";
            this.outByTime.Name = "outByTime";
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemCode,
            this.itemName,
            this.unitName,
            this.transPrice,
            this.transQty,
            this.freeQty,
            this.realTransQty});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDetail.Height = 220;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "商品编码";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "itemName";
            this.itemName.HeaderText = "商品名称";
            this.itemName.Name = "itemName";
            this.itemName.ReadOnly = true;
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "unitName";
            this.unitName.HeaderText = "单位";
            this.unitName.Name = "unitName";
            this.unitName.ReadOnly = true;
            // 
            // transPrice
            // 
            this.transPrice.DataPropertyName = "transPrice";
            this.transPrice.HeaderText = "单价";
            this.transPrice.Name = "transPrice";
            this.transPrice.ReadOnly = true;
            // 
            // transQty
            // 
            this.transQty.DataPropertyName = "transQty";
            this.transQty.HeaderText = "发货数量";
            this.transQty.Name = "transQty";
            this.transQty.ReadOnly = true;
            // 
            // freeQty
            // 
            this.freeQty.DataPropertyName = "freeQty";
            this.freeQty.HeaderText = "赠送数量";
            this.freeQty.Name = "freeQty";
            this.freeQty.ReadOnly = true;
            // 
            // realTransQty
            // 
            this.realTransQty.DataPropertyName = "realTransQty";
            this.realTransQty.HeaderText = "实收数量";
            this.realTransQty.Name = "realTransQty";
            // 
            // FrmGoodsDispose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.dgvOrder);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGoodsDispose";
            this.Text = "货流通知";
            this.Load += new System.EventHandler(this.FrmGoodsDispose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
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
        private DrasaRia.TControl.TButton btnRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn outStoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn outByTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private DrasaRia.TControl.TDataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn transPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn transQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn realTransQty;
    }
}
