namespace DrasaRia.MainMenu
{
    partial class FrmItemCommeal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvItemCommeal = new System.Windows.Forms.DataGridView();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dbarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbarname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barsalesprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barvipprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barbaseprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barunitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemCommeal)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvItemCommeal
            // 
            this.dgvItemCommeal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemCommeal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dbarcode,
            this.dbarname,
            this.xcode,
            this.xname,
            this.barqty,
            this.barprice,
            this.barsalesprice,
            this.barvipprice,
            this.barbaseprice,
            this.barunitname});
            this.dgvItemCommeal.Location = new System.Drawing.Point(23, 115);
            this.dgvItemCommeal.Name = "dgvItemCommeal";
            this.dgvItemCommeal.RowTemplate.Height = 23;
            this.dgvItemCommeal.Size = new System.Drawing.Size(963, 586);
            this.dgvItemCommeal.TabIndex = 29;
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("宋体", 20F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(23, 35);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(247, 35);
            this.cmbType.TabIndex = 28;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 20F);
            this.lblCount.Location = new System.Drawing.Point(430, 38);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 27);
            this.lblCount.TabIndex = 27;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("宋体", 15F);
            this.btnExport.Location = new System.Drawing.Point(866, 29);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 50);
            this.btnExport.TabIndex = 26;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.btnSelect.Location = new System.Drawing.Point(674, 29);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 50);
            this.btnSelect.TabIndex = 25;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dbarcode
            // 
            this.dbarcode.DataPropertyName = "dbarcode";
            this.dbarcode.HeaderText = "大包装条码";
            this.dbarcode.Name = "dbarcode";
            this.dbarcode.Width = 120;
            // 
            // dbarname
            // 
            this.dbarname.DataPropertyName = "dbarname";
            this.dbarname.HeaderText = "大包装名称";
            this.dbarname.Name = "dbarname";
            this.dbarname.Width = 160;
            // 
            // xcode
            // 
            this.xcode.DataPropertyName = "xcode";
            this.xcode.HeaderText = "小包装条码";
            this.xcode.Name = "xcode";
            this.xcode.Width = 120;
            // 
            // xname
            // 
            this.xname.DataPropertyName = "xname";
            this.xname.HeaderText = "小包装名称";
            this.xname.Name = "xname";
            this.xname.Width = 120;
            // 
            // barqty
            // 
            this.barqty.DataPropertyName = "barqty";
            this.barqty.HeaderText = "包装数量";
            this.barqty.Name = "barqty";
            this.barqty.Width = 120;
            // 
            // barprice
            // 
            this.barprice.DataPropertyName = "barprice";
            this.barprice.HeaderText = "大包装进货价";
            this.barprice.Name = "barprice";
            this.barprice.Width = 140;
            // 
            // barsalesprice
            // 
            this.barsalesprice.DataPropertyName = "barsalesprice";
            this.barsalesprice.HeaderText = "大包装销售价";
            this.barsalesprice.Name = "barsalesprice";
            this.barsalesprice.Width = 140;
            // 
            // barvipprice
            // 
            this.barvipprice.DataPropertyName = "barvipprice";
            this.barvipprice.HeaderText = "大包装会员价";
            this.barvipprice.Name = "barvipprice";
            // 
            // barbaseprice
            // 
            this.barbaseprice.DataPropertyName = "barbaseprice";
            this.barbaseprice.HeaderText = "大包装批发价";
            this.barbaseprice.Name = "barbaseprice";
            // 
            // barunitname
            // 
            this.barunitname.DataPropertyName = "barunitname";
            this.barunitname.HeaderText = "大包装单位";
            this.barunitname.Name = "barunitname";
            // 
            // FrmItemCommeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dgvItemCommeal);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelect);
            this.Name = "FrmItemCommeal";
            this.Text = "FrmItemCommeal";
            this.Load += new System.EventHandler(this.FrmItemCommeal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemCommeal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvItemCommeal;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbarname;
        private System.Windows.Forms.DataGridViewTextBoxColumn xcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn xname;
        private System.Windows.Forms.DataGridViewTextBoxColumn barqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn barprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn barsalesprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn barvipprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn barbaseprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn barunitname;
    }
}
