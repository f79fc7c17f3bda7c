namespace DrasaRia.StockManage
{
    partial class FrmCloudTakeContrast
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
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkCountQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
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
            this.lblTitle.Text = "盘点差异对照";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Location = new System.Drawing.Point(860, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRemark);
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
            this.label1.Text = "备注";
            this.label1.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(52, 12);
            this.txtRemark.Size = new System.Drawing.Size(300, 21);
            this.txtRemark.Name = "txtRemark";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 56;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 16);
            this.lblTotal.Size = new System.Drawing.Size(360, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "共0种商品";
            this.lblTotal.AutoSize = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(740, 6);
            this.btnOK.Size = new System.Drawing.Size(120, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "提交盘点";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Seq,
            this.itemCode,
            this.itemName,
            this.UnitName,
            this.countQty,
            this.stkCountQty,
            this.profitQty});
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.ReadOnly = true;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Seq
            // 
            this.Seq.DataPropertyName = "Seq";
            this.Seq.HeaderText = "序号";
            this.Seq.Name = "Seq";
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
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            // 
            // countQty
            // 
            this.countQty.DataPropertyName = "countQty";
            this.countQty.HeaderText = "本次盘点数量";
            this.countQty.Name = "countQty";
            // 
            // stkCountQty
            // 
            this.stkCountQty.DataPropertyName = "stkCountQty";
            this.stkCountQty.HeaderText = "已盘数量";
            this.stkCountQty.Name = "stkCountQty";
            // 
            // profitQty
            // 
            this.profitQty.DataPropertyName = "profitQty";
            this.profitQty.HeaderText = "盘盈数量";
            this.profitQty.Name = "profitQty";
            // 
            // FrmCloudTakeContrast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloudTakeContrast";
            this.Text = "盘点差异对照";
            this.Load += new System.EventHandler(this.FrmCloudTakeContrast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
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
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTotal;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn countQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkCountQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn profitQty;
    }
}
