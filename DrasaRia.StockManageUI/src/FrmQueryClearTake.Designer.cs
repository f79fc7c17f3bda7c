namespace DrasaRia.StockManage
{
    partial class FrmQueryClearTake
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
            this.txtItem = new System.Windows.Forms.TextBox();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.btnAudit = new DrasaRia.TControl.TButton();
            this.dgvDetail = new DrasaRia.TControl.TDataGridView();
            this.sortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastStkQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inStockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkRefQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loseQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loseAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loseRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.pnlTitle.Height = 50;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "出清盘点结果";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Location = new System.Drawing.Point(960, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.txtItem);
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
            this.label1.Text = "商品";
            this.label1.AutoSize = true;
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(52, 12);
            this.txtItem.Size = new System.Drawing.Size(180, 21);
            this.txtItem.Name = "txtItem";
            this.txtItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItem_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(240, 6);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAudit);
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
            // btnAudit
            // 
            this.btnAudit.Location = new System.Drawing.Point(840, 6);
            this.btnAudit.Size = new System.Drawing.Size(120, 34);
            this.btnAudit.Name = "btnAudit";
            this.btnAudit.Text = "审核";
            this.btnAudit.Click += new System.EventHandler(this.btnAudit_Click);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortNo,
            this.itemCode,
            this.itemName,
            this.unitName,
            this.lastStkQty,
            this.inStockQty,
            this.salesQty,
            this.stkRefQty,
            this.stkQty,
            this.loseQty,
            this.loseAmt,
            this.loseRate});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // sortNo
            // 
            this.sortNo.DataPropertyName = "sortNo";
            this.sortNo.HeaderText = "序号";
            this.sortNo.Name = "sortNo";
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "商品编码";
            this.itemCode.Name = "itemCode";
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "itemName";
            this.itemName.HeaderText = "商品名称";
            this.itemName.Name = "itemName";
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "unitName";
            this.unitName.HeaderText = "单位";
            this.unitName.Name = "unitName";
            // 
            // lastStkQty
            // 
            this.lastStkQty.DataPropertyName = "lastStkQty";
            this.lastStkQty.HeaderText = "上次盘点数量";
            this.lastStkQty.Name = "lastStkQty";
            // 
            // inStockQty
            // 
            this.inStockQty.DataPropertyName = "inStockQty";
            this.inStockQty.HeaderText = "进货数量";
            this.inStockQty.Name = "inStockQty";
            // 
            // salesQty
            // 
            this.salesQty.DataPropertyName = "salesQty";
            this.salesQty.HeaderText = "销售数量";
            this.salesQty.Name = "salesQty";
            // 
            // stkRefQty
            // 
            this.stkRefQty.DataPropertyName = "stkRefQty";
            this.stkRefQty.HeaderText = "理论库存";
            this.stkRefQty.Name = "stkRefQty";
            // 
            // stkQty
            // 
            this.stkQty.DataPropertyName = "stkQty";
            this.stkQty.HeaderText = "盘点数量";
            this.stkQty.Name = "stkQty";
            // 
            // loseQty
            // 
            this.loseQty.DataPropertyName = "loseQty";
            this.loseQty.HeaderText = "损耗数量";
            this.loseQty.Name = "loseQty";
            // 
            // loseAmt
            // 
            this.loseAmt.DataPropertyName = "loseAmt";
            this.loseAmt.HeaderText = "损耗金额";
            this.loseAmt.Name = "loseAmt";
            // 
            // loseRate
            // 
            this.loseRate.DataPropertyName = "loseRate";
            this.loseRate.HeaderText = "损耗率";
            this.loseRate.Name = "loseRate";
            // 
            // FrmQueryClearTake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQueryClearTake";
            this.Text = "出清盘点结果";
            this.Load += new System.EventHandler(this.FrmQueryClearTake_Load);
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtItem;
        private DrasaRia.TControl.TButton btnQuery;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnAudit;
        private DrasaRia.TControl.TDataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastStkQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn inStockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkRefQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn loseQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn loseAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn loseRate;
    }
}
