namespace DrasaRia.MainMenu
{
    partial class FrmQueryStock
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFunct = new System.Windows.Forms.Panel();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnKeyboard = new DrasaRia.TControl.TButton();
            this.chkExcludeZero = new System.Windows.Forms.CheckBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.dgvStock = new System.Windows.Forms.DataGridView();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlFunct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1024, 80);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(100, 79);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(420, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 49);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "库存查询";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFunct
            // 
            this.pnlFunct.Controls.Add(this.txtKeyword);
            this.pnlFunct.Controls.Add(this.btnKeyboard);
            this.pnlFunct.Controls.Add(this.chkExcludeZero);
            this.pnlFunct.Controls.Add(this.btnSearch);
            this.pnlFunct.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFunct.Location = new System.Drawing.Point(0, 80);
            this.pnlFunct.Name = "pnlFunct";
            this.pnlFunct.Size = new System.Drawing.Size(1024, 50);
            this.pnlFunct.TabIndex = 1;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 14F);
            this.txtKeyword.Location = new System.Drawing.Point(12, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(300, 29);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.FromArgb(247, 127, 40);
            this.btnKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyboard.ForeColor = System.Drawing.Color.White;
            this.btnKeyboard.FunctionName = null;
            this.btnKeyboard.Location = new System.Drawing.Point(318, 8);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(70, 34);
            this.btnKeyboard.TabIndex = 1;
            this.btnKeyboard.Text = "小键盘";
            this.btnKeyboard.UseVisualStyleBackColor = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // chkExcludeZero
            // 
            this.chkExcludeZero.AutoSize = true;
            this.chkExcludeZero.Font = new System.Drawing.Font("宋体", 12F);
            this.chkExcludeZero.Location = new System.Drawing.Point(400, 15);
            this.chkExcludeZero.Name = "chkExcludeZero";
            this.chkExcludeZero.TabIndex = 2;
            this.chkExcludeZero.Text = "不含零库存";
            this.chkExcludeZero.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(530, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.AllowUserToAddRows = false;
            this.dgvStock.AllowUserToDeleteRows = false;
            this.dgvStock.BackgroundColor = System.Drawing.Color.White;
            this.dgvStock.ColumnHeadersHeight = 40;
            this.dgvStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.itemCode, this.itemName, this.specification, this.unitName, this.RetailPrice, this.qty, this.gitQty });
            this.dgvStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStock.Location = new System.Drawing.Point(0, 130);
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.ReadOnly = true;
            this.dgvStock.RowHeadersVisible = false;
            this.dgvStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStock.Size = new System.Drawing.Size(1024, 598);
            this.dgvStock.TabIndex = 2;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "商品编码";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            this.itemCode.Width = 140;
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "itemName";
            this.itemName.HeaderText = "商品名称";
            this.itemName.Name = "itemName";
            this.itemName.ReadOnly = true;
            this.itemName.Width = 220;
            // 
            // specification
            // 
            this.specification.DataPropertyName = "specification";
            this.specification.HeaderText = "规格";
            this.specification.Name = "specification";
            this.specification.ReadOnly = true;
            this.specification.Width = 100;
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "unitName";
            this.unitName.HeaderText = "单位";
            this.unitName.Name = "unitName";
            this.unitName.ReadOnly = true;
            this.unitName.Width = 70;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 100;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            this.qty.HeaderText = "库存数量";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            this.qty.Width = 110;
            // 
            // gitQty
            // 
            this.gitQty.DataPropertyName = "gitQty";
            this.gitQty.HeaderText = "在途数量";
            this.gitQty.Name = "gitQty";
            this.gitQty.ReadOnly = true;
            this.gitQty.Width = 110;
            // 
            // pagerControl1
            // 
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 728);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.Size = new System.Drawing.Size(1024, 40);
            this.pagerControl1.TabIndex = 3;
            this.pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            // 
            // FrmQueryStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.dgvStock);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.pnlFunct);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmQueryStock";
            this.Text = "库存查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmQueryStock_FormClosing);
            this.Load += new System.EventHandler(this.FrmQueryStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmQueryStock_KeyDown);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlFunct.ResumeLayout(false);
            this.pnlFunct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFunct;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnKeyboard;
        private System.Windows.Forms.CheckBox chkExcludeZero;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.DataGridView dgvStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn gitQty;
        private DrasaRia.TControl.PagerControl pagerControl1;
    }
}
